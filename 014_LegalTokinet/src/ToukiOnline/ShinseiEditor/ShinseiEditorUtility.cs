/*
 * Singleton entry point for the input support flows. These are: showing and saving case info,
 * previewing, creating an application from a chosen form or from a sent application (correction or
 * withdrawal), and editing. The preview and edit flows create a ShinseiVM and delete its work
 * folder in finally. They log and show exceptions and return Quit or false instead of throwing.
 * Creation and saving end in SaveAnkenInfo, which rebuilds AnkenInfo.xml from the application
 * data. setNodeValue and getNodeValue act on the cached in-memory Shinseisho, so changes reach
 * disk only through Shinseisho.Save.
 */
using System;
using System.IO;
using System.Windows;
using System.Xml;

using Legal.FENROBEX.Tokinet.DataModel;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.Tokinet.Anken.Shinsei;
using Legal.Tokinet.OnlineShinsei.Shinsei;
using Legal.Tokinet.ToukiOnline.YoshikiSelect;
using Legal.Util.Logging;

namespace Legal.Tokinet.ToukiOnline.ShinseiEditor
{
    /// <summary>
    /// 入力支援ツール（様式の選択・申請の編集・申請の表示・案件の情報）の入口。
    /// 申請は案件フォルダの Shinsei（様式から写した index.rdf、申請書、そのスタイルシート）で、入力支援ツールは申請書を
    /// 様式のスタイルシートで HTML にして <see cref="ShinseiDialog"/> に表示し、編集では画面のスクリプトが
    /// <see cref="ObjHandler"/> を通して申請書の値を読み書きします。保存すると案件の情報（AnkenInfo.xml）も書きます。
    /// </summary>
    public class ShinseiEditorUtility
    {
        private static ILog Log = Logger.GetLog(typeof(ShinseiEditorUtility));

        private static readonly ShinseiEditorUtility _instance = new ShinseiEditorUtility();

        private ShinseiEditorUtility()
        {
        }

        public static ShinseiEditorUtility Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// 申請（送信済のものも）の案件の情報を示し、件名を変えられます。OK なら案件の情報を保存して true で、その案件の情報を返します。
        /// </summary>
        public bool ShowShinseiUnitDialog(ShinseiEditCtx ctx, out AnkenCtx anken)
        {
            // Null here only means index.rdf is missing from the case folder.
            anken = AnkenCtxManager.Instance.LoadAnkenInfoXml(ctx.AnkenId.AnkenFolder);
            if (anken == null)
            {
                MessageBox.Show("申請データがありません");
                return false;
            }
            // The dialog gets anken itself as DataContext, so whatever it changes on anken is what
            // gets saved on OK. On cancel nothing is saved, but anken is still handed back through
            // the out parameter.
            ShinseiUnitPreviewDialog dlg = new ShinseiUnitPreviewDialog { DataContext = anken, Title = anken.Kenmei };
            if (dlg.ShowDialog() != true)
            {
                return false;
            }
            AnkenCtxManager.Instance.SaveAnkenInfoXml(anken);
            return true;
        }

        /// <summary>
        /// 申請を申請書のスタイルシートで表示します。編集なら Edit（一覧から順に確認するときの、送信していない申請だけ）、
        /// OK なら Next、閉じればやめます。信託目録のある申請はそれも表示できます。
        /// </summary>
        public AnkenPreviewResult ShowPreview(ShinseiEditCtx ctx, AnkenPreviewMode mode)
        {
            // vm is created before the try so finally can delete its work folder even if
            // CreatePreviewPage throws.
            ShinseiVM vm = new ShinseiVM(ctx);
            try
            {
                vm.CreatePreviewPage();
                // Editing is offered only in ShoriJokyo mode and only while ShinseiBango is empty.
                // For example, Creating mode always gives false, and so does ShoriJokyo with a
                // non-empty ShinseiBango.
                vm.CanEdit = mode == AnkenPreviewMode.ShoriJokyo && string.IsNullOrEmpty(ctx.ShinseiFolder.IndexRdf.KanriJoho.ShinseiBango);
                bool doEdit;
                // Closing without OK returns Quit even if doEdit was set.
                if (!ShowShinseiDialog(vm, out doEdit))
                {
                    return AnkenPreviewResult.Quit;
                }
                return doEdit ? AnkenPreviewResult.Edit : AnkenPreviewResult.Next;
            }
            catch (Exception ex)
            {
                Log.Write(ex);
                ShowMessage("申請を表示できません\n" + ex.Message);
                return AnkenPreviewResult.Quit;
            }
            finally
            {
                // Runs on every path, including after an exception.
                vm.DeleteWorkFolder();
            }
        }

