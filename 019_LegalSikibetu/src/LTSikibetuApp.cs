/*
 * Decides which identification-information action to run from a session file and supplies a
 * matching context. Init reads the /Folder argument, loads the session XML and picks the action
 * from the first recognised child of RequestCtx, keeping the AccessID and, for viewing, the file
 * name. AppCtx then lazily builds either a window-based context or, for viewing, export and
 * import, a context wrapping Exec, which runs those actions against the session folder. Init must
 * run before AppCtx, and the built context is kept.
 */
using System;
using System.IO;
using System.Xml;

using Legal.Sikibetu.ExportData.Model;
using Legal.Sikibetu.Kenrisya;
using Legal.Sikibetu.Teikyou;
using Legal.Sikibetu.Util.Private;
using Legal.Util;

namespace Legal.Sikibetu
{
    /// <summary>
    /// セッションの依頼が指す処理の種別
    /// </summary>
    public enum LTSikibetuActionType
    {
        /// <summary>
        /// セッションが読めない、または依頼が既知の処理を指していない
        /// </summary>
        None,
        /// <summary>
        /// 登記識別情報提供様式の作成（RequestCtx/TemplateInfo）
        /// </summary>
        Teikyou,
        /// <summary>
        /// 権利者の識別情報通知取得用届出・権利者特定情報と鍵ペアの作成（RequestCtx/Kenrisya の Juusyo、Simei と、AccessID）
        /// </summary>
        Kenrisya,
        /// <summary>
        /// 様式の閲覧・印刷（RequestCtx/ViewInfoCtx/Info/ExtFile：ExtSyorui のファイル名またはフルパス）
        /// </summary>
        Viewer,
        /// <summary>
        /// 送信データ作成（RequestCtx/ExportInfoCtx/Info/ExtFile）
        /// </summary>
        Export,
        /// <summary>
        /// 送信データの取込み（RequestCtx/ImportInfoCtx：セッションフォルダの zip を取込み、鍵ペアは AccessID で金庫へ）
        /// </summary>
        Import,
    }

    /// <summary>
    /// 識別情報アプリケーション。
    /// 引数 "/Folder=セッションフォルダ" のセッション（SikibetuSession.xml）を読み、その依頼が指す処理のコンテキストを作ります。
    /// </summary>
    public class LTSikibetuApp
    {
        /// <summary>
        /// セッションファイル名（各コンテキストもこの名前で読み書きします）
        /// </summary>
        private const string SessionFileName = "SikibetuSession.xml";

        public LTSikibetuApp()
        {
        }

        /// <summary>
        /// 初期化。引数を解析し、セッションの依頼から処理の種別を決めます。
        /// </summary>
        public void Init(string[] args)
        {
            // Init resets all state first, so a second call starts again from None with no cached
            // context, even if the new session cannot be read.
            _sessionPath = AppStartupArgs.GetValue(args, "/Folder");
            _actionType = LTSikibetuActionType.None;
            _appCtx = null;
            // Without a /Folder value the action stays None, and AppCtx later returns null.
            if (string.IsNullOrEmpty(_sessionPath))
            {
                return;
            }

            XmlDocument doc = new XmlDocument();
            // A null resolver keeps the document from fetching external DTDs or entities while the
            // session file loads.
            doc.XmlResolver = null;
            try
            {
                doc.Load(Path.Combine(_sessionPath, SessionFileName));
            }
            catch
            {
                // Any load failure, such as a missing file or malformed XML, is swallowed and
                // leaves the action as None.
                return;
            }

            // 依頼（RequestCtx）の子要素が処理を指す
            XmlNode req = doc.SelectSingleNode("SikibetuSession/Request/RequestCtx");
            // This query searches the whole document and takes the first AccessID in document
            // order. It runs before the RequestCtx check, so the id is kept even when no request
            // exists.
            XmlNode accessId = doc.SelectSingleNode("//AccessID");
            _docsetId = (accessId == null) ? string.Empty : accessId.InnerText;
            if (req == null)
            {
                return;
            }
            // The checks run in this fixed order and the first match wins, so a request holding
            // both TemplateInfo and Kenrisya counts as Teikyou. Viewer needs the full
            // ViewInfoCtx/Info/ExtFile path, while export and import only need their container
            // element; a request matching none keeps None.
            if (req.SelectSingleNode("TemplateInfo") != null)
            {
                _actionType = LTSikibetuActionType.Teikyou;
            }
            else if (req.SelectSingleNode("Kenrisya") != null)
            {
                _actionType = LTSikibetuActionType.Kenrisya;
            }
            else if (req.SelectSingleNode("ViewInfoCtx/Info/ExtFile") != null)
            {
                _actionType = LTSikibetuActionType.Viewer;
                // The ExtFile text is stored as is and combined with the session folder only when
                // Exec runs.
                _viewFile = req.SelectSingleNode("ViewInfoCtx/Info/ExtFile").InnerText;
            }
            else if (req.SelectSingleNode("ExportInfoCtx") != null)
            {
                _actionType = LTSikibetuActionType.Export;
            }
            else if (req.SelectSingleNode("ImportInfoCtx") != null)
            {
                _actionType = LTSikibetuActionType.Import;
            }
        }

