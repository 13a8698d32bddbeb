/*
 * Holds submission information for an application: endpoint id, user, TokishoCode, Seq and Total
 * counts, DojuniBango, application number, status and linked cases, on top of the ActionDate from
 * ShinseiAnkenTraceItem. SetXElementValues and GetXElementValues use the same element names, so a
 * saved instance loads back. The four integer fields must be present in the XML, while
 * RenkenBangos and RenkenLinks are optional. EndPoint is not stored; it is looked up from
 * EndPointID each time it is read.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Legal.Util.LXml;
using System.Xml.XPath;

namespace Legal.FENROBEX.Tokinet.DataModel
{
	/// <summary>
	/// 添付書類送信情報
	/// </summary>
	public class ShinseiAnkenSubmitInformation : ShinseiAnkenTraceItem
	{
		/// <summary>
		/// 
		/// </summary>
		#region EndPointID プロパティ
		public string EndPointID
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// 
		/// </summary>
		#region EndPoint プロパティ
		public WsTokinetEndPoint EndPoint
		{
			get
			{
				// int.Parse throws when EndPointID is null or not a whole number, so reading
				// EndPoint needs a numeric id; WsTokinetEndPoint.Find runs again on every read.
				return WsTokinetEndPoint.Find(int.Parse(this.EndPointID));
			}
		}
		#endregion

		/// <summary>
		/// 
		/// </summary>
		#region UserName プロパティ
		public string UserName{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// 
		/// </summary>
		#region TokishoCode プロパティ
		public string TokishoCode
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// 
		/// </summary>
		#region Seq プロパティ
		public int Seq
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// 
		/// </summary>
		#region Total プロパティ
		public int Total
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// 
		/// </summary>
		#region DojuniBango プロパティ
		public int DojuniBango
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// 
		/// </summary>
		#region SaishuKoshinNichiji プロパティ
		public DateTime? SaishuKoshinNichiji
		{
			get;
			set;
		}
		#endregion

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
				// Null or empty is stored as string.Empty and other values are trimmed, so
				// ShinseiBango never returns null.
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
		/// 
		/// </summary>
		#region Status プロパティ
		public int Status
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// 
		/// </summary>
		#region RenkenBangos プロパティ
		private string _renkenBangos = string.Empty;

		/// <summary>
		/// 
		/// </summary>
		public string RenkenBangos
		{
			get
			{
				return this._renkenBangos;
			}
			set
			{
				// RenkenBangos is normalized the same way, and the result also decides whether
				// GetXElementValues writes the element at all.
				if (string.IsNullOrEmpty(value))
				{
					this._renkenBangos = "";
				}
				else
				{
					this._renkenBangos = value.Trim();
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
		/// 連携先の「申請番号」情報
		/// </summary>
		#region RenkenLinks プロパティ
		public RenkenLinkItemCollection RenkenLinks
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

			this.EndPointID = src.GetStringValue("EndPointID");
			this.UserName = src.GetStringValue("UserName");

			this.TokishoCode = src.GetStringValue("TokishoCode");

			// These explicit int conversions throw when Seq, Total, DojuniBango or Status is
			// absent or not an integer, so all four elements are required on load.
			this.Seq = (int)src.Element("Seq");
			this.Total = (int)src.Element("Total");
			this.DojuniBango = (int)src.Element("DojuniBango");

			this.SaishuKoshinNichiji = src.GetNullableDateTimeValue("SaishuKoshinNichiji");
			this.ShinseiBango = src.GetStringValue("ShinseiBango");
			this.Status = (int)src.Element("Status");

			this.RenkenBangos = src.GetStringValue("RenkenBangos");


			// RenkenLinks stays null when there is no RenkenLinks element, rather than becoming an
			// empty collection; GetXElementValues also omits it when null, so the two states stay
			// distinct.
			XElement xRenkenLinkInfos	=	src.Element("RenkenLinks");
			if( xRenkenLinkInfos != null ){
				this.RenkenLinks			=	new RenkenLinkItemCollection();
				this.RenkenLinks.SetXElementValues(xRenkenLinkInfos);
			}
		}

		/// <summary>
		/// 添付書類送付情報のXML化
		/// </summary>
		public override object[] GetXElementValues()
		{
			var baseObjs = base.GetXElementValues();

			var list = new List<object>(baseObjs);
			// Every element in this block is always written; a null SaishuKoshinNichiji yields an
			// empty element because XElement ignores null content.
			list.AddRange(new object[]{
				new XElement("EndPointID",this.EndPointID),
				new XElement("UserName", this.UserName),
				new XElement("TokishoCode", this.TokishoCode),
				new XElement("Seq", this.Seq),
				new XElement("Total", this.Total),
				new XElement("DojuniBango", this.DojuniBango),
				new XElement("SaishuKoshinNichiji", this.SaishuKoshinNichiji),
				new XElement("ShinseiBango", this.ShinseiBango),
				new XElement("Status", this.Status)
			});

			// Written only when non-empty; for example a value of " " is trimmed to "" by the
			// setter and not written.
			if (!string.IsNullOrEmpty(this.RenkenBangos))
			{
				list.Add(new XElement("RenkenBangos", this.RenkenBangos));
			}


			if (this.RenkenLinks != null)
			{
				list.Add(new XElement("RenkenLinks", this.RenkenLinks.GetXElementValues()));
			}

			return list.ToArray();
		}
	}
}
