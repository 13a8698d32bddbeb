/*
 * Tests LTSikibetuApp and its models for identification information. Session writes a folder with
 * SikibetuSession.xml wrapping one request and an empty ExtSyorui folder, and Start runs Init on
 * it. The request's content decides which job the app selects. The tests then drive the holder
 * form, provision records, viewer, export and import, either through the models or through the
 * app's Exec. Outcomes are read from the session file's Result, the form files in ExtSyorui,
 * SikibetuData.xml, and, for an import, the key safe through ReadVault.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Legal.LibComWrapper.PKI;
using Legal.Sikibetu;
using Legal.Sikibetu.Kenrisya.Model;
using Legal.Sikibetu.KeyPair;
using Legal.Sikibetu.ExportData.Model;
using Legal.Util.Zip;
using Legal.Sikibetu.Teikyou.Model;
using Legal.Sikibetu.Teikyou.VM;
using Legal.Sikibetu.Util.Private;
using Moj.Tokinet.Common.TokiShikibetsuJoho;
using Xunit;

namespace Legal.Tests
{
    /// <summary>
    /// xUnit does not run test classes of the same collection name at the same time, so these tests
    /// never run in parallel with other SymbolMap classes.
    /// </summary>
    [Collection("SymbolMap")]
    public class SikibetuTests
    {
        // A session folder as the calling program prepares it, with the given request.
        private static string Session(string requestCtx)
        {
            // A new GUID per call gives each test its own session folder.
            var dir = Path.Combine(Path.GetTempPath(), "sikibetu-" + Guid.NewGuid());
            Directory.CreateDirectory(Path.Combine(dir, "ExtSyorui"));
            // The caller's request is put inside RequestCtx unchanged; its elements are what Init
            // inspects to pick the action.
            File.WriteAllText(Path.Combine(dir, "SikibetuSession.xml"),
                "<SikibetuSession><Request><RequestCtx>" + requestCtx + "</RequestCtx></Request></SikibetuSession>");
            return dir;
        }

        // A provision request for the given properties.
        private static string MakeSession(string bukken)
        {
            // The holder summary uses 、 as separator; the provision context gives it back joined
            // with commas.
            return Session("<TemplateInfo><Mokuteki>所有権移転</Mokuteki>" +
                "<Gimusya><Juusyo>東京都千代田区</Juusyo><Simei>甲野太郎</Simei><BirthDate>19600101</BirthDate></Gimusya>" +
                "<KenrisyaSummary>乙野花子、丙野次郎</KenrisyaSummary><BukkenCollection>" + bukken +
                "</BukkenCollection></TemplateInfo>");
        }

        private static LTSikibetuApp Start(string dir)
        {
            // Only Init runs here, so tests can read ActionType and SessionPath before calling
            // Exec themselves.
            var app = new LTSikibetuApp();
            app.Init(new[] { "/Folder=" + dir });
            return app;
        }

        /// <summary>
        /// An AccessID followed by a Kenrisya element makes the request a holder form.
        /// </summary>
        private const string Holder = "<AccessID>DS-100</AccessID><Kenrisya><Juusyo>東京都港区一丁目</Juusyo><Simei>乙野花子</Simei></Kenrisya>";

        // The key pair the vault keeps for a docset, read through the key safe.
        private static XmlDocument ReadVault(string docsetId)
        {
            // Opens the safe at KinkoUtil.Instance.SafeFile, which the import test points into its
            // own session folder beforehand.
            using (var safe = PkiKeySafeMgr.Instance.openKeySafeEz(false, KinkoUtil.Instance.SafeFile, "KEYSAFE_USER_PLACEHOLDER", "KEYSAFE_PASSWORD_PLACEHOLDER", IntPtr.Zero))
            using (var folder = safe.findKeySafeFolderByName("keypair"))
            using (var datas = folder.getEnumDataToken())
            {
                XmlDocument found = null;
                // Walks every entry of the keypair folder. The Assert.Null fails if two entries
                // share the docset title, and null is returned if none matches.
                for (; !datas.isEndData(); datas.nextData())
                {
                    if (datas.getNVStr("Title") == docsetId)
                    {
                        Assert.Null(found);
                        found = new XmlDocument();
                        // The entry's data is exported as bytes and parsed as the stored KeyPair
                        // XML.
                        found.Load(new MemoryStream(datas.getData().exportTo()));
                    }
                }
                return found;
            }
        }

        // The receipt-date calendar's days (HidukeInputDialog): the holidays of the day's year.
        [Fact]
        public void CalendarDaysShowTheHolidaysOfTheirYear()
        {
            // HolidayStr is the holiday's name or empty. The checks cover a substitute holiday on
            // the day after a Sunday holiday, and a name that holds in one year being empty on the
            // same day of a later year.
            Func<int, int, int, string> holiday = (y, m, d) => new JapaneseDayInfo { DateTime = new DateTime(y, m, d) }.HolidayStr;
            Assert.Equal("天皇誕生日", holiday(2018, 12, 23));
            Assert.Equal("振替休日", holiday(2018, 12, 24));
            Assert.Equal("", holiday(2019, 12, 23));
            Assert.Equal("天皇誕生日", holiday(2020, 2, 23));
            Assert.Equal("振替休日", holiday(2020, 2, 24));
            Assert.Equal("山の日", holiday(2016, 8, 11));
        }

        [Fact]
        public void StartChoosesTheJobTheRequestNames()
        {
            // The provision request is checked separately, and an unknown element gives None.
            Assert.Equal(LTSikibetuActionType.Kenrisya, Start(Session(Holder)).ActionType);
            Assert.Equal(LTSikibetuActionType.Viewer, Start(Session("<ViewInfoCtx><Info><ExtFile>a.xml</ExtFile></Info></ViewInfoCtx>")).ActionType);
            Assert.Equal(LTSikibetuActionType.Export, Start(Session("<ExportInfoCtx/>")).ActionType);
            Assert.Equal(LTSikibetuActionType.Import, Start(Session("<ImportInfoCtx/>")).ActionType);
            Assert.Equal(LTSikibetuActionType.None, Start(Session("<Other/>")).ActionType);
        }

        [Fact]
        public void HolderFormWritesBothFormsWithThePublicKeyAndReportsThem()
        {
            var dir = Session(Holder);
            var ctx = new TSJKenrisyaRequestCtx();
            ctx.Load(Start(dir).SessionPath);
            Assert.Equal("乙野花子", ctx.KenrisyaSimei);
            // A key pair is generated with a password before Validate; Exec then writes the
            // claimform and the rightspecific form.
            ctx.GetTodokedeData().GenerateKeyPair("abcd1234");
            Assert.True(ctx.Validate());
            ctx.Exec();

            var pair = ctx.GetTodokedeData();
            var claim = SikibetuUtil.LoadClaimform(ctx.AnnexClaimformFilePath);
            var right = SikibetuUtil.LoadRightspecific(ctx.AnnexRightSpecificFilePath);
            Assert.Equal("乙野花子", claim.KenrisyaSimei);
            Assert.Equal("東京都港区一丁目", right.KenrisyaJuusyo);
            Assert.Equal(pair.PublicKey, claim.PublicKey);
            Assert.Equal(pair.PublicKey, right.KenrisyaSikibetu);
            // Only the public key goes into the forms; the private key text must not appear in the
            // claimform file.
            Assert.DoesNotContain(pair.PrivateKey, File.ReadAllText(ctx.AnnexClaimformFilePath));

            var session = new XmlDocument();
            session.Load(Path.Combine(dir, "SikibetuSession.xml"));
            // The Result lists the two written files by name, claimform first.
            Assert.Equal(new[] { Path.GetFileName(ctx.AnnexClaimformFilePath), Path.GetFileName(ctx.AnnexRightSpecificFilePath) },
                session.SelectNodes("SikibetuSession/Result/ResultCtx/ExtResult/ExtFile").Cast<XmlNode>().Select(n => n.InnerText));

            // A character the registry's character set lacks is refused.
            ctx.KenrisyaJuusyo = "서울특별시";
            // Hangul is outside the allowed set, so Validate fails and sets the address error
            // message.
            Assert.False(ctx.Validate());
            Assert.Equal("住所に使用できない文字が含まれています。", ctx.ValidateErrorStr);
        }

        [Fact]
        public void ViewerReadsTheOfferformAndAnUnknownFileGivesMinusOne()
        {
            var dir = MakeSession(TwoBukken);
            var ext = Path.Combine(dir, "ExtSyorui");
            // The first row is the land property, the one given by location and lot number.
            var item = new TSJTeikyouRequestCtx(dir).Collection.GetList()[0];
            item.UketukeHonban = "123";
            item.UketukeDate = "20200301";
            SikibetuUtil.CreateOfferform(item, Path.Combine(ext, "offerform_20240101090000_001.xml"));
            var offer = new SikibetuTeikyouValue();
            offer.Load(Path.Combine(ext, "offerform_20240101090000_001.xml"));
            Assert.Equal("千代田区一丁目", offer.Syozai);
            Assert.Equal("123", offer.UketukeHonban);
            Assert.Equal("20200301", offer.UketukeDate);
            Assert.Equal("乙野花子,丙野次郎", offer.KenrisyaSummaryStr);

            File.WriteAllText(Path.Combine(ext, "note.xml"), "<memo/>");
            // A file that is no known form makes Exec return -1.
            Assert.Equal(-1, Start(Session("<ViewInfoCtx><Info><ExtFile>" + Path.Combine(ext, "note.xml") + "</ExtFile></Info></ViewInfoCtx>")).Exec());
        }

        [Fact]
        public void FormsExportedFromOneSessionAreImportedIntoAnotherAndAKeyPairInThePackageIsVaulted()
        {
            // The display stylesheets are in the latest downloaded forms resource (feed.xml's link), not beside feed.xml.
            var root = FilingModelTests.UseSymbols();
            var styles = FilingModelTests.LayResource(FilingModelTests.Symbol(root, "LglLcRootDir", @"DownloadResource\Yoshiki"), "20240401", DateTime.Today);
            foreach (var xsl in new[] { "ad0101Display.xsl", "ad0201Display.xsl", "ad0301Display.xsl" })
            {
                // Each display stylesheet is written as an empty stylesheet in the resource
                // folder; its output is not checked.
                File.WriteAllText(Path.Combine(styles, xsl), "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"/>");
            }

            // The names are in alphabetical order so they can be compared with sorted file lists
            // and results later.
            var names = new[] { "claimform_20240102030405.xml", "offerform_20240101090000_001.xml", "rightspecific_20240102030405.xml" };
            var a = Session("<ExportInfoCtx>" + string.Concat(names.Select(n => "<Info><ExtFile>" + n + "</ExtFile></Info>")) + "</ExportInfoCtx>");
            var ext = Path.Combine(a, "ExtSyorui");
            SikibetuUtil.CreateClaimform(new TSJTodokedeData { KenrisyaSimei = "乙野花子", PublicKey = "<RSAKeyValue/>" }, Path.Combine(ext, names[0]));
            SikibetuUtil.CreateOfferform(new TSJTeikyouData { Mokuteki = "所有権移転", GimusyaSimei = "甲野太郎" }, Path.Combine(ext, names[1]));
            SikibetuUtil.CreateRightspecific(new TSJTokuteiFileData { KenrisyaSimei = "乙野花子" }, Path.Combine(ext, names[2]));
            // Export Exec returns 0 and leaves one export*.zip in the session folder.
            Assert.Equal(0, Start(a).Exec());
            var zip = Directory.GetFiles(a, "export*.zip").Single();

            // The program's own export carries no key pair; a package that does has one in its claimform's info.xml.
            var pkg = Path.Combine(a, "pkg");
            // The package holds one zip per form. The claimform's zip holds info.xml, whose
            // private key is empty in the program's own export.
            ExportUtil.UnZip(zip, pkg);
            var claimZip = Directory.GetFiles(pkg, "*claimform*.zip").Single();
            var inner = Path.Combine(a, "inner");
            ExportUtil.UnZip(claimZip, inner);
            var info = new ExportTodokedeInfo();
            info.Import(Path.Combine(inner, "info.xml"));
            Assert.Equal(string.Empty, info.KeyPairPrivateKey);
            var pair = TokiShikibetsuJohoUtil.GenerateKeyPair("abcd1234");
            info.KeyPairPublicKey = pair.publicKey;
            info.KeyPairPrivateKey = pair.privateKey;
            info.Create(Path.Combine(inner, "info.xml"));
            File.Delete(claimZip);
            // The old zip is deleted and rebuilt under the same name, so the package now carries
            // the key pair in info.xml.
            ZipUtil.CreateZipFile932(claimZip, inner, string.Empty);

            // The AccessID DS-200 is the title the import uses for the vaulted key pair.
            var b = Session("<AccessID>DS-200</AccessID><ImportInfoCtx/>");
            // Points the key safe into this session's folder, where the import writes it and
            // ReadVault opens it.
            KinkoUtil.Instance.SafeFile = Path.Combine(b, "Safe", "keypair");
            // The edited package is zipped again into session b under the export's file name.
            ZipUtil.CreateZipFile932(Path.Combine(b, Path.GetFileName(zip)), pkg, string.Empty);
            Assert.Equal(0, Start(b).Exec());
            // All three forms land in the new session's ExtSyorui under their original names.
            Assert.Equal(names, Directory.GetFiles(Path.Combine(b, "ExtSyorui")).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal("甲野太郎", SikibetuUtil.LoadOfferform(Path.Combine(b, "ExtSyorui", names[1])).GimusyaSimei);
            Assert.Equal("<RSAKeyValue/>", SikibetuUtil.LoadClaimform(Path.Combine(b, "ExtSyorui", names[0])).PublicKey);
            // The session's Result names each imported form (Mode Append), as the holder's form reports its own.
            var result = new XmlDocument();
            result.Load(Path.Combine(b, "SikibetuSession.xml"));
            // State 1 marks a finished run, as it does after the provision form's Finish.
            Assert.Equal("1", result.SelectSingleNode("SikibetuSession/Result/State").InnerText);
            var appended = result.SelectNodes("SikibetuSession/Result/ResultCtx/ExtResult/ExtFile[@Mode='Append']").Cast<XmlNode>();
            Assert.Equal(names, appended.Select(n => n.InnerText).OrderBy(n => n));

            var kept = ReadVault("DS-200");
            Assert.Equal(pair.publicKey, kept.SelectSingleNode("KeyPair/PublicKey").InnerText);
            Assert.Equal(pair.privateKey, kept.SelectSingleNode("KeyPair/PrivateKey").InnerText);
            // The vault entry also keeps the holder's name from the claimform, 乙野花子.
            Assert.Equal("乙野花子", kept.SelectSingleNode("KeyPair/SinseisyaSimei").InnerText);
        }

        /// <summary>
        /// A land property given by location and lot, and a building given only by its real-estate
        /// number. These give the kinds 所在 and 不動産番号.
        /// </summary>
        private const string TwoBukken =
            "<Bukken><Syubetu>土地</Syubetu><Syozai>千代田区一丁目</Syozai><Tiban>1番</Tiban></Bukken>" +
            "<Bukken><Syubetu>建物</Syubetu><HdoBangou>1234567890123</HdoBangou></Bukken>";

        [Fact]
        public void StartChoosesTheProvisionContextAndItsRequestLoadsTheProperties()
        {
            var dir = MakeSession(TwoBukken);
            var app = new LTSikibetuApp();
            // The option name is accepted in lower case as well.
            app.Init(new[] { "/folder=" + dir });
            Assert.Equal(LTSikibetuActionType.Teikyou, app.ActionType);
            Assert.Equal(dir, app.SessionPath);

            var ctx = new TSJTeikyouRequestCtx(app.SessionPath);
            var list = ctx.Collection.GetList();
            Assert.Equal(new[] { "所在", "不動産番号" }, list.Select(d => d.BukkenKind));
            Assert.Equal("1234567890123", list[1].HdoBangou);
            Assert.All(list, d => Assert.Equal("甲野太郎", d.GimusyaSimei));
            Assert.Equal("乙野花子,丙野次郎", list[0].KenrisyaSummaryStr);

            var none = new LTSikibetuApp();
            // ExtSyorui holds no session file, so no action is chosen.
            none.Init(new[] { "/Folder=" + Path.Combine(dir, "ExtSyorui") });
            Assert.Equal(LTSikibetuActionType.None, none.ActionType);
        }

        [Fact]
        public void SavedRecordKeepsHashAndEncryptedIdAndFinishReportsTheCreatedOfferform()
        {
            var dir = MakeSession(TwoBukken);
            var ctx = new TSJTeikyouRequestCtx(dir);
            var item = ctx.Collection.GetList()[0];
            item.UketukeHonban = "123";
            // The row keeps the algorithm name, the hash of the identification and its encrypted
            // form. CreateSikibetuDataXMLImpl saves the row into SikibetuData.xml.
            item.TSJHashAlgorizm = "MD5";
            item.TSJHashValue = SikibetuUtil.CompHashValue("ABC123DEF456");
            item.CryptSikibetu = TokiShikibetsuJohoUtil.Encrypt("ABC123DEF456");
            ctx.CreateSikibetuDataXMLImpl(item);

            // A fresh context still lists both properties, and the first row comes back with its
            // saved fields.
            var again = new TSJTeikyouRequestCtx(dir).Collection.GetList();
            Assert.Equal(2, again.Count);
            Assert.Equal(item.TSJHashValue, again[0].TSJHashValue);
            Assert.Equal(item.CryptSikibetu, again[0].CryptSikibetu);
            Assert.Equal("123", again[0].UketukeHonban);

            // The editor writes the row's offerform into ExtSyorui, then Finish reports it to the caller.
            var name = "offerform_20240101090000.xml";
            // The offerform is written into the row's ExtWorkPath before the row is saved as
            // created.
            SikibetuUtil.CreateOfferform(item, Path.Combine(item.ExtWorkPath, name));
            item.ExtFile = item.NewExtFile = name;
            item.IsCreated = true;
            ctx.CreateSikibetuDataXMLImpl(item);
            // Finish writes the Result with State 1 and the created file marked Append.
            ctx.Finish(ctx.Collection.GetList());

            var session = new XmlDocument();
            session.Load(Path.Combine(dir, "SikibetuSession.xml"));
            Assert.Equal("1", session.SelectSingleNode("SikibetuSession/Result/State").InnerText);
            var ext = session.SelectSingleNode("SikibetuSession/Result/ResultCtx/ExtResult/ExtFile");
            Assert.Equal(name, ext.InnerText);
            Assert.Equal("Append", ext.Attributes["Mode"].Value);

            // Reopened, the row is matched with its offerform and is no longer editable.
            var created = new TSJTeikyouRequestCtx(dir).Collection.GetList()[0];
            // On reload the saved row is joined with its offerform and keeps the encrypted
            // identification.
            Assert.True(created.IsCreated);
            Assert.Equal(name, created.ExtFile);
            Assert.Equal(item.CryptSikibetu, created.CryptSikibetu);
        }

        [Fact]
        public void PropertiesWithAnotherRealEstateNumberKeepTheirOwnRecords()
        {
            var dir = MakeSession(
                "<Bukken><Syubetu>土地</Syubetu><HdoBangou>1111111111111</HdoBangou></Bukken>" +
                "<Bukken><Syubetu>土地</Syubetu><HdoBangou>2222222222222</HdoBangou></Bukken>");
            var ctx = new TSJTeikyouRequestCtx(dir);
            foreach (var item in ctx.Collection.GetList())
            {
                item.UketukeHonban = "5";
                item.TSJHashValue = SikibetuUtil.CompHashValue(item.HdoBangou);
                // Each property is saved in turn; two different real-estate numbers give two
                // Sikibetu records and not one overwritten record.
                ctx.CreateSikibetuDataXMLImpl(item);
            }
            var doc = new XmlDocument();
            doc.Load(Path.Combine(dir, "SikibetuData.xml"));
            Assert.Equal(2, doc.SelectNodes("SikibetuData/Sikibetu").Count);
            var again = new TSJTeikyouRequestCtx(dir).Collection.GetList();
            // The second row keeps the hash of its own number.
            Assert.Equal(SikibetuUtil.CompHashValue("2222222222222"), again[1].TSJHashValue);
        }
    }
}