        /// <summary>
        /// 閲覧するファイル（ViewInfoCtx）
        /// </summary>
        private string _viewFile = string.Empty;

        /// <summary>
        /// 文書セットID（セッションの最初の AccessID）
        /// </summary>
        private string _docsetId = string.Empty;

        /// <summary>
        /// 処理の種別（Init で決まります）
        /// </summary>
        public LTSikibetuActionType ActionType
        {
            get
            {
                return _actionType;
            }
        }
        private LTSikibetuActionType _actionType = LTSikibetuActionType.None;

        /// <summary>
        /// セッションフォルダのパス（引数 /Folder）
        /// </summary>
        public string SessionPath
        {
            get
            {
                return _sessionPath;
            }
        }
        private string _sessionPath = string.Empty;

        /// <summary>
        /// コンテキスト。処理の種別が決まっていなければ null。
        /// 画面（WPF）を持つコンテキストは初めて読まれたときに作り、MainWindow より先に SessionPath を設定します。
        /// </summary>
        public LTSikibetuAppCtx AppCtx
        {
            get
            {
                if (_appCtx == null)
                {
                    // For None no case matches, so _appCtx stays null and every later read tries
                    // again and returns null again.
                    switch (_actionType)
                    {
                        case LTSikibetuActionType.Teikyou:
                            _appCtx = new LTSTeikyouAppCtx();
                            break;
                        case LTSikibetuActionType.Kenrisya:
                            _appCtx = new LTSKenrisyaAppCtx();
                            break;
                        case LTSikibetuActionType.Viewer:
                        case LTSikibetuActionType.Export:
                        case LTSikibetuActionType.Import:
                            // The Exec method group binds this instance, so the context runs Exec
                            // against this session's state only when its DoExec is called.
                            _appCtx = new LTSikibetuExecAppCtx(Exec);
                            break;
                    }
                    if (_appCtx != null)
                    {
                        // SessionPath is set right after creation, before any caller can read
                        // MainWindow, which the window-based contexts need.
                        _appCtx.SessionPath = _sessionPath;
                    }
                }
                return _appCtx;
            }
        }
        private LTSikibetuAppCtx _appCtx;

        /// <summary>
        /// 画面を持たない処理を実行し、その結果（終了コード）を返します。
        /// 閲覧：0 表示した、-1 様式の種類がわからない。送信データ作成：セッションフォルダに export日時.zip。取込み：セッションフォルダの zip。
        /// </summary>
        public long Exec()
        {
            switch (_actionType)
            {
                case LTSikibetuActionType.Viewer:
                    // If _viewFile is rooted, Path.Combine discards the earlier parts, so both a
                    // bare file name under ExtSyorui and a full path work.
                    return ViewUtil.Instance.View(Path.Combine(_sessionPath, "ExtSyorui", _viewFile));
                case LTSikibetuActionType.Export:
                    // The three calls run in this order; none of their results is checked, and 0
                    // is returned once they finish without throwing.
                    ExportCtx export = new ExportCtx();
                    export.Init(_sessionPath);
                    export.Load();
                    export.Export();
                    return 0;
                case LTSikibetuActionType.Import:
                    ImportCtx import = new ImportCtx();
                    import.Init(_sessionPath, _docsetId);
                    // The AccessID found by Init is passed on, and Import's own result becomes the
                    // exit code.
                    return import.Import();
            }
            // -1 is returned for None and for the window-based actions, which Exec does not run.
            return -1;
        }
    }
}
