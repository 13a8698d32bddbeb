/*
 * Holds a multi-line text as a list of TJSCharString lines and derives single results from it.
 * These include the longest line length, whether any line has a yohaku mark or underline
 * character, whitespace-free and joined forms, and the set of UDC codes used. Every query walks
 * _lines in order and leaves per-line work to TJSCharString. Lines exposes the same list for
 * callers to fill.
 */
using System;
using System.Linq;
using System.Text;

namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 外字情報付きテキスト。
    /// 複数行含むことができます。
    /// </summary>
    public class TJSCharText
    {
        public enum ConcatOptions
        {
            None = 0,
            /// <summary>
            /// Trim is TrimEnd plus bit 0 (value 3), so a value containing Trim also passes the
            /// TrimEnd test. That is why ToSingleLine checks Trim first.
            /// </summary>
            TrimEnd = 1 << 1,
            Trim = TrimEnd | 1,
            NewLine = 1 << 2,
        }

        TJSCharStringList _lines = new TJSCharStringList();

        /// <summary>
        /// 行の一覧
        /// </summary>
        public TJSCharStringList Lines
        {
            get { return _lines; }
        }

        /// <summary>
        /// クリアします
        /// </summary>
        public void Clear()
        {
            _lines.Clear();
        }

        /// <summary>
        /// 最も長い行の長さを得る
        /// </summary>
        /// <returns></returns>
        public int GetMaxLineLength()
        {
            // Starts at 0, so a text with no lines reports 0.
            int c = 0;

            foreach (TJSCharString line in _lines)
            {
                c = Math.Max(c, line.Length);
            }

            return c;
        }

        /// <summary>
        /// 余白記号を含んでいるか判定する
        /// </summary>
        /// <returns></returns>
        public bool HasYohakuMark()
        {
            foreach (TJSCharString line in _lines)
            {
                if (line.HasYohakuMark()) { return true; }
            }

            return false;
        }

        /// <summary>
        /// 下線記号を含んでいるか判定する
        /// </summary>
        /// <returns></returns>
        public bool HasUnderlineChar()
        {
            foreach (TJSCharString line in _lines)
            {
                if (line.HasUnderlinChar()) { return true; }
            }

            return false;
        }

        /// <summary>
        /// このインスタンスの値を空白と線をなくしたものにして返します。
        /// </summary>
        /// <returns></returns>
        public TJSCharString ToNoWhitespaceText()
        {
            TJSCharString rt = new TJSCharString();

            foreach (TJSCharString line in _lines)
            {
                TJSCharString nwt = line.ToNoWhitespaceText();

                // Lines that are empty after whitespace removal are skipped; the rest are appended
                // with no separator.
                if (nwt.Length > 0)
                {
                    rt.Append(nwt);
                }
            }

            return rt;
        }

        /// <summary>
        /// 指定した行が継続行かどうかを判定します
        /// </summary>
        /// <param name="lineIdx"></param>
        public bool IsContinuationLine(int lineIdx)
        {
            if (lineIdx >= 0 && lineIdx < _lines.Count)
            {
                TJSCharString line = _lines[lineIdx];

                // A line counts as continued when its last character is not whitespace. An empty
                // line or an index outside the list gives false.
                int ei = line.Length - 1;

                if (ei >= 0)
                {
                    if (!line[ei].IsWhiteSpace)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 全ての行がEmptyContentであるか判断する
        /// </summary>
        /// <returns></returns>
        public bool IsEmptyContent()
        {
            // With no lines at all the text counts as empty content and true is returned.
            if (_lines.Count > 0)
            {
                foreach (TJSCharString line in _lines)
                {
                    if (!line.IsEmptyContent()) { return false; }
                }
            }
            return true;
        }

        /// <summary>
        /// 含まれる外字コードを抽出する
        /// </summary>
        public UdcCharSet GetUdcSet()
        {
            UdcCharSet ucs = new UdcCharSet();

            this.SetUdcSet(ucs);

            return ucs;
        }

        /// <summary>
        /// 含まれる外字コードを抽出して渡されたセットに追加する
        /// </summary>
        public void SetUdcSet(UdcCharSet ucs)
        {
            // A null set is ignored. Otherwise codes are added to the caller's set, so several
            // texts can be gathered into one set.
            if (ucs != null)
            {
                foreach (TJSCharString line in _lines)
                {
                    line.SetUdc(ucs);
                }
            }
        }

        /// <summary>
        /// 1行に結合して返す
        /// </summary>
        public TJSCharString ToSingleLine(ConcatOptions opt)
        {
            TJSCharString s = new TJSCharString();
            
            for (int i = 0; i < _lines.Count; i++ )
            {
                // The line break goes before every line except the first, so no trailing break is
                // added.
                if (i > 0 && (opt & ConcatOptions.NewLine) == ConcatOptions.NewLine)
                {
                    s.Append(Environment.NewLine);
                }

                TJSCharString l = _lines[i];

                // Any trim bit enters this block, and a full Trim takes precedence over TrimEnd.
                if ((opt & ConcatOptions.Trim) != 0)
                {
                    if ((opt & ConcatOptions.Trim) == ConcatOptions.Trim)
                    {
                        l = l.Trim();
                    }
                    else if ((opt & ConcatOptions.TrimEnd) == ConcatOptions.TrimEnd)
                    {
                        l = l.TrimEnd();
                    }
                }

                s.Append(l);
            }

            return s;
        }

        /// <summary>
        /// 1行に結合して返す
        /// </summary>
        /// <returns></returns>
        public TJSCharString ConcatToSingleLine()
        {
            return this.ConcatLines(String.Empty);
        }

        /// <summary>
        /// 区切り文字列を指定して結合する
        /// </summary>
        /// <param name="delimString"></param>
        /// <returns></returns>
        public TJSCharString ConcatLines(String delimString)
        {
            TJSCharString s = new TJSCharString();
            
            for (int i = 0; i < _lines.Count; i++)
            {
                // A null or empty delimiter joins the lines back to back, which is what
                // ConcatToSingleLine uses.
                if (i > 0 && !String.IsNullOrEmpty(delimString))
                {
                    s.Append(delimString);
                }

                s.Append(_lines[i]);
            }

            return s;
        }

        /// <summary>
        /// 各行をプレーンな文字列にして改行でつないで返します。
        /// 行末のスペースは除いて返します。
        /// </summary>
        public string GetMultiLinePlainString()
        {
            var sb = new StringBuilder();
            var idx = 0;

            foreach (var line in this.Lines)
            {
                // The separator goes before each line after the first, so there is no trailing
                // line break, and no lines give an empty string.
                if (idx > 0)
                {
                    sb.AppendLine();
                }
                idx++;

                sb.Append(line.ToPlainVarLenString().TrimEnd());
            }

            return sb.ToString();
        }
    }
}
