/*
 * Temporarily overrides the current user's browser page setup in the registry and restores it
 * afterwards. Apply records each value's previous state and then writes the new one. The returned
 * object writes the recorded values back, deletes those that did not exist before, and then
 * forgets them.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Legal.UI.Util.Print.Html
{
    /// <summary>
    /// ブラウザ（WebBrowser）で印刷するときのヘッダー、フッター、余白（インチの文字列、例 "0.70866"）。
    /// </summary>
    public interface IHtmlPageSettings
    {
        string Header { get; }
        string Footer { get; }
        string MarginLeft { get; }
        string MarginTop { get; }
        string MarginRight { get; }
        string MarginBottom { get; }
    }

    /// <summary>
    /// ブラウザの印刷はこのユーザーの Internet Explorer のページ設定（レジストリ）に従うので、印刷の前に
    /// Apply で設定を書き、印刷が終わってから Apply の戻り値を Dispose して元の設定に戻します。
    /// </summary>
    public static class HtmlPageSetup
    {
        private const string PageSetupKey = @"Software\Microsoft\Internet Explorer\PageSetup";

        /// <summary>
        /// ページ設定を書き込みます。戻り値を Dispose すると書き込む前の値に戻します。
        /// </summary>
        public static IDisposable Apply(IHtmlPageSettings settings)
        {
            // Keys are the registry value names, and each maps to one property of settings.
            var values = new Dictionary<string, string>
            {
                { "header", settings.Header },
                { "footer", settings.Footer },
                { "margin_left", settings.MarginLeft },
                { "margin_top", settings.MarginTop },
                { "margin_right", settings.MarginRight },
                { "margin_bottom", settings.MarginBottom },
            };
            var restore = new PageSetupRestore();
            // CreateSubKey opens the key writable, creating it when it is missing.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(PageSetupKey))
            {
                foreach (var pair in values)
                {
                    // GetValue returns null for a value that does not exist, and Dispose reads
                    // that null as "delete".
                    restore.OldValues[pair.Key] = key.GetValue(pair.Key);
                    // A null setting is written as an empty string rather than skipped.
                    key.SetValue(pair.Key, pair.Value ?? string.Empty);
                }
            }
            return restore;
        }

        /// <summary>
        /// 書き込む前のページ設定（なかった値は消します）
        /// </summary>
        private class PageSetupRestore : IDisposable
        {
            /// <summary>
            /// Maps each registry value name to its previous value, or to null when the value was
            /// absent.
            /// </summary>
            public Dictionary<string, object> OldValues = new Dictionary<string, object>();

            public void Dispose()
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(PageSetupKey))
                {
                    foreach (var pair in OldValues)
                    {
                        if (pair.Value == null)
                        {
                            // Passing false means no exception is thrown if the value is already
                            // gone.
                            key.DeleteValue(pair.Key, false);
                        }
                        else
                        {
                            // SetValue infers the value kind from the object's type, so a string
                            // goes back as a string and an int as a DWORD.
                            key.SetValue(pair.Key, pair.Value);
                        }
                    }
                }
                // Cleared so a second Dispose writes nothing.
                OldValues.Clear();
            }
        }
    }
}
