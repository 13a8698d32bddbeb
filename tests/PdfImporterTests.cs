/*
 * Tests the registry-PDF importer with one-page PDFs that WritePdf builds from text lines in a CID
 * font with a ToUnicode CMap. WriteSession lists those PDFs in a session file, and
 * TJSPDFImporterApp runs on that folder. The tests then reload the session to check each result's
 * state, its key information, its data folder and the contents document stored there. Other tests
 * cover single parts: the register analyzer that finds the lot or house number, the CMap lookup
 * through TextSharpUtil, BitmapCreator on a font that is not embedded, and the fraction
 * calculator.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using iTextSharp.text.pdf;
using Legal.ToukiJouhouBox.Bukken.Fraction;
using Legal.TJSPDFImporter;
using Legal.ToukiJouhouService.DataModel;
using Legal.ToukiJouhouService.DataModel.Toukibo;
using Legal.ToukiJouhouService.UDC;
using Legal.Util.ToukiJouhouService.Parser;
using Xunit;

namespace Legal.Tests
{
    public class PdfImporterTests
    {
        // A land register (new format): two records of the land's title part (the second changes the lot number only),
        // then the ownership part, whose table must not be read as land records. \uE000 is an external character.
        private static string[] TochiToukibo(string chiban, string syozai)
        {
            // The first record gives lot １０１番 and the second record gives the chiban argument. The
            // session test expects the argument back as the key, so the importer has to take the
            // later record's lot number. The ┗ line closes the title part before the ownership
            // table starts.
            return new[]
            {
                "┏━━━━━━━━━━━━━━━━━━━━━━━━━━┓",
                "┃表　題　部　（土地の表示）│調製│余白│不動産番号│１２３４５６７８９０１２３┃",
                "┃所　在│" + syozai + "│余白┃",
                "┃①地　番│②地目│③地積　㎡│原因及びその日付〔登記の日付〕┃",
                "┠───┼──┼───┼───────┨",
                "┃１０１番│宅地│３００：００│不詳┃",
                "┠───┼──┼───┼───────┨",
                "┃" + chiban + "│　│　│①③" + chiban + "に分筆┃",
                "┗━━━┷━━┷━━━┷━━━━━━━┛",
                "┃権　利　部　（甲区）　（所有権に関する事項）┃",
                "┃順位番号│登記の目的│受付年月日・受付番号│権利者その他の事項┃",
                "┃１│所有権保存│平成２０年１０月１４日第１号│所有者　甲野太郎┃",
            };
        }

        /// <summary>
        /// Three requests, one of which names a PDF that is never written. The session still counts
        /// all three requests but has only two results.
        /// </summary>
        [Fact]
        public void ImporterStoresEachPdfsRegisterAndKeyInformationInTheSession()
        {
            var dir = NewFolder();
            // The converter's result for a character code is cached in the program's temp folder: start without it.
            File.Delete(Path.Combine(Path.GetTempPath(), "Legal", "TJS", "PdfBmpCache", "E000.txt"));
            WritePdf(Path.Combine(dir, "a.pdf"), TochiToukibo("１０１番の２", "特別区南都町\uE000丁目"));
            WritePdf(Path.Combine(dir, "b.pdf"), TochiToukibo("２０２番", "特別区北都町一丁目"));
            // missing.pdf sits between the two real files, so the result order also shows that a
            // failed request is skipped and not left as an empty slot.
            WriteSession(dir, "FudousanService", "FudousanService", "a.pdf", "missing.pdf", "b.pdf");

            var app = new TJSPDFImporterApp();
            // Init takes the session folder from /Folder; RunApp imports each request and writes
            // the outcome into the session file that is reloaded below.
            app.Init(new[] { "/Folder=" + dir });
            app.RunApp();

            var session = TJSSeikyuuSession.Load(Path.Combine(dir, TJSSeikyuuSessionFolder.DefaultSessionFileName));
            Assert.Equal(TJSSeikyuuCtxState.OK, session.State);
            Assert.Equal(3, session.Requests.Count);
            // Results keep the order of the requests that succeeded: a.pdf, then b.pdf.
            Assert.Equal(new[] { "a.pdf", "b.pdf" }, session.Results.Select(r => Path.GetFileName(r.ImportDataPath)));
            Assert.All(session.Results, r => Assert.Equal(TJSSeikyuuCtxState.OK, r.State));
            Assert.Equal(new[] { "１０１番の２", "２０２番" }, session.Results.Select(r => r.KeyInfoBag.ChibanOrKaoku));
            // Each imported PDF gets its own data folder; two distinct folders for two results.
            Assert.Equal(2, session.Results.Select(r => r.KeyInfoBag.TJDataDir).Distinct().Count());

            var first = session.Results[0].KeyInfoBag.TJDataDir;
            Assert.True(File.Exists(Path.Combine(first, "a.pdf")));
            var doc = new ToukiJouhouHtmlDocument();
            doc.Load(Path.Combine(first, TJSDataPostProcessor.ContentsFileName));
            Assert.Contains("┃所　在│特別区南都町\uE000丁目│余白┃\r\n", doc.GetToukiboDataBody());

            // The external character's glyph, drawn from the PDF's font by the converter, as a bitmap.
            var udc = doc.GetUdc().Split(',').Select(p => p.Split(':')).Single();
            // GetUdc holds comma-separated code:pattern pairs, and Single requires exactly one,
            // for E000.
            Assert.Equal("E000", udc[0]);
            // The pattern converts to a 24-pixel-wide bitmap. At least one pixel darker than
            // brightness 0.5 shows that a glyph was drawn. Index i maps to column i % 24 and row i
            // / 24, so i = 25 is pixel (1, 1).
            using (var bmp = UdcPatternBitmapConverter.CreateBitmap(udc[1]))
            {
                Assert.Equal(24, bmp.Width);
                Assert.Contains(Enumerable.Range(0, 24 * 24), i => bmp.GetPixel(i % 24, i / 24).GetBrightness() < 0.5f);
            }
        }

        /// <summary>
        /// With /gaiji=no, the commercial register text keeps its external character but no glyph
        /// pattern is stored.
        /// </summary>
        [Fact]
        public void CommercialSessionImportsItsRequestsAndGaijiNoLeavesExternalCharactersUndrawn()
        {
            var dir = NewFolder();
            WritePdf(Path.Combine(dir, "c.pdf"), new[] { "┃商　号│株式会社\uE000山商事┃", "┃本　店│特別区南都町一丁目１番１号┃" });
            // The request kind is Syougyou, not FudousanService, so WriteSession adds no
            // FudousanJikou element.
            WriteSession(dir, "SyougyouService", "Syougyou", "c.pdf");
            try
            {
                var app = new TJSPDFImporterApp();
                app.Init(new[] { "/Folder=" + dir, "/gaiji=no" });
                app.RunApp();
            }
            finally
            {
                // Runs whether RunApp succeeds or throws, so the factory's setting is put back
                // before any other test uses it.
                UdcAlternativeMapFactory.SetUseFA(true);
            }

            var result = TJSSeikyuuSession.Load(Path.Combine(dir, TJSSeikyuuSessionFolder.DefaultSessionFileName)).Results.Single();
            Assert.Equal(TJSSeikyuuCtxState.OK, result.State);
            var doc = new ToukiJouhouHtmlDocument();
            doc.Load(Path.Combine(result.KeyInfoBag.TJDataDir, TJSDataPostProcessor.ContentsFileName));
            // StartsWith, because the body continues with the 本店 line.
            Assert.StartsWith("┃商　号│株式会社\uE000山商事┃\r\n", doc.GetToukiboDataBody());
            // An empty UDC string means no external character was recorded.
            Assert.Equal(string.Empty, doc.GetUdc());
        }

        [Fact]
        public void AnalyzerGivesTheLotOrHouseNumberAndRejectsTextOfNoKnownFormat()
        {
            // The land text is the same box as the importer test, joined with CRLF as the stored
            // register text is.
            var land = new ToukiJouhouData { Text = string.Join("\r\n", TochiToukibo("１０１番の２", "南都町")) };
            var bag = new TJSKeyInfoBag();
            new TkbAnalyzer().Analyze(land).SetKeyInfo(bag);
            Assert.Equal("１０１番の２", bag.ChibanOrKaoku);

            var building = new ToukiJouhouData
            {
                Text = "┃表　題　部　（主である建物の表示）│調製│余白│不動産番号│１２３┃\r\n" +
                       "┃所　在│特別区南都町一丁目　１０１番地│余白┃\r\n┃家屋番号│１０１番の３│余白┃\r\n"
            };
            // The same bag is reused, so this checks that a building's 家屋番号 overwrites the land's
            // lot number.
            new TkbAnalyzer().Analyze(building).SetKeyInfo(bag);
            Assert.Equal("１０１番の３", bag.ChibanOrKaoku);

            var unknown = new ToukiJouhouData { Text = "これは登記簿ではありません\r\n" };
            // Text with no recognised header throws a plain Exception, not a subclass;
            // Assert.Throws requires the exact type.
            var ex = Assert.Throws<Exception>(() => new TkbAnalyzer().Analyze(unknown));
            Assert.Equal("登記簿の形式を判定できませんでした", ex.Message);
        }

        [Fact]
        public void ToUnicodeCMapOfThePdfsFontMapsItsCidStringToTheText()
        {
            var path = Path.Combine(NewFolder(), "t.pdf");
            var line = "┃①地　番│２０２番の３┃";
            // WritePdf returns the function it used to encode the text, so the test can build the
            // same CID bytes the page shows.
            var cids = WritePdf(path, new[] { line });

            using (var reader = new PdfReader(path))
            {
                var cmap = TextSharpUtil.GetCMapFromFontRef(TextSharpUtil.GetDocumentFontRefFromName(reader, 1, "F1"));
                // Decoding the line's two-byte CIDs through the font's ToUnicode CMap gives the
                // original line back.
                Assert.Equal(line, cmap.Decode(cids(line)));
            }

            // A font without ToUnicode has no CMap, and one without an embedded font file gives no glyph data.
            var bare = Path.Combine(NewFolder(), "bare.pdf");
            // embed false drops both /ToUnicode and /FontFile2 from the font objects.
            WritePdf(bare, new[] { line }, false);
            using (var reader = new PdfReader(bare))
            using (var creator = new BitmapCreator(reader))
            {
                Assert.Null(TextSharpUtil.GetCMapFromFontRef(TextSharpUtil.GetDocumentFontRefFromName(reader, 1, "F1")));
                // With no embedded font file, the creator returns an empty string for a code
                // instead of glyph data.
                Assert.Equal(string.Empty, creator.GetMojGaijiString(Guid.NewGuid().ToString("N"), "0024"));
            }
        }

        [Fact]
        public void FractionCalculatorReadsSharesAndTakesACommonDenominator()
        {
            var sum = new FracImpl();
            // The leading text 持分 is skipped, and 1/2 + 1/4 is summed over the common denominator
            // 4 as 2/4 + 1/4 = 3/4.
            sum.plusStr("持分 ２分の１");
            sum.plusStr("４分の１");
            Assert.Equal("４分の３", sum.getCurValueStr(true));

            var byValue = new FracImpl();
            byValue.plusStr("1/4");
            // A common denominator with 6 turns 1/4 into 3/12, since the least common multiple of
            // 4 and 6 is 12. The call itself returns 0.
            Assert.Equal(0, byValue.calcTuuBunValue(6));
            Assert.Equal("3/12", byValue.getCurValueStr(false));

            // On a fresh calculator (0) the GCM is the number given, and the next one goes on from it.
            var gcm = new FracImpl();
            gcm.calcGCMValue(12);
            // Starting from 0, the first call gives 12, and the second gives gcd(12, 18) = 6.
            gcm.calcGCMValue(18);
            Assert.Equal("6", gcm.getCurValueStr(false));
        }

        private static string NewFolder()
        {
            // A new GUID per call keeps tests from sharing files.
            var dir = Path.Combine(Path.GetTempPath(), "tjspdf-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            return dir;
        }

        // The session file as the calling program writes it: one real-estate or commercial request per PDF.
        private static void WriteSession(string dir, string sessionKubun, string requestKubun, params string[] pdfs)
        {
            // Only real-estate requests carry FudousanJikou with Syurui ALL. Each ImportDataPath
            // is the PDF's full path in the session folder, whether or not the file exists.
            var requests = string.Concat(pdfs.Select(pdf =>
                "<SeikyuuCtx><ServiceKubun>" + requestKubun + "</ServiceKubun><ImportDataPath>" + Path.Combine(dir, pdf) +
                "</ImportDataPath>" + (requestKubun == "FudousanService" ? "<FudousanJikou><Syurui>ALL</Syurui></FudousanJikou>" : "") +
                "</SeikyuuCtx>"));
            File.WriteAllText(Path.Combine(dir, TJSSeikyuuSessionFolder.DefaultSessionFileName),
                "<TJSSeikyuuSession><ServiceKubun>" + sessionKubun + "</ServiceKubun><Requests>" + requests + "</Requests></TJSSeikyuuSession>");
        }

        private static string FindTrueTypeFont()
        {
            // The Linux font folder is tried first, then the Windows fonts folder. GetFolderPath
            // can give an empty string, which is skipped.
            foreach (var dir in new[] { "/usr/share/fonts", Environment.GetFolderPath(Environment.SpecialFolder.Fonts) })
            {
                if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir))
                {
                    // Sorting the paths makes the chosen font the same on every run on one
                    // machine.
                    var ttf = Directory.EnumerateFiles(dir, "*.ttf", SearchOption.AllDirectories).OrderBy(f => f).FirstOrDefault();
                    if (ttf != null)
                    {
                        return ttf;
                    }
                }
            }
            // WritePdf cannot embed a font without a TrueType file, so the test stops here with
            // this message.
            throw new InvalidOperationException("no TrueType font on this machine");
        }

        // Writes a one-page PDF of the lines, 10pt, 14pt apart, in a CID font (Identity-H) that embeds a TrueType font
        // of this machine: each character is a CID (its glyph index there; the external character draws glyph 36),
        // and the font's ToUnicode CMap (bfchar, and bfrange for runs) maps the CIDs back to the text.
        // Returns the text's CID string. Without embedding, the font has neither the ToUnicode CMap nor the font file.
        private static Func<string, byte[]> WritePdf(string path, string[] lines, bool embed = true)
        {
            var cid = new Dictionary<char, int>();
            var next = 100;
            // Distinct characters in ordinal order get CIDs 100, 101, and so on. So characters
            // that are next to each other both in this order and in Unicode also get consecutive
            // CIDs, which the bfrange pass below merges.
            foreach (var c in lines.SelectMany(l => l).Distinct().OrderBy(c => c))
            {
                cid[c] = c == '\uE000' ? 36 : next++;
            }
            // Identity-H codes are two bytes, high byte first: CID 100 becomes 0x00 0x64.
            Func<string, byte[]> cids = s => s.SelectMany(c => new[] { (byte)(cid[c] >> 8), (byte)cid[c] }).ToArray();
            Func<int, string> hex = n => n.ToString("X4");

            // Font F1 at 10 points, leading 14, text origin at (20, 800) near the top of the
            // 842-high page.
            var content = new StringBuilder("BT /F1 10 Tf 14 TL 1 0 0 1 20 800 Tm\n");
            foreach (var line in lines)
            {
                // Each line is a hex string drawn with Tj, then T* moves down by the leading.
                content.Append("<" + BitConverter.ToString(cids(line)).Replace("-", "") + "> Tj T*\n");
            }
            content.Append("ET\n");

            var map = cid.OrderBy(p => p.Value).ToList();
            var chars = new List<string>();
            var ranges = new List<string>();
            // Groups map entries into runs where both the CID and the character rise by one at
            // each step. For '1', '2', '3' at CIDs 100 to 102 this gives one bfrange <0064> <0066>
            // <0031>. A lone entry becomes a bfchar.
            for (int i = 0; i < map.Count; )
            {
                int j = i;
                while (j + 1 < map.Count && map[j + 1].Value == map[j].Value + 1 && map[j + 1].Key == map[j].Key + 1)
                {
                    j++;
                }
                if (j > i)
                {
                    // A bfrange gives first CID, last CID and the Unicode value of the first CID;
                    // the rest follow by increment.
                    ranges.Add("<" + hex(map[i].Value) + "> <" + hex(map[j].Value) + "> <" + hex(map[i].Key) + ">");
                }
                else
                {
                    chars.Add("<" + hex(map[i].Value) + "> <" + hex(map[i].Key) + ">");
                }
                // Continues after the run just written, so each CID appears in exactly one bfchar
                // or bfrange entry.
                i = j + 1;
            }
            // The codespace 0000 to FFFF declares two-byte codes, matching the encoding of the
            // content stream.
            var toUnicode = "/CIDInit /ProcSet findresource begin\n12 dict begin\nbegincmap\n" +
                "/CIDSystemInfo << /Registry (Adobe) /Ordering (UCS) /Supplement 0 >> def\n/CMapName /Adobe-Identity-UCS def\n" +
                "1 begincodespacerange\n<0000> <FFFF>\nendcodespacerange\n" +
                chars.Count + " beginbfchar\n" + string.Join("\n", chars) + "\nendbfchar\n" +
                ranges.Count + " beginbfrange\n" + string.Join("\n", ranges) + "\nendbfrange\nendcmap\nend\nend\n";
            // The font bytes are written as object 9 even without embedding, so object numbers
            // stay the same. Only the /FontFile2 reference is dropped.
            var font = File.ReadAllBytes(FindTrueTypeFont());

            var pdf = new MemoryStream();
            var offsets = new List<long>();
            Action<string> write = s => { var b = Encoding.UTF8.GetBytes(s); pdf.Write(b, 0, b.Length); };
            // Objects are numbered 1, 2, and so on in call order, and their offsets are recorded
            // for the xref. The fixed references such as 4 0 R depend on the order of the calls
            // below.
            Action<string, byte[]> obj = (dict, stream) =>
            {
                offsets.Add(pdf.Position);
                write(offsets.Count + " 0 obj\n");
                if (stream == null)
                {
                    write(dict + "\nendobj\n");
                    return;
                }
                // For a stream object the dictionary's closing >> is cut off so /Length can be
                // added before closing it again.
                write(dict.Substring(0, dict.Length - 2) + " /Length " + stream.Length + " >>\nstream\n");
                pdf.Write(stream, 0, stream.Length);
                write("\nendstream\nendobj\n");
            };
            write("%PDF-1.4\n");
            obj("<< /Type /Catalog /Pages 2 0 R >>", null);
            obj("<< /Type /Pages /Kids [3 0 R] /Count 1 >>", null);
            obj("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 600 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>", null);
            obj("<< /Type /Font /Subtype /Type0 /BaseFont /TestMincho /Encoding /Identity-H /DescendantFonts [6 0 R]" + (embed ? " /ToUnicode 7 0 R" : "") + " >>", null);
            obj("<< >>", Encoding.ASCII.GetBytes(content.ToString()));
            // /CIDToGIDMap /Identity makes each CID the glyph index in the embedded font.
            obj("<< /Type /Font /Subtype /CIDFontType2 /BaseFont /TestMincho /CIDSystemInfo << /Registry (Adobe) /Ordering (Identity) /Supplement 0 >> " +
                "/FontDescriptor 8 0 R /DW 1000 /CIDToGIDMap /Identity >>", null);
            obj("<< >>", Encoding.ASCII.GetBytes(toUnicode));
            obj("<< /Type /FontDescriptor /FontName /TestMincho /Flags 4 /FontBBox [0 -200 1000 800] /ItalicAngle 0 /Ascent 800 " +
                "/Descent -200 /CapHeight 700 /StemV 80" + (embed ? " /FontFile2 9 0 R" : "") + " >>", null);
            // /Length1 is the font file's uncompressed size, which equals the stream length here
            // because nothing is compressed.
            obj("<< /Length1 " + font.Length + " >>", font);
            var xref = pdf.Position;
            // Entry 0 is the head of the free list, so the xref counts the objects plus one.
            write("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
            foreach (var o in offsets)
            {
                // Each entry is a ten-digit byte offset, generation 00000 and n, with a trailing
                // space so every line is 20 bytes.
                write(o.ToString("D10") + " 00000 n \n");
            }
            // startxref points at the xref keyword's byte offset recorded above.
            write("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            File.WriteAllBytes(path, pdf.ToArray());
            return cids;
        }
    }
}
