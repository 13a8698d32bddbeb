/*
 * Hosts a WebBrowser and turns each fully loaded page into one automated step, so a request moves
 * forward page by page as the site responds. Navigate resets per-request state, calls the
 * subclass's OnNavigate, raises TJSSeikyuuStart and opens the start URL. After that,
 * DocumentCompleted runs Step, which handles the service-selection and login pages here and passes
 * every other page to OnPage. Navigations to files that IsDownload accepts are cancelled, fetched
 * with WebClient using the browser's cookies, and passed to OnDownloaded. Every step runs inside
 * Run, so any exception ends the navigation through TJSNavigationFinished instead of leaving the
 * event handler.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.ToukiJouhouService.DataModel;
using Legal.ToukiJouhouService.UI.Controls.TJSNavigator.WinForms.WebDoc;
using Legal.Util.Logging;

namespace Legal.ToukiJouhouService.UI.Controls.TJSNavigator.WinForms
{
    /// <summary>
    /// ナビゲータのエンジンの基底：WebBrowser でサービスのページを開き、ページを読み終えるたびにページのラッパーで
    /// 次の操作をします。サービス選択画面と利用者ID入力画面（ログイン）はここで進め、そのほかのページは OnPage で進めます。
    /// ダウンロードするファイル（IsDownload）を開こうとすると、ブラウザの代わりにダウンロードして OnDownloaded を呼びます。
    /// 最初に開くページは appSettings の ToukiJouhouService.NavigationStartUrl です。
    /// </summary>
    public abstract class TJSNavigatorControlBase : UserControl, ITJSNavigatorEngine
    {
        public const string StartUrlSettingKey = "ToukiJouhouService.NavigationStartUrl";

        private static readonly ILog Log = Logger.GetLog(typeof(TJSNavigatorControlBase));

        private readonly WebBrowser _browser;
        /// <summary>
        /// True from Navigate until Finish; while false, loaded pages are not processed and file
        /// links are not intercepted, so the user can browse freely.
        /// </summary>
        private bool _running;
        /// <summary>
        /// Set when login credentials are sent; a second service-selection or login page after that
        /// is treated as a lost session or a failed login.
        /// </summary>
        private bool _loginSubmitted;

        protected TJSNavigatorControlBase()
        {
            _browser = new WebBrowser();
            _browser.Dock = DockStyle.Fill;
            // Keeps script errors on the service's pages from showing dialogs.
            _browser.ScriptErrorsSuppressed = true;
            _browser.DocumentCompleted += Browser_DocumentCompleted;
            _browser.Navigating += Browser_Navigating;
            Controls.Add(_browser);
            // Null when the key is absent; Navigate then finishes with NavigationError instead of
            // opening a page.
            NavigationStartUrl = ConfigurationManager.AppSettings[StartUrlSettingKey];
            // Defaults to stopping at the confirmation page, so a request is not sent without the
            // user unless a caller turns this off.
            KakuninMode = true;
        }

        public event EventHandler<TJSSeikyuuStartEventArgs> TJSSeikyuuStart;

        public event EventHandler<TJSNavigationFinishedEventArgs> TJSNavigationFinished;

        public string NavigationStartUrl { get; set; }

        public bool KakuninMode { get; set; }

        public string DownloadedContentsFilePath { get; protected set; }

        public string SeikyuuTibanCode { get; protected set; }

        /// <summary>
        /// 実行中の請求
        /// </summary>
        protected TJSSeikyuuCtx Ctx { get; private set; }

        /// <summary>
        /// 利用者に所在を選ばせる画面（無ければnull）
        /// </summary>
        protected ITJSSyozaiSelector SyozaiSelector { get; private set; }

        public void SetSyozaiSelector(ITJSSyozaiSelector selector)
        {
            SyozaiSelector = selector;
        }

        public void Navigate(TJSSeikyuuCtx ctx)
        {
            Ctx = ctx;
            _loginSubmitted = false;
            DownloadedContentsFilePath = string.Empty;
            // Starts from the request's own tiban code; the real-estate engine may replace it with
            // the value read from the input page.
            SeikyuuTibanCode = ctx.FudousanJikou == null ? string.Empty : ctx.FudousanJikou.SyozaiCtx.TibanCode;
            // OnNavigate runs after Ctx is set, so subclasses can build their per-request state
            // from the new request.
            OnNavigate();
            // Set before the first page is opened, so the first DocumentCompleted is processed;
            // Finish clears it again.
            _running = true;
            EventHandler<TJSSeikyuuStartEventArgs> handler = TJSSeikyuuStart;
            if (handler != null)
            {
                handler(this, new TJSSeikyuuStartEventArgs());
            }
            // Checked after the start event, so listeners see a start followed by a finish even
            // when no URL is configured.
            if (string.IsNullOrEmpty(NavigationStartUrl))
            {
                Finish(TJSNavigationFinishReason.NavigationError, "開くページ（" + StartUrlSettingKey + "）が設定されていません");
                return;
            }
            _browser.Navigate(NavigationStartUrl);
        }

        /// <summary>
        /// 請求ごとの状態を初めに戻します。
        /// </summary>
        protected abstract void OnNavigate();

        /// <summary>
        /// ログイン後のページを進めます（進めないページは利用者が操作します）。
        /// </summary>
        protected virtual void OnPage(HtmlDocument doc, string title)
        {
        }

        /// <summary>
        /// ダウンロードするファイルか（既定はPDF）
        /// </summary>
        protected virtual bool IsDownload(Uri url)
        {
            return url.AbsolutePath.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// ダウンロードしたファイルを受け取ります。既定は登記情報（PDF）として DownloadedContentsFilePath に置き、OnContentsDownloaded を呼びます。
        /// </summary>
        protected virtual void OnDownloaded(string received, string name)
        {
            ITJSContentsAccesor contents = new TJSPDFContentsAccesor(received);
            if (contents.IsErrorContents)
            {
                throw new TJSNavigationException("登記情報をダウンロードできませんでした", TJSNavigationFinishReason.NavigationError);
            }
            // The received file has a "_" prefix, and the registry content taken from it is
            // written beside it under the original name: a received file _abc.pdf in the Download
            // folder yields abc.pdf in the same folder.
            string path = Path.Combine(Path.GetDirectoryName(received), name);
            using (Stream src = contents.GetToukiJouhouStream())
            using (Stream dst = File.Create(path))
            {
                src.CopyTo(dst);
            }
            DownloadedContentsFilePath = path;
            // Subclasses override OnContentsDownloaded to keep browsing instead of finishing.
            OnContentsDownloaded();
        }

        /// <summary>
        /// 登記情報を取得したとき（既定はナビゲーションの終わり）
        /// </summary>
        protected virtual void OnContentsDownloaded()
        {
            Finish(TJSNavigationFinishReason.Completed, string.Empty);
        }

        /// <summary>
        /// ページのラッパーで操作をします。
        /// </summary>
        internal void Execute(TJWdPageBase page, TJSCmdType cmdType, object args)
        {
            // Binds the wrapper to whatever document is shown now, so callers can pass a wrapper
            // that has no document yet.
            page.HtmlDocument = _browser.Document;
            page.GetCmd(cmdType, args).Execute();
        }

        /// <summary>
        /// ナビゲーションを終えて TJSNavigationFinished を起こします。
        /// </summary>
        protected void Finish(TJSNavigationFinishReason reason, string message)
        {
            // Clearing _running stops later page loads and file links from driving the browser.
            _running = false;
            RaiseFinished(reason, message);
        }

        /// <summary>
        /// ナビゲーションを続けたまま TJSNavigationFinished を起こします。
        /// </summary>
        protected void RaiseFinished(TJSNavigationFinishReason reason, string message)
        {
            // The handler is copied to a local, so an unsubscribe between the null check and the
            // call does not cause a null call.
            EventHandler<TJSNavigationFinishedEventArgs> handler = TJSNavigationFinished;
            if (handler != null)
            {
                handler(this, new TJSNavigationFinishedEventArgs(reason, message));
            }
        }

        /// <summary>
        /// 請求の利用者（パスワードが空なら登記情報電子金庫のパスワード）
        /// </summary>
        protected TJSUserAccount GetAccount()
        {
            // A new account object is returned, so filling in the stored password does not change
            // Ctx.UserAccount.
            TJSUserAccount account = Ctx.UserAccount;
            if (account == null || string.IsNullOrEmpty(account.UserID))
            {
                throw new TJSNavigationException("利用者IDが指定されていません", TJSNavigationFinishReason.NavigationError);
            }
            return new TJSUserAccount
            {
                UserID = account.UserID,
                AccountType = account.AccountType,
                Password = string.IsNullOrEmpty(account.Password) ? ToukiJouhouSafe.GetUserPassword(account.UserID) : account.Password,
            };
        }

        private void Browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Pages with frames raise DocumentCompleted more than once; checking ReadyState
            // Complete acts only when the whole document has loaded.
            if (_running && _browser.ReadyState == WebBrowserReadyState.Complete)
            {
                Run(() => Step(_browser.Document));
            }
        }

        private void Step(HtmlDocument doc)
        {
            string title = doc.Title ?? string.Empty;
            // Any page whose title contains the error word ends the navigation, with the trimmed
            // body text as the message, or the title when the body is empty.
            if (title.Contains("エラー"))
            {
                string body = doc.Body == null ? null : doc.Body.InnerText;
                throw new TJSNavigationException(string.IsNullOrEmpty(body) ? title : body.Trim(), TJSNavigationFinishReason.NavigationError);
            }
            if (TJWdServiceSentakuPage.IsMatchTitle(title))
            {
                // Returning to service selection after logging in is read as a dropped session and
                // reported as SessionTimeout.
                if (_loginSubmitted)
                {
                    throw new TJSNavigationException("登記情報提供サービスとのセッションが切れました", TJSNavigationFinishReason.SessionTimeout);
                }
                Execute(new TJWdServiceSentakuPage(), TJSCmdType.MoveToLoginPage, GetAccount().AccountType);
            }
            else if (TJWdLoginPage.IsMatchTitle(title))
            {
                if (_loginSubmitted)
                {
                    // A second login page means the credentials were rejected, and no retry is
                    // made.
                    throw new TJSNavigationException("ログインできませんでした", TJSNavigationFinishReason.NavigationError);
                }
                _loginSubmitted = true;
                Execute(new TJWdLoginPage(), TJSCmdType.Login, GetAccount());
            }
            else
            {
                OnPage(doc, title);
            }
        }

        private void Browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Only while running; afterwards the user's own clicks on files go to the browser as
            // usual.
            if (_running && e.Url != null && IsDownload(e.Url))
            {
                e.Cancel = true;
                Uri url = e.Url;
                // The download is posted with BeginInvoke so it runs after this event handler has
                // returned, and it runs inside Run so that a failure finishes the navigation.
                BeginInvoke(new Action(() => Run(() => Download(url))));
            }
        }

        /// <summary>
        /// ブラウザのクッキーを付けてファイルを %TEMP%\Legal\TJS\Download に受け取ります。
        /// </summary>
        private void Download(Uri url)
        {
            string dir = Path.Combine(Path.GetTempPath(), @"Legal\TJS\Download");
            Directory.CreateDirectory(dir);
            string name = Path.GetFileName(url.AbsolutePath);
            // For a URL path ending in /x/abc.pdf, the file is saved as _abc.pdf in the Download
            // folder, and OnDownloaded receives that path and abc.pdf.
            string received = Path.Combine(dir, "_" + name);
            using (WebClient client = new WebClient())
            {
                // The browser's cookies are sent so the server treats the download as part of the
                // logged-in session.
                client.Headers[HttpRequestHeader.Cookie] = GetCookies(url);
                client.DownloadFile(url, received);
            }
            OnDownloaded(received, name);
        }

        private void Run(Action step)
        {
            try
            {
                step();
            }
            catch (TJSNavigationException ex)
            {
                Finish(ex.Reason, ex.Message);
            }
            catch (Exception ex)
            {
                // Only unexpected exceptions are logged; a TJSNavigationException passes its own
                // reason and message to the finish event.
                Log.Write(ex);
                Finish(TJSNavigationFinishReason.NavigationError, ex.Message);
            }
        }

        [DllImport("wininet.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool InternetGetCookieEx(string url, string cookieName, StringBuilder cookieData, ref int size, int flags, IntPtr reserved);

        /// <summary>
        /// ブラウザがそのアドレスに送るクッキー（HttpOnly も含めて）
        /// </summary>
        private string GetCookies(Uri url)
        {
            // The HttpOnly flag lets InternetGetCookieEx return HttpOnly cookies too. If the call
            // fails or wininet cannot be loaded, the cookies visible to page script are used
            // instead.
            const int InternetCookieHttpOnly = 0x2000;
            int size = 8192;
            StringBuilder cookies = new StringBuilder(size);
            try
            {
                if (InternetGetCookieEx(url.ToString(), null, cookies, ref size, InternetCookieHttpOnly, IntPtr.Zero))
                {
                    return cookies.ToString();
                }
            }
            catch (DllNotFoundException ex)
            {
                Log.Write(ex);
            }
            return _browser.Document == null ? string.Empty : _browser.Document.Cookie;
        }
    }
}
