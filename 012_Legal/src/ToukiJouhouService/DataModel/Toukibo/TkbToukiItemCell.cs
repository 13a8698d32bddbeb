/*
 * Keeps a register cell as a list of character lines, filled row by row through AppendLine. The
 * cell is handed out as raw multi-line text, as a validity check, or as one trimmed line.
 */
namespace Legal.ToukiJouhouService.DataModel.Toukibo
{
    /// <summary>
    /// 登記簿の欄の1項目（複数行のことがある）
    /// </summary>
    public class TkbToukiItemCell
    {
        public TkbToukiItemCell()
        {
            Text = new TJSCharText();
        }

        /// <summary>
        /// 欄の行
        /// </summary>
        public TJSCharText Text { get; private set; }

        /// <summary>
        /// 各行の末尾の空白を除いて改行でつないだ文字列
        /// </summary>
        public string RawText
        {
            get { return Text.GetMultiLinePlainString(); }
        }

        /// <summary>
        /// 欄に1行加えます。
        /// </summary>
        public void AppendLine(string line)
        {
            TJSCharString s = new TJSCharString();
            s.Append(line);
            // Each call adds exactly one line, even for an empty string, so a row with a blank
            // cell still counts as a line.
            Text.Lines.Add(s);
        }

        /// <summary>
        /// 有効な欄か（中身があり、余白でない）
        /// </summary>
        public bool IsYuukouCell()
        {
            return !Text.IsEmptyContent() && !Text.HasYohakuMark();
        }

        /// <summary>
        /// 各行の前後の空白を除いて1行にした文字列
        /// </summary>
        public string GetPlainVarString()
        {
            return Text.ToSingleLine(TJSCharText.ConcatOptions.Trim).ToPlainVarLenString();
        }
    }

    /// <summary>
    /// 1行の項目（地番、地目、家屋番号など）
    /// </summary>
    public class TkbSingleLineToukiItemCell : TkbToukiItemCell
    {
    }

    /// <summary>
    /// 面積の項目（地積など）
    /// </summary>
    public class TkbMensekiItemCell : TkbToukiItemCell
    {
    }

    /// <summary>
    /// 権利部の「権利者その他の事項」の中の各事項（行ごと）
    /// </summary>
    public class TkbKenribuToukiJikouItems
    {
        public TkbKenribuToukiJikouItems(string rawText)
        {
            // CRLF is listed first so that it counts as one break. "a\r\nb\nc" gives three items,
            // a trailing break gives a final empty item, and null gives one empty item.
            Items = (rawText ?? string.Empty).Split(new string[] { "\r\n", "\n" }, System.StringSplitOptions.None);
        }

        public string[] Items { get; private set; }
    }

    /// <summary>
    /// 権利部の登記事項の1項目の値
    /// </summary>
    public class TkbKenribuToukiJikouValue
    {
        public TkbKenribuToukiJikouValue(string rawText)
        {
            // The text is kept as given, null included.
            Value = rawText;
        }

        public string Value { get; private set; }
    }
}
