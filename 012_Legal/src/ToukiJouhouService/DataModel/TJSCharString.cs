/*
 * Holds one line of text in a StringBuilder. Callers append pieces, test for the blank-space mark
 * or the underline character, strip whitespace or box-drawing characters, and collect characters
 * that UdcCharSet.IsUdc accepts. TJSChar classifies single characters for these checks.
 */
using System.Linq;
using System.Text;

namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 外字（私用領域の文字）を含みうる1行の文字列
    /// </summary>
    public class TJSCharString
    {
        /// <summary>
        /// 余白の記号
        /// </summary>
        private const string YohakuMark = "余白";

        /// <summary>
        /// 下線の記号
        /// </summary>
        private const char UnderlineChar = '＿';

        /// <summary>
        /// This is the only buffer. Every query converts it to a string, and the trimming and
        /// stripping methods return new instances, leaving this one unchanged.
        /// </summary>
        private readonly StringBuilder _chars = new StringBuilder();

        public int Length
        {
            get { return _chars.Length; }
        }

        public TJSChar this[int index]
        {
            // The indexer wraps a copy of the character, so nothing can be changed through it; an
            // index outside 0 to Length-1 throws.
            get { return new TJSChar(_chars[index]); }
        }

        public void Append(TJSCharString s)
        {
            // Copies the other string's current text, so later appends to s do not affect this
            // one.
            _chars.Append(s._chars.ToString());
        }

        public void Append(string s)
        {
            _chars.Append(s);
        }

        /// <summary>
        /// 余白記号を含んでいるか
        /// </summary>
        public bool HasYohakuMark()
        {
            return _chars.ToString().Contains(YohakuMark);
        }

        /// <summary>
        /// 下線記号を含んでいるか
        /// </summary>
        public bool HasUnderlinChar()
        {
            return _chars.ToString().IndexOf(UnderlineChar) >= 0;
        }

        /// <summary>
        /// 空白と罫線を除いた文字列
        /// </summary>
        public TJSCharString ToNoWhitespaceText()
        {
            TJSCharString s = new TJSCharString();
            // Keeps only the characters that IsBlank rejects. For example, A, space, ─, B becomes
            // AB.
            s.Append(new string(_chars.ToString().Where(c => !new TJSChar(c).IsBlank).ToArray()));
            return s;
        }

        /// <summary>
        /// 空白と罫線しか無い（中身が無い）か
        /// </summary>
        public bool IsEmptyContent()
        {
            // All returns true for an empty buffer, so an empty line counts as having no content.
            return _chars.ToString().All(c => new TJSChar(c).IsBlank);
        }

        /// <summary>
        /// 含まれる外字のコードをセットに加えます。
        /// </summary>
        public void SetUdc(UdcCharSet ucs)
        {
            // Passes the code of each matching character to Add once per occurrence, so a repeated
            // character is added more than once.
            foreach (char c in _chars.ToString().Where(UdcCharSet.IsUdc))
            {
                ucs.Add(UdcCharSet.ToCode(c));
            }
        }

        /// <summary>
        /// 前後の空白（全角空白を含む）を除いた文字列
        /// </summary>
        public TJSCharString Trim()
        {
            TJSCharString s = new TJSCharString();
            // String.Trim strips characters for which char.IsWhiteSpace is true, which includes
            // the ideographic space U+3000 but not box-drawing characters.
            s.Append(_chars.ToString().Trim());
            return s;
        }

        /// <summary>
        /// 末尾の空白（全角空白を含む）を除いた文字列
        /// </summary>
        public TJSCharString TrimEnd()
        {
            TJSCharString s = new TJSCharString();
            s.Append(_chars.ToString().TrimEnd());
            return s;
        }

        /// <summary>
        /// 普通の文字列（外字はその私用領域の文字のまま）
        /// </summary>
        public string ToPlainVarLenString()
        {
            return _chars.ToString();
        }
    }

    /// <summary>
    /// TJSCharString の1文字
    /// </summary>
    public struct TJSChar
    {
        private readonly char _value;

        public TJSChar(char value)
        {
            _value = value;
        }

        public char Value
        {
            get { return _value; }
        }

        /// <summary>
        /// 空白（全角空白を含む）か
        /// </summary>
        public bool IsWhiteSpace
        {
            get { return char.IsWhiteSpace(_value); }
        }

        /// <summary>
        /// 空白か罫線（U+2500～U+257F）か
        /// </summary>
        internal bool IsBlank
        {
            // The box-drawing range U+2500 to U+257F counts as blank, so table rules in a line do
            // not count as content.
            get { return IsWhiteSpace || (_value >= '\u2500' && _value <= '\u257F'); }
        }
    }
}
