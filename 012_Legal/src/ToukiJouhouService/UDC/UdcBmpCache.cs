/*
 * Renders glyph patterns to BMP files in a temp folder and reports whether a code's file exists.
 * File names come from GetFileName, which upper-cases the code, so "e000" and "E000" share
 * ExChar-0000E000.bmp.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Legal.ToukiJouhouService.DataModel;

namespace Legal.ToukiJouhouService.UDC
{
    /// <summary>
    /// 外字のビットマップのローカルキャッシュ（%TEMP%\Legal\TJS\UdcBmpCache\ExChar-0000コード.bmp）
    /// </summary>
    public static class UdcBmpCache
    {
        public static bool ExistsCache(String udcCode)
        {
            return File.Exists(GetUdcBmpCacheFilePath(udcCode));
        }

        public static String GetUdcBmpCacheFilePath(String udcCode)
        {
            return Path.Combine(CacheFolder, GetFileName(udcCode));
        }

        /// <summary>
        /// 字形をビットマップにしてキャッシュに置き、そのパスを返します。
        /// </summary>
        public static String AddUdcBmpCache(TJSUdcPattern pattern)
        {
            // This runs on every call, and an existing folder is left as it is.
            Directory.CreateDirectory(CacheFolder);
            String path = GetUdcBmpCacheFilePath(pattern.Code);
            // The bitmap is disposed once saved. An invalid pattern throws from CreateBitmap
            // before any file is written.
            using (Bitmap bmp = UdcPatternBitmapConverter.CreateBitmap(pattern.Data))
            {
                bmp.Save(path, ImageFormat.Bmp);
            }
            return path;
        }

        /// <summary>
        /// 外字のビットマップのファイル名（商業の取得情報と同じ ExChar-0000コード.bmp）
        /// </summary>
        internal static String GetFileName(String udcCode)
        {
            return "ExChar-0000" + udcCode.ToUpperInvariant() + ".bmp";
        }

        private static String CacheFolder
        {
            get { return Path.Combine(Path.GetTempPath(), @"Legal\TJS\UdcBmpCache"); }
        }
    }
}
