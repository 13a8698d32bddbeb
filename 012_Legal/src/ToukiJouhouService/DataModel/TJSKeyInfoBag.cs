/*
 * Keeps result values in a string dictionary keyed by name, with properties for the common keys.
 * Each pair is saved as a child element of KeyInfoBag named after the key. Reads never give null
 * for a missing key, only an empty string.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 請求の結果から分かった鍵情報（名前と値の組）。セッションファイルでは名前を要素名にして保存します。
    /// </summary>
    public class TJSKeyInfoBag
    {
        /// <summary>
        /// Keys are case-sensitive. Each key becomes an XML element name, so ToXml throws if a key
        /// is not a valid XML name.
        /// </summary>
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        /// <summary>
        /// 地番または家屋番号
        /// </summary>
        public string ChibanOrKaoku
        {
            get { return GetValue("ChibanOrKaoku"); }
            // The property setters store the value as given, without the null-to-empty step that
            // SetValue applies.
            set { _values["ChibanOrKaoku"] = value; }
        }

        /// <summary>
        /// 地番（家屋番号）コード
        /// </summary>
        public string Tibancd
        {
            get { return GetValue("Tibancd"); }
            set { _values["Tibancd"] = value; }
        }

        /// <summary>
        /// 取得した登記情報のファイルを置いたフォルダ
        /// </summary>
        public string TJDataDir
        {
            get { return GetValue("TJDataDir"); }
            set { _values["TJDataDir"] = value; }
        }

        /// <summary>
        /// 物件の所在の情報（インフォーマ）ファイル
        /// </summary>
        public string InformerFPath
        {
            get { return GetValue("InformerFPath"); }
            set { _values["InformerFPath"] = value; }
        }

        /// <summary>
        /// 登記所のサイトコード
        /// </summary>
        public string SiteCode
        {
            get { return GetValue("SiteCode"); }
            set { _values["SiteCode"] = value; }
        }

        /// <summary>
        /// 登記所の名前
        /// </summary>
        public string SiteName
        {
            get { return GetValue("SiteName"); }
            set { _values["SiteName"] = value; }
        }

        /// <summary>
        /// 名前を指定して値を設定します（null は空文字にします）。
        /// </summary>
        public void SetValue(string key, string value)
        {
            _values[key] = value ?? string.Empty;
        }

        /// <summary>
        /// 名前の値があるか
        /// </summary>
        public bool Contains(string key)
        {
            return _values.ContainsKey(key);
        }

        /// <summary>
        /// 名前を指定して値を返します（無ければ空文字）。
        /// </summary>
        public string GetValue(string key)
        {
            string value;
            // A missing key and a key stored as empty both return empty; use Contains to tell them
            // apart.
            return _values.TryGetValue(key, out value) ? value : string.Empty;
        }

        internal XElement ToXml()
        {
            XElement element = new XElement("KeyInfoBag");
            // Elements are written in the dictionary's enumeration order.
            foreach (KeyValuePair<string, string> pair in _values)
            {
                element.Add(new XElement(pair.Key, pair.Value));
            }
            return element;
        }

        internal static TJSKeyInfoBag FromXml(XElement element)
        {
            TJSKeyInfoBag bag = new TJSKeyInfoBag();
            if (element != null)
            {
                // Only direct children are read, by local name. A repeated name keeps its last
                // value, and a null element gives an empty bag.
                foreach (XElement child in element.Elements())
                {
                    bag._values[child.Name.LocalName] = child.Value;
                }
            }
            return bag;
        }
    }
}
