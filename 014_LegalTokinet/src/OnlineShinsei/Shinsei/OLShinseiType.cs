namespace Legal.Tokinet.OnlineShinsei.Shinsei
{
	/// <summary>
	/// オンライン申請一覧の申請種別（一覧のタブ）。名前はデータフォルダの下のフォルダ名にもなります。
	/// </summary>
	public enum OLShinseiType
	{
		/// <summary>種別なし（知らない種別）</summary>
		None,
		/// <summary>一覧の既定値（どのタブでもない）</summary>
		DEFAULT,
		/// <summary>乙号（登記事項証明書等の請求）</summary>
		Otsugou,
		/// <summary>供託</summary>
		Kyoutaku,
		/// <summary>成年後見</summary>
		SKouken,
	}
}
