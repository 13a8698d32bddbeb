/*
 * Turns a UDC code into an image file path by trying a series of sources in turn and remembering
 * the answer for each code. GetFilePath checks its own dictionary first, then UdcBmpCache, then
 * BuiltinUdcBmp, then the pattern collection if one is set, and finally WebUdcImageCache. The
 * first hit is stored, so later calls for the same code return it directly.
 */
using System;
using System.Collections.Generic;

namespace Legal.ToukiJouhouService.UDC
{
    /// <summary>
    /// UDCの画像ファイルを管理するクラス。
    /// キャッシュを保持しています。
    /// </summary>
    public class UdcImageFileManager
    {
        /// <summary>
        /// Per-instance record of resolved paths. Keys compare by ordinal ignoring case, so codes
        /// that differ only in letter case share one entry.
        /// </summary>
        Dictionary<String, String> _udcBmpFiles =
            new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        Legal.ToukiJouhouService.DataModel.TJSUdcPatternCollection _patterns;
        public Legal.ToukiJouhouService.DataModel.TJSUdcPatternCollection UdcPatterns
        {
            get { return _patterns; }
            set { _patterns = value; }
        }

        /// <summary>
        /// 指定した外字コードに対応する画像ファイルのパスを取得します。
        /// </summary>
        /// <param name="udcCode"></param>
        /// <returns></returns>
        public String GetFilePath(String udcCode)
        {
            if (_udcBmpFiles.ContainsKey(udcCode))
            {
                return _udcBmpFiles[udcCode];
            }

            if (UdcBmpCache.ExistsCache(udcCode))
            {
                //2010.12.07
                //LCのキャッシュにあるなら、そのまま利用
                String ret = UdcBmpCache.GetUdcBmpCacheFilePath(udcCode);
                _udcBmpFiles[udcCode] = ret;
                return ret;
            }

            if (BuiltinUdcBmp.ExistsCache(udcCode))
            {
                //2010.12.07
                //組み込み型BMPのキャッシュに追加されているならそのまま利用
                var bmpKeyPath = BuiltinUdcBmp.GetUdcBmpCacheFilePath(udcCode);
                _udcBmpFiles[udcCode] = bmpKeyPath;
                return bmpKeyPath;
            }

            // Patterns are used only when UdcPatterns has been set. A found pattern is written
            // into UdcBmpCache, and the new file's path is returned.
            if (UdcPatterns != null)
            {
                //パターン情報が渡されていて
                var pattern = UdcPatterns.GetPattern(udcCode);

                if (pattern != null)
                {
                    //ヒットした。一時キャッシュに保存して、そのパスが返ってくる。
                    var path = UdcBmpCache.AddUdcBmpCache(pattern);
                    _udcBmpFiles[udcCode] = path;
                    return path;
                }
            }

            // A failed download is swallowed, so control falls through to the exception below.
            try
            {
                //サーバからダウンロードを試みる。
                String ret = WebUdcImageCache.GetWebUdcCacheFile(udcCode);
                _udcBmpFiles[udcCode] = ret;
                return ret;
            }
            catch { }

            throw new NotSupportedException("解決できない外字コードの場合の処理は現在未定義。実装すること");
        }


    }
}
