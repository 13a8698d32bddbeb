/*
 * Builds and serializes a list of RenkenIshiKakuninResponse items. SetXElementValues turns each
 * child with that name into an item and skips other names, and GetXElementValues writes each item
 * back under the same name, so the two round-trip.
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
	public class RenkenIshiKakuninResponseCollection : List<RenkenIshiKakuninResponse>
	{

		/// <summary> 
		/// 
		/// </summary>
		/// <param name="src"></param>
		public void SetXElementValues(XElement src)
		{
			// Items are appended without clearing the list, so loading twice into one instance
			// duplicates them.
			string tagName;
			foreach (var el in src.Elements())
			{
				tagName = el.Name.LocalName;

				if (tagName.Equals("RenkenIshiKakuninResponse"))
				{
					RenkenIshiKakuninResponse item = new RenkenIshiKakuninResponse();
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

			foreach (RenkenIshiKakuninResponse info in this)
			{
				nodes.Add(new XElement("RenkenIshiKakuninResponse", info.GetXElementValues()));
			}


			return nodes.ToArray();
		}
	}
}
