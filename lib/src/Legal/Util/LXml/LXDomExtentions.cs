/*
 * Two DOM helpers. One reads the text of the first XPath match, giving an empty string when
 * nothing matches. The other creates a child element and appends it in one call.
 */
using System.Xml;

namespace Legal.Util.LXml
{
    /// <summary>
    /// XmlNode / XmlElement / XmlDocument 向けの拡張メソッド
    /// </summary>
    public static class LXDomExtentions
    {
        /// <summary>
        /// XPathで選んだ最初のノードのテキストを取得します。ノードが無い場合は空文字を返します。
        /// </summary>
        /// <param name="node">起点のノード(XmlDocument、XmlElementも可)</param>
        /// <param name="xpath">XPath</param>
        public static string GetXPathStringValue(this XmlNode node, string xpath)
        {
            XmlNode found = node.SelectSingleNode(xpath);
            if (found == null)
            {
                return string.Empty;
            }
            // InnerText joins all descendant text, so a match with child elements gives their text
            // run together; an attribute match gives its value.
            return found.InnerText;
        }

        /// <summary>
        /// 子要素を新しく作って末尾に追加し、その要素を返します。
        /// </summary>
        /// <param name="parent">親要素</param>
        /// <param name="name">子要素名</param>
        /// <param name="text">子要素のテキスト(nullなら空要素)</param>
        public static XmlElement AppendNewChildElement(this XmlElement parent, string name, string text = null)
        {
            // Creating through the parent's OwnerDocument lets the element be appended to that
            // parent; with a plain name it has no namespace.
            XmlElement child = parent.OwnerDocument.CreateElement(name);
            if (text != null)
            {
                child.InnerText = text;
            }
            parent.AppendChild(child);
            return child;
        }
    }
}