        /// <summary>
        /// 様式を選んで申請を作ります（補正・取下げなら ctx.HoseiTorisage の元の申請から）。作らなければ false です。
        /// </summary>
        public bool ShowYoshikiSentaku(ShinseiEditCtx ctx, out AnkenCtx anken)
        {
            // anken stays null on every failure path.
            anken = null;
            try
            {
                // A correction or withdrawal skips form selection entirely and always returns true
                // unless it throws.
                if (ctx.HoseiTorisage != null)
                {
                    anken = CreateHoseiTorisage(ctx);
                    return true;
                }
                return SelectYoshiki(ctx, out anken);
            }
            catch (Exception ex)
            {
                Log.Write(ex);
                ShowMessage("申請を作れませんでした\n" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 最新の申請書様式から様式と件名を選ばせ、申請を作ります。
        /// </summary>
        private bool SelectYoshiki(ShinseiEditCtx ctx, out AnkenCtx anken)
        {
            anken = null;
            // Only the latest forms are offered. An empty list stops before any dialog is shown.
            YoshikiSentakuVM vm = new YoshikiSentakuVM(G2TokinetResourceManager.Resources.YoshikiManager.GetLatestYoshikis());
            if (vm.Yoshikis.Length == 0)
            {
                MessageBox.Show("申請書様式がありません。最新の様式を取得してください");
                return false;
            }
            YoshikiSentakuDialog dlg = new YoshikiSentakuDialog { DataContext = vm };
            if (dlg.ShowDialog() != true)
            {
                return false;
            }
            // vm.Kenmei defaults to the form's procedure name unless the user changed it.
            anken = CreateShinsei(ctx, vm.SelectedYoshiki, vm.Kenmei);
            return true;
        }

        /// <summary>
        /// 様式から申請を作ります：案件フォルダの Shinsei に様式の提出物（index.rdf、申請書、そのスタイルシート）を写し、
        /// 案件の情報を書いて返します。
        /// </summary>
        public AnkenCtx CreateShinsei(ShinseiEditCtx ctx, IYoshiki yoshiki, string kenmei)
        {
            // The copy must come first, because SaveAnkenInfo loads through LoadAnkenInfoXml,
            // which returns null while index.rdf is missing.
            yoshiki.CopySubmitItems(ctx.ShinseiFolderPath);
            return SaveAnkenInfo(ctx, kenmei);
        }

        /// <summary>
        /// 送信済の申請（ctx.HoseiTorisage.RefferID）から、補正の申請（同じ様式で元の申請データを写し、署名を外して補正有無を「有」に）
        /// または取下げの申請（元の様式のパッケージルールの取下げの手続の様式）を作ります。初回申請番号は元の申請番号です。
        /// </summary>
        private AnkenCtx CreateHoseiTorisage(ShinseiEditCtx ctx)
        {
            HoseiTorisageCtx hoseiTorisage = ctx.HoseiTorisage;
            // The source is the application data in the referenced case's folder, not in ctx's
            // folder.
            SdsShinseiFolder source = SdsShinseiFolder.Open(Path.Combine(hoseiTorisage.RefferID.AnkenFolder, SdsShinseiFolder.SHINSEI_DIRECTORY_NAME));
            // Only Kenmei is used from the source case info.
            AnkenCtx sourceAnken = AnkenCtxManager.Instance.LoadAnkenInfoXml(hoseiTorisage.RefferID.AnkenFolder);
            if (hoseiTorisage.Shubetsu == ShinseiYoshikiShubetsu.HoseiTodokedeYoshiki)
            {
                // ctx.ShinseiFolder is first read in this method after the clone, so the cached
                // folder holds the copied files.
                source.CloneCopyTo(ctx.ShinseiFolderPath);
                ctx.ShinseiFolder.IndexRdf.RemoveSigns();
                setNodeValue(ctx, "制御情報/補正有無", "有");
                // Saved here because setNodeValue changes only the in-memory Shinseisho.
                ctx.ShinseiFolder.Shinseisho.Save();
            }
            else
            {
                // Init is called before Resources is used to look up the withdrawal form.
                G2TokinetResourceManager.Init();
                IPkgRuleWithdraw withdraw = source.PackageRule.GetItem(SdsPackageRuleConstants.TAG_Withdraw) as IPkgRuleWithdraw;
                if (withdraw == null || string.IsNullOrEmpty(withdraw.TorisageTetsuzukiID))
                {
                    // Caught in ShowYoshikiSentaku, where it is logged and shown, and false is
                    // returned.
                    throw new Exception("取下げの様式がありません");
                }
                G2TokinetResourceManager.Resources.YoshikiManager.GetLatestYoshikiByTetsuzukiID(withdraw.TorisageTetsuzukiID).CopySubmitItems(ctx.ShinseiFolderPath);
            }
            // This applies to both paths. ShinseiBango is cleared so the new application counts as
            // unsent, which is the condition ShowPreview checks for editing. The original's number
            // is kept as ShokaiShinseiBango.
            ISdsKanriJoho kanri = ctx.ShinseiFolder.IndexRdf.KanriJoho;
            kanri.ShinseiBango = string.Empty;
            kanri.ShokaiShinseiBango = source.IndexRdf.KanriJoho.ShinseiBango;
            ctx.ShinseiFolder.IndexRdf.Save();
            // If the source has no AnkenInfo.xml, Kenmei is null. SaveAnkenInfo then keeps
            // whatever Kenmei the new case info already has.
            return SaveAnkenInfo(ctx, sourceAnken.Kenmei);
        }

        /// <summary>
        /// 申請を編集します：様式の入力の画面に申請書を表示し（成年後見は <see cref="SKoukenHandler"/>、ほかは <see cref="ObjHandler"/> を画面のスクリプトに渡します）、
        /// OK なら申請書と案件の情報を保存します。編集しなければ false です。
        /// </summary>
        public bool ShowShinseiEditor(ShinseiEditCtx ctx, out AnkenCtx anken)
        {
            anken = null;
            ShinseiVM vm = new ShinseiVM(ctx);
            try
            {
                vm.CreateInputPage();
                // SKouken applications get SKoukenHandler; every other type gets a plain
                // ObjHandler wired to vm and its context.
                vm.ScriptObject = CreateObjHandler(vm);
                bool doEdit;
                // doEdit is not used here; only OK decides whether to save.
                if (!ShowShinseiDialog(vm, out doEdit))
                {
                    return false;
                }
                // Files are saved only after OK.
                anken = SaveShinsei(ctx);
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(ex);
                ShowMessage("申請を編集できません\n" + ex.Message);
                return false;
            }
            finally
            {
                vm.DeleteWorkFolder();
            }
        }

        private static ObjHandler CreateObjHandler(ShinseiVM vm)
        {
            if (vm.Ctx.AnkenId.ShinseiType == OLShinseiType.SKouken)
            {
                return new SKoukenHandler(vm);
            }
            return new ObjHandler { ShinseiVM = vm, ShinseiCtx = vm.Ctx };
        }

        private static bool ShowShinseiDialog(ShinseiVM vm, out bool doEdit)
        {
            // The title is the procedure name from index.rdf.
            ShinseiDialog dlg = new ShinseiDialog { DataContext = vm, Title = vm.ShinseiFolder.IndexRdf.KanriJoho.TetsuzukiMeisho };
            bool ok = dlg.ShowDialog() == true;
            // DoEdit is read even when the dialog was not closed with OK. Each caller decides
            // whether to use it.
            doEdit = dlg.DoEdit;
            return ok;
        }

        private static void ShowMessage(string message)
        {
            MessageBox.Show(message);
        }

        /// <summary>
        /// 編集した申請書を保存し、案件の情報を書いて返します（入力支援ツールの OK）。
        /// </summary>
        public AnkenCtx SaveShinsei(ShinseiEditCtx ctx)
        {
            // Shinseisho is written first. SaveAnkenInfo then reads the parties and destination
            // from the same in-memory document.
            ctx.ShinseiFolder.Shinseisho.Save();
            return SaveAnkenInfo(ctx, null);
        }

        /// <summary>
        /// 申請データから案件の情報を書きます：件名（null なら今の件名）、申請書の関与者と提出先、今日の申請日、
        /// 様式のパッケージルールの署名・補正・取下げ（署名付与チェックがなければ署名の要らない申請）。納付の情報は今のままです。
        /// </summary>
        private AnkenCtx SaveAnkenInfo(ShinseiEditCtx ctx, string kenmei)
        {
            G2TokinetResourceManager.Init();
            // The existing case info is loaded first so Nofusya and NofuGaku keep their values.
            AnkenCtx anken = AnkenCtxManager.Instance.LoadAnkenInfoXml(ctx.AnkenId.AnkenFolder);
            SdsShinseiFolder folder = ctx.ShinseiFolder;
            ISdsPackageRule rule = folder.PackageRule;
            if (kenmei != null)
            {
                anken.Kenmei = kenmei;
            }
            anken.KanyosyaEx = ShinseiXmlData.Read(folder.Shinseisho.Document).GetKanyosya();
            anken.Toukisyo = folder.Shinseisho.GetTeishutsusakiMeisho();
            anken.ToukisyoCode = folder.Shinseisho.GetTeishutsusakiCode();
            // Always today's date as eight digits: year, month, day.
            anken.ShinseiBi = DateTime.Now.ToString("yyyyMMdd");
            // Inverted: a missing or unchecked signature-check item makes NoSign true.
            anken.NoSign = !IsOn(rule, SdsPackageRuleConstants.TAG_SignatureCheck);
            anken.Correct = IsOn(rule, SdsPackageRuleConstants.TAG_Correct);
            anken.Withdraw = IsOn(rule, SdsPackageRuleConstants.TAG_Withdraw);
            AnkenCtxManager.Instance.SaveAnkenInfoXml(anken);
            return anken;
        }

        private static bool IsOn(ISdsPackageRule rule, string tagName)
        {
            IPkgRuleItem item = rule.GetItem(tagName);
            // A missing rule item counts as off.
            return item != null && item.CheckOn;
        }

        #region 申請書の値

        /// <summary>
        /// 編集中の申請書の XPath（絶対パス、または申請書のルート要素からの相対パス）の要素・属性に値を設定します。
        /// なければ、その名前（と [n] の位置）の要素・属性を作ります。保存は <see cref="SaveShinsei"/> です。
        /// </summary>
        public void setNodeValue(ShinseiEditCtx ctx, string xpath, string value)
        {
            XmlDocument doc = ctx.ShinseiFolder.Shinseisho.Document;
            // A new node is built only when the XPath finds nothing.
            XmlNode node = doc.DocumentElement.SelectSingleNode(xpath) ?? CreateNode(doc, xpath);
            // A null value is written as empty text. For an attribute, this sets its value.
            node.InnerText = value ?? string.Empty;
        }

        /// <summary>
        /// 編集中の申請書の XPath の値（なければ空文字）
        /// </summary>
        public string getNodeValue(ShinseiEditCtx ctx, string xpath)
        {
            XmlNode node = ctx.ShinseiFolder.Shinseisho.Document.DocumentElement.SelectSingleNode(xpath);
            return node == null ? string.Empty : node.InnerText;
        }

        private static XmlNode CreateNode(XmlDocument doc, string xpath)
        {
            // The walk starts at the root element. Example: "制御情報/補正有無" on a document with neither
            // element gives two steps. Each step finds 0 children, appends one element, and
            // descends into it. The new 補正有無 element is returned.
            XmlNode current = doc.DocumentElement;
            string[] steps = xpath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            int first = 0;
            if (xpath.StartsWith("/"))
            {
                // The first step of an absolute path must name the root element; it is then
                // skipped.
                if (steps.Length == 0 || steps[0] != doc.DocumentElement.Name)
                {
                    throw new ArgumentException("申請書にない XPath です:" + xpath);
                }
                first = 1;
            }
            for (int i = first; i < steps.Length; i++)
            {
                string step = steps[i];
                // An attribute step ends the walk, and any steps after it are ignored.
                if (step.StartsWith("@"))
                {
                    XmlAttribute attr = doc.CreateAttribute(step.Substring(1));
                    ((XmlElement)current).Attributes.Append(attr);
                    return attr;
                }
                int position = 1;
                int bracket = step.IndexOf('[');
                // Only a numeric position is supported; any other predicate makes int.Parse throw
                // FormatException. A step that starts with "[" is not split.
                if (bracket > 0)
                {
                    position = int.Parse(step.Substring(bracket + 1, step.IndexOf(']') - bracket - 1));
                    step = step.Substring(0, bracket);
                }
                XmlNodeList children = current.SelectNodes(step);
                // Pads with new elements up to the position. Example: "a[3]" with one existing a
                // appends two, and then the third is chosen. If enough exist, nothing is added.
                for (int n = children.Count; n < position; n++)
                {
                    current.AppendChild(doc.CreateElement(step));
                }
                // Selects again because elements may have just been appended. Positions start at
                // 1.
                current = current.SelectNodes(step)[position - 1];
            }
            return current;
        }

        #endregion
    }
}
