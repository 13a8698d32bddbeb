/*
 * Decides which register layout downloaded text uses by scanning its opening lines for typical
 * header rows. It then gives the data to the analyzer class for that layout and returns the
 * register the analyzer builds. Analyze calls GetFormat, creates a TochiAnalyzer,
 * TatemonoAnalyzer, KubunAnalyzer or SyougyouAnalyzer from the format ID, runs it, and asks it for
 * the result.
 */
using System;

namespace Legal.ToukiJouhouService.DataModel.Toukibo
{
    public class TkbAnalyzer
    {
        /// <summary>
        /// 謄本情報サービスのデータを解析して登記簿にします。
        /// 
        /// 一覧形式のmain-TochiInfo.jspによる登記簿はTkbTochiToukibo
        /// の方で処理します。
        /// 完全登記簿形式によるmain-TochiInfo-all.jspには対応しません。
        /// (指定が地番のときは、一覧形式から、家屋番号を指定したときは　完全登記簿に
        /// なると思われます。)
        /// 
        /// </summary>
        /// <param name="tjData"></param>
        public TkbToukibo Analyze(ToukiJouhouData tjData)
        {
            if (tjData == null)
            {
                throw new ArgumentNullException("toukiJouhouData");
            }

            var fmt = GetFormat(tjData);

            AnalyzerBase an = null;

            // Each pair of layout variants shares one analyzer, which receives the format so it
            // can tell them apart. The three company-style formats all go to SyougyouAnalyzer.
            switch (fmt.FormatID)
            {
                case TkbFormatID.TochiF1:
                case TkbFormatID.TochiF2:
                    an = new TochiAnalyzer(fmt);
                    break;
                case TkbFormatID.TatemonoF1:
                case TkbFormatID.TatemonoF2:
                    an = new TatemonoAnalyzer(fmt);
                    break;
                case TkbFormatID.KubunF1:
                case TkbFormatID.KubunF2:
                    an = new KubunAnalyzer(fmt);
                    break;
                case TkbFormatID.Kaisya:
                case TkbFormatID.Houjin:
                case TkbFormatID.Kumiai:
                    an = new SyougyouAnalyzer(fmt);
                    break;
                default: 
                    // A format ID with no case here raises an exception, so any new TkbFormat also
                    // needs a case in this switch.
                    throw new Exception("フォーマットに対応するアナライザがありません");
            }

            an.Analyze(tjData);

            return an.GetToukibo();
        }

        /// <summary>
        /// 謄本の形式を判定して、その形式にあったクラスのインスタンスを返します。
        /// </summary>
        /// <param name="tjData"></param>
        /// <returns></returns>
        public TkbFormat GetFormat(ToukiJouhouData tjData)
        {
            if (tjData == null)
            {
                throw new ArgumentNullException("tjData");
            }

            TkbTextReader rdr = new TkbTextReader(tjData.Text);
            int c = 0;

            // Only the first 15 lines are examined. On each line the checks run in a fixed order,
            // and the first pattern that matches decides the format.
            while (c < 15 && rdr.HasMoreLines())
            {
                // The land variants differ in their header. F1 has 調製 followed directly by text
                // and a 地図番号 column; F2 has a separate 調製 cell and a 不動産番号 column. The building
                // patterns follow the same split.
                if (rdr.CurrentLine.IsRegexMatch
                        (@"┃(?<title>.*表.*題.*部.*土.*地.*)│調製(?<chousei>.*)│地図番号│(?<chizu>.*)┃"))
                {
                    return TkbFormat.TochiF1;
                }

                if (rdr.CurrentLine.IsRegexMatch
                        (@"┃(?<title>.*表.*題.*部.*土.*地.*)│調製│(?<chousei>.*)│不動産番号│(?<fbangou>.*)┃"))
                {
                    return TkbFormat.TochiF2;
                }

                if (rdr.CurrentLine.IsRegexMatch
                        (@"┃(?<title>.*表.*題.*部.*.*主.*建.*物.*表.*示.*)│調製(?<chousei>.*)│所在図番号│(?<chizu>.*)┃"))
                {
                    return TkbFormat.TatemonoF1;
                }

                if (rdr.CurrentLine.IsRegexMatch
                        (@"┃(?<title>.*表.*題.*部.*主.*建.*物.*表.*示.*)│調製│(?<chousei>.*)│不動産番号│(?<fbangou>.*)┃"))
                {
                    return TkbFormat.TatemonoF2;
                }
                if (rdr.CurrentLine.IsRegexMatch(@"┃.*専有部分.*家屋番号.*│(?<kaoku>.*)┃"))
                {
                    // For unit-ownership headers the line length chooses the variant: more than 70
                    // characters gives KubunF1, otherwise KubunF2.
                    if (rdr.CurrentLine.Length > 70)
                    {
                        return TkbFormat.KubunF1;
                    }
                    else
                    {
                        return TkbFormat.KubunF2;
                    }
                }
                // The Kaisya, Houjin and Kumiai patterns allow any whitespace between the label
                // characters and require a │ after the label.
                if (rdr.CurrentLine.IsRegexMatch(@"┃\s*商\s*号\s*│.*┃"))
                {
                    return TkbFormat.Kaisya;
                }
                if (rdr.CurrentLine.IsRegexMatch(@"┃\s*名\s*称\s*│.*┃"))
                {
                    return TkbFormat.Houjin;
                }
                if (rdr.CurrentLine.IsRegexMatch(@"┃\s*組\s*合\s*の\s*名\s*称\s*│.*┃"))
                {
                    return TkbFormat.Kumiai;
                }

                c++;
                rdr.MoveNextLine();
            } 

            // Reaching the end of the text or the 15-line limit without a match raises an
            // exception.
            throw new Exception("登記簿の形式を判定できませんでした");
        }
    }
}
