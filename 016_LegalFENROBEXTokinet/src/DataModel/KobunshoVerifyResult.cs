/*
 * Keeps deep copies of the child elements of a tracking-info XML node and hands back fresh copies
 * on output, so neither the source node nor callers can change what is held.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// 申請案件追跡情報に記録する公文書の検証結果。記録された要素をそのまま保持し、保存時に書き戻します。
    /// </summary>
    public class KobunshoVerifyResult
    {
        private readonly List<XElement> _values = new List<XElement>();

        /// <summary>
        /// XMLノードよりオブジェクトへ値設定
        /// </summary>
        public void SetXElementValues(XElement src)
        {
            // Each call replaces earlier values, and only child elements are kept, not src's own
            // attributes or text.
            _values.Clear();
            _values.AddRange(src.Elements().Select(e => new XElement(e)));
        }

        /// <summary>
        /// オブジェクトからXMLノードの値を取得
        /// </summary>
        public object[] GetXElementValues()
        {
            return _values.Select(e => (object)new XElement(e)).ToArray();
        }
    }
}
