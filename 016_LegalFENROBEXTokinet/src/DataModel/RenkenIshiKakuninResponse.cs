/*
 * Holds one response to a linked objection check and converts it to and from XML, on top of the
 * ActionDate handled by ShinseiAnkenTraceItem. SetXElementValues reads the same three element
 * names that GetXElementValues writes, so a saved item loads back the same.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Legal.Util.LXml;
namespace Legal.FENROBEX.Tokinet.DataModel
{
	/// <summary>
	/// 連携異議確認レスポンス
	/// </summary>
	public class RenkenIshiKakuninResponse : ShinseiAnkenTraceItem
	{
		/// <summary>
		/// 
		/// </summary>
		#region ShinseiBango プロパティ
		public string ShinseiBango
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// 
		/// </summary>
		#region Decision プロパティ
		public bool Decision
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// 
		/// </summary>
		#region Result プロパティ
		public bool Result
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// 
		/// </summary>
		/// <param name="src"></param>
		public override void SetXElementValues(XElement src)
		{
			base.SetXElementValues(src);

			this.ShinseiBango = src.GetStringValue("ShinseiBango");
			// The explicit bool conversion of an XElement throws when the element is missing or
			// not a valid XML boolean, so Decision and Result must both be present.
			this.Decision = (bool)src.Element("Decision");
			this.Result = (bool)src.Element("Result");
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override object[] GetXElementValues()
		{
			var baseNodes = base.GetXElementValues();

			var list = new List<object>(baseNodes);
			list.AddRange(new object[]{
				new XElement("ShinseiBango", this.ShinseiBango)
				, new XElement("Decision", this.Decision)
				, new XElement("Result", this.Result)
			});
			return list.ToArray();
		}

	}
}
