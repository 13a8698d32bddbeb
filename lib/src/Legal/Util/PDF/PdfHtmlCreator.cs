/*
 * Turns a registry-information PDF into an HTML page that carries the PDF's text and
 * external-character glyphs as applet parameters. CreateToukiJohouHtml reads every page with
 * PdfPig, and GetLines rebuilds each page's text row by row. Each private-use character is handed
 * to AddPattern the first time it appears; AddPattern opens the same file a second time through
 * iTextSharp and draws the glyph into a shared pattern collection. Only after both readers are
 * closed does WriteHtml join the lines and patterns into three parameters and write the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.fonts.cmaps;
using Legal.ToukiJouhouService.DataModel;
using Legal.Util.Logging;
using Legal.Util.ToukiJouhouService.Parser;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

namespace Legal.Util.PDF
{
    /// <summary>
    /// 登記情報のPDFから、登記情報のHTML（ToukiJouhouHtmlDocument が読む applet のページ）を作ります。
    /// </summary>
    public static class PdfHtmlCreator
    {
        private static readonly ILog Log = Logger.GetLog(typeof(PdfHtmlCreator));

        /// <summary>
        /// PDFの文字を行ごとに（基線の高さで分けて上から、行の中は左から）読み、p_data に &lt;DATA&gt;～&lt;/DATA&gt; の本文として書きます。
        /// 文字の間が1文字分以上空いているところには全角空白を入れます。
        /// 外字（私用領域の文字）は、UdcAlternativeMapFactory.UseFA なら、ページのフォントの ToUnicode からその文字のコードを探し、
        /// フォントから描いた字形を p_udc に「コード:字形,…」で書きます。
        /// </summary>
        /// <param name="kubun">1:不動産 3:商業・法人（ページの表題）</param>
        /// <param name="tibanCode">地番（家屋番号）コード（p_tibancd。分からなければ空）</param>
        /// <param name="pdfPath">登記情報のPDF</param>
        /// <param name="htmlPath">作るHTMLのパス</param>
        public static void CreateToukiJohouHtml(int kubun, string tibanCode, string pdfPath, string htmlPath)
        {
            List<string> lines = new List<string>();
            TJSUdcPatternCollection patterns = new TJSUdcPatternCollection();
            // A character is added before its drawing is attempted and is never removed. Each
            // distinct external character is therefore tried once per document, even when that try
            // fails, and a later page holding the same character does not retry it.
            HashSet<char> tried = new HashSet<char>();
            using (UglyToad.PdfPig.PdfDocument document = UglyToad.PdfPig.PdfDocument.Open(pdfPath))
            {
                // Both stay null until the first external character needs a glyph, so a PDF
                // without any, or a run with UseFA off, is opened only by PdfPig.
                PdfReader reader = null;
                BitmapCreator creator = null;
                try
                {
                    foreach (Page page in document.GetPages())
                    {
                        foreach (string line in GetLines(page))
                        {
                            lines.Add(line);
                            foreach (char c in line.Where(UdcCharSet.IsUdc))
                            {
                                if (!UdcAlternativeMapFactory.UseFA || !tried.Add(c))
                                {
                                    continue;
                                }
                                if (creator == null)
                                {
                                    reader = new PdfReader(pdfPath);
                                    creator = new BitmapCreator(reader);
                                }
                                AddPattern(creator, page.Number, c, patterns);
                            }
                        }
                    }
                }
                finally
                {
                    if (creator != null)
                    {
                        creator.Dispose();
                    }
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
            // Runs after the PdfPig document is disposed; if opening or reading the PDF throws, no
            // HTML is written.
            WriteHtml(kubun, tibanCode, lines, patterns, htmlPath);
        }

        /// <summary>
        /// ページの文字を行にします。
        /// </summary>
        private static List<string> GetLines(Page page)
        {
            List<List<Letter>> rows = new List<List<Letter>>();
            foreach (Letter letter in page.Letters.OrderByDescending(l => l.StartBaseLine.Y))
            {
                List<Letter> row = rows.Count > 0 ? rows[rows.Count - 1] : null;
                // A letter starts a new row when it sits more than a third of its point size (at
                // least 1) below the row's first letter, not its last, so a row spans at most that
                // distance. For 10-point text starting at y=700, a letter at y=697 stays (3 ≤
                // 3.33) and one at y=696 opens a new row.
                if (row == null || row[0].StartBaseLine.Y - letter.StartBaseLine.Y > Math.Max(letter.PointSize, 1) / 3)
                {
                    row = new List<Letter>();
                    rows.Add(row);
                }
                row.Add(letter);
            }

            List<string> lines = new List<string>();
            foreach (List<Letter> row in rows)
            {
                StringBuilder sb = new StringBuilder();
                // NaN marks the row's first letter, which gets no leading spaces, so any
                // indentation before it is lost.
                double end = double.NaN;
                foreach (Letter letter in row.OrderBy(l => l.StartBaseLine.X))
                {
                    double em = Math.Max(letter.PointSize, 1);
                    // The gap is measured in this letter's point size and rounded half to even. At
                    // 10 points a 15-unit gap (1.5) gives two full-width spaces and a 4-unit gap
                    // (0.4) gives none. An overlap gives a negative count, which the next line
                    // clamps to zero.
                    int spaces = double.IsNaN(end) ? 0 : (int)Math.Round((letter.StartBaseLine.X - end) / em);
                    sb.Append('\u3000', Math.Max(spaces, 0));
                    sb.Append(letter.Value);
                    end = letter.StartBaseLine.X + letter.Width;
                }
                lines.Add(sb.ToString());
            }
            return lines;
        }

        /// <summary>
        /// ページのフォントのうち、ToUnicode でこの外字に対応するコードを持つものから字形を描きます。描けなければ何もしません。
        /// </summary>
        private static void AddPattern(BitmapCreator creator, int pageNumber, char udc, TJSUdcPatternCollection patterns)
        {
            string udcCode = UdcCharSet.ToCode(udc);
            try
            {
                creator.CurrentPage = pageNumber;
                foreach (string font in creator.FontNames)
                {
                    creator.CurrentFont = font;
                    CMap cmap;
                    try
                    {
                        cmap = creator.GetCurrentCMap();
                    }
                    catch (Exception)
                    {
                        // 読めないフォント
                        continue;
                    }
                    if (cmap == null)
                    {
                        // ToUnicode の無いフォント
                        continue;
                    }
                    // Looks the character up in reverse, from its Unicode text to the code bytes
                    // this font uses for it; null means the font has no mapping, and the next font
                    // is tried.
                    byte[] code = cmap.GetCode(udc.ToString());
                    if (code == null)
                    {
                        continue;
                    }
                    // BitConverter.ToString writes dash-separated hex, so bytes {0x01, 0x2F}
                    // become "01-2F", then "012F" once the dashes are removed.
                    string data = creator.GetMojGaijiString(udcCode, BitConverter.ToString(code).Replace("-", string.Empty));
                    if (data.Length > 0)
                    {
                        patterns.SetPattern(new TJSUdcPattern(udcCode, data.Trim()));
                    }
                    // The first font that maps the character ends the search, even if its drawing
                    // came out empty.
                    return;
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex, "外字の字形を作れません: " + udcCode);
            }
        }

        private static void WriteHtml(int kubun, string tibanCode, List<string> lines, TJSUdcPatternCollection patterns, string htmlPath)
        {
            // 謄本データの改行は「\r\n」の4文字で書く
            StringBuilder data = new StringBuilder("<DATA>\\r\\n");
            // Each line is followed by the four characters backslash, r, backslash, n, and one
            // more pair follows <DATA>: lines "A" and "B" give <DATA>\r\nA\r\nB\r\n</DATA>.
            foreach (string line in lines)
            {
                data.Append(line).Append("\\r\\n");
            }
            data.Append("</DATA>");
            string udc = string.Join(",", patterns.GetCodes().Select(code => code + ":" + patterns.GetPattern(code).Data));

            StringBuilder html = new StringBuilder();
            html.AppendLine("<html>");
            html.AppendLine("<head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
            html.AppendLine("<title>" + (kubun == 3 ? "商業・法人登記情報" : "不動産登記情報") + "</title></head>");
            html.AppendLine("<body>");
            html.AppendLine("<applet name=\"ToukiJouhou\">");
            html.AppendLine(Param(ToukiJouhouHtmlDocument.NM_p_tibancd, tibanCode ?? string.Empty));
            html.AppendLine(Param(ToukiJouhouHtmlDocument.NM_p_data, data.ToString()));
            html.AppendLine(Param(ToukiJouhouHtmlDocument.NM_p_udc, udc));
            html.AppendLine("</applet>");
            html.AppendLine("</body>");
            html.AppendLine("</html>");
            File.WriteAllText(htmlPath, html.ToString(), new UTF8Encoding(true));
        }

        private static string Param(string name, string value)
        {
            // HTML-encoding keeps the <DATA> tags, quotes and ampersands inside the attribute, and
            // reading the attribute decodes them back to the original text.
            return "<param name=\"" + name + "\" value=\"" + HttpUtility.HtmlEncode(value) + "\">";
        }
    }
}
