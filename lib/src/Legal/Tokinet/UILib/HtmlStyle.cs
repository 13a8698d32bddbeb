/*
 * Parses the text of an HTML style element into HtmlStyleItem rules, keeps them in source order
 * for callers to read or change, and rebuilds the text from them with GetInnerText.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Legal.Tokinet.UILib
{
    /// <summary>
    /// HTML の style 要素の中身（CSS の規則の並び）。読み込んで規則ごとに書き換え、文字列に戻します。
    /// </summary>
    public class HtmlStyle
    {
        private List<HtmlStyleItem> _styles = new List<HtmlStyleItem>();

        /// <summary>
        /// 規則（書かれた順）
        /// </summary>
        public List<HtmlStyleItem> Styles
        {
            get { return _styles; }
        }

        /// <summary>
        /// style 要素の中身を読み込みます（コメントは捨てます）。
        /// </summary>
        public void SetInnerText(string css)
        {
            // Clearing first makes each call replace the rules. Null input gives no rules.
            _styles.Clear();
            string text = Regex.Replace(css ?? string.Empty, @"/\*.*?\*/", string.Empty, RegexOptions.Singleline);
            // Each piece before a closing brace is one rule. "p { color: red; }" gives selector
            // "p" with color = red, and the text after the last brace has no opening brace, so it
            // is skipped.
            foreach (string rule in text.Split('}'))
            {
                int idx = rule.IndexOf('{');
                if (idx < 0)
                {
                    continue;
                }
                HtmlStyleItem item = new HtmlStyleItem();
                item.Selector = rule.Substring(0, idx).Trim();
                foreach (string declaration in rule.Substring(idx + 1).Split(';'))
                {
                    int colon = declaration.IndexOf(':');
                    // colon > 0 skips empty declarations and ones starting with a colon. Splitting
                    // at the first colon keeps any later colons in the value, and a repeated
                    // property keeps its last value.
                    if (colon > 0)
                    {
                        item.Styles[declaration.Substring(0, colon).Trim()] = declaration.Substring(colon + 1).Trim();
                    }
                }
                _styles.Add(item);
            }
        }

        /// <summary>
        /// style 要素の中身（1行に1規則）
        /// </summary>
        public string GetInnerText()
        {
            StringBuilder sb = new StringBuilder();
            foreach (HtmlStyleItem item in _styles)
            {
                sb.Append(item.ToString()).Append("\r\n");
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// CSS の規則1つ：セレクタと、プロパティ名（大文字小文字を区別しない）と値
    /// </summary>
    public class HtmlStyleItem
    {
        /// <summary>
        /// Keys ignore case, so "Color" and "color" are the same property.
        /// </summary>
        private Dictionary<string, string> _styles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string Selector { get; set; }

        public IDictionary<string, string> Styles
        {
            get { return _styles; }
        }

        /// <summary>
        /// プロパティの値（なければ空文字）
        /// </summary>
        public string GetValue(string property)
        {
            string value;
            return _styles.TryGetValue(property, out value) ? value : string.Empty;
        }

        public override string ToString()
        {
            // A rule with selector p and color red prints as "p { color: red; }".
            StringBuilder sb = new StringBuilder(Selector).Append(" {");
            foreach (KeyValuePair<string, string> style in _styles)
            {
                sb.Append(' ').Append(style.Key).Append(": ").Append(style.Value).Append(';');
            }
            return sb.Append(" }").ToString();
        }
    }
}
