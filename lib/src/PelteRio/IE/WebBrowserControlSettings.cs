/*
 * Makes this program's WebBrowser control render in IE11 standards mode by writing the per-user
 * FEATURE_BROWSER_EMULATION value, named after the running executable, only when that value is
 * missing or different.
 */
using System;
using Microsoft.Win32;

namespace PelteRio.IE
{
    /// <summary>
    /// WebBrowser コントロールの設定：このプログラムの WebBrowser がIE11の標準モードでページを表示するよう、
    /// HKCU の FEATURE_BROWSER_EMULATION にプログラム（exe）の名前で 11001 を書きます。
    /// </summary>
    public static class WebBrowserControlSettings
    {
        /// <summary>
        /// IE11の標準モード
        /// </summary>
        public const int IE11Emulation = 11001;

        private const string EmulationKey = @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION";

        /// <summary>
        /// 設定が無いか違えば書きます。
        /// </summary>
        public static void CheckAndInit()
        {
            // The default domain's FriendlyName is normally the executable file name, such as
            // App.exe, which is the value name the setting is read under.
            string exe = AppDomain.CurrentDomain.FriendlyName;
            // CreateSubKey opens the key for writing, creating it first if it is missing.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(EmulationKey))
            {
                // A DWORD value comes back as a boxed int, so Equals compares both type and
                // number; a missing value (null) or any other number leads to a write.
                if (!Equals(key.GetValue(exe), IE11Emulation))
                {
                    key.SetValue(exe, IE11Emulation, RegistryValueKind.DWord);
                }
            }
        }
    }
}
