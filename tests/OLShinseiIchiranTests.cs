using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Legal.Security.Crypto;
using Legal.Tokinet.Exchanger;
using Legal.Tokinet.OnlineShinsei.Shinsei;
using Legal.Tokinet.ToukiOnline;
using Legal.UI.Util.PleaseWait;
using Legal.G2Bridge.LTokinetSubmit;
using Xunit;

namespace Legal.Tests
{
    /// <summary>Runs only where WPF loads (.NET Framework on Windows, not Mono): a job that shows a WPF progress window.</summary>
    public sealed class WpfFactAttribute : FactAttribute
    {
        public WpfFactAttribute()
        {
            if (Type.GetType("Mono.Runtime") != null)
            {
                Skip = "Mono has no WPF (the job opens PleaseWaitProgress)";
            }
        }
    }

    /// <summary>The list's send (OLShinseiSoushinVM's SoushinCmd without its dialogs), made in the stand-in fixture's AppDomain.</summary>
    public class OLShinseiSoushinClient : MarshalByRefObject
    {
        // Two cases that need no signature (未送信) in a new data folder, sent under the user as the send dialog does:
        // its session file, AnkenSubmitStartup, each Result's case marked 送信済 and saved to the list.
        // Returns each listed case's status, 申請番号 and the user GetSubmitInf reads for the re-registration.
        public string[] SendTwo(string user)
        {
            string dir = SecurityTests.NewTempDir();
            OLShinseiIchiranCtx ctx = OLShinseiIchiranTests.UseList(dir);
            OLShinseiUnit[] units = { OLShinseiIchiranTests.NewCase(OLShinseiType.Otsugou, "A", FilingModelTests.TetsuzukiId, true),
                OLShinseiIchiranTests.NewCase(OLShinseiType.Otsugou, "B", FilingModelTests.TetsuzukiId, true) };

            string session = Path.Combine(OLShinseiIchiranUtility.GetOLShinseiTempFolder(), "OLAnkenSubmitXML", Guid.NewGuid().ToString("N") + ".xml");
            Directory.CreateDirectory(Path.GetDirectoryName(session));
            new XElement("SubmitSession", new XElement("Header", new XElement("UserID", user), new XElement("ServerType", "申請")),
                new XElement("Requests", units.Select(unit => new XElement("Request", new XAttribute("Type", "単件"), new XElement("Anken",
                    new XElement("AnkenID", unit.GetIDString()), new XElement("ShinseiType", unit.ShinseiType.ToString()),
                    new XElement("AnkenFolder", unit.AnkenFolder), new XElement("TokiShoCode", unit.ToukisyoCode),
                    new XElement("AnkenMei", unit.Kenmei), new XElement("TetsudukiID", unit.TetsudukiId)))))).Save(session);
            new AnkenSubmitStartup(new[] { "/SessionFile=" + session }).Startup(true);

            foreach (XElement result in XDocument.Load(session).Root.Element("Results").Elements("Result"))
            {
                OLShinseiUnit unit = units.Single(u => u.GetIDString() == result.Element("AnkenID").Value);
                unit.GetShinseiBangoAndShokaiShinseiBango();
                unit.SyoriStatus = OLShinseiSyoriStatus.Sousinzumi;
                unit.Export = false;
                ctx.ShinseiList.SetOLShinseiUnit(unit);
            }
            return new ShinseiList(dir).GetShinseiDicUnits(OLShinseiType.Otsugou, DateTime.Now.ToString("yyyyMM")).Values.SelectMany(unit =>
            {
                string serverType, userId, submitDate;
                unit.GetSubmitInf(out serverType, out userId, out submitDate);
                return new[] { unit.SyoriStatus.ToString(), unit.ShinseiBangou, userId };
            }).ToArray();
        }
    }

    // 014's online application list: OLShinseiUnit in its month's list (ShinseiList), under its lock, and the model calls
    // behind the list's commands (copy, delete, sign, send, export and import).
    public class OLShinseiIchiranTests : IClassFixture<TokinetServerFixture>
    {
        private readonly TokinetServerFixture _fixture;

        public OLShinseiIchiranTests(TokinetServerFixture fixture)
        {
            _fixture = fixture;
        }

        // The list's context on a data folder, as LTokinet.exe /Action=OLShinseiIchiran sets it.
        internal static OLShinseiIchiranCtx UseList(string dataFolder)
        {
            var ctx = new OLShinseiIchiranCtx(dataFolder, Path.Combine(dataFolder, "prof", "user.xml"), null, null, null, null, null);
            OLShinseiIchiranUtility.Instance.Ctx = ctx;
            return ctx;
        }

