/*
 * Holds one case's processing status and converts it to and from the child elements of an XML
 * element. The fixed fields are read and written explicitly: the application number, the old and
 * new Status, and the last-update and confirmation times. Any other child element is kept as text,
 * by local name, in the Extra key/value set, which also backs the named string properties such as
 * AnkenMei. SetXElementValues fills the object from an element's children. GetXElementValues
 * returns an object array that can serve as an XElement's content, so unknown children survive a
 * round trip. Status carries its own three-field conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Legal.Util.LXml;
using System.Xml.Linq;
using Legal.FENROBEX.Tokinet.DataModel;

namespace Legal.G2Bridge.Tokinet.DataModel
{
    /// <summary>
    /// 案件の処理状況を保持し、XML要素との相互変換を行います。
    /// </summary>
    public class AnkenShoriJokyoGuard
    {
        /// <summary>
        /// Backing store for every string property in the region below and for unrecognized XML
        /// children; it is created once and never replaced, so Extra always returns the same
        /// instance.
        /// </summary>
        KVStringSet _extra = new KVStringSet();
        /// <summary>
        /// 拡張要素のKeyValueSetです
        /// </summary>
        public KVStringSet Extra { get { return _extra; } }

        #region Extraの先頭プロパティ

        /// <summary>
        /// 案件名
        /// </summary>
        public string AnkenMei
        {
            // Reads and writes Extra under the key "AnkenMei", so a value set here is written out
            // as an AnkenMei element by GetXElementValues, and an AnkenMei child read by
            // SetXElementValues shows up here.
            get { return Extra["AnkenMei"]; }
            set { Extra["AnkenMei"] = value; }
        }
        /// <summary>
        /// 手続名
        /// </summary>
        public string TetsudukiMei
        {
            get { return Extra["TetsudukiMei"]; }
            set { Extra["TetsudukiMei"] = value; }
        }
        /// <summary>
        /// 依頼人
        /// </summary>
        public string Client
        {
            get { return Extra["Client"]; }
            set { Extra["Client"] = value; }
        }
        /// <summary>
        /// 権利者
        /// </summary>
        public string Kenrisya
        {
            get { return Extra["Kenrisya"]; }
            set { Extra["Kenrisya"] = value; }
        }
        /// <summary>
        /// 義務者
        /// </summary>
        public string Gimusya
        {
            get { return Extra["Gimusya"]; }
            set { Extra["Gimusya"] = value; }
        }

        /// <summary>
        /// 登記所
        /// </summary>
        public string Toukisyo
        {
            get { return Extra["Toukisyo"]; }
            set { Extra["Toukisyo"] = value; }
        }
        /// <summary>
        /// 申請日
        /// </summary>
        public string ShinseiBi
        {
            get { return Extra["ShinseiBi"]; }
            set { Extra["ShinseiBi"] = value; }
        }

        /// <summary>
        /// 納付者
        /// </summary>
        public string Nofusya
        {
            get { return Extra["Nofusya"]; }
            set { Extra["Nofusya"] = value; }
        }
        /// <summary>
        /// 納付額
        /// </summary>
        public string Nofugaku
        {
            get { return Extra["Nofugaku"]; }
            set { Extra["Nofugaku"] = value; }
        }

        /// <summary>
		/// ボックス見出し
		/// </summary>
		public string BoxMidashi
        {
            get { return Extra["BoxMidashi"]; }
            set { Extra["BoxMidashi"] = value; }
        }

        #endregion

        /// <summary>
        /// 新しい処理状況
        /// </summary>
        public Status NewStatus { get; set; }
        /// <summary>
        /// 以前の処理状況
        /// </summary>
        public Status OldStatus { get; set; }

        /// <summary>
        /// 最終更新日時
        /// </summary>
        public DateTime? saishuKoshinNichiji { get; set; }

        /// <summary>
        /// 申請受付番号
        /// </summary>
        public string ShinseiBangou { get; set; }

        /// <summary>
        /// 確認日時
        /// </summary>
        public DateTime? kakuninNichiji { get; set; }

        /// <summary>
        /// 処理状況のステータスです
        /// </summary>
        public class Status
        {
            /// <summary>
            /// 処理状況
            /// </summary>
            public int shoriJokyo { get; set; }

            /// <summary>
            /// 納付状況
            /// </summary>
            public string nofuJokyo { get; set; }

            /// <summary>
            /// 通数
            /// </summary>
            public int tsusu { get; set; }

            /// <summary>
            /// Reads three children of src; the explicit (int) cast on XElement throws if
            /// shoriJokyo is missing or not an integer, while tsusu is read with 0 passed as its
            /// default.
            /// </summary>
            public void SetXElementValues(XElement src)
            {
                shoriJokyo = (int)src.Element("shoriJokyo");
                nofuJokyo = src.GetStringValue("nofuJokyo");
                tsusu = src.GetInt32Value("tsusu", 0);
            }

            /// <summary>
            /// Returns the three elements in a fixed order as an object array, so the caller can
            /// pass it directly as the content of a NewStatus or OldStatus element.
            /// </summary>
            public object[] GetXElementValues()
            {
                return new object[]
                {
                    new XElement("shoriJokyo",shoriJokyo),
                    new XElement("nofuJokyo", nofuJokyo),
                    new XElement("tsusu", tsusu)
                };
            }

        }

        /// <summary>
        /// Walks every direct child of src and dispatches on its local name, compared
        /// case-insensitively; for example &lt;ShinseiBangou&gt;123&lt;/ShinseiBangou&gt; sets
        /// ShinseiBangou to "123", while &lt;Client&gt;X&lt;/Client&gt; lands in Extra["Client"]
        /// and so in the Client property, and a repeated child overwrites the earlier value.
        /// </summary>
        public void SetXElementValues(XElement src)
        {
            foreach (XElement element in src.Elements())
            {
                string name = element.Name.LocalName;
                if (name.Equals("ShinseiBangou", StringComparison.OrdinalIgnoreCase))
                {
                    ShinseiBangou = element.Value;
                }
                else if (name.Equals("NewStatus", StringComparison.OrdinalIgnoreCase))
                {
                    // A fresh Status is built for each matching child, so a second NewStatus
                    // element replaces the first instead of merging with it.
                    NewStatus = new Status();
                    NewStatus.SetXElementValues(element);
                }
                else if (name.Equals("OldStatus", StringComparison.OrdinalIgnoreCase))
                {
                    OldStatus = new Status();
                    OldStatus.SetXElementValues(element);
                }

                else if (name.Equals("saishuKoshinNichiji", StringComparison.OrdinalIgnoreCase))
                {
                    // The value is looked up on src by this name rather than taken from the
                    // current element.
                    saishuKoshinNichiji = src.GetNullableDateTimeValue("saishuKoshinNichiji");
                }
                else if (name.Equals("kakuninNichiji", StringComparison.OrdinalIgnoreCase))
                {
                    kakuninNichiji = src.GetNullableDateTimeValue("kakuninNichiji");
                }
                else
                {
                    // Fallback for all other names, including those behind the named properties,
                    // stored under the local name exactly as written in the XML.
                    Extra[name] = element.Value;
                }
            }
        }

        /// <summary>
        /// Builds the output in a fixed order: ShinseiBangou, the Extra entries, NewStatus and
        /// OldStatus when present, and then the two timestamps.
        /// </summary>
        public object[] GetXElementValues()
        {
            List<XElement> list = new List<XElement>();
            // Always emitted; a null ShinseiBangou gives an empty element.
            list.Add(new XElement("ShinseiBangou", ShinseiBangou));
            foreach (string key in Extra.GetKeys())
            {
                // Skips Extra keys that match a fixed element name case-insensitively, so none of
                // those names is written twice.
                if (!(key.Equals("ShinseiBangou", StringComparison.OrdinalIgnoreCase)
                    || (key.Equals("NewStatus", StringComparison.OrdinalIgnoreCase))
                    || (key.Equals("OldStatus", StringComparison.OrdinalIgnoreCase))
                    || (key.Equals("saishuKoshinNichiji", StringComparison.OrdinalIgnoreCase))
                    || (key.Equals("kakuninNichiji", StringComparison.OrdinalIgnoreCase))
                    ))
                {
                    list.Add(new XElement(key, Extra[key]));
                }
            }
            // A null status is left out entirely, so reading this output back leaves that property
            // unset.
            if (NewStatus != null)
            {
                list.Add(new XElement("NewStatus", NewStatus.GetXElementValues()));
            }
            if (OldStatus != null)
            {
                list.Add(new XElement("OldStatus", OldStatus.GetXElementValues()));
            }
            // A null DateTime? produces an empty element; a value is written as XML date-time text
            // by LINQ to XML.
            list.Add(new XElement("saishuKoshinNichiji", saishuKoshinNichiji));
            list.Add(new XElement("kakuninNichiji", kakuninNichiji));
            return list.ToArray();
        }
    }
}
