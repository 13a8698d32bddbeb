/*
 * View model for one application, built either from a case request or from the input-support
 * tool's ShinseiEditCtx; the application folder is opened lazily from whichever source is set. It
 * keeps a name-to-value store of text to insert into forms. For the tool it builds the application
 * page: it creates a fresh work folder, copies the files into it, transforms the application XML
 * into an HTML file with a stylesheet from the form, and points PageUri at that file. A view
 * registers a script invoker so the view model can call functions in the page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using System.Xml;
using System.Xml.Xsl;

using Legal.FENROBEX.Tokinet.DataModel;
using Legal.FENROBEX.Tokinet.WKICShinseiEdit;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.Tokinet.Anken.Shinsei.Shintaku;
using Legal.Tokinet.OnlineShinsei.Shinsei;
using Legal.Tokinet.ToukiOnline.ShinseiEditor;
using Legal.UI.Util.MVVM;

namespace Legal.Tokinet.Anken.Shinsei
{
    /// <summary>
    /// 案件の申請（申請情報フォルダ）と、様式に差し込む値（名前ごと）。
    /// 入力支援ツールでは、申請書の画面（様式のスタイルシートで申請書を変換した HTML）とそのスクリプトとのやりとりを受け持ちます。
    /// </summary>
    public class ShinseiVM : VMBase, IShinseiVM
    {
        private Dictionary<string, string> _values = new Dictionary<string, string>();
        private SdsShinseiFolder _shinseiFolder;
        private ICommand _shintakuCmd;

        /// <summary>
        /// Ctx stays null with this constructor, so ShinseiFolder is opened from the case folder,
        /// and the page-building methods, which use Ctx.WorkFolder, need the other constructor.
        /// </summary>
        public ShinseiVM(AnkenRequest anken)
        {
            Anken = anken;
        }

        /// <summary>
        /// 入力支援ツールで編集・表示する申請
        /// </summary>
        public ShinseiVM(ShinseiEditCtx ctx)
        {
            Ctx = ctx;
        }

        public AnkenRequest Anken { get; private set; }

        /// <summary>
        /// 入力支援ツールの申請の情報（案件からのときは null）
        /// </summary>
        public ShinseiEditCtx Ctx { get; private set; }

        /// <summary>
        /// 案件フォルダの申請情報フォルダ（最初に読むときに開きます）
        /// </summary>
        public SdsShinseiFolder ShinseiFolder
        {
            get
            {
                if (_shinseiFolder == null)
                {
                    // The folder is opened once and cached; later changes to Ctx or Anken do not
                    // reopen it.
                    _shinseiFolder = Ctx != null ? Ctx.ShinseiFolder : SdsAnkenFolder.Open(Anken.AnkenFolder).ShinseiFolder;
                }
                return _shinseiFolder;
            }
        }

        /// <summary>
        /// 差し込む値を設定する（null は空文字）
        /// </summary>
        public void SetShinseiValue(string key, string value)
        {
            _values[key] = value ?? string.Empty;
        }

        /// <summary>
        /// 差し込む値（設定していなければ空文字）
        /// </summary>
        public string GetShinseiValue(string key)
        {
            string value;
            // Unset keys and keys set to null both give an empty string, so callers cannot tell
            // them apart.
            return _values.TryGetValue(key, out value) ? value : string.Empty;
        }

        #region 申請書の画面

        /// <summary>
        /// 申請書の画面（作業フォルダの HTML）
        /// </summary>
        public Uri PageUri { get; private set; }

        /// <summary>
        /// 表示から編集に進めるか
        /// </summary>
        public bool CanEdit { get; set; }

        /// <summary>
        /// 画面のスクリプトに window.external として渡すもの（編集のとき）
        /// </summary>
        public object ScriptObject { get; set; }

        /// <summary>
        /// 画面のスクリプト関数を呼ぶもの（画面を表示するビューが設定します）
        /// </summary>
        public Func<string, object[], object> ScriptInvoker { get; set; }

        /// <summary>
        /// 画面のスクリプト関数を呼びます（画面がなければ null）
        /// </summary>
        public object InvokeScript(string name, object[] args)
        {
            return ScriptInvoker == null ? null : ScriptInvoker(name, args);
        }

        /// <summary>
        /// 入力の画面を作ります：作業フォルダに様式一式と申請データを置き、様式の入力用スタイルシート（申請書のスタイルシート名に Input を付けたもの）で
        /// 編集中の申請書を HTML にします。
        /// </summary>
        public void CreateInputPage()
        {
            // NewWorkFolder must run before CloneCopyTo because it sets Ctx.WorkFolder; the latest
            // form for the procedure ID and the application data then land in the same folder,
            // where CreatePage looks for the stylesheet.
            IYoshiki yoshiki = G2TokinetResourceManager.Resources.YoshikiManager.GetLatestYoshikiByTetsuzukiID(ShinseiFolder.TetsuzukiID);
            yoshiki.ExtractTo(NewWorkFolder());
            ShinseiFolder.CloneCopyTo(Ctx.WorkFolder);
            CreatePage(ShinseiFolder.IndexRdf.ShinseisyoAttrs.GetInputStyleSheetName());
        }

        /// <summary>
        /// 表示の画面を作ります：作業フォルダに申請データを写し、申請書のスタイルシートで申請書を HTML にします。
        /// </summary>
        public void CreatePreviewPage()
        {
            ShinseiFolder.CloneCopyTo(NewWorkFolder());
            CreatePage(ShinseiFolder.IndexRdf.ShinseisyoAttrs.StylesheetFileName);
        }

        private string NewWorkFolder()
        {
            // Each call makes a new GUID-named folder under the online-application temp folder and
            // replaces Ctx.WorkFolder, which CreatePage and DeleteWorkFolder then use.
            Ctx.WorkFolder = Path.Combine(OLShinseiIchiranUtility.GetOLShinseiTempFolder(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Ctx.WorkFolder);
            return Ctx.WorkFolder;
        }

        private void CreatePage(string stylesheet)
        {
            // The stylesheet is looked up by name in the work folder; a null or empty name, or a
            // missing file, raises FileNotFoundException before any output is written.
            string xsl = Path.Combine(Ctx.WorkFolder, stylesheet ?? string.Empty);
            if (string.IsNullOrEmpty(stylesheet) || !File.Exists(xsl))
            {
                throw new FileNotFoundException("申請書のスタイルシート(" + stylesheet + ")がありません");
            }
            XslCompiledTransform xslt = new XslCompiledTransform();
            // XmlUrlResolver resolves relative includes and imports against the stylesheet's
            // location in the work folder.
            xslt.Load(xsl, XsltSettings.Default, new XmlUrlResolver());
            // The HTML is written beside the stylesheet with the extension changed, so input.xsl
            // becomes input.html; FileMode.Create replaces any existing file.
            string page = Path.ChangeExtension(xsl, ".html");
            using (FileStream stream = new FileStream(page, FileMode.Create, FileAccess.Write))
            {
                xslt.Transform(ShinseiFolder.Shinseisho.Document, null, stream);
            }
            PageUri = new Uri(page);
        }

        /// <summary>
        /// 作業フォルダを消します
        /// </summary>
        public void DeleteWorkFolder()
        {
            try
            {
                if (Ctx.WorkFolder != null && Directory.Exists(Ctx.WorkFolder))
                {
                    Directory.Delete(Ctx.WorkFolder, true);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region 信託目録

        /// <summary>
        /// 申請データの信託目録（添付書類のうち shintaku で始まるファイル。なければ null）
        /// </summary>
        public string ShintakuFileName
        {
            get
            {
                return ShinseiFolder.IndexRdf.GetAttachmentResources()
                    .Where(res => res.IsAnnex && res.FileName.StartsWith("shintaku", StringComparison.OrdinalIgnoreCase))
                    .Select(res => res.FileName).FirstOrDefault();
            }
        }

        public bool HasShintaku
        {
            get { return ShintakuFileName != null; }
        }

        /// <summary>
        /// 信託目録を表示します
        /// </summary>
        public ICommand ShintakuCmd
        {
            get
            {
                if (_shintakuCmd == null)
                {
                    // The command reads ShinseiFolder and ShintakuFileName when it runs, not when
                    // it is created, and it does not check HasShintaku itself.
                    _shintakuCmd = new RelayCommand(o => ShintakuUtility.Instance.ShowPreview(new PreviewCtx { Folderpath = ShinseiFolder.FolderPath, FileName = ShintakuFileName }));
                }
                return _shintakuCmd;
            }
        }

        #endregion
    }
}
