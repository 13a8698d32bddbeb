namespace Legal.Tokinet.OnlineShinsei.Shinsei
{
	/// <summary>
	/// オンライン申請一覧の申請の処理状態
	/// </summary>
	public enum OLShinseiSyoriStatus
	{
		/// <summary>申請の情報がない（案件フォルダに OLShinseiUnit.xml がない）</summary>
		None,
		/// <summary>作成済（署名が要る）</summary>
		Sakuseizumi,
		/// <summary>未送信（署名済み、または署名の要らない申請）</summary>
		Misousin,
		/// <summary>送信済</summary>
		Sousinzumi,
	}
}
