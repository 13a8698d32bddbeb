using System;
using System.IO;
using System.Linq;
using System.Text;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.Security.Crypto;
using Legal.Tokinet;
using Legal.Tokinet.Anken;
using Legal.Tokinet.Anken.Juryo;
using Legal.Tokinet.Anken.Kobunsho;
using Legal.Tokinet.Anken.Totatsu;
using Legal.UI.Util.Print.Html;
using Legal.Util;
using Xunit;

namespace Legal.Tests
{
    // 014's case views as LTokinet.exe starts them: the session file's first request, its case folder and trace (as the
    // status job stores them). The windows are WPF; the tests take each context's view-model as its Run() makes it.
    // The verification report runs KobunshoValidator, whose applicant ID comes from the key safe under $(UsrDataDir).
    [Collection("SymbolMap")]
    public class CaseViewTests
    {
        private static readonly DateTime Received = new DateTime(2024, 4, 1, 9, 5, 30);

        // A session of one case whose trace holds a receipt (No. 123, first branch 3), a payment of 12,000 yen, the status with its
        // receipt date, an arrival notice saved beside it and two official-document data sets.
        private static AnkenRequest WriteCase(string dir)
        {
            string anken = Path.Combine(dir, "Anken");
            Directory.CreateDirectory(anken);
            ShinseiAnkenTrace trace = ShinseiAnkenTrace.CreateFile(SdsAnkenFolder.Open(anken).ShinseiAnkenTraceFullPath, ShinseiAnkenTrace.CreationDisposition.OPEN_ALWAYS);
            trace.SubmitInformation = new ShinseiAnkenSubmitInformation { ShinseiBango = "2024000123" };
            trace.AddShoriJokyoShokai(new ShinseiAnkenShoriJokyoShokai { ShinseiBango = "2024000123", ShoriJokyo = 4, UketsukeNengappi = Received.Date });
            trace.JuryoJoho = new ShinseiAnkenJuryoJoho { ActionDate = Received, JuryoTsuchi = "申請を受け付けました。", ShogyoHojinKubun = ShinseiAnkenJuryoJoho.ShogyoHojinKubun_Sonota };
            trace.JuryoJoho.AddUketsukeBango(new ShinseiAnkenUketsukeBango { Homban = "000123", Edaban1 = "03" });
            var nofu = new ShinseiAnkenNofuJohoResponse();
            nofu.AddNofuJoho(new ShinseiAnkenNofuJoho { NofuBango = "N-0001", NofuGaku = 12000 });
            trace.NofuJohoResponses.Add(nofu);
            trace.TotatsuJoho = new ShinseiAnkenTotatsuJoho { TotatsuNichiji = Received, TotatsuTsuchi = Encoding.UTF8.GetBytes("<html><body>到達しました</body></html>") };
            trace.TotatsuJoho.SaveTotatsuTsuchiFileTo(trace.GetTotatsuTsuchiFullPath());
            trace.Save();
            string pfx = SecurityTests.MakePfx(dir, "pfx-pw");
            WriteDataSet(trace.KobunshoExpandDirFullPath, "K0001", "登記完了証", pfx);
            WriteDataSet(trace.KobunshoExpandDirFullPath, "K0002", "登記識別情報通知", pfx);

            string session = Path.Combine(dir, "session.xml");
            File.WriteAllText(session, "<Session><Requests><Request><AnkenMei>山田邸</AnkenMei><TetsudukiMei>所有権移転</TetsudukiMei>"
                + "<ShinseiBangou>2024000123</ShinseiBangou><UserID>shinsei01</UserID><ToukiKubun>1</ToukiKubun><Dairinin>法務　一郎</Dairinin>"
                + "<AnkenFolder>" + anken + "</AnkenFolder></Request></Requests></Session>");
            var ankenSession = new AnkenSession();
            ankenSession.Load(session);
            return ankenSession.Requests.Single();
        }

        // An official-document data set: <name>\<name>.xml (the cover document, signed with the pfx's key) and the document.
        internal static string WriteDataSet(string parent, string name, string title, string pfx)
        {
            string dataSet = Path.Combine(parent, name);
            Directory.CreateDirectory(dataSet);
            File.WriteAllBytes(Path.Combine(dataSet, title + ".pdf"), new byte[] { 1, 2, 3 });
            var cover = new SdsDIGSignatureDoc();
            cover.Load(WriteText(Path.Combine(dataSet, name + ".xml"), "<公文書><件名>" + title + "</件名><ファイル>" + title + ".pdf</ファイル></公文書>"));
            using (WCKeyPairToken kpt = WCKeyPairToken.CreateFromFile(pfx, "pfx-pw"))
            {
                cover.Sign(kpt);
            }
            cover.Save();
            return dataSet;
        }

