/*
 * Splits register text into lines, which the analyzers step through with HasMoreLines, CurrentLine
 * and MoveNextLine. It also splits a table row into cells.
 */
using System.Text.RegularExpressions;

namespace Legal.ToukiJouhouService.DataModel.Toukibo
{
    /// <summary>
    /// 登記簿のテキストを1行ずつ読む
    /// </summary>
    public class TkbTextReader
    {
        private readonly string[] _lines;
        private int _index;

        public TkbTextReader(string text)
        {
            // CRLF becomes LF before splitting, so "a\r\nb\r\n" gives three lines, the last one
            // empty. Null text gives one empty line.
            _lines = (text ?? string.Empty).Replace("\r\n", "\n").Split('\n');
        }

        public bool HasMoreLines()
        {
            return _index < _lines.Length;
        }

        public TkbTextLine CurrentLine
        {
            // This is valid only while HasMoreLines is true, and a new TkbTextLine is made on each
            // access.
            get { return new TkbTextLine(_lines[_index]); }
        }

        public void MoveNextLine()
        {
            _index++;
        }
    }

    /// <summary>
    /// 登記簿のテキストの1行。罫線の行（┃…│…┃）は欄に分けられます。
    /// </summary>
    public class TkbTextLine
    {
        public TkbTextLine(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }

        public int Length
        {
            get { return Text.Length; }
        }

        public bool IsRegexMatch(string pattern)
        {
            return Regex.IsMatch(Text, pattern);
        }

        /// <summary>
        /// 両端の ┃ を除き、│ で分けた欄
        /// </summary>
        public string[] GetCells()
        {
            // For example, "┃地目 │宅地 ┃" gives ["地目 ", "宅地 "], and a line with no │ gives one cell.
            return Text.Trim().Trim('┃').Split('│');
        }
    }
}