        // A case as the form editor leaves it: the package in its folder's Shinsei (index.rdf of this procedure, an
        // application that passes the submit check, the annexes) and AnkenInfo.xml, read into the unit as the list does after the editor.
        internal static OLShinseiUnit NewCase(OLShinseiType type, string kenmei, string tetsuzukiId, bool noSign, params string[] annexes)
        {
            var unit = new OLShinseiUnit(type);
            string indexRdf = Path.Combine(OnlineFilingTests.Case(Path.GetDirectoryName(unit.AnkenFolder), unit.GetIDString(), annexes), "Shinsei", "index.rdf");
            File.WriteAllText(indexRdf, File.ReadAllText(indexRdf).Replace(FilingModelTests.TetsuzukiId, tetsuzukiId));
            new XElement("AnkenInfo", new XElement("Kenmei", kenmei), new XElement("NoSign", noSign)).Save(Path.Combine(unit.AnkenFolder, AnkenCtxManager.AnkenInfoFileName));
            unit.UpdateShinseiUnitProp(AnkenCtxManager.Instance.LoadAnkenInfoXml(unit.AnkenFolder));
            return unit;
        }

        private static OLShinseiUnit[] Listed(string dataFolder, OLShinseiType type)
        {
            return new ShinseiList(dataFolder).GetShinseiDicUnits(type, DateTime.Now.ToString("yyyyMM")).Values.ToArray();
        }

        [Fact]
        public void CasesOfAMonthAreListedInTheOrderTheyWereAddedWithWhatTheirPackageHolds()
        {
            string dir = SecurityTests.NewTempDir();
            OLShinseiIchiranCtx ctx = UseList(dir);
            OLShinseiUnit a = NewCase(OLShinseiType.Otsugou, "売買 山田", FilingModelTests.TetsuzukiId, false, "図面.pdf", "委任状.pdf");
            OLShinseiUnit b = NewCase(OLShinseiType.Otsugou, "贈与 佐藤", FilingModelTests.TetsuzukiId, true);
            ctx.ShinseiList.SetOLShinseiUnit(a);
            ctx.ShinseiList.SetOLShinseiUnit(b);

            OLShinseiUnit[] listed = Listed(dir, OLShinseiType.Otsugou);
            Assert.Equal(new[] { a.ID, b.ID }, listed.Select(u => u.ID));
            Assert.Equal(new[] { "売買 山田", "贈与 佐藤" }, listed.Select(u => u.Kenmei));
            // 作成済 until signed; a case that needs no signature is ready to send
            Assert.Equal(new[] { OLShinseiSyoriStatus.Sakuseizumi, OLShinseiSyoriStatus.Misousin }, listed.Select(u => u.SyoriStatus).ToArray());
            Assert.Equal(2, listed[0].TempuCount);
            Assert.Equal("図面,委任状", listed[0].TempuList);
            Assert.Equal("所有権移転", listed[0].Tetsudukimei);
            Assert.Equal(a.AnkenFolder, listed[0].AnkenFolder);
            Assert.Empty(Listed(dir, OLShinseiType.Kyoutaku));

            // A month's list cut short, as by a crash during a save, is an error and not an endless wait.
            string broken = ShinseiList.GetListPathName(dir, OLShinseiType.Kyoutaku, DateTime.Now.ToString("yyyyMM"));
            Directory.CreateDirectory(Path.GetDirectoryName(broken));
            File.WriteAllText(broken, "<Kyoutaku ver=\"20121224\"><OLShinseiUnits>");
            var load = System.Threading.Tasks.Task.Run(() => Listed(dir, OLShinseiType.Kyoutaku));
            Assert.IsType<System.Xml.XmlException>(Assert.Throws<AggregateException>(() => load.Wait(TimeSpan.FromSeconds(30))).InnerException);
        }