        private static string WriteText(string path, string text)
        {
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void UnknownActionIsTheMessageTheUserSees()
        {
            var ex = Assert.Throws<ArgumentException>(() => new LTokinetApp().Run(new[] { "/Action=OLShinseiIchiranX", "/SessionFile=x.xml" }));
            Assert.Equal("処理(OLShinseiIchiranX)が指定されていません", ex.Message);
        }

        // JuryoView: the case header of the request, then the trace's receipt number, date, payment and notice.
        [Fact]
        public void ReceiptViewShowsTheReceiptNumberAndPaymentOfTheTrace()
        {
            string html = new JuryoVM(WriteCase(SecurityTests.NewTempDir())).HtmlData;

            Assert.Contains("申請番号　　　：2024000123", html);
            Assert.Contains("受付番号　　　：第１２３号‐３", html);
            Assert.Contains("受領日時　　　：" + DateTimeUtility.GetWarekiDateTimeString(Received), html);
            Assert.Contains("納付番号　　　：N-0001", html);
            Assert.Contains("納付額　　　　：１２，０００円", html);
            Assert.Contains("申請を受け付けました。", html);
        }

        // TotatsuView: the notice saved beside the trace and its arrival date; a case with no notice yet says so.
        [Fact]
        public void ArrivalNoticeViewShowsTheSavedNoticeOrThatThereIsNone()
        {
            AnkenRequest request = WriteCase(SecurityTests.NewTempDir());
            ShinseiAnkenTrace trace = SdsAnkenFolder.Open(request.AnkenFolder).LoadAnkenTrace();
            var vm = new TotatsuVM(request, trace.TotatsuJoho, trace.GetTotatsuTsuchiFullPath());
            Assert.Equal(DateTimeUtility.GetWarekiDateTimeString(Received), vm.TotatsuNichiji);
            Assert.Equal("<html><body>到達しました</body></html>", File.ReadAllText(vm.Source.LocalPath));

            var none = new TotatsuVM(request, null, Path.Combine(request.AnkenFolder, "none.html"));
            Assert.Equal("到達通知は未取得です", none.TotatsuNichiji);
            Assert.Null(none.Source);
        }

        // KobunshoView: both data sets of the expanded folder are listed, /TargetFolder selects one, and its print carries
        // the verification report filled from the trace and the request (the online certificate check fails here: no
        // applicant ID is registered).
        [Fact]
        public void OfficialDocumentsAreListedAndTheSelectedOnePrintsWithItsVerificationReport()
        {
            FilingModelTests.UseSymbols();
            AnkenRequest request = WriteCase(SecurityTests.NewTempDir());
            ShinseiAnkenTrace trace = SdsAnkenFolder.Open(request.AnkenFolder).LoadAnkenTrace();
            var col = new KobunshoCollectionVM();
            foreach (KobunshoDataSetInfo info in KobunshoArchive.GetKobunshoDataSetCollection(trace.KobunshoExpandDirFullPath))
            {
                col.Collection.Add(new KobunshoVM(request, KobunshoDataSetDirectory.Open(Path.Combine(trace.KobunshoExpandDirFullPath, info.DirectoryName)), trace));
            }
            Assert.Equal(new[] { "登記完了証", "登記識別情報通知" }, col.Collection.Select(k => k.Title).OrderBy(t => t, StringComparer.Ordinal));

            col.SelectKobunsho(Path.Combine(trace.KobunshoExpandDirFullPath, "K0002"));
            Assert.Equal("登記識別情報通知", col.SelectedItem.Title);
            col.SelectedItem.Template.Text = "申請番号【申請番号】\r\n" + col.SelectedItem.Template.Text;
            col.PrintKensyouNaiyou = true;
            string work = SecurityTests.NewTempDir();
            HtmlPrintItem[] items = col.GetPrintItems(work).ToArray();

            Assert.Equal(col.SelectedItem.DocumentFullPath, items[0].FilePath);
            Assert.Equal("電子公文書電子署名検証結果", items[1].Title);
            string report = File.ReadAllText(items[1].FilePath);
            Assert.Contains("申請番号２０２４０００１２３", report);
            Assert.Contains(StringUtil.HankakuToZenkaku(DateTimeUtility.GetWarekiDateString(Received)) + "受付第１２３号‐３所有権移転の登記識別情報通知に付与された", report);
            Assert.Contains("検証結果\u3000有効", report);
            Assert.Contains("\u3000\u3000司法書士\u3000法務　一郎", report);
            Assert.Contains("証明書検証結果\u3000電子証明書検証に失敗しました。（申請者IDが登録されていません）", report);

            col.PrintKensyouNaiyou = false;
            Assert.Single(col.GetPrintItems(work));
        }
    }
}
