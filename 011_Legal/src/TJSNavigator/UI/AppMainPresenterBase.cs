/*
 * Shared presenter logic for navigator windows. InitEngine must run before SetResultContents,
 * which reads the engine without a null check. After that, the engine's start and finish events
 * switch NaviStatus between running and finished, and derived presenters override the finish
 * handler. The bindable properties raise change notifications for status, error text and the two
 * message visibilities. SetResultContents converts the downloaded PDF to HTML in a temp folder,
 * hands both files to the post-processor with the session folder and key bag, and deletes the HTML
 * afterwards. The PDF itself is removed separately by DeleteDownloadedContentsFile.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using Legal.TJSNavigator.UI.Util;
using Legal.ToukiJouhouService.DataModel;
using Legal.ToukiJouhouService.UI.Controls.TJSNavigator;
using Legal.UI.Util.MVVM;
using Legal.Util.PDF;

namespace Legal.TJSNavigator.UI
{
    /// <summary>
    /// ナビゲータの画面のプレゼンターの基底：エンジンのイベントを受け、画面の状態（実行中か、エラー、次へ進む案内）を持ち、
    /// 取得した登記情報を請求の結果として保存します。
    /// </summary>
    public abstract class AppMainPresenterBase : VMBase
    {
        private NaviViewState _naviStatus = NaviViewState.FinishConfirm;
        private Visibility _errorMsgVisibility = Visibility.Collapsed;
        private Visibility _confirmNextMsgVisibility = Visibility.Collapsed;
        private string _errorMsg = string.Empty;
        /// <summary>
        /// Defaults to true and is copied to the engine in InitEngine, so a value set before the
        /// engine exists still reaches it.
        /// </summary>
        private bool _kakuninMode = true;
        private RelayCommand _doFinishCmd;

        public TJSNavigatorAppCtx AppCtx { get; set; }

        /// <summary>
        /// ページを進めるエンジン（InitEngine で受け取ります）
        /// </summary>
        public ITJSNavigatorEngine Engine { get; private set; }

        public NaviViewState NaviStatus
        {
            get { return _naviStatus; }
            set
            {
                // Notifies only on a real change, whereas ErrorMsg notifies on every set.
                if (_naviStatus != value)
                {
                    _naviStatus = value;
                    OnPropertyChanged("NaviStatus");
                }
            }
        }

        public string ErrorMsg
        {
            get { return _errorMsg; }
            // The setter is private: text is set through ShowErrorMsg, which also makes the
            // message visible.
            private set
            {
                _errorMsg = value;
                OnPropertyChanged("ErrorMsg");
            }
        }

        public Visibility ErrorMsgVisibility
        {
            get { return _errorMsgVisibility; }
            set
            {
                if (_errorMsgVisibility != value)
                {
                    _errorMsgVisibility = value;
                    OnPropertyChanged("ErrorMsgVisibility");
                }
            }
        }

        /// <summary>
        /// 取得を終えて次へ進むよう促す案内
        /// </summary>
        public Visibility ConfirmNextMsgVisibility
        {
            get { return _confirmNextMsgVisibility; }
            set
            {
                if (_confirmNextMsgVisibility != value)
                {
                    _confirmNextMsgVisibility = value;
                    OnPropertyChanged("ConfirmNextMsgVisibility");
                }
            }
        }

        /// <summary>
        /// 請求事項確認画面で止まり、利用者が請求するのを待つ（エンジンへ渡します）
        /// </summary>
        public bool KakuninMode
        {
            get { return _kakuninMode; }
            set
            {
                _kakuninMode = value;
                // Before InitEngine the value is only kept in the field; InitEngine applies it
                // when the engine arrives.
                if (Engine != null)
                {
                    Engine.KakuninMode = value;
                }
            }
        }

        /// <summary>
        /// 終了（ウィンドウを閉じる）
        /// </summary>
        public ICommand DoFinishCmd
        {
            get
            {
                if (_doFinishCmd == null)
                {
                    // Built once on first access, so bindings see the same command instance.
                    _doFinishCmd = new RelayCommand(OnDoFinishCmd);
                }
                return _doFinishCmd;
            }
        }

        protected void OnDoFinishCmd(object par)
        {
            CloseMainWindow();
        }

        /// <summary>
        /// エンジンを受け取り、そのイベントを OnTJSSeikyuuStart と OnTJSNavigationFinished へ渡します。
        /// </summary>
        protected void InitEngine(ITJSNavigatorEngine engine)
        {
            Engine = engine;
            engine.KakuninMode = _kakuninMode;
            // Event arguments are routed to the virtual handlers, so subclasses react by
            // overriding them rather than by subscribing.
            engine.TJSSeikyuuStart += (s, e) => OnTJSSeikyuuStart(e);
            engine.TJSNavigationFinished += (s, e) => OnTJSNavigationFinished(e);
        }

        protected virtual void OnTJSSeikyuuStart(TJSSeikyuuStartEventArgs e)
        {
            NaviStatus = NaviViewState.InNavigation;
        }

        protected virtual void OnTJSNavigationFinished(TJSNavigationFinishedEventArgs e)
        {
            // The commercial presenter calls this only for finishes that did not complete.
            NaviStatus = NaviViewState.FinishConfirm;
        }

        public virtual bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// 閉じるとき：取得したまま残ったファイルを消します。
        /// </summary>
        public virtual void DoClose()
        {
            DeleteDownloadedContentsFile();
        }

        /// <summary>
        /// 登記情報の区分（1:不動産 3:商業・法人、0:無し）
        /// </summary>
        public virtual int GetKubun()
        {
            return 0;
        }

        public void ShowErrorMsg(string msg)
        {
            ErrorMsg = msg;
            ErrorMsgVisibility = Visibility.Visible;
        }

        public void ShowErrorMsg(TJSNavigationFinishedEventArgs e)
        {
            // Priority order: the engine's own message first, then a session-timeout text, then a
            // generic failure text.
            if (!string.IsNullOrEmpty(e.Message))
            {
                ShowErrorMsg(e.Message);
            }
            else if (e.Reason == TJSNavigationFinishReason.SessionTimeout)
            {
                ShowErrorMsg("登記情報提供サービスとのセッションが切れました");
            }
            else
            {
                ShowErrorMsg("登記情報を取得できませんでした");
            }
        }

        public void CloseMainWindow()
        {
            // Needs AppCtx to be set.
            AppCtx.MainWindow.Close();
        }

        /// <summary>
        /// 画面の更新を済ませます。
        /// </summary>
        protected void DoPumpAndWait()
        {
            DispatcherHelper.DoEvents();
        }

        /// <summary>
        /// エンジンがダウンロードした登記情報（PDF）から登記情報のHTMLを作り、PDFと共にセッションのフォルダの TJData に保存して、
        /// 鍵情報を keyInfoBag に設定します（TJSDataPostProcessor）。保存できないときは例外です。
        /// </summary>
        protected void SetResultContents(TJSKeyInfoBag keyInfoBag, TJSFudousanSeikyuuJikou jikou)
        {
            // The HTML takes its name from the engine's PDF path. For example, C:\dl\abc.pdf gives
            // %TEMP%\Legal\TJS\Convert\abc.html.
            string pdf = Engine.DownloadedContentsFilePath;
            string html = Path.Combine(Path.GetTempPath(), @"Legal\TJS\Convert", Path.GetFileNameWithoutExtension(pdf) + ".html");
            // Creates the temp conversion folder on first use; CreateDirectory does nothing when
            // the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(html));
            try
            {
                PdfHtmlCreator.CreateToukiJohouHtml(GetKubun(), GetSeikyuuTibanCode(), pdf, html);
                TJSDataPostProcessor processor = new TJSDataPostProcessor();
                processor.SessionFolder = AppCtx.SessionFolder;
                processor.KeyInfoBag = keyInfoBag;
                // A null jikou, as the commercial presenter passes, leaves the property request
                // type unset.
                if (jikou != null)
                {
                    processor.FudousanSeikyuuSyurui = jikou.Syurui;
                }
                processor.DownloadedContentsFilePath = html;
                processor.DownloadedPDFFilePath = pdf;
                processor.SetResultContents();
            }
            finally
            {
                // Runs even when conversion or storing throws, so the temp HTML is removed either
                // way and the exception still reaches the caller.
                File.Delete(html);
            }
        }

        /// <summary>
        /// エンジンがダウンロードしたファイルを消します。
        /// </summary>
        protected void DeleteDownloadedContentsFile()
        {
            // Each guard avoids an exception: no engine, no recorded path, or a file that is
            // already gone.
            if (Engine != null && !string.IsNullOrEmpty(Engine.DownloadedContentsFilePath) && File.Exists(Engine.DownloadedContentsFilePath))
            {
                File.Delete(Engine.DownloadedContentsFilePath);
            }
        }

        /// <summary>
        /// 請求した物件の地番（家屋番号）コード（エンジンが無いか分からなければ空）
        /// </summary>
        protected string GetSeikyuuTibanCode()
        {
            // Null-coalesced, so callers always get a string.
            return Engine == null ? string.Empty : Engine.SeikyuuTibanCode ?? string.Empty;
        }
    }
}
