/*
 * Tests for the filing data model, most of them run against a symbol map pointed at a fresh temp
 * folder. UseSymbols swaps the process-wide SymbolMap instance through reflection. Helpers then
 * lay out downloaded resources, packages and form folders where that map resolves paths. The tests
 * drive the package-rule checker, the site CSV lookup, the status guard file and the applicant key
 * safe over those files. Because the map is static shared state, the tests that use it sit in the
 * "SymbolMap" xUnit collection, which keeps them from running in parallel. The signature tests
 * need no symbols: they sign and verify packages and official-document data sets built in their
 * own temp folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.G2Bridge.G2ENV;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.Security.Crypto;
using Xunit;

namespace Legal.Tests
{
    // The filing data model of 005 + 016 as the online-filing program joins it. Paths come from the symbol map
    // ($(LglLcRootDir) and the like); its INI files are Windows-only, so the tests set those symbols to a temp folder.
    [Collection("SymbolMap")]
    public class FilingModelTests
    {
        /// <summary>
        /// Procedure ID written into every index.rdf by WritePackage, and the ID that the site test
        /// looks offices up by.
        /// </summary>
        internal const string TetsuzukiId = "HM0501100110001";

        // Points $(UsrDataDir), $(LglLcRootDir), $(LglDataRootDir) and $(WinProfile) at folders under a new temp folder.
        internal static string UseSymbols()
        {
            string root = SecurityTests.NewTempDir();
            // SymbolMap is not public, so it is fetched by name from the assembly that defines
            // G2ConnectionPath.
            Type type = typeof(G2ConnectionPath).Assembly.GetType("Legal.G2Bridge.G2ENV.SymbolMap");
            // Creates the map without running any constructor, so none of its own initialisation
            // runs; only the fields set below hold values.
            object map = FormatterServices.GetUninitializedObject(type);
            // Case-insensitive, so a lookup of "lglLcRootDir" finds the same entry as
            // "LglLcRootDir".
            var symbols = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
            foreach (string name in new[] { "UsrDataDir", "LglLcRootDir", "LglDataRootDir", "WinProfile" })
            {
                // Each value ends with a separator, e.g. "<root>/LglLcRootDir/", so text appended
                // to a symbol lands inside that folder.
                symbols[name] = Path.Combine(root, name) + Path.DirectorySeparatorChar;
            }
            type.GetField("_map", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(map, symbols);
            // Setting the static _instance makes every later SymbolMap user in the process see
            // this temp map, until the next call replaces it.
            type.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, map);
            return root;
        }

        internal static string Symbol(string root, string name, string rest)
        {
            // Gives the path a symbol plus a relative path resolves to, without creating it:
            // Symbol(root, "LglLcRootDir", @"DownloadResource\Yoshiki") on Unix yields
            // <root>/LglLcRootDir/DownloadResource/Yoshiki. The backslashes turn into the platform
            // separator, and on Windows the Replace changes nothing.
            return Path.Combine(Path.Combine(root, name), rest.Replace('\\', Path.DirectorySeparatorChar));
        }

        // A resource as the download stores it: <folder>\feed.xml whose link names the subfolder holding the files.
        internal static string LayResource(string folder, string link, DateTime published)
        {
            // CreateDirectory also makes every missing parent, so one call builds both the
            // resource folder and its link subfolder.
            Directory.CreateDirectory(Path.Combine(folder, link));
            // Published and updated carry the same sortable ("s") timestamp; the link text is only
            // the subfolder name, resolved against the folder holding feed.xml.
            File.WriteAllText(Path.Combine(folder, "feed.xml"), "<entry><title>t</title><published>" + published.ToString("s")
                + "</published><updated>" + published.ToString("s") + "</updated><link>" + link + "</link></entry>");
            // Returns the link subfolder, where callers write the resource's files.
            return Path.Combine(folder, link);
        }

        // An application package (or a form folder, which has the same layout): index.rdf, the application XML and
        // the annexes, each listed in index.rdf.
        internal static string WritePackage(string folder, params string[] annexes)
        {
            Directory.CreateDirectory(folder);
            // The application document is always shinsei.xml with fixed content; index.rdf lists
            // it first as the main resource.
            File.WriteAllText(Path.Combine(folder, "shinsei.xml"), "<登記申請書><制御情報><補正有無>無</補正有無></制御情報><申請人>山田太郎</申請人></登記申請書>");
            var resources = new StringBuilder("<DocumentResource about=\"shinsei.xml\"><DocumentType>main</DocumentType><Title>申請書</Title></DocumentResource>");
            var attrs = new StringBuilder();
            foreach (string annex in annexes)
            {
                // An annex that already exists keeps its content: FilingSignatureTests writes
                // offerform_1.xml before calling this. Any other annex gets three placeholder
                // bytes.
                if (!File.Exists(Path.Combine(folder, annex)))
                {
                    File.WriteAllBytes(Path.Combine(folder, annex), new byte[] { 1, 2, 3 });
                }
                // The title is the file name without its extension ("図面.pdf" gives "図面"), used
                // both in the resource entry and in the attachment attribute entry.
                string title = Path.GetFileNameWithoutExtension(annex);
                resources.Append("<DocumentResource about=\"" + annex + "\"><DocumentType>annex</DocumentType><Title>" + title + "</Title></DocumentResource>");
                attrs.Append("<添付書類属性情報><添付書類名称>" + title + "</添付書類名称><添付書類ファイル名称>" + annex + "</添付書類ファイル名称></添付書類属性情報>");
            }
            // index.rdf holds the resource list, then the management data with TetsuzukiId and
            // empty application numbers, the application-form attributes, one attribute entry per
            // annex, and an empty signature element.
            File.WriteAllText(Path.Combine(folder, "index.rdf"), "<rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">" + resources
                + "<PackageResource><管理情報><Resource><手続ID>" + TetsuzukiId + "</手続ID><手続名称>所有権移転</手続名称><手続様式名称>申請書</手続様式名称>"
                + "<申請番号></申請番号><初回申請番号></初回申請番号><テンプレートバージョン>3</テンプレートバージョン></Resource></管理情報>"
                + "<申請書属性情報><Resource><申請書様式ID>1</申請書様式ID><申請書様式名称>申請書</申請書様式名称><申請書ファイル名称>shinsei.xml</申請書ファイル名称>"
                + "<スタイルシートファイル名称></スタイルシートファイル名称></Resource></申請書属性情報>" + attrs + "<署名情報></署名情報></PackageResource></rdf:RDF>");
            return folder;
        }

        // The latest downloaded forms hold the form folder of TetsuzukiId with this PackageRule.xml.
        internal static void LayForm(string root, string packageRule)
        {
            // The resource is published today, and the form folder is laid inside its link
            // subfolder.
            string yoshiki = LayResource(Symbol(root, "LglLcRootDir", @"DownloadResource\Yoshiki"), "20240401", DateTime.Today);
            // A form folder has the same layout as a package, so WritePackage builds it, with no
            // annexes.
            string form = WritePackage(Path.Combine(yoshiki, "所有権移転"));
            // PackageRule.xml is the given rule elements wrapped in a single root.
            File.WriteAllText(Path.Combine(form, "PackageRule.xml"), "<PackageRule>" + packageRule + "</PackageRule>");
        }

        private static IPkgCheckCtx Check(string shinsei, SdsPackageRuleCheckCtxStateType state)
        {
            // Init runs on every check, after the test has laid its form under the current temp
            // symbols.
            G2TokinetResourceManager.Init();
            // Opens the package folder and runs every rule check in the given state; the result
            // context holds the total and the per-rule results.
            return new SdsPackageRuleChecker(SdsShinseiFolder.Open(shinsei), state, null).DoCheck();
        }

        [Fact]
        public void PackageThatKeepsItsRulesPassesAndAnUnsignedOneFailsTheSignatureRule()
        {
            string root = UseSymbols();
            // Six rule elements: size limit, at most two annexes, pdf only, character check,
            // signature check and Correct.
            LayForm(root, "<SizeCheck check=\"ON\"><MaxSize>100000</MaxSize></SizeCheck><AnnexCheck check=\"ON\"><Max>2</Max></AnnexCheck>"
                + "<AnnexMarkCheck check=\"ON\"><li>pdf</li></AnnexMarkCheck><CharCheck check=\"ON\"/><SignatureCheck check=\"ON\"/><Correct/>");
            // One pdf annex of three bytes keeps the package within the size, count and extension
            // limits.
            string shinsei = WritePackage(Path.Combine(root, @"Anken1\Shinsei"), "図面.pdf");

            IPkgCheckCtx made = Check(shinsei, SdsPackageRuleCheckCtxStateType.Sakusei);
            Assert.Equal(PkgCheckItemResultStatus.Success, made.TotalResult);
            // One result per rule element, six here, and none of them an error.
            Assert.Equal(6, made.GetItemResults().Length);
            Assert.Empty(made.GetErrorItemResults());

            // The same unsigned package, checked in the BeforeSubmit state, fails the signature
            // rule and only that rule.
            IPkgCheckCtx beforeSubmit = Check(shinsei, SdsPackageRuleCheckCtxStateType.BeforeSubmit);
            Assert.Equal(PkgCheckItemResultStatus.Fail, beforeSubmit.TotalResult);
            IPkgCheckItemResult error = beforeSubmit.GetErrorItemResults().Single();
            Assert.Equal(SdsPackageRuleConstants.TAG_SignatureCheck, error.TagName);
            Assert.Equal("署名付与チェック", error.JpName);
        }

        [Fact]
        public void OversizeTooManyAndWrongKindOfAnnexesEachFailTheirRule()
        {
            string root = UseSymbols();
            // The limits are tight enough to break: 500 bytes, one annex, pdf only. PaymentFlag is
            // a value the rule file only carries, with no check of its own.
            LayForm(root, "<SizeCheck check=\"ON\"><MaxSize>500</MaxSize></SizeCheck><AnnexCheck check=\"ON\"><Max>1</Max></AnnexCheck>"
                + "<AnnexMarkCheck check=\"ON\"><li>pdf</li></AnnexMarkCheck><PaymentFlag>9</PaymentFlag>");
            // Two annexes exceed the one allowed and .exe is not in the list. index.rdf alone is
            // already larger than 500 bytes, so the size rule fails as well.
            string shinsei = WritePackage(Path.Combine(root, @"Anken1\Shinsei"), "図面.pdf", "委任状.exe");

            IPkgCheckCtx ctx = Check(shinsei, SdsPackageRuleCheckCtxStateType.Sakusei);
            Assert.Equal(PkgCheckItemResultStatus.Fail, ctx.TotalResult);
            var errors = ctx.GetErrorItemResults().ToDictionary(r => r.TagName, r => r.Message);
            // The failing tags are compared in ordinal order; ToDictionary would throw if one rule
            // reported twice.
            Assert.Equal(new[] { "AnnexCheck", "AnnexMarkCheck", "SizeCheck" }, errors.Keys.OrderBy(k => k, StringComparer.Ordinal));
            Assert.Equal("送信可能サイズ（500バイト）を超えています", errors["SizeCheck"]);
            Assert.Equal("利用できない添付ファイル拡張子（.exe）を含んでいます", errors["AnnexMarkCheck"]);
            // The test expects flag 9 from PackageRule.xml, read back through the package, to make
            // IsMuzeiAriZennou true.
            Assert.True(SdsShinseiFolder.Open(shinsei).PackageRule.PaymentFlag.IsMuzeiAriZennou);
        }

        [Fact]
        public void OfficesOfTheLatestSiteCsvAreFoundByCode()
        {
            string root = UseSymbols();
            // Site data is a resource like the forms: the CSV goes into its link subfolder "v2".
            string site = LayResource(Symbol(root, "LglLcRootDir", @"DownloadResource\Site\information_f"), "v2", DateTime.Today);
            // Written in code page 932. Only the two rows with codes 0100 and 0101 become offices,
            // so the first row yields no record.
            File.WriteAllText(Path.Combine(site, "site_information.csv"),
                "1,2,20240401,0,0,0\r\n1,0100,東京,東京法務局,20000101,99999999\r\n2,0101,東京,東京法務局 板橋出張所,20000101,20231231\r\n",
                Encoding.GetEncoding(932));

            ITokishoSiteSet set = G2TokinetResourceManager.Resources.TokishoSiteManager.GetSiteSetByKubun(TokishoSiteSetKubun.Fudousan);
            Assert.Equal(new[] { "0100", "0101" }, set.Select(r => r.ToukisyoCode));
            Assert.Equal("東京法務局 板橋出張所", set.GetTokishoName("0101"));
            // The last column is the end date, read as yyyyMMdd into a DateTime.
            Assert.Equal(new DateTime(2023, 12, 31), set.GetDataByCode("0101").EndDateTime);
            // An unknown code gives no record, but an empty name rather than null.
            Assert.Null(set.GetDataByCode("9999"));
            Assert.Equal(string.Empty, set.GetTokishoName("9999"));

            // a registry procedure reads the same offices
            Assert.Equal(2, G2TokinetResourceManager.Resources.TokishoSiteManager.GetSiteSetByTetsuzukiID(TetsuzukiId).Count());
        }

        [Fact]
        public void WatchFileKeepsTwoWeeksOfStatusNewestFirst()
        {
            UseSymbols();
            ShoriJokyoGuard guard = ShoriJokyoGuard.CreateOrLoadIfExist();
            // Entries 20, 1 and 14 days old are added in that order, so the stored order depends
            // on sorting rather than on insertion.
            foreach (int daysAgo in new[] { 20, 1, 14 })
            {
                var item = new AnkenShoriJokyoGuard();
                item.AnkenMei = "案件" + daysAgo;
                item.saishuKoshinNichiji = DateTime.Today.AddDays(-daysAgo);
                guard.AddRireki(item);
            }
            guard.Save();

            // On reload the 20-day-old entry is gone and the 14-day-old one stays, newest first.
            // The guard's last-update time equals the newest entry's.
            ShoriJokyoGuard again = ShoriJokyoGuard.CreateOrLoadIfExist();
            Assert.Equal(new[] { "案件1", "案件14" }, again.ShoriJokyos.Select(s => s.AnkenMei));
            Assert.Equal(DateTime.Today.AddDays(-1), again.SaishuKoshinNichiji);
        }

        [Fact]
        public void ApplicantIdAddedToTheKeySafeIsListedWithItsPassword()
        {
            UseSymbols();
            // Each add returns true, including the repeat of user01 with a new password.
            Assert.True(TokinetShinseiUserSafe.AddTokinetShinseiUserID(new TokinetShinseiUserID { id = "user01", password = "pw1", Memo = "事務所" }));
            Assert.True(TokinetShinseiUserSafe.AddTokinetShinseiUserID(new TokinetShinseiUserID { id = "user02", password = "pw2" }));
            Assert.True(TokinetShinseiUserSafe.AddTokinetShinseiUserID(new TokinetShinseiUserID { id = "user01", password = "pw1-new", Memo = "事務所" }));

            TokinetShinseiUserID[] ids = TokinetShinseiUserSafe.GetShinseisyaIDsALL();
            // The re-added user01 is listed after user02 and keeps its memo: it replaces the old
            // entry rather than appearing twice.
            Assert.Equal(new[] { "user02", "user01" }, ids.Select(i => i.id));
            Assert.Equal("事務所", ids[1].Memo);
            // The lookup ignores surrounding spaces, and the password found is the latest one
            // added.
            Assert.Equal("pw1-new", TokinetShinseiUserSafe.GetShinseiUserPassword(" user01 "));
            // An unknown ID throws rather than returning null or an empty string.
            Assert.Throws<TokinetShinseiUserNotFoundException>(() => TokinetShinseiUserSafe.GetShinseiUserPassword("nobody"));
            // The safe file never holds a password as plain text.
            Assert.DoesNotContain("pw2", File.ReadAllText(TokinetShinseiUserSafe.TokinetShinseiUserSafeFile));
        }
    }

    // Signing a package (SdsShinseiFolder.SignAll) and the official-document data sets a case downloads.
    public class FilingSignatureTests
    {
        [DetachedReferencesFact]
        public void SignAllSignsTheOfferFormAndIndexRdfAndAChangedFormNoLongerVerifies()
        {
            string dir = SecurityTests.NewTempDir();
            string shinsei = Path.Combine(dir, "Shinsei");
            Directory.CreateDirectory(shinsei);
            // The offer form is written first, so WritePackage keeps its content and lists it as
            // an annex.
            File.WriteAllText(Path.Combine(shinsei, "offerform_1.xml"), "<提供書><権利者>山田</権利者></提供書>");
            FilingModelTests.WritePackage(shinsei, "offerform_1.xml");
            // The key pair comes from a pfx made with this password; disposing it after signing is
            // safe because the signatures are already written to the files.
            using (WCKeyPairToken kpt = WCKeyPairToken.CreateFromFile(SecurityTests.MakePfx(dir, "pfx-pw"), "pfx-pw"))
            {
                SdsShinseiFolder.Open(shinsei).SignAll(kpt);
            }

            SdsShinseiFolder signed = SdsShinseiFolder.Open(shinsei);
            // index.rdf carries exactly one signature, covering the package.
            Assert.True(signed.IndexRdf.HasSign());
            Assert.Equal(1, signed.IndexRdf.VerifyAll().GetSignatureCount());
            var form = new SdsDIGSignatureDoc();
            form.Load(Path.Combine(shinsei, "offerform_1.xml"));
            // The annexed offer form carries its own signature, which verifies on its own.
            Assert.True(form.VerifyAllSignatureOnly());

            // Changing one value in the signed form and loading it again makes its signature fail.
            File.WriteAllText(form.FilePath, File.ReadAllText(form.FilePath).Replace("山田", "田中"));
            form.Load(form.FilePath);
            Assert.False(form.VerifyAllSignatureOnly());
        }

        [Fact]
        public void DownloadedOfficialDocumentVerifiesUntilItsCoverDocumentChanges()
        {
            string dir = SecurityTests.NewTempDir();
            // The data set folder K0001 holds the PDF and its cover document K0001.xml, named
            // after the folder.
            string dataSet = Path.Combine(dir, "src", "K0001");
            Directory.CreateDirectory(dataSet);
            File.WriteAllBytes(Path.Combine(dataSet, "登記完了証.pdf"), new byte[] { 1, 2, 3 });
            string kagami = Path.Combine(dataSet, "K0001.xml");
            File.WriteAllText(kagami, "<公文書><件名>登記完了証</件名><ファイル>登記完了証.pdf</ファイル></公文書>");
            var cover = new SdsDIGSignatureDoc();
            cover.Load(kagami);
            using (WCKeyPairToken kpt = WCKeyPairToken.CreateFromFile(SecurityTests.MakePfx(dir, "pfx-pw"), "pfx-pw"))
            {
                cover.Sign(kpt);
            }
            // Save writes the signature into K0001.xml before it is zipped; without it the archive
            // would hold an unsigned cover.
            cover.Save();
            string zip = Path.Combine(dir, "Kobunsho.zip");
            // Entry names are encoded in code page 932, so the Japanese file name survives the
            // round trip through the zip.
            using (var zf = new Ionic.Zip.ZipFile(Encoding.GetEncoding(932)))
            {
                // AddDirectory on "src" puts the K0001 folder at the archive's root.
                zf.AddDirectory(Path.Combine(dir, "src"));
                zf.Save(zip);
            }

            // as the trace stores a downloaded zip and 014's official-document view reads it back
            string expand = Path.Combine(dir, "Anken", "Kobunsho");
            KobunshoArchive.SaveKobunshoZip(Path.Combine(dir, "Anken", "Kobunsho.zip"), File.ReadAllBytes(zip));
            KobunshoArchive.ExpandKobunshoZip(Path.Combine(dir, "Anken", "Kobunsho.zip"), expand);
            // Expanding the zip yields exactly one data set, whose cover document is found by
            // name.
            KobunshoDataSetInfo info = KobunshoArchive.GetKobunshoDataSetCollection(expand).Single();
            Assert.Equal("K0001.xml", info.KagamiBunshoFileName);
            Assert.Equal(new[] { "K0001.xml", "登記完了証.pdf" }, info.GetFiles().OrderBy(f => f, StringComparer.Ordinal));

            KobunshoDataSetDirectory folder = KobunshoDataSetDirectory.Open(Path.Combine(expand, info.DirectoryName));
            // The signature made before zipping still verifies after the save-and-expand round
            // trip.
            Assert.True(folder.VerifySignature().IsValid);

            // Changing only the subject of the cover document on disk makes the next verification
            // fail.
            File.WriteAllText(folder.KagamiBunshoFullPath, File.ReadAllText(folder.KagamiBunshoFullPath).Replace("登記完了証</件名>", "登記識別情報</件名>"));
            Assert.False(folder.VerifySignature().IsValid);
        }
    }
}
