/*
 * Models items identified by OshiraseTsuban and split by OshiraseKubun into two kinds: those where
 * the value is 2 (IsHoseiTuchi) and all others. XML reading and writing sit on top of
 * ShinseiAnkenTraceItem. The collection answers whether either kind is present, counts the items
 * that are not kind 2, finds an item by its number, and reads and writes Oshirase child elements.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Legal.Util.LXml;
using System;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    public class ShinseiAnkenOshirase : ShinseiAnkenTraceItem
    {
        public int OshiraseTsuban { get; set; }
        public int OshiraseKubun { get; set; }

        public bool IsHoseiTuchi
        {
            get
            {
                // True only when OshiraseKubun is exactly 2. Every other value, including 0 on an
                // unset item, counts as the other kind.
                if (this.OshiraseKubun != 2)
                {
                    return false;
                }
                return true;
            }
        }
        public string OshiraseNaiyo { get; set; }
        public DateTime? OshiraseNichiji { get; set; }
        public bool TempuFileUmu { get; set; }

        public override void SetXElementValues(XElement src)
        {
            base.SetXElementValues(src);
            // The explicit conversions throw when OshiraseTsuban, OshiraseKubun or TempuFileUmu is
            // missing or malformed. OshiraseNaiyo and OshiraseNichiji are read through the helper
            // getters instead.
            this.OshiraseTsuban = (int)src.Element("OshiraseTsuban");
            this.OshiraseKubun = (int)src.Element("OshiraseKubun");
            this.OshiraseNaiyo = src.GetStringValue("OshiraseNaiyo");
            this.OshiraseNichiji = src.GetNullableDateTimeValue("OshiraseNichiji");
            this.TempuFileUmu = (bool)src.Element("TempuFileUmu");
        }

        public override object[] GetXElementValues()
        {
            var lst = new List<object>(base.GetXElementValues());
            lst.Add(new XElement("OshiraseTsuban", this.OshiraseTsuban));
            lst.Add(new XElement("OshiraseKubun", this.OshiraseKubun));
            lst.Add(new XElement("OshiraseNaiyo", this.OshiraseNaiyo));
            lst.Add(new XElement("OshiraseNichiji", this.OshiraseNichiji));
            lst.Add(new XElement("TempuFileUmu", this.TempuFileUmu));
            return lst.ToArray();
        }
    }

    public class ShinseiAnkenOshiraseCollection : List<ShinseiAnkenOshirase>
    {
        public bool HasHoseiTuchi()
        {
            foreach (var itm in this)
            {
                if (itm.IsHoseiTuchi)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only if some item has an OshiraseKubun other than 2. An empty list, or one holding
        /// only kind-2 items, returns false.
        /// </summary>
        public bool HasOshirase()
        {
            foreach (var itm in this)
            {
                if (!itm.IsHoseiTuchi)
                {
                    return true;
                }
            }
            return false;
        }

        public int GetOshiraseCountWithoutHosei()
        {
            int cnt = 0;
            foreach (var itm in this)
            {
                if (!itm.IsHoseiTuchi)
                {
                    cnt++;
                }
            }
            return cnt;
        }


        /// <summary>
        /// Returns the first match in list order, so later items with the same number are never
        /// returned. Returns null when nothing matches.
        /// </summary>
        public ShinseiAnkenOshirase GetOshiraseByTsuban(int oshiraseTsuban)
        {
            foreach (var o in this)
            {
                if (o.OshiraseTsuban == oshiraseTsuban)
                {
                    return o;
                }
            }
            return null;
        }


        public void SetXElementValues(XElement src)
        {
            foreach (var elm in src.Elements())
            {
                var name = elm.Name.LocalName;
                // Children with other names are skipped, and read items are appended to those
                // already present.
                if (name.Equals("Oshirase"))
                {
                    var oshirase = new ShinseiAnkenOshirase();
                    oshirase.SetXElementValues(elm);
                    this.Add(oshirase);
                }
            }
        }

        public object[] GetXElementValues()
        {
            var lst = new List<object>();
            foreach (var item in this)
            {
                lst.Add(new XElement("Oshirase",
                    item.GetXElementValues()
                    ));
            }
            return lst.ToArray();
        }
    }
}
