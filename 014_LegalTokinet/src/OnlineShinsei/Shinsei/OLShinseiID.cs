using System;

namespace Legal.Tokinet.OnlineShinsei.Shinsei
{
	/// <summary>
	/// 一覧の申請一件を指すID（種別・登録日・ID から案件フォルダが決まります）
	/// </summary>
	public class OLShinseiID
	{
		public Guid ID { get; set; }

		public OLShinseiType ShinseiType { get; set; }

		public DateTime TourokuBi { get; set; }

		/// <summary>
		/// 案件フォルダ
		/// </summary>
		public string AnkenFolder { get; set; }
	}
}
