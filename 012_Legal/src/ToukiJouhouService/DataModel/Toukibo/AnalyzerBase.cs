/*
 * Turns the text of a register copy into a TkbToukibo. Each analyzer's Analyze creates the result
 * object for its kind and stores it in Toukibo before reading, so GetToukibo returns it even when
 * nothing matched. It then fills cells from the box-drawn table rows. The building, unit and
 * company analyzers take one value through ReadItem, which scans from the top for a heading, while
 * the land analyzer walks the record table row by row. Toukibo stays null until Analyze runs and
 * is replaced by each call.
 */
using System.Text.RegularExpressions;

namespace Legal.ToukiJouhouService.DataModel.Toukibo
{
    /// <summary>
    /// 登記簿の形式ごとのアナライザの基底
    /// </summary>
    public abstract class AnalyzerBase
    {
        protected AnalyzerBase(TkbFormat fmt)
        {
            Format = fmt;
        }

        protected TkbFormat Format { get; private set; }

        /// <summary>
        /// 登記情報の本文を解析します。
        /// </summary>
        public abstract void Analyze(ToukiJouhouData tjData);

        /// <summary>
        /// 解析した登記簿
        /// </summary>
        public TkbToukibo GetToukibo()
        {
            return Toukibo;
        }

        /// <summary>
        /// Analyze が作る登記簿
        /// </summary>
        protected TkbToukibo Toukibo { get; set; }

        /// <summary>
        /// 最初の欄が見出し（空白を除いて比べる正規表現）に合う最初の行の、2番目の欄を項目に加えます。
        /// </summary>
        protected static void ReadItem(ToukiJouhouData tjData, string heading, TkbToukiItemCell item)
        {
            // A fresh reader is made on each call, so every item is searched from the first line.
            TkbTextReader rdr = new TkbTextReader(tjData.Text);
            for (; rdr.HasMoreLines(); rdr.MoveNextLine())
            {
                TkbTextLine line = rdr.CurrentLine;
                if (line.Text.StartsWith("┃"))
                {
                    string[] cells = line.GetCells();
                    if (cells.Length >= 2 && Regex.IsMatch(Regex.Replace(cells[0], @"\s", string.Empty), "^(" + heading + ")$"))
                    {
                        // Only the second cell of the first match is taken, and continuation rows
                        // are not read. Without a match, item stays empty.
                        item.AppendLine(cells[1]);
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 土地の登記簿：表題部の土地の記録（①地番│②地目│③地積│原因及びその日付）を読みます。
    /// 記録は ┠…┼…┨ の行で区切られ、一つの記録の続きの行は各欄に加えます。
    /// </summary>
    public class TochiAnalyzer : AnalyzerBase
    {
        public TochiAnalyzer(TkbFormat fmt)
            : base(fmt)
        {
        }

        public override void Analyze(ToukiJouhouData tjData)
        {
            TkbTochiToukibo toukibo = new TkbTochiToukibo(Format);
            Toukibo = toukibo;
            TkbTextReader rdr = new TkbTextReader(tjData.Text);
            bool inLines = false;
            TkbTochiToukiLine record = null;
            for (; rdr.HasMoreLines(); rdr.MoveNextLine())
            {
                TkbTextLine line = rdr.CurrentLine;
                if (!inLines)
                {
                    // The header row itself is skipped, and only rows after it are parsed. Without
                    // a header, no record is added.
                    inLines = line.IsRegexMatch(@"^┃[^│]*地\s*番[^│]*│[^│]*地\s*目[^│]*│[^│]*地\s*積");
                    continue;
                }
                if (line.IsRegexMatch(@"^[┠┣┗].*[┼╋╂┿]"))
                {
                    // A separator such as ┠──┼──┨ closes the current record, so the next data row
                    // starts a new one. A bottom border like ┗━┷━┛ has no cross character, so it
                    // falls through and ends the table at the check below, because it does not
                    // start with ┃.
                    record = null;
                    continue;
                }
                string[] cells = line.GetCells();
                if (!line.Text.StartsWith("┃") || cells.Length < 4)
                {
                    // 土地の記録の表の終わり
                    break;
                }
                // The record is added to the list as soon as it is created. Each later row, until
                // a separator, appends one more line to its 地番, 地目 and 地積 cells.
                if (record == null)
                {
                    record = new TkbTochiToukiLine();
                    toukibo.TochiHyoudaibu.TochiToukiLines.Add(record);
                }
                record.Chiban.AppendLine(cells[0]);
                record.Chimoku.AppendLine(cells[1]);
                record.Chiseki.AppendLine(cells[2]);
            }
        }
    }

    /// <summary>
    /// 建物の登記簿：表題部の家屋番号を読みます。
    /// </summary>
    public class TatemonoAnalyzer : AnalyzerBase
    {
        public TatemonoAnalyzer(TkbFormat fmt)
            : base(fmt)
        {
        }

        public override void Analyze(ToukiJouhouData tjData)
        {
            TkbTatemonoToukibo toukibo = new TkbTatemonoToukibo(Format);
            Toukibo = toukibo;
            ReadItem(tjData, "家屋番号", toukibo.TatemonoHyoudaibu.KaokuBangou);
        }
    }

    /// <summary>
    /// 区分建物の登記簿：専有部分の表題部の家屋番号を読みます（一棟の建物の「専有部分の家屋番号」の一覧ではなく）。
    /// </summary>
    public class KubunAnalyzer : TatemonoAnalyzer
    {
        /// <summary>
        /// This class uses TatemonoAnalyzer's Analyze, so it returns a TkbTatemonoToukibo with the
        /// first row headed 家屋番号 read into KaokuBangou.
        /// </summary>
        public KubunAnalyzer(TkbFormat fmt)
            : base(fmt)
        {
        }
    }

    /// <summary>
    /// 商業・法人の登記簿：商号（名称、組合の名称）を読みます。
    /// </summary>
    public class SyougyouAnalyzer : AnalyzerBase
    {
        public SyougyouAnalyzer(TkbFormat fmt)
            : base(fmt)
        {
        }

        public override void Analyze(ToukiJouhouData tjData)
        {
            TkbSyougyouToukibo toukibo = new TkbSyougyouToukibo(Format);
            Toukibo = toukibo;
            ReadItem(tjData, "商号|名称|組合の名称", toukibo.Syougou);
        }
    }
}