        // 一覧再作成: a case folder that list.xml lacks is listed again; a GUID folder without OLShinseiUnit.xml is deleted.
        [WpfFact]
        public void RebuildListsACaseFolderMissingFromTheListAndDeletesOneWithoutItsState()
        {
            string dir = SecurityTests.NewTempDir();
            OLShinseiIchiranCtx ctx = UseList(dir);
            OLShinseiUnit a = NewCase(OLShinseiType.Kyoutaku, "A", FilingModelTests.TetsuzukiId, false);
            OLShinseiUnit b = NewCase(OLShinseiType.Kyoutaku, "B", FilingModelTests.TetsuzukiId, false);
            OLShinseiUnit none = NewCase(OLShinseiType.Kyoutaku, "C", FilingModelTests.TetsuzukiId, false);
            ctx.ShinseiList.SetOLShinseiUnit(a);
            ctx.ShinseiList.SetOLShinseiUnit(b);
            ctx.ShinseiList.DelOLShinseiUnit(b);
            Assert.Equal(new[] { a.ID }, Listed(dir, OLShinseiType.Kyoutaku).Select(u => u.ID));

            using (var pw = new PleaseWaitProgress("一覧再作成"))
            {
                Assert.True(ctx.ShinseiList.RemakeListData(OLShinseiType.Kyoutaku, DateTime.Now.ToString("yyyyMM"), pw));
            }

            Assert.Equal(new[] { a.ID, b.ID }.OrderBy(id => id), Listed(dir, OLShinseiType.Kyoutaku).Select(u => u.ID).OrderBy(id => id));
            Assert.False(Directory.Exists(none.AnkenFolder));
        }

        // コピー: a new case of the same type in its own folder, without the source's 申請番号 and signatures; 削除 (under its
        // lock, as the list does it) takes it out of the list and its folder away, after which SyncRead finds it gone.
        [Fact]
        public void CopyMakesANewCaseInItsOwnFolderAndDeleteRemovesIt()
        {
            string dir = SecurityTests.NewTempDir();
            OLShinseiIchiranCtx ctx = UseList(dir);
            OLShinseiUnit source = NewCase(OLShinseiType.SKouken, "後見 田中", FilingModelTests.TetsuzukiId, false, "図面.pdf");
            string indexRdf = Path.Combine(source.AnkenFolder, "Shinsei", "index.rdf");
            File.WriteAllText(indexRdf, File.ReadAllText(indexRdf).Replace("<申請番号></申請番号>", "<申請番号>20240401000123</申請番号>"));
            source.UpdateShinseiUnitProp(AnkenCtxManager.Instance.LoadAnkenInfoXml(source.AnkenFolder));
            ctx.ShinseiList.SetOLShinseiUnit(source);

            OLShinseiUnit copy = source.CopyShinsei();
            ctx.ShinseiList.SetOLShinseiUnit(copy);

            Assert.NotEqual(source.ID, copy.ID);
            Assert.NotEqual(source.AnkenFolder, copy.AnkenFolder);
            Assert.True(File.Exists(Path.Combine(copy.AnkenFolder, "Shinsei", "図面.pdf")));
            Assert.Equal("後見 田中", copy.Kenmei);
            Assert.Equal(1, copy.TempuCount);
            Assert.Equal("20240401000123", source.ShinseiBangou);
            Assert.Equal("", copy.ShinseiBangou);
            Assert.Equal(OLShinseiSyoriStatus.Sakuseizumi, copy.SyoriStatus);
            Assert.Equal(2, Listed(dir, OLShinseiType.SKouken).Length);

            using (OLShinseiLock lockObj = source.GetLockObject())
            {
                Assert.True(lockObj.IsLocked);
                Assert.True(source.SyncRead(lockObj));
                ctx.ShinseiList.DelOLShinseiUnit(source);
                source.DeleteAnkenFolder();
                Assert.False(source.SyncRead(lockObj));
            }
            Assert.Equal(new[] { copy.ID }, Listed(dir, OLShinseiType.SKouken).Select(u => u.ID));
            Assert.False(Directory.Exists(source.AnkenFolder));
        }

        // A case another machine holds (its lock file open, with its name) is not read: the list refuses it.
        [Fact]
        public void CaseLockedOnAnotherMachineIsRefusedBySyncRead()
        {
            string dir = SecurityTests.NewTempDir();
            OLShinseiIchiranCtx ctx = UseList(dir);
            OLShinseiUnit unit = NewCase(OLShinseiType.Otsugou, "A", FilingModelTests.TetsuzukiId, false);
            ctx.ShinseiList.SetOLShinseiUnit(unit);

            using (var other = new FileStream(Path.Combine(dir, "LockShinsei", unit.GetIDString()), FileMode.Create, FileAccess.Write, FileShare.Read))
            using (var writer = new StreamWriter(other))
            {
                writer.Write("OTHERPC：someone");
                writer.Flush();
                using (OLShinseiLock lockObj = unit.GetLockObject())
                {
                    Assert.False(lockObj.IsLocked);
                    Assert.False(unit.SyncRead(lockObj));
                }
            }
        }

