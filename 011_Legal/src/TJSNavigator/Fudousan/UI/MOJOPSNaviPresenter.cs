/*
 * Drives one navigation run for a request context. SetAppCtx stores the runner context and its
 * SeikyuuCtx. OnInitUI then keeps the engine, shows the waiting panel and fetches the gateway URL
 * on a BackgroundWorker. When the URL arrives, the completion handler sets it as the engine's
 * start URL, swaps the waiting panel for the browser and starts navigation on the stored request.
 * When navigation finishes, its outcome is written to the request's State, and the main window is
 * closed only for a completed run. SetAppCtx must run before OnInitUI, because the null check and
 * the worker argument both use what it stored.
 */
using System;
using Legal.ToukiJouhouService.UI.Controls.TJSNavigator;
using Legal.ToukiJouhouService.DataModel;
using System.ComponentModel;
using Legal.Util;
using Legal.Util.Logging;
using System.Windows;
namespace Legal.TJSNavigator.Fudousan.UI
{
    /// <summary>
    /// ナビゲーションビューのプレゼンターです。
    /// </summary>

    public class MOJOPSNaviPresenter : TJSNavigator.UI.AppMainPresenterBase
    {

        private static readonly ILog Log = Logger.GetLog(typeof(MOJOPSNaviPresenter));

        /// <summary>
        /// _runnerCtx and _targetCtx are set together by SetAppCtx. _targetCtx is the runner's
        /// SeikyuuCtx, and its State is written when navigation finishes.
        /// </summary>
        private MOJOPSRunnerAppCtxBase _runnerCtx;
        private TJSSeikyuuCtx _targetCtx;
        private IMOJOPSNavigatorEngine _mojopsEngine;


        public void SetAppCtx(MOJOPSRunnerAppCtxBase appCtx)
        {
            _runnerCtx = appCtx;
            _targetCtx = _runnerCtx.SeikyuuCtx;
            this.AppCtx = appCtx;
            // Starts in FinishConfirm; OnInitUI moves it to InNavigation.
            this.NaviStatus = NaviViewState.FinishConfirm;
        }

        protected override void OnTJSSeikyuuStart(TJSSeikyuuStartEventArgs e)
        {
            // KakuninMode is cleared before the base handler runs for each new request.
            this.KakuninMode = false;
            base.OnTJSSeikyuuStart(e);
        }

        private Visibility _naviVisibility = Visibility.Collapsed;
        public Visibility NaviBrowserVisibility
        {
            get { return this._naviVisibility; }
            set
            {
                // Raises PropertyChanged only when the value really changes, so assigning the same
                // visibility again does not refresh bindings.
                if (value != NaviBrowserVisibility)
                {
                    _naviVisibility = value;
                    this.OnPropertyChanged("NaviBrowserVisibility");
                }
            }
        }


        private Visibility _waitGwurlVisibility;
        public Visibility WaitGwUrlVisibility
        {
            get { return this._waitGwurlVisibility; }
            set
            {
                if (value != WaitGwUrlVisibility)
                {
                    _waitGwurlVisibility = value;
                    this.OnPropertyChanged("WaitGwUrlVisibility");
                }
            }
        }




        public void OnInitUI(IMOJOPSNavigatorEngine engine)
        {
            this.NaviStatus = NaviViewState.InNavigation;
            _mojopsEngine = engine;
            InitEngine(engine);
            // The browser stays hidden and the waiting panel stays shown until the URL worker
            // completes.
            this.NaviBrowserVisibility = System.Windows.Visibility.Collapsed;
            this.WaitGwUrlVisibility = System.Windows.Visibility.Visible;

            // With no request context the method returns after the message, leaving the waiting
            // panel visible and NaviStatus at InNavigation.
            if (_targetCtx == null)
            {
                //ナビゲートする対象が無い場合そのまま終了
                ShowErrorMsg("取得のための情報が設定されていません");
                return;

            }

            BackgroundWorker w = new BackgroundWorker();
            w.DoWork += new DoWorkEventHandler(worker_DoWork);
            w.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            // The URL lookup runs off the UI thread, with the runner context passed as the worker
            // argument. The completed handler runs back on the WPF thread that started the worker.
            w.RunWorkerAsync(_runnerCtx);

            return;
        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any exception thrown in worker_DoWork, including one from GetToukiGWUrl, arrives
            // here as e.Error instead of propagating.
            if (e.Error != null)
            {
                ShowErrorMsg("登記情報GWのURLが得られませんでした。法務省申請書作成支援ソフトのインストール状態や通信環境の状態を確認してください。");
                Log.Write(e.Error);
                this.NaviStatus = NaviViewState.FinishConfirm;
                return;

            }
            // e.Result holds the value GetToukiGWUrl returned. The start URL is set before
            // Navigate is called.
            string url = e.Result.ToString();
            this.Engine.NavigationStartUrl = url;
            this.NaviBrowserVisibility = System.Windows.Visibility.Visible;
            this.WaitGwUrlVisibility = System.Windows.Visibility.Collapsed;
            this.Engine.Navigate(_targetCtx);
            this.NaviStatus = NaviViewState.InNavigation;
        }

        void worker_DoWork(object sender, DoWorkEventArgs e)
        {

            MOJOPSRunnerAppCtxBase runnerCtx =e.Argument as  MOJOPSRunnerAppCtxBase ;
            if (runnerCtx == null)
            {
                // An exception thrown here reaches worker_RunWorkerCompleted as e.Error, so it
                // ends in the same message as a failed URL lookup.
                throw new ArgumentNullException("runnerが指定されていません");

            }

            e.Result= runnerCtx.GetToukiGWUrl();
        }




        protected override void OnTJSNavigationFinished(TJSNavigationFinishedEventArgs e)
        {
            try
            {
                // Only AutoComplete counts as success; every other reason marks the request as
                // Error.
                if (e.Reason == TJSNavigationFinishReason.AutoComplete)
                {
                    _targetCtx.State = TJSSeikyuuCtxState.Completed;
                    _runnerCtx.SetInformerPath(_mojopsEngine.InformerfFilePath);
                    // A failure to delete the downloaded contents file is only logged, so it does
                    // not undo the Completed state.
                    try
                    {
                        if (System.IO.File.Exists(Engine.DownloadedContentsFilePath))
                        {
                            System.IO.File.Delete(Engine.DownloadedContentsFilePath);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Write(ex);
                    }

                }
                else
                {
                    _targetCtx.State = TJSSeikyuuCtxState.Error;
                    this.ShowErrorMsg(e);
                }

            }
            catch (Exception ex)
            {
                // Anything thrown above is logged, and the status change and close check below
                // still run.
                Log.Write(ex);
            }
            this.NaviStatus = NaviViewState.FinishConfirm;

            // State becomes Completed only on the AutoComplete branch. On any other outcome the
            // window stays open in FinishConfirm.
            if (_targetCtx.State == TJSSeikyuuCtxState.Completed)
            {
                CloseMainWindow();
            }
        }


    }
}
