/*
 * Builds and serializes a list of RenkenLinkItem entries. Each child named RenkenLinkItem is read
 * and other names are ignored, and each entry is written back under that same name, so the shape
 * round-trips.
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
	public class RenkenLinkItemCollection : List<RenkenLinkItem>
	{

		/// <summary> 
		/// 
		/// </summary>
		/// <param name="src"></param>
		public void SetXElementValues(XElement src)
		{
			string tagName;
			foreach (var el in src.Elements())
			{
				tagName = el.Name.LocalName;

				// Matching uses the local name only, so a namespace on the child does not stop it
				// from being read.
				if (tagName.Equals("RenkenLinkItem"))
				{
					RenkenLinkItem item = new RenkenLinkItem();
					item.SetXElementValues(el);
					this.Add(item);
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public object[] GetXElementValues()
		{
			var nodes = new List<object>();

			foreach (RenkenLinkItem info in this)
			{
				nodes.Add(new XElement("RenkenLinkItem", info.GetXElementValues()));
			}


			return nodes.ToArray();
		}
	}
}
