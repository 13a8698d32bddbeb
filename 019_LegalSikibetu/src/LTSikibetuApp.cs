using System;
using System.IO;
using System.Xml;

using Legal.Sikibetu.Teikyou;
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
            _sessionPath = AppStartupArgs.GetValue(args, "/Folder");
            _actionType = LTSikibetuActionType.None;
            _appCtx = null;
            if (string.IsNullOrEmpty(_sessionPath))
            {
                return;
            }

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.Load(Path.Combine(_sessionPath, SessionFileName));
            }
            catch
            {
                return;
            }

            // 依頼（RequestCtx）の子要素が処理を指す
            if (doc.SelectSingleNode("SikibetuSession/Request/RequestCtx/TemplateInfo") != null)
            {
                _actionType = LTSikibetuActionType.Teikyou;
            }
        }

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
                    switch (_actionType)
                    {
                        case LTSikibetuActionType.Teikyou:
                            _appCtx = new LTSTeikyouAppCtx();
                            break;
                    }
                    if (_appCtx != null)
                    {
                        _appCtx.SessionPath = _sessionPath;
                    }
                }
                return _appCtx;
            }
        }
        private LTSikibetuAppCtx _appCtx;
    }
}
