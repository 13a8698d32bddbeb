/*
 * Runs property requests one after another. SetAppCtx clones each usable request from the session
 * into session.Results and wraps each clone in a view-model in Items. DoNext moves _curIdx
 * forward, marks that item Doing and passes it to Engine.Navigate. OnTJSNavigationFinished records
 * the outcome, stores the results and the session, and may run the MOJOPS navigator; it then
 * continues, waits for the user or closes. _curIdx and _finished are shared by HasMoreElement,
 * CurrentCtxVM and both navigation methods. SetAppCtx must run before OnInitUI, which reads
 * AppCtx. In TJSSub mode the window is fitted to parameters from a parent window and written back
 * to the session on close.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

using Legal.FENROBEX.Site;
using Legal.TJSNavigator.UI;
using Legal.ToukiJouhouService.DataModel;
using Legal.ToukiJouhouService.UI.Controls.TJSNavigator;
using Legal.UI.Util.MVVM;
using Legal.Util.Logging;

namespace Legal.TJSNavigator.Fudousan.UI
{
    /// <summary>
    /// 不動産の請求[請求内容確認] ビューのプレゼンテーションロジック
    /// </summary>
    public class FudousanAppMainPresenter : AppMainPresenterBase
    {
        #region Private 変数

        private static ILog Log = Logger.GetLog(typeof(FudousanAppMainPresenter));
        /// <summary>
        /// Index into Items of the item being navigated. -1 means nothing has started. DoNext
        /// increments it before use, so the first navigation uses index 0.
        /// </summary>
        private int _curIdx = -1;
        
        /// <summary>
        /// Latched true by HasMoreElement once no item remains. Only SetAppCtx resets it to false.
        /// </summary>
        private bool _finished = false;

        /// <summary>
        /// Created only in TJSSub mode when the session carries AppParams; otherwise it stays null,
        /// hence the null checks before use.
        /// </summary>
        private TJSFudousanAppParamCtx _appParams = null;
        /// <summary>
        /// Set once a navigation ends in TJSSub mode. From then on the Next command finishes
        /// instead of navigating.
        /// </summary>
        private bool _bFinishTJSSub = false;

        private ObservableCollection<FudousanSeikyuuCtxVM> _seikyuuList;

        /// <summary>
        /// Starts as 開始 and is switched to 次へ by the first DoNext.
        /// </summary>
        private string _btnLable = "開始";
        private bool _autoNavi = false;

        #endregion

        #region SetParent

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        public void SetParent()
        {
            try
            {
                // A zero handle means no parent window was passed, so nothing is reparented or
                // brought forward.
                if (_appParams.Handle != 0) //親ウィンドウのHandle
                {
                    //自分のHandle取得
                    FudousanAppMainWindow win = AppCtx.MainWindow as FudousanAppMainWindow;
                    if (null != win)
                    {
                        IntPtr oHandle = win.Handle;
                        // The parent handle is brought forward before and after SetParent makes
                        // the main window its child.
                        IntPtr naviIePar = new IntPtr(_appParams.Handle);
                        //まずナビから前面に
                        SetForegroundWindow(naviIePar);
                        //ナビをIEにSetParentする
                        SetParent(oHandle, naviIePar);
                        //IEを前面に
                        SetForegroundWindow(naviIePar);
                    }
                }
            }
            catch { }
        }

        #endregion

        #region AppMainPresenterBase インターフェイスの実装
        public override int GetKubun()
        {
            return 1;
        }

        // 自分の親を zオーダーの一番前に持ってくる => (FALSE:なにもしない，TRUE:.TJSSubとして起動したときのみ)
        public void ActiveParentWindow()
        {
            try
            {
                // With no parent handle this does nothing. Any failure is swallowed, so closing is
                // never blocked here.
                if (_appParams.Handle != 0) //親ウィンドウのHandle
                {
                    IntPtr naviIePar = new IntPtr(_appParams.Handle);
                    SetForegroundWindow(naviIePar);
                }
            }
            catch { }
        }
        
        #endregion

        #region パブリック インターフェイスの実装

        /// <summary>
        /// 請求項目コントロールへTJSServiceFolder にあるファイルをバインドする．
        /// </summary>
        /// <param name="appCtx"></param>
        public void SetAppCtx(TJSFudousanNavigatorAppCtx appCtx)
        {
            #region 不動産用 AppCtx を処理する

            AppCtx = appCtx;

            TJSSeikyuuSession session = AppCtx.SessionFolder.SeikyuuSession;

            if (null != session)
            {
                // Results is replaced on every call, so it holds only the clones made in this
                // loop.
                session.Results = new TJSSeikyuuCtxCollection();

                foreach (var ctx in session.Requests)
                {
                    // Only Fudousan requests with FudousanJikou filled in are taken. Any other
                    // request gets neither a Result entry nor a list row.
                    if (TJSServiceKubun.Fudousan != ctx.ServiceKubun)
                        continue;

                    if (null == ctx.FudousanJikou)
                        continue;
                    
                    TJSSeikyuuCtx clone = ctx.MakeClone();
                    // The clone, not the original request, is what gets progress states and
                    // results from here on.
                    clone.State = TJSSeikyuuCtxState.Before; // ★ ここで，必ず 0 (TJSSeikyuuCtxState.Before) で初期化する．
                    session.Results.Add(clone);

                    FudousanSeikyuuCtxVM subCtxVM = new FudousanSeikyuuCtxVM();
                    subCtxVM.Ctx = clone;

                    // Items and session.Results receive the same clones in the same order, so
                    // index _curIdx matches in both, and Results.Last() is the last row of the
                    // list.
                    Items.Add(subCtxVM);
                }
            }

            #endregion

            // 実行済みの請求項目以外が最初に来るように，初期化
            _curIdx              = -1;
            // With the cursor back at -1 and _finished cleared, the next DoNext starts again from
            // the first row.
            _finished            = false;

            try
            {
                if (AppCtx.AppMode == TJSNaviAppMode.TJSSub)
                {
                    if (session.AppParams != null)
                    {
                        _appParams = new TJSFudousanAppParamCtx();

                        // The current AutoNavigate and RunMojNavi serve as defaults before
                        // ImportFrom and are read back after it, so the presenter takes whatever
                        // the imported parameters hold.
                        _appParams.AutoNavigate = AutoNavigate;
                        _appParams.RunMojNavi = AppCtx.RunMojNavi;

                        _appParams.ImportFrom(session.AppParams);
                    
                        AutoNavigate = _appParams.AutoNavigate;
                        AppCtx.RunMojNavi = _appParams.RunMojNavi;
                    }


                    FudousanAppMainWindow win = AppCtx.MainWindow as FudousanAppMainWindow;
                    if (null != win)
                    {
                        // 請求一覧非表示，
                        win.MainView.SeikyuuList.Visibility = System.Windows.Visibility.Collapsed;
                            
                        win.WindowState           = WindowState.Normal;
                        win.WindowStartupLocation = WindowStartupLocation.Manual;
                            
                        win.WindowStyle = WindowStyle.None;
                        win.ResizeMode  = ResizeMode.NoResize;
                            
                        win.Left   = _appParams.PosLeft;
                        win.Top    = _appParams.PosTop;
                        // The size comes from the parent's rectangle, e.g. PosLeft 100 and
                        // PosRight 900 give a Width of 800; Top and Bottom give the Height the
                        // same way.
                        win.Width  = _appParams.PosRight  - _appParams.PosLeft;
                        win.Height = _appParams.PosBottom - _appParams.PosTop;
                            
                        win.ShowInTaskbar = false;
                        // 親先指定はＩＥが立ち上がったときに行う．
                    }
                 
                }
            }
            catch { }

            // 実行すべき項目があるか調べる．
            if (HasMoreElement())
            {
                // NextConfirm when at least one row is pending, otherwise FinishConfirm. An empty
                // list also latches _finished here.
                NaviStatus = NaviViewState.NextConfirm;
            }
            else
            {
                NaviStatus = NaviViewState.FinishConfirm;
            }
        }

        public void OnInitUI(ITJSFudousanNavigatorEngine engine)
        {
            // The engine is initialised before any automatic DoNext, because DoNext ends in
            // Engine.Navigate.
            InitEngine(engine);
            //TJSSubモードの場合で，２ページ目以降進むなしにチェックがかかっていない場合は，自動的に Next する．
            if (AppCtx.AppMode == TJSNaviAppMode.TJSSub && _appParams != null && !_appParams.StopStart)
            {
                DoNext();
            }
        }

        public ObservableCollection<FudousanSeikyuuCtxVM> Items
        {
            get
            {
                try
                {
                    // Created lazily and only when a request session exists. Otherwise, or if
                    // reading AppCtx throws, null is returned, which HasMoreElement treats as
                    // having no items.
                    if (null == _seikyuuList)
                    {
                        if (null != AppCtx.SessionFolder.SeikyuuSession)
                        {
                            _seikyuuList = new ObservableCollection<FudousanSeikyuuCtxVM>();
                        }
                    }
                }
                catch { }
                return _seikyuuList;
            }
        }

        public override bool CanClose()
        {
            try
            {
                // Closing is refused only while a navigation runs. DoNext sets InNavigation, and
                // OnTJSNavigationFinished replaces it with NextConfirm or FinishConfirm.
                if(this.NaviStatus == NaviViewState.InNavigation)
                    return false;
            }
            catch { }

            return true;
        }

        //"開始"or"次へ"
        public string NextButtonLabel
        {
            set
            {
                if (!NextButtonLabel.Equals(value))
                {
                    this._btnLable = value;
                    this.OnPropertyChanged("NextButtonLabel");
                }
            }
            get { return this._btnLable; }
        }

        public bool AutoNavigate
        {
            get { return _autoNavi; }
            set
            {
                if (AutoNavigate != value)
                {
                    _autoNavi = value;
                    this.OnPropertyChanged("AutoNavigate");
                }
            }
        }
        #endregion
        
        #region メソッド

        /// <summary>
        /// 未実行の項目が (ItemsSource上に)あるかどうか調べる．
        /// </summary>
        /// <returns></returns>
        private bool HasMoreElement()
        {
            // Once _finished is true it stays true. Otherwise nothing remains when Items is empty
            // or the cursor is on the last row. E.g. 3 items with _curIdx 2 gives 2+1>=3, so
            // finished. With _curIdx -1, 0>=3 is false, so the first row is still pending.
            if (_finished == false)
            {
                if (null == this.Items || this.Items.Count <= 0)
                {
                    _finished = true;
                }
                else if (_curIdx + 1 >= this.Items.Count)
                {
                    _finished = true;
                }
            }

            return !_finished;
        }

        private FudousanSeikyuuCtxVM CurrentCtxVM
        {
            get
            {
                // Valid only after DoNext has moved _curIdx to a real row. At -1 the indexer
                // throws.
                return this.Items[_curIdx];
            }
        }

        #endregion

        #region (ICommand) DoNextCmd

        private RelayCommand _doNextCmd;

        public ICommand DoNextCmd
        {
            get
            {
                if (_doNextCmd == null)
                    _doNextCmd = new RelayCommand(OnDoNextCmd);
                return _doNextCmd;
            }
        }

        private void OnDoNextCmd(object par)
        {
            try
            {
                // After a TJSSub navigation has ended once, Next routes to OnDoFinishCmd instead
                // of starting another request.
                if (_bFinishTJSSub)
                {
                    OnDoFinishCmd(null);
                }
                else
                {
                    DoNext();
                }
            }
            catch (Exception e)
            {
                Log.Write(e);
            }
        }
        
        #endregion

        private void DoNext()
        {
            #region 前提条件を確認する

            try
            {
                if (_appParams != null)
                {
                    // Set before the emptiness check below, so it is true even when nothing
                    // remains to run.
                    _appParams.NaviExecuted = true;
                }
            }
            catch {}
            
            // 実行すべき項目がない
            if (!HasMoreElement())
            {           
                // The cursor is left unchanged, so a later call still finds nothing to run.
                ShowErrorMsg("実行すべき請求項目がありません。");
                NaviStatus = NaviViewState.FinishConfirm;                

                return;
            }

            #endregion

            // ボタンのラベル変更;
            NextButtonLabel = "次へ";

            // InNavigation makes CanClose refuse until the finish handler changes the status.
            NaviStatus = NaviViewState.InNavigation;
            
            // The cursor moves before CurrentCtxVM is read. The default view of Items is moved
            // too, so the bound list's current item follows the row being run.
            _curIdx++;
            FudousanSeikyuuCtxVM vm = this.CurrentCtxVM;
            CollectionViewSource.GetDefaultView(this.Items).MoveCurrentTo(vm);

            vm.SetProgress(TJSSeikyuuCtxState.Doing);

            // 「次に印刷」するように促すやつを消す
            ConfirmNextMsgVisibility = Visibility.Collapsed;
            // エラーメッセージを消去する．

            ErrorMsgVisibility = Visibility.Collapsed;

            try
            {
                // Failures while pumping are ignored, so navigation still starts.
                DoPumpAndWait();
            }
            catch { }
            // 実行
            Engine.Navigate(vm.Ctx);
        }

        protected override void OnTJSNavigationFinished(TJSNavigationFinishedEventArgs e)
        {
            bool bDoAutoNext = false; //次項目にナビゲートするフラグ
            bool bSaveResult = false; //ファイルの保存フラグ
            // CurrentCtxVM is still the row DoNext started, because _curIdx changes only in
            // DoNext.
            FudousanSeikyuuCtxVM vm = this.CurrentCtxVM;

            #region セッション情報の更新
            try
            {
                //相互件のデータを保証するためここでセットして保存する
                if (e.Reason == TJSNavigationFinishReason.Completed)
                {
                    // Results are kept only for a Completed navigation. A failure in storing them
                    // below clears this flag and drops the row to ErrorWhenStoring.
                    bSaveResult = true;

                    vm.SetProgress(TJSSeikyuuCtxState.Completed);  // 終了
                    //自動次項目処理
                    if (this.AutoNavigate && vm.Ctx.CanAutoNavigationType())
                        bDoAutoNext = true;

                    #region データの保存

                    try
                    {
                        SetResultContents(vm.Ctx.KeyInfoBag, vm.Ctx.FudousanJikou);

                        DeleteDownloadedContentsFile();
                    }
                    catch (Exception ex)
                    {
                        Log.Write(ex);
                        // 保存_エラーの値を設定しておく
                        vm.SetProgress(TJSSeikyuuCtxState.ErrorWhenStoring);


                        ShowErrorMsg("取得データの保存に失敗しました");
                        bDoAutoNext = false;
                        bSaveResult = false;
                    }

                    #endregion

                    // The next-item prompt is shown even when storing failed; the error message
                    // appears beside it.
                    ConfirmNextMsgVisibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    // A session timeout is recorded as ErrorWhenStoring; every other unfinished
                    // reason is recorded as Error.
                    if (e.Reason == TJSNavigationFinishReason.SessionTimeout)
                    {
                        vm.SetProgress(TJSSeikyuuCtxState.ErrorWhenStoring);
                    }
                    else
                    {
                        vm.SetProgress(TJSSeikyuuCtxState.Error);
                    }

                    //エラーをメッセージで表示する。
                    ShowErrorMsg(e);
                }
            }
            catch (Exception ex2)
            {
                Log.Write(ex2);
            }

            try
            {
                //最終結果の保存はうまくいっているのに，セッションのファイルだけ保存に失敗している．
                AppCtx.SessionFolder.SeikyuuSession.State = TJSSeikyuuCtxState.Completed;
                // The session is marked Completed whatever the outcome of the row.
                AppCtx.SessionFolder.SaveSeikyuuSession();
            }
            catch (Exception ex2)
            {
                // If the session cannot be saved, a Completed row loses auto-advance and an error
                // is shown, although the row's own state stays Completed.
                Log.Write(ex2);
                //保存に失敗したら完了とは見做さない。
                if (vm.Ctx.State == TJSSeikyuuCtxState.Completed)
                {
                    bDoAutoNext = false;
                    ShowErrorMsg("セッション状態の保存に失敗しました");
                }
            }

            #endregion

            #region 結果がうまくいっていれば，新規/V TJSFudousanJikou であれば，物件所在図出力処理を実行する
            // Runs only after a successful store: any old error message is hidden. For new
            // (Shinki) requests with RunMojNavi on, the MOJOPS navigator runs between two pumps.
            // Its failures are only logged and do not change the row's state.
            if (bSaveResult)
            {
                try
                {
                    if (ErrorMsgVisibility != System.Windows.Visibility.Collapsed)
                    {
                        ErrorMsgVisibility = System.Windows.Visibility.Collapsed;
                    }
                }
                catch { }

                if (vm.Ctx.FudousanJikou != null 
                 && vm.Ctx.FudousanJikou.Syurui == TJSFudousanSeikyuuSyurui.Shinki 
                 && this.AppCtx.RunMojNavi)
                {
                    try
                    {
                        DoPumpAndWait();
                    }
                    catch { }

                    try
                    {
                        RunMOJOPSNavigator(vm.Ctx.KeyInfoBag, vm.Ctx.KeyInfoBag.TJDataDir);
                    }
                    catch (Exception e2)
                    {
                        Log.Write(e2);
                    }

                    try
                    {
                        DoPumpAndWait();
                    }
                    catch { }
                }

            }
            #endregion

            if (AppCtx.AppMode == TJSNaviAppMode.TJSSub)
            {
                // Set whatever the outcome, so the next button press finishes instead of
                // navigating.
                _bFinishTJSSub = true;
                if (_appParams != null && _appParams.LastSeikyuu)
                {
                    //終了ボタンを押して欲しい
                    NaviStatus = NaviViewState.FinishConfirm;
                    #region 正常に終わったので，アプリ終了する
                    try
                    {
                        // For the last request the window closes by itself only if the last Result
                        // is Completed; otherwise FinishConfirm waits for the user.
                        if (AppCtx.SessionFolder.SeikyuuSession.Results.Last().State == TJSSeikyuuCtxState.Completed)
                        {
                            //正常な終了状態
                            CloseMainWindow();
                        }
                    }
                    catch { }
                    #endregion
                }
                else
                {
                    // Status is set before any close, so CanClose does not refuse the
                    // CloseMainWindow below.
                    NaviStatus = NaviViewState.NextConfirm;
                    if (bDoAutoNext && this.AutoNavigate) //最終ページではない場合に，自動的に次に進む
                    {
                        //アプリを終了する -> 親が呼び出すだろう．
                        CloseMainWindow();
                        return;
                    }
                }
            }
            else
            {
                #region 次の項目の実行
                // Outside TJSSub, an auto-advance calls DoNext directly, which moves the cursor
                // and navigates again. Without auto-advance the status waits for the user.
                if (HasMoreElement())
                {
                    if (bDoAutoNext)
                    {
                        DoNext();
                    }
                    else
                    {
                        NaviStatus = NaviViewState.NextConfirm;
                    }
                }
                else
                {
                    // 終了ボタンを押すのを促す．
                    NaviStatus = NaviViewState.FinishConfirm;
                }
                #endregion
            }
        }

        public override void DoClose()
        {
            try
            {
                // In TJSSub mode the parent is activated and the session is marked Completed. The
                // current AutoNavigate and RunMojNavi are exported into session.AppParams before
                // saving. Failures are logged, and base.DoClose still runs.
                if (AppCtx.AppMode == TJSNaviAppMode.TJSSub)
                {
                    //親ウィンドウのアクティブ化
                    this.ActiveParentWindow();

                    TJSSeikyuuSession session = AppCtx.SessionFolder.SeikyuuSession;

                    session.State = TJSSeikyuuCtxState.Completed;

                    if (session.AppParams != null && _appParams != null)
                    {
                        _appParams.AutoNavigate = AutoNavigate;
                        _appParams.RunMojNavi = AppCtx.RunMojNavi;

                        _appParams.ExportTo(session.AppParams);
                    }

                    AppCtx.SessionFolder.SaveSeikyuuSession();
                }
            }
            catch (Exception e)
            {
                Log.Write(e);

            }

            base.DoClose();
        }

        private void RunMOJOPSNavigator(TJSKeyInfoBag keyInfoBag, string tjDataDir)
        {
            // The key info's lot code comes first, with GetSeikyuuTibanCode as the fallback. If
            // both are empty, the navigator does not run at all.
            string tibanCode = keyInfoBag.Tibancd;
            if (string.IsNullOrEmpty(tibanCode))
            {
                tibanCode = GetSeikyuuTibanCode();
            }

            if (String.IsNullOrEmpty(tibanCode))
            {
                return;
            }

            // The runner gets a request that carries only the current row's property kind, Heisa,
            // lot code, location text and ChibanOrKaoku.
            MOJOPSRunner runner = new MOJOPSRunner();
            runner.SeikyuuCtx.ServiceKubun = TJSServiceKubun.Fudousan;
            runner.SeikyuuCtx.FudousanJikou.FudousanKind = this.CurrentCtxVM.Ctx.FudousanJikou.FudousanKind;
            runner.SeikyuuCtx.FudousanJikou.Heisa = this.CurrentCtxVM.Ctx.FudousanJikou.Heisa;

            runner.SeikyuuCtx.FudousanJikou.SyozaiCtx.TibanCode = tibanCode;
            runner.SeikyuuCtx.FudousanJikou.SyozaiCtx.SyozaiText = this.CurrentCtxVM.Ctx.FudousanJikou.SyozaiCtx.SyozaiText;

            runner.SeikyuuCtx.FudousanJikou.ChibanOrKaoku = this.CurrentCtxVM.Ctx.FudousanJikou.ChibanOrKaoku;
            runner.Run(this.AppCtx.MainWindow);

            // ファイルを TJデータ保存先に保存する．

            if (!string.IsNullOrEmpty(tjDataDir))
            {
                // The result is copied only when both a data directory and an informer file path
                // exist; the directory is created if missing.
                string fromPath = runner.InformerPath;
                if (!string.IsNullOrEmpty(fromPath))
                {
                    if (!Directory.Exists(tjDataDir))
                    {
                        Directory.CreateDirectory(tjDataDir);
                    }

                    string fileName = Path.GetFileName(fromPath);

                    string toPath = Path.Combine(tjDataDir, fileName);

                    // The copy overwrites any file of the same name in the data directory.
                    File.Copy(fromPath, toPath, true);

                    if (null != keyInfoBag)
                    {
                        keyInfoBag.InformerFPath = toPath;

                        MojInformerF mojInfo = new MojInformerF();
                        // The site code is read from the source file before that file is deleted
                        // below. The site name is looked up only when a code was found.
                        mojInfo.LoadFromInformerfXml(fromPath);
                        keyInfoBag.SiteCode = mojInfo.Sitecode;

                        if (!string.IsNullOrEmpty(keyInfoBag.SiteCode))
                        {
                            keyInfoBag.SiteName = SiteInfoCacheManager.GetSiteName(SiteInformationKubun.Fudousan, keyInfoBag.SiteCode);
                        }
                    }
                    
                    try
                    {
                        // The source file is deleted after its copy is made. A failed delete is
                        // only logged.
                        if (File.Exists(fromPath))
                            File.Delete(fromPath);
                    }
                    catch (Exception e)
                    {
                        Log.Write(e);
                    }
                    
                }
            }
        }

    }
}
