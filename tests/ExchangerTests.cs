using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Legal.Tokinet.Exchanger;
using Legal.Tokinet.Exchanger.DataModel.Exchange;
using Legal.Util.Zip;
using Xunit;

namespace Legal.Tests
{
    public class ExchangerTests
    {
        private static string TempDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "exchanger-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // The session file as the online application list writes it (OLShinseiIchiranVM's export command).
        private static string WriteSession(string dir, params string[] folders)
        {
            var session = Path.Combine(dir, "session.xml");
            new XElement("ExportSession", new XElement("Requests", folders.Select((f, i) => new XElement("Request",
                new XElement("AnkenID", "ID" + i), new XElement("AnkenFolder", f), new XElement("AnkenMei", "案件" + i),
                new XElement("GenerateCategory", "ex"), new XElement("CategoryID", string.Empty))))).Save(session);
            return session;
        }

        // A case folder with its package; a sent case has its application number in index.rdf.
        private static string MakeCase(string dir, string name, string shinseiBango = "")
        {
            var folder = Path.Combine(dir, name);
            var indexRdf = Path.Combine(FilingModelTests.WritePackage(Path.Combine(folder, "Shinsei")), "index.rdf");
            File.WriteAllText(indexRdf, File.ReadAllText(indexRdf).Replace("<申請番号></申請番号>", "<申請番号>" + shinseiBango + "</申請番号>"));
            return folder;
        }

        // OlAnkenExport: two cases → one zip holding a zip per case and export.xml; Results/State = 0.
        // The zip opens the way the import side opens it (ZipWorkDirTransaction.ExtractZip) and gives back both cases.
        [Fact]
        public void ExportWritesOneZipWithAZipPerCaseAndStateZero()
        {
            var dir = TempDir();
            var session = WriteSession(dir, MakeCase(dir, "案件A"), MakeCase(dir, "案件B", "20240401000001"));
            var zip = Path.Combine(dir, "out", "交換.zip");
            Directory.CreateDirectory(Path.GetDirectoryName(zip));

            Assert.Equal(0, new ExchangerApp().ExportSession(session, zip));
            Assert.Equal("0", XDocument.Load(session).Root.Element("Results").Element("State").Value);

            using (var work = new ZipWorkDirTransaction())
            {
                var outer = work.ExtractZip(zip);
                Assert.Equal(new[] { "001Export.zip", "002Export.zip", "export.xml" },
                    Directory.GetFiles(outer).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
                var items = XElement.Load(Path.Combine(outer, "export.xml")).Elements("申請データ").ToArray();
                Assert.Equal(new[] { "001Export.zip", "002Export.zip" }, items.Select(e => (string)e.Element("ファイル名")));
                // Each case's procedure ID, and the application number of the sent one, from its package's index.rdf.
                Assert.Equal(new[] { FilingModelTests.TetsuzukiId, FilingModelTests.TetsuzukiId }, items.Select(e => (string)e.Element("手続ID")));
                Assert.Equal(new[] { "", "20240401000001" }, items.Select(e => (string)e.Element("申請番号")));

                var second = work.ExtractZip(Path.Combine(outer, "002Export.zip"));
                Assert.Contains("<申請番号>20240401000001</申請番号>", File.ReadAllText(Path.Combine(second, "Shinsei", "index.rdf")));
                Assert.Equal("案件1", File.ReadAllText(Path.Combine(second, "件名.txt"), Encoding.GetEncoding(932)));
            }
        }

        // A case folder that does not exist: no zip, a non-zero state and the message in the session.
        [Fact]
        public void MissingCaseFolderGivesNonZeroStateAndTheMessage()
        {
            var dir = TempDir();
            var missing = Path.Combine(dir, "ない");
            var session = WriteSession(dir, MakeCase(dir, "案件A"), missing);
            var zip = Path.Combine(dir, "out.zip");

            Assert.NotEqual(0, new ExchangerApp().ExportSession(session, zip));
            var results = XDocument.Load(session).Root.Element("Results");
            Assert.NotEqual("0", results.Element("State").Value);
            Assert.Contains(missing, results.Element("ErrorMessage").Value);
            Assert.False(File.Exists(zip));
        }
    }
}
