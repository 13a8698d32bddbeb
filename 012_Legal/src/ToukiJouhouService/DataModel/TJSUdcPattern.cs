/*
 * Holds glyph patterns for user-defined characters, keyed by code without regard to case. So
 * "e000" and "E000" find the same pattern, which matches the upper-cased file names that
 * UdcBmpCache gives them.
 */
using System.Collections.Generic;

namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 外字1文字の字形：コードと、ビットマップの16進文字列（正方形、上の行から、各行はバイト単位で左のドットが上位ビット）
    /// </summary>
    public class TJSUdcPattern
    {
        public TJSUdcPattern(string code, string data)
        {
            Code = code;
            Data = data;
        }

        public string Code { get; private set; }

        public string Data { get; private set; }
    }

    /// <summary>
    /// 外字の字形の集まり（コードの大文字小文字は区別しません）
    /// </summary>
    public class TJSUdcPatternCollection
    {
        private readonly SortedDictionary<string, TJSUdcPattern> _patterns =
            new SortedDictionary<string, TJSUdcPattern>(System.StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// 字形を加えます（同じコードは置き換えます）。
        /// </summary>
        public void SetPattern(TJSUdcPattern pattern)
        {
            // A null Code throws ArgumentNullException from the dictionary.
            _patterns[pattern.Code] = pattern;
        }

        /// <summary>
        /// コードの字形。無ければnullです。
        /// </summary>
        public TJSUdcPattern GetPattern(string code)
        {
            TJSUdcPattern pattern;
            return _patterns.TryGetValue(code, out pattern) ? pattern : null;
        }

        public IEnumerable<string> GetCodes()
        {
            // Returns the dictionary's live key view in ordinal, case-insensitive order. Adding a
            // pattern while enumerating it throws InvalidOperationException.
            return _patterns.Keys;
        }
    }
}
