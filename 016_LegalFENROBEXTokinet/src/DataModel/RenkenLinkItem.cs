/*
 * Holds the application number of a linked case and the case folder path at link time, and
 * converts both to and from XML child elements.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Legal.Util.LXml;
namespace Legal.FENROBEX.Tokinet.DataModel
{
	/// <summary>
	/// 
	/// </summary>
	public class RenkenLinkItem
	{
		/// <summary>
		/// 
		/// </summary>
		#region ShinseiBango プロパティ
		private string _shinseiBango = string.Empty;
		/// <summary>
		/// 
		/// </summary>
		public string ShinseiBango
		{
			get
			{
				return this._shinseiBango;
			}
			set
			{
				// Null or empty becomes string.Empty and any other value is stored trimmed, so the
				// property never returns null; for example " 123 " is stored as "123".
				if (string.IsNullOrEmpty(value))
				{
					this._shinseiBango = string.Empty;
				}
				else
				{
					this._shinseiBango = value.Trim();
				}
			}

		}
		#endregion

		/// <summary>
		/// 連携時の申請案件フォルダパス
		/// 枝番管理の場合は枝相談のものを登録するようにする
		/// </summary>
		#region OriginalAnkenFolder プロパティ
		public string OriginalAnkenFolder
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// 
		/// </summary>
		/// <param name="src"></param>
		public void SetXElementValues(XElement src)
		{
			this.ShinseiBango = src.GetStringValue("ShinseiBango");
			this.OriginalAnkenFolder = src.GetStringValue("OriginalAnkenFolder");
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public object[] GetXElementValues()
		{
			var nodes = new List<object>();
			nodes.Add(new XElement("ShinseiBango", this.ShinseiBango));

			// The folder element is written only when a path is set, while ShinseiBango is always
			// written, even when empty.
			if (!string.IsNullOrEmpty(this.OriginalAnkenFolder))
			{
				nodes.Add(new XElement("OriginalAnkenFolder", this.OriginalAnkenFolder));
			}

			return nodes.ToArray();
		}
	}
}
