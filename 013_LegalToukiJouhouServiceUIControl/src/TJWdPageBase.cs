/*
 * Base of the page wrappers: a wrapper is created for one kind of page, given the current
 * HtmlDocument, and asked through GetCmd for an ITJSCmd that performs one step on it. GetCmd here
 * handles only location-link clicks and throws for any other command, so an unsupported command
 * ends the navigation. The helpers find links, inputs and buttons by text, type or name. Required
 * turns a missing element into a navigation error, so a changed page layout ends the request
 * instead of doing nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Legal.ToukiJouhouService.UI.Controls.TJSNavigator.WinForms.WebDoc
{
    /// <summary>
    /// 登記情報提供サービスのページのラッパーの基底：表示中の HtmlDocument から、そのページでの操作（ITJSCmd）を作ります。
    /// </summary>
    internal abstract class TJWdPageBase
    {
        protected TJWdPageBase(TJSWebDocType docType)
        {
            DocType = docType;
        }

        public TJSWebDocType DocType { get; private set; }

        /// <summary>
        /// ラップするページ
        /// </summary>
        public HtmlDocument HtmlDocument { get; set; }

        /// <summary>
        /// ページの題名が pageTitle を含むか（短い題名で長い題名の画面にも合います）
        /// </summary>
        protected static bool IsMatchTitle(string htmlTitle, string pageTitle)
        {
            // Matching is ordinal, so case and width must agree: a title "ABC XYZ" matches
            // pageTitle "ABC". A null or empty page title never matches.
            return !string.IsNullOrEmpty(htmlTitle) && htmlTitle.IndexOf(pageTitle, StringComparison.Ordinal) >= 0;
        }

        /// <summary>
        /// どのページでもできる操作：所在のリンク（TJSWdSyozaiLinkItem）を選ぶ。ほかの操作はこのページではできません。
        /// </summary>
        public virtual ITJSCmd GetCmd(TJSCmdType cmdType, object args)
        {
            if (cmdType == TJSCmdType.SelectSyozai)
            {
                // args must be the chosen link item; any other object, or an item without an
                // anchor, is refused.
                TJSWdSyozaiLinkItem item = args as TJSWdSyozaiLinkItem;
                if (item == null || item.Element == null)
                {
                    throw new TJSNavigationException("所在が指定されていません", TJSNavigationFinishReason.NavigationError);
                }
                return new TJCmdClickOrOnClick(item.Element);
            }
            // Any other command is refused, and the message names the page title and the command.
            throw new TJSNavigationException(
                "このページ（" + HtmlDocument.Title + "）では " + cmdType + " はできません", TJSNavigationFinishReason.NavigationError);
        }

        /// <summary>
        /// 所在を選ぶリンク：文字があり、ページのスクリプトで選ぶ（href が javascript: の）リンク
        /// </summary>
        public TJSWdSyozaiLinkItem[] GetSyozaiLinkItems()
        {
            List<TJSWdSyozaiLinkItem> items = new List<TJSWdSyozaiLinkItem>();
            foreach (HtmlElement anchor in HtUtil.GetAnchorElements(HtmlDocument))
            {
                string href = HtUtil.GetAttrHRef(anchor) ?? string.Empty;
                string text = (anchor.InnerText ?? string.Empty).Trim();
                // Links that navigate by URL are skipped. Only anchors with visible text and an
                // href starting with javascript:, in any case, become choices, and their trimmed
                // text is what the location text is matched against.
                if (text.Length > 0 && href.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
                {
                    items.Add(new TJSWdSyozaiLinkItem(text, anchor));
                }
            }
            return items.ToArray();
        }

        /// <summary>
        /// 名前が name の最初の input の値（無ければnull）
        /// </summary>
        public string GetInputValue(string name)
        {
            foreach (HtmlElement input in HtmlDocument.GetElementsByTagName("input"))
            {
                // Matching is exact and case-sensitive; when several inputs share the name, the
                // first in document order is read.
                if (name.Equals(input.GetAttribute("name")))
                {
                    return HtUtil.GetAttrValue(input);
                }
            }
            return null;
        }

        /// <summary>
        /// 文字が text を含む最初のリンク（無ければnull）
        /// </summary>
        protected HtmlElement FindAnchor(string text)
        {
            foreach (HtmlElement anchor in HtUtil.GetAnchorElements(HtmlDocument))
            {
                // Anchors without an href are skipped, so plain text with the same words is not
                // picked.
                if (!string.IsNullOrEmpty(HtUtil.GetAttrHRef(anchor)) && (anchor.InnerText ?? string.Empty).IndexOf(text, StringComparison.Ordinal) >= 0)
                {
                    return anchor;
                }
            }
            return null;
        }

        /// <summary>
        /// 種類が type の input（大文字小文字は区別しません）
        /// </summary>
        protected List<HtmlElement> GetInputs(params string[] types)
        {
            List<HtmlElement> inputs = new List<HtmlElement>();
            foreach (HtmlElement input in HtmlDocument.GetElementsByTagName("input"))
            {
                // A null type is treated as empty, and types are compared without regard to case.
                string type = HtUtil.GetAttrType(input) ?? string.Empty;
                if (Array.Exists(types, t => t.Equals(type, StringComparison.OrdinalIgnoreCase)))
                {
                    inputs.Add(input);
                }
            }
            return inputs;
        }

        /// <summary>
        /// 表示（空白を除く）が label を含み、exclude を含まない最初のボタン（無ければnull）
        /// </summary>
        protected HtmlElement FindButton(string label, string exclude)
        {
            foreach (HtmlElement input in GetInputs("button", "submit", "image"))
            {
                // Full-width and half-width spaces are removed before comparing, so a label "AB"
                // matches a button shown as "A B".
                string value = (HtUtil.GetAttrValue(input) ?? string.Empty).Replace("　", string.Empty).Replace(" ", string.Empty);
                // exclude separates buttons that share a word: label "X" with exclude "Y" skips a
                // button reading "XY".
                if (value.Contains(label) && (exclude == null || !value.Contains(exclude)))
                {
                    return input;
                }
            }
            return null;
        }

        /// <summary>
        /// 要素が無ければページを進められない
        /// </summary>
        protected static HtmlElement Required(HtmlElement element, string name)
        {
            if (element == null)
            {
                throw new TJSNavigationException(name + "が認識できません", TJSNavigationFinishReason.NavigationError);
            }
            return element;
        }
    }
}
