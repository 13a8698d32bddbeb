/*
 * Checks for a glyph bitmap in the UdcBmp folder beside the assembly. The file is named by
 * UdcBmpCache.GetFileName, so both places share one naming, and nothing here writes files.
 */
using System;
using System.IO;

namespace Legal.ToukiJouhouService.UDC
{
    /// <summary>
    /// プログラムと一緒に置かれた外字のビットマップ（プログラムのフォルダの UdcBmp\ExChar-0000コード.bmp）
    /// </summary>
    public static class BuiltinUdcBmp
    {
        public static bool ExistsCache(String udcCode)
        {
            return File.Exists(GetUdcBmpCacheFilePath(udcCode));
        }

        public static String GetUdcBmpCacheFilePath(String udcCode)
        {
            String dir = Path.GetDirectoryName(typeof(BuiltinUdcBmp).Assembly.Location);
            return Path.Combine(Path.Combine(dir, "UdcBmp"), UdcBmpCache.GetFileName(udcCode));
        }
    }
}