        // 署名 with a key file: SignAll signs the package's index.rdf, which then verifies; the case counts the signature
        // and is ready to send (未送信). The package lists no document by file: Mono's SignedXml does not resolve files.
        [Fact]
        public void AddSignWithASoftwareKeyLeavesAnIndexRdfThatVerifies()
        {
            string dir = SecurityTests.NewTempDir();
            UseList(dir);
            OLShinseiUnit unit = NewCase(OLShinseiType.Otsugou, "A", FilingModelTests.TetsuzukiId, false);
            string indexRdf = Path.Combine(unit.AnkenFolder, "Shinsei", "index.rdf");
            File.WriteAllText(indexRdf, Regex.Replace(File.ReadAllText(indexRdf), "<DocumentResource .*?</DocumentResource>", ""));

            using (WCKeyPairToken kpt = WCKeyPairToken.CreateFromFile(SecurityTests.MakePfx(dir, "pfx-pw"), "pfx-pw"))
            {
                unit.AddSign(kpt);
            }

            var doc = new LXDSigDocument();
            doc.Load(indexRdf);
            Assert.True(doc.VerifyAllSignatureOnly());
            Assert.Equal(1, unit.SignCount);
            Assert.Equal(OLShinseiSyoriStatus.Misousin, unit.SyoriStatus);
        }

        // 送信: both cases are sent to the stand-in and listed as 送信済 with their own 申請番号; the submit information that
        // the re-registration reads names the sender.
        [Fact]
        public void SentCasesAreMarkedSentWithTheirApplicationNumbers()
        {
            _fixture.Create<OnlineFilingClient>().Prepare("shinsei01", "pass 01", "");

            string[] listed = _fixture.Create<OLShinseiSoushinClient>().SendTwo("shinsei01");

            Assert.Equal(6, listed.Length);
            Assert.Equal(new[] { "Sousinzumi", "Sousinzumi" }, new[] { listed[0], listed[3] });
            Assert.Equal(new[] { "shinsei01", "shinsei01" }, new[] { listed[2], listed[5] });
            Assert.NotEmpty(listed[1]);
            Assert.NotEqual(listed[1], listed[4]);
        }

        // 外部出力 then 外部取込み: the exchanger's zip of a 乙号 case (one without the editor's AnkenInfo.xml) comes back through
        // XRenkeiShinseiUnitUtil as a new case of the 乙号 list (as the list's import joins it), in its own folder, named by
        // the exchange's 件名.txt.
        [Fact]
        public void CaseExportedByTheExchangerComesBackAsANewCaseOfItsType()
        {
            string dir = SecurityTests.NewTempDir();
            OLShinseiIchiranCtx ctx = UseList(dir);
            OLShinseiUnit source = NewCase(OLShinseiType.Otsugou, "請求 山田", "HM0500100100001", false);
            ctx.ShinseiList.SetOLShinseiUnit(source);
            File.Delete(Path.Combine(source.AnkenFolder, AnkenCtxManager.AnkenInfoFileName));
            string session = Path.Combine(dir, "export.xml");
            new XElement("ExportSession", new XElement("Requests", new XElement("Request", new XElement("AnkenID", source.GetIDString()),
                new XElement("AnkenFolder", source.AnkenFolder), new XElement("AnkenMei", source.Kenmei),
                new XElement("GenerateCategory", "ex"), new XElement("CategoryID")))).Save(session);
            string zip = Path.Combine(dir, "Export.zip");
            Assert.Equal(0, new ExchangerApp().ExportSession(session, zip));

            string folder = XRenkeiShinseiUnitUtil.Instance.ImportShinseiUnit(zip).Single();
            AnkenCtx actx = AnkenCtxManager.Instance.LoadAnkenInfoXml(folder);
            Assert.Equal(TetsudukiKubun.Fudosan, OLShinseiUnit.GetTetsudukiKubun(actx.TetsudukiId));
            Assert.True(actx.IsOtsugou);
            var unit = new OLShinseiUnit(OLShinseiType.Otsugou);
            AnkenCtx imported;
            Assert.True(OLShinseiUnit.ImportShinsei(folder, unit, out imported));
            unit.UpdateShinseiUnitProp(imported);
            ctx.ShinseiList.SetOLShinseiUnit(unit);

            OLShinseiUnit back = Listed(dir, OLShinseiType.Otsugou).Single(u => u.ID != source.ID);
            Assert.Equal(unit.ID, back.ID);
            Assert.Equal("請求 山田", back.Kenmei);
            Assert.Equal("HM0500100100001", back.TetsudukiId);
            Assert.Equal(OLShinseiSyoriStatus.Sakuseizumi, back.SyoriStatus);
            Assert.True(File.Exists(Path.Combine(back.AnkenFolder, "Shinsei", "index.rdf")));
            Assert.False(File.Exists(Path.Combine(back.AnkenFolder, "件名.txt")));
        }
    }
}
