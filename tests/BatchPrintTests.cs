/*
 * Checks that BatchPrintApp.LoadSessionFile turns the PrintItem entries of a session XML file into
 * an IkkatuPrintVM's print items, and that a missing session file or a missing HTML file stops the
 * load with a FileNotFoundException whose message names the missing path. Each test writes its own
 * files into a fresh temporary folder from TempDir.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using Legal.BatchPrint;
using Legal.Tokinet.Anken.HtmlPrint;
using Xunit;

namespace Legal.Tests
{
    public class BatchPrintTests
    {
        /// <summary>
        /// Gives each test its own folder under the temp path, named by a new GUID, so tests never
        /// see each other's files; nothing here deletes it afterwards.
        /// </summary>
        private static string TempDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // BatchPrintApp.Run: the session's HTML files become the dialog's print items, in the session's order,
        // and the dialog offers the installed printers.
        [Fact]
        public void SessionFileGivesThePrintItemsInOrder()
        {
            var dir = TempDir();
            // The first item is b.html and the second is a.html, so sorting by file name would
            // reverse them; the assertions prove that the order comes from the session file.
            var first = Path.Combine(dir, "b.html");
            var second = Path.Combine(dir, "a.html");
            File.WriteAllText(first, "<html><body>1</body></html>");
            File.WriteAllText(second, "<html><body>2</body></html>");
            var session = Path.Combine(dir, "session.xml");
            File.WriteAllText(session,
                "<BatchPrintSession>" +
                "<PrintItem><Title>申請書</Title><FilePath>" + first + "</FilePath></PrintItem>" +
                "<PrintItem><Title>添付書面</Title><FilePath>" + second + "</FilePath></PrintItem>" +
                "</BatchPrintSession>");

            using (var vm = new IkkatuPrintVM())
            {
                new BatchPrintApp().LoadSessionFile(new[] { "/SessionFile=" + session }, vm.PrintItems);

                Assert.Equal(new[] { "申請書", "添付書面" }, vm.PrintItems.Select(i => i.Title).ToArray());
                Assert.Equal(new[] { first, second }, vm.PrintItems.Select(i => i.FilePath).ToArray());
                // Compares against the printers installed on the machine running the test, so the
                // check also holds when none are installed (two empty arrays).
                Assert.Equal(PrinterSettings.InstalledPrinters.Cast<string>().ToArray(), vm.Printers);
            }
        }

        // App shows "エラー：" + the message when Run throws.
        [Fact]
        public void MissingSessionFileOrHtmlFileIsReported()
        {
            var dir = TempDir();
            var missing = Path.Combine(dir, "nothere.xml");
            using (var vm = new IkkatuPrintVM())
            {
                var ex = Assert.Throws<FileNotFoundException>(
                    () => new BatchPrintApp().LoadSessionFile(new[] { "/SessionFile=" + missing }, vm.PrintItems));
                Assert.Equal(string.Format("セッションファイル({0})が存在しません", missing), ex.Message);

                // The same view-model is reused, so after the first throw its PrintItems is still
                // empty when the second load starts.
                var session = Path.Combine(dir, "session.xml");
                var html = Path.Combine(dir, "gone.html");
                File.WriteAllText(session, "<BatchPrintSession><PrintItem><Title>t</Title><FilePath>" + html + "</FilePath></PrintItem></BatchPrintSession>");
                ex = Assert.Throws<FileNotFoundException>(
                    () => new BatchPrintApp().LoadSessionFile(new[] { "/SessionFile=" + session }, vm.PrintItems));
                Assert.Equal(string.Format("印刷するファイル({0})が存在しません", html), ex.Message);
                // The load that fails on the missing HTML file must leave no print item behind.
                Assert.Empty(vm.PrintItems);
            }
        }
    }
}
