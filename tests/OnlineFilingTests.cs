/*
 * Drives online submission, status polling and fee payment against the server that
 * TokinetServerFixture runs. OnlineFilingClient's methods run in the fixture's AppDomain, which
 * the test class reaches by reference through MarshalByRefObject. The constructor creates a client
 * and calls Prepare before each test body, so each test starts from a fresh symbol map, the
 * applicant's password and a rule that allows only pdf annexes. Submit writes a send session, runs
 * AnkenSubmitStartup on it and reads the Results back from that same file. MoveOn edits the
 * server's record of a case so that the next Poll sees the change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.FENROBEX.Tokinet.WSClient.Extension;
using Legal.G2Bridge.LTokinetSubmit;
using Legal.G2Bridge.Tokinet.DataModel;
using TokinetStandIn;
using Xunit;

namespace Legal.Tests
{
    /// <summary>The online-filing jobs' calls, made in the stand-in fixture's configured AppDomain.</summary>
    public class OnlineFilingClient : MarshalByRefObject
    {
        // A fresh symbol map whose key safe holds the applicant's password and whose latest forms hold the test procedure
        // with this package rule.
        public void Prepare(string userId, string password, string packageRule)
        {
            // UseSymbols returns the new map's root, which LayForm needs to place the forms that
            // carry the package rule.
            string root = FilingModelTests.UseSymbols();
            TokinetShinseiUserSafe.AddTokinetShinseiUserID(new TokinetShinseiUserID { id = userId, password = password });
            FilingModelTests.LayForm(root, packageRule);
        }

        // 014's send dialog: the session file it wrote, sent in-process.
        public void Submit(string sessionFile)
        {
            // The test reads the same session file back afterward to get its Results and Errors.
            new AnkenSubmitStartup(new[] { "/SessionFile=" + sessionFile }).Startup(true);
        }

        // The companion program's status poll over these case folders: the folders whose StatusChanged was raised.
        public string[] Poll(string[] ankenFolders)
        {
            // Only folders whose StatusChanged fires during Run are collected, so an unchanged
            // case does not appear in the array.
            var changed = new List<string>();
            var retriever = new ShoriJokyoRetriever();
            foreach (string folder in ankenFolders)
            {
                retriever.AddAnkenFolder(folder).StatusChanged += (sender, e) => changed.Add(e.Request.AnkenFolder);
            }
            retriever.Run();
            return changed.ToArray();
        }

        public string[] PollErrors()
        {
            // Poll returns only the changed folders, so failures such as a rejected login are read
            // here instead.
            return ShoriJokyoAppErrorReport.GetErrors();
        }

        // Fee payment of the case's last payment information.
        public string EncryptNofuJoho(string ankenFolder)
        {
            // Uses the first entry of the case's last payment response, which a poll must have
            // stored in the trace beforehand.
            ShinseiAnkenTrace trace = SdsAnkenFolder.Open(ankenFolder).LoadAnkenTrace();
            return WebPayment.EncryptNofuJoho(trace, trace.GetLastNofuJohoResponse()[0]).EncryptedNofuJokyo;
        }
    }

    // Submitting cases (AnkenSubmitStartup over 016's SubmitAnkenRequest), following their status (ShoriJokyoRetriever)
    // and paying fees (WebPayment), against the stand-in server.
    public class OnlineFilingTests : IClassFixture<TokinetServerFixture>
    {
        /// <summary>
        /// The same user that Prepare registers and that every session header names.
        /// </summary>
        private const string User = "shinsei01";

        private readonly TokinetServerFixture _fixture;
        private readonly OnlineFilingClient _client;

        public OnlineFilingTests(TokinetServerFixture fixture)
        {
            _fixture = fixture;
            _client = fixture.Create<OnlineFilingClient>();
            // The annex rule allows only pdf, which is what makes a '.exe' annex fail the submit
            // check.
            _client.Prepare(User, "pass 01", "<AnnexMarkCheck check=\"ON\"><li>pdf</li></AnnexMarkCheck>");
        }

        // A case folder holding a package of the test procedure with these annexes.
        internal static string Case(string dir, string name, params string[] annexes)
        {
            // WritePackage lays the package in the case's Shinsei folder, and shinsei.xml then
            // gets an application with no correction and a named applicant.
            string shinsei = FilingModelTests.WritePackage(Path.Combine(dir, name, "Shinsei"), annexes);
            File.WriteAllText(Path.Combine(shinsei, "shinsei.xml"), "<登記申請書><制御情報><補正有無>無</補正有無></制御情報><申請人>山田太郎</申請人>"
                + "<登記完了証の交付方法>送付</登記完了証の交付方法></登記申請書>");
            return Path.Combine(dir, name);
        }

        // The session file 014's send dialog writes, one single-case request per folder, sent; its Results.
        private XElement Submit(params string[] ankenFolders)
        {
            // Each folder becomes its own single-case request ('単件'), and the overload below wraps
            // the requests in one session.
            return Submit(ankenFolders.Select(f => new XElement("Request", new XAttribute("Type", "単件"), Anken(f))).ToArray());
        }

        private XElement Submit(params XElement[] requests)
        {
            // Each call gets a new folder for its session file, because the results are read back
            // from that file.
            string session = Path.Combine(SecurityTests.NewTempDir(), "submit.xml");
            new XElement("SubmitSession", new XElement("Header", new XElement("UserID", User), new XElement("ServerType", "申請")),
                new XElement("Requests", requests)).Save(session);
            _client.Submit(session);
            return XElement.Load(session).Element("Results");
        }

        private static XElement Anken(string ankenFolder)
        {
            // AnkenID is the folder's name, which is why results are matched against 'A', 'B' and
            // so on; TokiShoCode stays empty.
            return new XElement("Anken", new XElement("AnkenID", Path.GetFileName(ankenFolder)), new XElement("AnkenFolder", ankenFolder), new XElement("TokiShoCode"));
        }

        private string ShinseiBango(string ankenFolder)
        {
            return SdsAnkenFolder.Open(ankenFolder).LoadAnkenTrace().ShinseiBango;
        }

        // The registry's record of a case, as the stand-in keeps it.
        private string CaseFolder(string ankenFolder)
        {
            // The server keeps each case under its application number, so this works only after
            // the case is sent and its trace holds that number.
            return Path.Combine(_fixture.DataFolder, "cases", ShinseiBango(ankenFolder));
        }

        private void MoveOn(string ankenFolder, Action<XElement> change)
        {
            // Loads, changes and saves the server's record so that the next poll reports the new
            // state.
            string file = Path.Combine(CaseFolder(ankenFolder), "case.xml");
            XElement record = XElement.Load(file);
            change(record);
            record.Save(file);
        }

        [Fact]
        public void CheckedCasesAreSentWithTheirApplicationNumbersAndTheOneThatFailsTheRulesIsNot()
        {
            string dir = SecurityTests.NewTempDir();
            // C's '.exe' annex breaks the pdf-only rule.
            string a = Case(dir, "A", "図面.pdf"), b = Case(dir, "B"), bad = Case(dir, "C", "委任状.exe");

            // Sent in the order A, C, B: the Results keep A then B, and C comes back as an Error.
            XElement results = Submit(a, bad, b);

            XElement[] sent = results.Elements("Result").ToArray();
            Assert.Equal(new[] { "A", "B" }, sent.Select(r => (string)r.Element("AnkenID")));
            foreach (var pair in new[] { a, b }.Zip(sent, (folder, result) => new { folder, result }))
            {
                string bango = ShinseiBango(pair.folder);
                Assert.NotEmpty(bango);
                Assert.Equal(bango, (string)pair.result.Element("ShinseiBango"));
                Assert.Equal(bango, SdsShinseiFolder.Open(Path.Combine(pair.folder, "Shinsei")).IndexRdf.KanriJoho.ShinseiBango);
                Assert.Equal(User, SdsAnkenFolder.Open(pair.folder).LoadAnkenTrace().SubmitInformation.UserName);
                // The zip left in the case folder and the one the server received must be equal
                // byte for byte.
                Assert.Equal(File.ReadAllBytes(Path.Combine(pair.folder, "Application.zip")), File.ReadAllBytes(Path.Combine(CaseFolder(pair.folder), "Application.zip")));
            }
            Assert.NotEqual(ShinseiBango(a), ShinseiBango(b));

            XElement error = results.Elements("Error").Single();
            Assert.Equal("C", (string)error.Element("AnkenID"));
            Assert.StartsWith("データチェックエラーがあります：", (string)error.Element("ErrorMessage"));
            Assert.Contains("(利用できない添付ファイル拡張子（.exe）を含んでいます)", (string)error.Element("ErrorMessage"));
            // A rejected case gets no trace at all.
            Assert.Null(SdsAnkenFolder.Open(bad).LoadAnkenTrace());

            // sent once, a case is not sent again
            Assert.Contains("申請番号が設定されています", (string)Submit(a).Element("Error").Element("ErrorMessage"));
        }

        [Fact]
        public void LinkedCasesAreSentInTheirOrderUntilOneIsNot()
        {
            string dir = SecurityTests.NewTempDir();
            string[] cases = { Case(dir, "A"), Case(dir, "B"), Case(dir, "C", "委任状.exe"), Case(dir, "D") };

            // '連件' sends all four cases as one linked request.
            XElement results = Submit(new XElement("Request", new XAttribute("Type", "連件"), cases.Select(Anken)));

            // A and B go through; C fails the rule, and D, after it, is reported as an error and
            // never sent, which is why its trace is null.
            Assert.Equal(new[] { "A", "B" }, results.Elements("Result").Select(r => (string)r.Element("AnkenID")));
            Assert.Equal(new[] { "C", "D" }, results.Elements("Error").Select(r => (string)r.Element("AnkenID")));
            ShinseiAnkenSubmitInformation second = SdsAnkenFolder.Open(cases[1]).LoadAnkenTrace().SubmitInformation;
            // B is second of four in the linked request, hence Seq 2 and Total 4, a total that
            // counts the cases never sent.
            Assert.Equal(new[] { 2, 4 }, new[] { second.Seq, second.Total });
            Assert.Null(SdsAnkenFolder.Open(cases[3]).LoadAnkenTrace());
        }

        [Fact]
        public void PollStoresTheStatusTheRegistryMovedACaseToWithItsOfficialDocumentsAndReportsAWrongPassword()
        {
            string dir = SecurityTests.NewTempDir();
            string a = Case(dir, "A"), b = Case(dir, "B");
            Submit(a, b);
            // Right after sending, the first poll reports both folders as changed.
            Assert.Equal(new[] { a, b }, _client.Poll(new[] { a, b }));
            ShinseiAnkenTrace first = SdsAnkenFolder.Open(a).LoadAnkenTrace();
            Assert.Equal(ShinseiAnkenService.Uketsuke, first.GetLastJokyo().ShoriJokyo);
            Assert.Contains(ShinseiBango(a), File.ReadAllText(first.GetTotatsuTsuchiFullPath()));
            Assert.NotEmpty(first.JuryoJoho.UketsukeBangos);

            // the registry issues a's official documents
            string dataSet = Path.Combine(CaseFolder(a), "Kobunsho", "K0001");
            Directory.CreateDirectory(dataSet);
            File.WriteAllText(Path.Combine(dataSet, "K0001.xml"), "<公文書><件名>登記完了証</件名></公文書>");
            File.WriteAllBytes(Path.Combine(dataSet, "登記完了証.pdf"), new byte[] { 1, 2, 3 });
            // Only a's record changes, so the next poll reports a alone and brings in the
            // documents laid out above.
            MoveOn(a, record => record.SetElementValue("shoriJokyo", 53));

            Assert.Equal(new[] { a }, _client.Poll(new[] { a, b }));
            Assert.Empty(_client.PollErrors());
            ShinseiAnkenTrace trace = SdsAnkenFolder.Open(a).LoadAnkenTrace();
            // The status history now holds the first status and then the new one.
            Assert.Equal(new[] { ShinseiAnkenService.Uketsuke, 53 }, trace.GetShoriJokyoShokais().Select(s => s.ShoriJokyo));
            KobunshoDataSetInfo info = KobunshoArchive.GetKobunshoDataSetCollection(trace.KobunshoExpandDirFullPath).Single();
            // The ordinal sort keeps the comparison independent of culture.
            Assert.Equal(new[] { "K0001.xml", "登記完了証.pdf" }, info.GetFiles().OrderBy(f => f, StringComparer.Ordinal));
            Assert.True(trace.TetsuzukiComplete.Status);

            // Preparing again stores another password on a fresh symbol map, so the poll fails to
            // log in, reports no change and records the error.
            _client.Prepare(User, "wrong", "");
            Assert.Empty(_client.Poll(new[] { a, b }));
            Assert.Equal("ユーザ(shinsei01)の認証に失敗しました。ユーザ名かパスワードが誤っている可能性があります。(RequestUser=shinsei01)", _client.PollErrors().Single());
        }

        [Fact]
        public void PaymentInformationOfACaseIsEncryptedByTheServiceForThePaymentSite()
        {
            string a = Case(SecurityTests.NewTempDir(), "A");
            Submit(a);
            MoveOn(a, record =>
            {
                // The record gets a payment status and one payment entry, which the following poll
                // stores in the trace.
                record.SetElementValue("nofuJokyo", "1");
                record.Add(new XElement("nofuJoho", new XElement("kakuninBango", "K-77"), new XElement("nofuBango", "N-0001"),
                    new XElement("nofuGaku", "15000"), new XElement("nofuJokyo", 1), new XElement("shunoKikanBango", "00500")));
            });
            _client.Poll(new[] { a });
            // The server's text '15000' comes back as the decimal 15000.
            Assert.Equal(15000m, SdsAnkenFolder.Open(a).LoadAnkenTrace().GetLastNofuJohoResponse()[0].NofuGaku);

            string encrypted = _client.EncryptNofuJoho(a);

            // The fixture's service decrypts the result given its data folder, and the payment and
            // confirmation numbers must come back unchanged.
            XElement bill = XElement.Parse(ShinseiKyotsuService.DecryptNofuJoho(_fixture.DataFolder, encrypted));
            Assert.Equal("N-0001", (string)bill.Element("nofuBango"));
            Assert.Equal("K-77", (string)bill.Element("kakuninBango"));
        }
    }
}
