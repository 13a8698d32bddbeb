/*
 * Returns a local file for a character's image. The image is downloaded once from a configured URL
 * into a temp folder, and later calls return the stored file without checking the configuration or
 * the file's contents.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;

namespace Legal.ToukiJouhouService.UDC
{
    /// <summary>
    /// 外字の画像をサーバからダウンロードしてキャッシュします（%TEMP%\Legal\TJS\WebUdcCache）。
    /// サーバのURLは設定（appSettings の ToukiJouhouService.UdcImageUrl、{0} に外字コード）で与えます。
    /// </summary>
    public static class WebUdcImageCache
    {
        public const string UrlSettingKey = "ToukiJouhouService.UdcImageUrl";

        /// <summary>
        /// キャッシュに無ければダウンロードして、ファイルのパスを返します。URLの設定が無いかダウンロードできないときは例外です。
        /// </summary>
        public static String GetWebUdcCacheFile(String udcCode)
        {
            String dir = Path.Combine(Path.GetTempPath(), @"Legal\TJS\WebUdcCache");
            String path = Path.Combine(dir, UdcBmpCache.GetFileName(udcCode));
            if (File.Exists(path))
            {
                return path;
            }
            // The setting is read only on a cache miss. The code is escaped and put in place of
            // {0}, while the file name uses the upper-cased code.
            String url = ConfigurationManager.AppSettings[UrlSettingKey];
            if (String.IsNullOrEmpty(url))
            {
                throw new InvalidOperationException("外字の画像のURLが設定されていません: " + UrlSettingKey);
            }
            Directory.CreateDirectory(dir);
            using (WebClient client = new WebClient())
            {
                // Any other braces in the setting make String.Format throw FormatException.
                client.DownloadFile(String.Format(url, Uri.EscapeDataString(udcCode)), path);
            }
            return path;
        }
    }
}
