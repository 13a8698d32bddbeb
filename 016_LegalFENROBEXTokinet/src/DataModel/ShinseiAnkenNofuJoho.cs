/*
 * Reads and writes payment-style records as XML on two levels. A collection holds NofuJohoResponse
 * elements. Each response carries the ShinseiAnkenTraceItem fields plus any number of
 * ShinseiAnkenNofuJoho children. Each level writes exactly the child element names its own reader
 * looks for, so the output of GetXElementValues can be fed back into SetXElementValues. Both
 * readers append to existing contents rather than clearing them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Legal.Util.LXml;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    public class ShinseiAnkenNofuJohoResponseCollection : List<ShinseiAnkenNofuJohoResponse>
    {
        public void SetXElementValues(XElement src)
        {
            foreach (var elm in src.Elements())
            {
                var name = elm.Name.LocalName;
                // The match is on the local name only, so the namespace is ignored. Elements with
                // other names are skipped.
                if (name.Equals("NofuJohoResponse"))
                {
                    var nofuRes = new ShinseiAnkenNofuJohoResponse();
                    nofuRes.SetXElementValues(elm);
                    this.Add(nofuRes);
                }
            }
        }

        public object[] GetXElementValues()
        {
            var lst = new List<object>();
            foreach (var item in this)
            {
                lst.Add(new XElement("NofuJohoResponse",
                    item.GetXElementValues()
                    ));
            }
            return lst.ToArray();
        }
    }

    public class ShinseiAnkenNofuJohoResponse : ShinseiAnkenTraceItem
    {
        private List<ShinseiAnkenNofuJoho> _items = new List<ShinseiAnkenNofuJoho>();

        public void AddNofuJoho(ShinseiAnkenNofuJoho joho)
        {
            if (joho != null)
            {
                _items.Add(joho);
            }
        }

        public int Count
        {
            get
            {
                return _items.Count;
            }
        }

        /// <summary>
        /// Indexes the private list directly. An index outside 0 to Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public ShinseiAnkenNofuJoho this[int idx]
        {
            get
            {
                return _items[idx];
            }
        }

        public ShinseiAnkenNofuJoho[] GetNofuJohos()
        {
            // Returns a copy, so changes to the returned array do not affect this response.
            return _items.ToArray();
        }

        public override void SetXElementValues(XElement src)
        {
            base.SetXElementValues(src);
            // Only direct children with this name become items. Other names are ignored here.
            foreach (var item in src.Elements("ShinseiAnkenNofuJoho"))
            {
                var nofu = new ShinseiAnkenNofuJoho();
                nofu.SetXElementValues(item);
                _items.Add(nofu);
            }
        }

        public override object[] GetXElementValues()
        {
            var lst = new List<object>(base.GetXElementValues());
            foreach (var joho in _items)
            {
                lst.Add(new XElement("ShinseiAnkenNofuJoho", joho.GetXElementValues()));
            }
            return lst.ToArray();
        }
    }

    public class ShinseiAnkenNofuJoho
    {
        public string KakuninBango { get; set; }
        public string NofuBango { get; set; }
        public decimal? NofuGaku { get; set; }
        public System.DateTime? NofuJohoHakkoNichiji { get; set; }
        public int NofuJokyo { get; set; }
        public System.DateTime? NofuKikanSaishuNengappi { get; set; }
        public System.DateTime? NofuNichiji { get; set; }
        public string ShunoKikanBango { get; set; }

        public void SetXElementValues(XElement src)
        {
            this.KakuninBango = src.GetStringValue("KakuninBango");
            this.NofuBango = src.GetStringValue("NofuBango");
            this.NofuGaku = src.GetNullableDecimalValue("NofuGaku");
            this.NofuJohoHakkoNichiji = src.GetNullableDateTimeValue("NofuJohoHakkoNichiji");
            // The explicit int conversion throws when NofuJokyo is missing or not an integer,
            // unlike the helper getters used for every other field here.
            this.NofuJokyo = (int)src.Element("NofuJokyo");
            this.NofuKikanSaishuNengappi = src.GetNullableDateTimeValue("NofuKikanSaishuNengappi");
            this.NofuNichiji = src.GetNullableDateTimeValue("NofuNichiji");
            this.ShunoKikanBango = src.GetStringValue("ShunoKikanBango");
        }

        public object[] GetXElementValues()
        {
            // Null nullable properties still produce an element, written with no content, so every
            // field name appears in the output.
            return new object[]{
              new XElement("KakuninBango", KakuninBango),
              new XElement("NofuBango", NofuBango),
              new XElement("NofuGaku", NofuGaku),
              new XElement("NofuJohoHakkoNichiji", NofuJohoHakkoNichiji),
              new XElement("NofuJokyo", NofuJokyo),
              new XElement("NofuKikanSaishuNengappi", NofuKikanSaishuNengappi),
              new XElement("NofuNichiji", NofuNichiji),
              new XElement("ShunoKikanBango", ShunoKikanBango)
            };
        }
    }
}
