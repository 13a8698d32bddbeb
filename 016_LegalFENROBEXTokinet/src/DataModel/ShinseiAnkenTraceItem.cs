/*
 * Base class for trace items: holds ActionDate and reads and writes it as an XML child, and the
 * subclasses shown here call these methods first, so ActionDate leads their output.
 */
using System;
using System.Xml.Linq;
using Legal.Util.LXml;
namespace Legal.FENROBEX.Tokinet.DataModel
{
	/// <summary>
	/// 申請案件追跡情報を格納する項目クラスの根幹クラス
	/// </summary>
	public class ShinseiAnkenTraceItem
	{
		/// <summary>
		/// 
		/// </summary>
		#region ActionDate プロパティ
		public DateTime? ActionDate
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// 
		/// </summary>
		/// <param name="src"></param>
		public virtual void SetXElementValues(XElement src)
		{
			this.ActionDate = src.GetNullableDateTimeValue("ActionDate");
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public virtual object[] GetXElementValues()
		{
			return new object[]{
				new XElement("ActionDate", this.ActionDate)						
			};
		}

	}
}
