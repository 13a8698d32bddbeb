namespace Legal.Tokinet.OnlineShinsei.Shinsei
{
	/// <summary>
	/// 手続IDの業務の区分（取り込む申請の一覧の種別を決めます）
	/// </summary>
	public enum TetsudukiKubun
	{
		/// <summary>知らない手続</summary>
		None,
		/// <summary>不動産登記</summary>
		Fudosan,
		/// <summary>商業・法人登記</summary>
		ShougyoHojin,
		/// <summary>供託</summary>
		Kyoutaku,
		/// <summary>成年後見登記</summary>
		SKouken,
	}
}
