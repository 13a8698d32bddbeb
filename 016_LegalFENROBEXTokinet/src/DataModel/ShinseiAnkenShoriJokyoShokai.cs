/*
 * Holds ShoriJokyoShokai records and a collection of them, read from and written to XML on top of
 * ShinseiAnkenTraceItem. Equality compares ShoriJokyo, Tsusu, NofuJokyo, ShinseiBango and the two
 * dates. It treats null and empty strings as the same and two missing dates as the same. Fields
 * kept by the base class take no part. GetHashCode mixes the same fields and skips the empty ones,
 * so any two objects that Equals calls equal also hash alike and behave consistently as dictionary
 * keys or in sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Legal.Util.LXml;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    public class ShinseiAnkenShoriJokyoShokai : ShinseiAnkenTraceItem, IEquatable<ShinseiAnkenShoriJokyoShokai>
    {
        public string NofuJokyo { get; set; }
        public DateTime? SaishuKoshinNichiji { get; set; }
        public string ShinseiBango { get; set; }
        public int ShoriJokyo { get; set; }
        public int Tsusu { get; set; }

        public DateTime? UketsukeNengappi { get; set; }

        public override void SetXElementValues(XElement src)
        {
            base.SetXElementValues(src);
            // NofuJokyo and ShinseiBango read .Value directly, so a missing element throws
            // NullReferenceException. ShoriJokyo uses the explicit int conversion, which throws on
            // a missing or non-numeric element.
            this.NofuJokyo = src.Element("NofuJokyo").Value;
            this.SaishuKoshinNichiji = src.GetNullableDateTimeValue("SaishuKoshinNichiji");
            this.ShinseiBango = src.Element("ShinseiBango").Value;
            this.ShoriJokyo = (int)src.Element("ShoriJokyo");
            this.Tsusu = src.GetInt32Value("Tsusu",0);
            this.UketsukeNengappi = src.GetNullableDateTimeValue("UketsukeNengappi");
        }

        public override object[] GetXElementValues()
        {
            var lst = new List<object>(base.GetXElementValues());
            lst.Add(new XElement("NofuJokyo", NofuJokyo));
            lst.Add(new XElement("SaishuKoshinNichiji", SaishuKoshinNichiji));
            lst.Add(new XElement("ShinseiBango", ShinseiBango));
            lst.Add(new XElement("ShoriJokyo", ShoriJokyo));
            lst.Add(new XElement("Tsusu", Tsusu));
            lst.Add(new XElement("UketsukeNengappi", UketsukeNengappi));
            return lst.ToArray();
        }

        #region IEquatable<ShinseiAnkenShoriJokyoShokai> メンバ
        /// <summary>
        /// Null and "" count as equal, so Eq(null, "") is true and Eq("a", null) is false. Two
        /// non-empty strings are compared ordinally.
        /// </summary>
        private bool Eq(string val1, string val2)
        {
            if (string.IsNullOrEmpty(val1) && string.IsNullOrEmpty(val2))
            {
                return true;
            }
            if (!string.IsNullOrEmpty(val1) && !string.IsNullOrEmpty(val2) && val1.Equals(val2))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Both missing counts as equal and one missing as unequal. Two present values are compared
        /// by DateTime equality, which looks at ticks and ignores Kind.
        /// </summary>
        private bool Eq(DateTime? val1, DateTime? val2)
        {
            if (!val1.HasValue && !val2.HasValue)
            {
                return true;
            }
            if (val1.HasValue && val2.HasValue && val1.Equals(val2))
            {
                return true;
            }
            return false;
        }
        public bool Equals(ShinseiAnkenShoriJokyoShokai other)
        {
            if (other == null)
            {
                return false;
            }
            // The integer fields are checked first, so the string and date comparisons run only
            // when those already match.
            if (this.ShoriJokyo == other.ShoriJokyo &&
                this.Tsusu == other.Tsusu &&
                Eq(this.NofuJokyo, other.NofuJokyo) &&
                Eq(this.SaishuKoshinNichiji, other.SaishuKoshinNichiji) &&
                Eq(this.ShinseiBango, other.ShinseiBango) &&
                Eq(this.UketsukeNengappi, other.UketsukeNengappi)
                )
            {
                return true;
            }
            return false;
        }

        #endregion


        public override bool Equals(object obj)
        {
            // The as-cast yields null both for null and for other types, so either case returns
            // false.
            var target = obj as ShinseiAnkenShoriJokyoShokai;
            if (target == null)
            {
                return false;
            }
            return this.Equals(target);
        }


        public override int GetHashCode()
        {
            // The hash is an XOR of the field hashes, and an empty field contributes nothing, in
            // line with Eq. XOR does not depend on order, so ShoriJokyo 1 with Tsusu 2 and
            // ShoriJokyo 2 with Tsusu 1 both hash to 3, while Equals still tells them apart.
            int hc = this.ShoriJokyo.GetHashCode() ^
                this.Tsusu.GetHashCode();
            if (!string.IsNullOrEmpty(NofuJokyo))
            {
                hc = hc ^ NofuJokyo.GetHashCode();
            }
            if (!string.IsNullOrEmpty(ShinseiBango))
            {
                hc = hc ^ ShinseiBango.GetHashCode();
            }
            if (SaishuKoshinNichiji.HasValue)
            {
                hc = hc ^ SaishuKoshinNichiji.Value.GetHashCode();
            }
            if (UketsukeNengappi.HasValue)
            {
                hc = hc ^ UketsukeNengappi.Value.GetHashCode();
            }
            return hc;
        }
    }

    public class ShinseiAnkenShoriJokyoShokaiCollection : List<ShinseiAnkenShoriJokyoShokai>
    {
        public void SetXElementValues(XElement src)
        {
            foreach (var elm in src.Elements())
            {
                var name = elm.Name.LocalName;
                if (name.Equals("ShoriJokyoShokai"))
                {
                    var traceItem = new ShinseiAnkenShoriJokyoShokai();
                    traceItem.SetXElementValues(elm);
                    this.Add(traceItem);
                }
            }
        }

        public object[] GetXElementValues()
        {
            var lst = new List<object>();
            foreach (var item in this)
            {
                lst.Add(new XElement("ShoriJokyoShokai",
                    item.GetXElementValues()
                    ));
            }
            return lst.ToArray();
        }
    }
}
