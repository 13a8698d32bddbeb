using Legal.FENROBEX.Tokinet.DataModel;

namespace Legal.Tokinet.ToukiOnline
{
	/// <summary>
	/// 案件（申請一件）の情報：申請データの手続IDと、入力支援ツールが案件フォルダに保存する案件の情報
	/// （<see cref="AnkenCtxManager.AnkenInfoFileName"/>）。オンライン申請一覧が使うものだけを持ちます。
	/// </summary>
	public class AnkenCtx
	{
		/// <summary>
		/// 案件フォルダ
		/// </summary>
		public string AnkenFolder { get; set; }

		/// <summary>
		/// 手続ID（申請データの index.rdf）
		/// </summary>
		public string TetsudukiId { get; set; }

		/// <summary>
		/// 証明書の請求（乙号）の手続か
		/// </summary>
		public bool IsOtsugou
		{
			get { return DaihyoTetsuzukiInfo.Get(this.TetsudukiId ?? string.Empty).IsOtsugo; }
		}

		public string Kenmei { get; set; }

		public string KanyosyaEx { get; set; }

		public string Toukisyo { get; set; }

		public string ToukisyoCode { get; set; }

		public string ShinseiBi { get; set; }

		public string Nofusya { get; set; }

		public string NofuGaku { get; set; }

		/// <summary>
		/// 署名の要らない（署名できない）申請
		/// </summary>
		public bool NoSign { get; set; }

		/// <summary>
		/// 補正できる申請
		/// </summary>
		public bool Correct { get; set; }

		/// <summary>
		/// 取り下げできる申請
		/// </summary>
		public bool Withdraw { get; set; }
	}
}
