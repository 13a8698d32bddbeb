/*
 * Exercises the online application list's form editor through its real view models. A case is
 * created from a form laid into the latest downloaded forms. Its shinsei.xml is edited through the
 * same bridge methods the input page's script calls, and is saved back together with the case
 * properties. Input and preview pages are rendered from the form's own stylesheets, and correction
 * and withdrawal cases are built from a case that has a sent number. Because it is in the
 * SymbolMap xUnit collection, it does not run in parallel with other classes that share that
 * folder setup.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.Tokinet.Anken.Shinsei;
using Legal.Tokinet.LTokinetCharset;
using Legal.Tokinet.OnlineShinsei.Shinsei;
using Legal.Tokinet.ToukiOnline;
using Legal.Tokinet.ToukiOnline.ShinseiEditor;
using Legal.Tokinet.ToukiOnline.ToukishoTool;
using Legal.Tokinet.ToukiOnline.YoshikiSelect;
using Xunit;

namespace Legal.Tests
{
    // 014's form editor behind the online application list: a case made from a downloaded form, filled through the
    // form page's script bridge, shown through the form's stylesheets, and its correction or withdrawal.
    [Collection("SymbolMap")]
    public class ShinseiEditorTests
    {
        /// <summary>
        /// A string.Format template: {0} becomes the body of a stylesheet that outputs HTML.
        /// </summary>
        private const string Xsl = "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">"
            + "<xsl:output method=\"html\" encoding=\"utf-8\"/><xsl:template match=\"/\"><html><body>{0}</body></html></xsl:template></xsl:stylesheet>";

        /// <summary>
        /// The folder of the laid 所有権移転 form, set by LayForm and used to compare the copied
        /// package.
        /// </summary>
        private string _form;

        // The latest forms hold 所有権移転 (FilingModelTests.TetsuzukiId) with these rules, its display stylesheet (named in
        // index.rdf, so it goes with the package) and its input stylesheet, whose page's script calls the bridge;
        // the list's context on a new data folder.
        private string LayForm(string rules)
        {
            string root = FilingModelTests.UseSymbols();
            FilingModelTests.LayForm(root, rules);
            _form = FilingModelTests.Symbol(root, "LglLcRootDir", @"DownloadResource\Yoshiki\20240401\所有権移転");
            File.WriteAllText(Path.Combine(_form, "shinsei.xsl"), string.Format(Xsl, "<p>申請人：<xsl:value-of select=\"登記申請書/申請人\"/></p>"));
            // The braces sit in the format argument, not the format string, so string.Format
            // leaves them alone. XSLT then fills the input's value with 申請人, and its onchange
            // calls setNodeValue through window.external.
            File.WriteAllText(Path.Combine(_form, "shinseiInput.xsl"), string.Format(Xsl, "<input value=\"{登記申請書/申請人}\" "
                + "onchange=\"window.external.setNodeValue('/登記申請書/申請人', this.value)\"/>"));
            string indexRdf = Path.Combine(_form, "index.rdf");
            // Names shinsei.xsl in the package's index.rdf; that is why the new case's Shinsei
            // folder is expected to hold shinsei.xsl next to index.rdf and shinsei.xml.
            File.WriteAllText(indexRdf, File.ReadAllText(indexRdf).Replace("<スタイルシートファイル名称></スタイルシートファイル名称>",
                "<スタイルシートファイル名称>shinsei.xsl</スタイルシートファイル名称>"));
            OLShinseiIchiranTests.UseList(Path.Combine(root, "data"));
            return root;
        }

        // 新規作成's work once a form is chosen: the new case of the 乙号 tab made from it.
        private static OLShinseiUnit NewCase(string kenmei, out ShinseiEditCtx ctx)
        {
            // The case is an 乙号 unit whose ID is also the editor context's AnkenId. The latest
            // form with the test's procedure ID is chosen; First throws if there is none. Whatever
            // CreateShinsei returns is applied to the unit's properties.
            var unit = new OLShinseiUnit(OLShinseiType.Otsugou);
            ctx = new ShinseiEditCtx { AnkenId = unit.OLShinseiID };
            IYoshiki yoshiki = G2TokinetResourceManager.Resources.YoshikiManager.GetLatestYoshikis().First(y => y.TetsuzukiID == FilingModelTests.TetsuzukiId);
            unit.UpdateShinseiUnitProp(ShinseiEditorUtility.Instance.CreateShinsei(ctx, yoshiki, kenmei));
            return unit;
        }

        [Fact]
        public void NewCaseTakesTheChosenFormsPackageAndItsRules()
        {
            LayForm("<SignatureCheck check=\"ON\"/><Correct check=\"ON\"/>");
            var choice = new YoshikiSentakuVM(G2TokinetResourceManager.Resources.YoshikiManager.GetLatestYoshikis());
            // Single throws unless the latest forms hold exactly the one laid form.
            choice.SelectedYoshiki = choice.Yoshikis.Single();
            Assert.Equal("所有権移転", choice.Kenmei);

            ShinseiEditCtx ctx;
            OLShinseiUnit unit = NewCase("売買 山田", out ctx);

            string shinsei = Path.Combine(unit.AnkenFolder, "Shinsei");
            // Sorted ordinally so that the order of the listed files cannot make the comparison
            // fail.
            Assert.Equal(new[] { "index.rdf", "shinsei.xml", "shinsei.xsl" }, Directory.GetFiles(shinsei).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
            Assert.Equal(File.ReadAllText(Path.Combine(_form, "shinsei.xml")), File.ReadAllText(Path.Combine(shinsei, "shinsei.xml")));
            Assert.Equal(FilingModelTests.TetsuzukiId, unit.TetsudukiId);
            Assert.Equal("所有権移転", unit.Tetsudukimei);
            Assert.Equal("売買 山田", unit.Kenmei);
            // 山田太郎 comes from the form's own shinsei.xml, which the case's copy keeps unchanged.
            Assert.Equal("山田太郎", unit.KanyosyaEx);
            Assert.Equal(DateTime.Today.ToString("yyyyMMdd"), unit.ShinseiBi);
            // the form asks for a signature: 作成済 until signed; it may be corrected, not withdrawn
            Assert.Equal(OLShinseiSyoriStatus.Sakuseizumi, unit.SyoriStatus);
            Assert.True(unit.Correct);
            Assert.False(unit.Withdraw);
            Assert.Equal("売買 山田", AnkenCtxManager.Instance.LoadAnkenInfoXml(unit.AnkenFolder).Kenmei);
        }

        [Fact]
        public void ScriptWritesThroughTheBridgeAndTheEditorsOkSavesTheApplicationAndTheCaseInformation()
        {
            LayForm("");
            ShinseiEditCtx ctx;
            OLShinseiUnit unit = NewCase("売買", out ctx);
            var handler = new ObjHandler { ShinseiCtx = ctx };

            handler.setNodeValue("/登記申請書/申請人", "佐藤花子");
            // A path without a leading slash, full-width digits and a third argument "h"; the
            // read-back below expects the half-width 0100.
            handler.setNodeValue("制御情報/提出先コード", "０１００", "h");
            handler.setNodeValue("/登記申請書/制御情報/提出先名称", "東京法務局");
            // A path under another root element; the asserts below expect 申請人 to still hold 佐藤花子.
            handler.setNodeValue("/別の申請書/申請人", "x");
            Assert.Equal("佐藤花子", handler.getXPathValue("申請人"));
            Assert.Equal("0100", handler.getXPathValue("/登記申請書/制御情報/提出先コード"));
            string saved = Path.Combine(unit.AnkenFolder, "Shinsei", "shinsei.xml");
            // The bridge's writes have not reached the file yet: it still holds the form's 山田太郎
            // until SaveShinsei.
            Assert.Contains("山田太郎", File.ReadAllText(saved));

            // SaveShinsei writes the file, and the properties it returns give the unit its 関与者,
            // office name and office code from 制御情報.
            unit.UpdateShinseiUnitProp(ShinseiEditorUtility.Instance.SaveShinsei(ctx));
            XElement application = XElement.Load(saved);
            Assert.Equal("佐藤花子", application.Element("申請人").Value);
            Assert.Equal("東京法務局", application.Element("制御情報").Element("提出先名称").Value);
            Assert.Equal("佐藤花子", unit.KanyosyaEx);
            Assert.Equal("東京法務局", unit.Toukisyo);
            Assert.Equal("0100", unit.ToukisyoCode);
            Assert.Equal("売買", unit.Kenmei);
            // no signature rule in the form: ready to send
            Assert.Equal(OLShinseiSyoriStatus.Misousin, unit.SyoriStatus);
        }

        [Fact]
        public void EditorPageAndPreviewComeFromTheFormsStylesheets()
        {
            LayForm("");
            ShinseiEditCtx ctx;
            NewCase("売買", out ctx);

            var editor = new ShinseiVM(ctx);
            // The input page is rendered from shinseiInput.xsl with the case's current values into
            // the work folder.
            editor.CreateInputPage();
            string page = File.ReadAllText(editor.PageUri.LocalPath);
            Assert.Contains("value=\"山田太郎\"", page);
            Assert.Contains("window.external.setNodeValue", page);
            editor.DeleteWorkFolder();
            Assert.False(Directory.Exists(ctx.WorkFolder));

            // The write goes through the utility with the context directly, not the bridge; the
            // later preview must show it.
            ShinseiEditorUtility.Instance.setNodeValue(ctx, "申請人", "佐藤花子");
            var preview = new ShinseiVM(ctx);
            preview.CreatePreviewPage();
            Assert.Contains("<p>申請人：佐藤花子</p>", File.ReadAllText(preview.PageUri.LocalPath));
            Assert.False(preview.HasShintaku);
        }

        [Fact]
        public void CorrectionCopiesTheSentApplicationAndWithdrawalTakesTheWithdrawalFormBothNamingTheSentNumber()
        {
            // Corrections are allowed, and the Withdraw rule lists the withdrawal form's procedure
            // ID.
            string root = LayForm("<Correct check=\"ON\"/><Withdraw check=\"ON\"><li>HM0599000000001</li></Withdraw>");
            string torisage = FilingModelTests.WritePackage(FilingModelTests.Symbol(root, "LglLcRootDir", @"DownloadResource\Yoshiki\20240401\取下げ"));
            // A second form is made from the same package, with its procedure ID and name changed
            // to 取下げ and an empty rule file.
            File.WriteAllText(Path.Combine(torisage, "index.rdf"), File.ReadAllText(Path.Combine(torisage, "index.rdf"))
                .Replace(FilingModelTests.TetsuzukiId, "HM0599000000001").Replace("<手続名称>所有権移転", "<手続名称>取下げ"));
            File.WriteAllText(Path.Combine(torisage, "PackageRule.xml"), "<PackageRule/>");
            ShinseiEditCtx ctx;
            OLShinseiUnit sent = NewCase("売買", out ctx);
            // Giving the case a 申請番号 and saving it stands for a sent application.
            ctx.ShinseiFolder.IndexRdf.KanriJoho.ShinseiBango = "24040100001";
            ctx.ShinseiFolder.IndexRdf.Save();

            // A correction is a new case that copies the sent one's procedure and 件名. It keeps the
            // sent number as ShokaiShinseiBangou and has no number of its own yet.
            OLShinseiUnit hosei = sent.CreateHoseiTorisage(ShinseiYoshikiShubetsu.HoseiTodokedeYoshiki);
            Assert.NotEqual(sent.ID, hosei.ID);
            Assert.Equal("24040100001", hosei.ShokaiShinseiBangou);
            Assert.Equal(string.Empty, hosei.ShinseiBangou);
            Assert.Equal("所有権移転", hosei.Tetsudukimei);
            Assert.Equal("売買", hosei.Kenmei);
            Assert.True(SdsShinseiFolder.Open(Path.Combine(hosei.AnkenFolder, "Shinsei")).Shinseisho.IsHosei());

            // A withdrawal takes the withdrawal form but still names the sent number.
            OLShinseiUnit torisageUnit = sent.CreateHoseiTorisage(ShinseiYoshikiShubetsu.TorisageTodokedeYoshiki);
            Assert.Equal("24040100001", torisageUnit.ShokaiShinseiBangou);
            Assert.Equal("HM0599000000001", torisageUnit.TetsudukiId);
            Assert.Equal("取下げ", torisageUnit.Tetsudukimei);
        }

        [Fact]
        public void OfficePickerListsTheOpenOfficesOfTheSiteCsvWithTheGivenCodeChosen()
        {
            string root = FilingModelTests.UseSymbols();
            string site = FilingModelTests.LayResource(FilingModelTests.Symbol(root, "LglLcRootDir", @"DownloadResource\Site\information_f"), "v2", DateTime.Today);
            // Written in code page 932. Apart from its first row, each row carries an index, code,
            // prefecture, office name and two more columns. The 0101 row differs from the 0100 row
            // only in its office name and last column, and it is expected to be left out of the
            // list.
            File.WriteAllText(Path.Combine(site, "site_information.csv"),
                "1,3,20240401,0,0,0\r\n1,0100,東京,東京法務局,20000101,99999999\r\n2,0101,東京,東京法務局 板橋出張所,20000101,20231231\r\n"
                + "3,2700,大阪,大阪法務局,20000101,99999999\r\n", System.Text.Encoding.GetEncoding(932));

            var picker = new ToukishoSiteVM(TokishoSiteSetKubun.Toukisho,
                G2TokinetResourceManager.Resources.TokishoSiteManager.GetSiteSetByKubun(TokishoSiteSetKubun.Toukisho), new ToukishoConditionCtx { ToukishoCode = "2700" });
            Assert.Equal(new[] { "0100", "2700" }, picker.Toukishoes.Select(t => t.ToukisyoCode));
            Assert.Equal("大阪法務局", picker.SelectedItem.ToukisyoName);
            // Setting the prefecture narrows the list to that prefecture's open offices.
            picker.Prefecture = "東京";
            Assert.Equal(new[] { "東京法務局" }, picker.Toukishoes.Select(t => t.ToukisyoName));
        }

        [Fact]
        public void CharacterChosenInTheCharacterToolIsWrittenToTheSessionWithItsImageAndKeptInTheHistory()
        {
            string dir = SecurityTests.NewTempDir();
            string session = Path.Combine(dir, "KosekiCharInfoSession.xml");
            string histories = Path.Combine(dir, "KosekiChar", "KosekiHistories.xml");
            // The session's request points at a favorites file that does not exist and at the
            // history file the tool keeps.
            new XElement("KosekiCharSession", new XElement("Request", new XElement("FavoritesPath", Path.Combine(dir, "none.xml")),
                new XElement("HistoriesPath", histories))).Save(session);

            var tool = new CharsetInfoSelectorVM(Path.Combine(dir, "none.xml"), histories);
            Assert.False(tool.IsSelected());
            // Setting the text alone selects its first character; WriteResult then writes the
            // Result into the session.
            tool.InputText = "髙橋";
            tool.WriteResult(session);

            XElement result = XElement.Load(session).Element("Result");
            Assert.Equal("0", result.Element("Status").Value);
            Assert.Equal("9AD9", result.Element("CharInfo").Element("KosekiCode").Value);
            Assert.True(File.Exists(Path.Combine(dir, result.Element("CharInfo").Element("bitmap").Value)));
            // A new tool that reads only the history file sees the chosen character, so the
            // history was saved to disk.
            Assert.Equal(new[] { "髙" }, new CharsetInfoSelectorVM(null, histories).Histories);
        }
    }
}
