/*
 * Wraps the WinForms HtmlDocument and HtmlElement calls used to find links, forms and inputs, read
 * and set attributes, pick select options, and fire clicks and events.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Legal.ToukiJouhouService.UI.Controls.TJSNavigator.WinForms.WebDoc
{
    /// <summary>
    /// WebBrowser のページの要素の読み書き
    /// </summary>
    internal static class HtUtil
    {
        public static IEnumerable<HtmlElement> GetAnchorElements(HtmlDocument doc)
        {
            // This is lazy: the document is queried when enumeration starts, not when the method
            // is called.
            foreach (HtmlElement anchor in doc.GetElementsByTagName("a"))
            {
                yield return anchor;
            }
        }

        public static HtmlElementCollection GetInputElements(HtmlElement form)
        {
            return form.GetElementsByTagName("input");
        }

        public static string GetAttrHRef(HtmlElement element)
        {
            return element.GetAttribute("href");
        }

        public static string GetAttrAction(HtmlElement element)
        {
            return element.GetAttribute("action");
        }

        public static string GetAttrType(HtmlElement element)
        {
            return element.GetAttribute("type");
        }

        public static string GetAttrValue(HtmlElement element)
        {
            return element.GetAttribute("value");
        }

        public static void SetAttrValue(HtmlElement element, string value)
        {
            element.SetAttribute("value", value);
        }

        /// <summary>
        /// select の option のうち、文字が text のものの番号（無ければ -1）
        /// </summary>
        public static int FindSelectOptionIdx(HtmlElement select, string text)
        {
            int idx = 0;
            foreach (HtmlElement option in select.GetElementsByTagName("option"))
            {
                if (text.Equals((option.InnerText ?? string.Empty).Trim()))
                {
                    return idx;
                }
                idx++;
            }
            return -1;
        }

        public static bool GetElementChecked(HtmlElement element)
        {
            // Any text other than "true", in any case, counts as unchecked.
            return "true".Equals(element.GetAttribute("checked"), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// チェックの状態を DOM のプロパティに設定します（属性の文字では外せないため）。
        /// </summary>
        public static void SetElementChecked(HtmlElement element, bool value)
        {
            object dom = element.DomElement;
            // Sets the property by late binding on the underlying DOM object. An element without a
            // checked property throws.
            dom.GetType().InvokeMember("checked", BindingFlags.SetProperty, null, dom, new object[] { value });
        }

        /// <summary>
        /// click を呼びます（呼べない要素には onclick を起こします）。
        /// </summary>
        public static void ClickOrOnClick(HtmlElement element)
        {
            try
            {
                element.InvokeMember("click");
            }
            catch (Exception)
            {
                // Any failure of click, whatever its cause, falls back to raising onclick.
                element.RaiseEvent("onclick");
            }
        }

        public static void RaiseOnChange(HtmlElement element)
        {
            // Setting value through SetAttrValue does not fire the page's change handlers by
            // itself, so callers raise onchange after it.
            element.RaiseEvent("onchange");
        }
    }
}
