/*
 * Runs the session's requests one after another, each in a separate navigator process, and binds
 * the request list to the controller window. SetAppCtx copies each qualifying request into both
 * the session's Results and Items, so the two lists stay index-aligned. OnInitUI then calls
 * DoNextNavigation, which advances _curIdx, writes a one-request session file and starts the child
 * process. When that process exits, FinishProcessAction runs on the UI thread, reads the child's
 * session file back and merges its result into the slot at _curIdx. It then saves the whole
 * session and either starts the next item or finishes. The flags _finished and
 * _bForeceKillExecuted decide when the loop stops.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using Legal.TJSNavigator.UI;
using Legal.ToukiJouhouService.DataModel;
using Legal.ToukiJouhouService.UI.Controls.TJSNavigator;
using System.IO;
using Legal.Util.LXml;
using System.Windows.Data;
using Legal.UI.Util.MVVM;
using System.Windows.Input;
using System.Xml.Linq;
using Legal.Util.Logging;
using System.Windows;
using System.IO.Packaging;
using System.Windows.Interop;
using Legal.FENROBEX.Site;

namespace Legal.TJSNavigator.Fudousan.UI
{
    //不動産通常画面の請求対象のバインド、メイン F5クリックとSTOP F6クリック制御のViewModel
    public class FudousanAppControllerPresenter : AppMainPresenterBase
    {
        private static readonly ILog Log = Logger.GetLog(typeof(FudousanAppControllerPresenter));


        #region Process処理関連

        /// <summary>
        /// Child-process session files are written under the session root with these fixed names,
        /// so each run overwrites the previous one and the file is deleted after it has been read
        /// back.
        /// </summary>
        const string NAVI_PROCESS_SESSION_FILENAME = "_SNaviSession.xml";
        const string MOJOPS_PROCESS_SESSION_FILENAME = "_MojopsSession.xml";

        /// <summary>
        /// Once HasMoreElement sets this flag it stays set until SetAppCtx resets it, so the loop
        /// cannot restart by itself.
        /// </summary>
        private bool _finished = false;
        /// <summary>
        /// When set, FinishProcessAction ends the run instead of advancing. It is set by a forced
        /// exit, by a child that reports it did not navigate, and by a child that returns no
        /// result.
        /// </summary>
        bool _bForeceKillExecuted = false; //呼出側から強制的に終了する場合に流れをコントロール
        private DetachedNavigatorProcessState _dnproc;
        DetachedNavigatorProcessState DetachedNaviProcess
        {
            get
            {
                // The process state object is created on first use, so the Exited handler is
                // subscribed exactly once however often the property is read.
                if (_dnproc == null)
                {
                    _dnproc = new DetachedNavigatorProcessState();
                    _dnproc.Exited += _dprocState_Exited;
                }
                return _dnproc;
            }
        }

        void _dprocState_Exited(object sender, EventArgs e)
        {
            // Exited may be raised off the UI thread; Invoke runs FinishProcessAction
            // synchronously on the window's dispatcher, because it touches the view models and the
            // window.
            AppCtx.MainWindow.Dispatcher.Invoke(
                new Action(FinishProcessAction));
        }

        /// <summary>
        /// Must be called before OnInitUI. It rebuilds the list of items to run from the session's
        /// Requests and resets the cursor.
        /// </summary>
        public void SetAppCtx(TJSFudousanNavigatorControllerAppCtx appCtx)
        {
            this.AppCtx = appCtx;

            TJSSeikyuuSession session = AppCtx.SessionFolder.SeikyuuSession;
            if (session != null)
            {
                // Results is replaced rather than appended to, so repeated calls do not accumulate
                // entries. Index i of Results always pairs with index i of Items.
                session.Results = new TJSSeikyuuCtxCollection();

                foreach (TJSSeikyuuCtx ctx in session.Requests)
                {
                    // Only Upload requests that carry FudousanJikou are run. For example, with
                    // Requests [Upload+jikou, Browse, Upload+jikou], two entries go into Results
                    // and Items.
                    if (ctx.ServiceKubun == TJSServiceKubun.Upload 
                        && ctx.FudousanJikou != null)
                    {
                        var cloneCtx = ctx.MakeClone();
                        // The clone starts with no state, so a state left from an earlier run does
                        // not show as progress.
                        cloneCtx.State = TJSSeikyuuCtxState.Unspecified;
                        session.Results.Add(cloneCtx);

                        // The view model holds the same clone instance that went into Results;
                        // FinishProcessAction relies on this reference identity when it replaces
                        // the entry.
                        var vm = new FudousanSeikyuuCtxVM();
                        vm.Ctx = cloneCtx;
                        Items.Add(vm);
                    }
                }
            }
            // A cursor of -1 means nothing has started yet, so the first DoNextNavigation moves to
            // index 0.
            _curIdx = -1;
            _finished = false;
            // With an empty Items list (or a null one, when the session is missing), this shows
            // FinishConfirm straight away.
            if (HasMoreElement())
            {
                this.NaviStatus = NaviViewState.NextConfirm;
            }
            else
            {
                this.NaviStatus = NaviViewState.FinishConfirm;
            }

            try
            {
                // MainWindowのサイズをWindowsClient領域サイズに一致させる。
                AppCtx.MainWindow.ResizeMode = ResizeMode.NoResize;

                // The window is pinned to the top-left corner and sized to the work area, which is
                // the desktop minus the taskbar. Failures are ignored so that sizing never blocks
                // startup.
                var r = SystemParameters.WorkArea;
                AppCtx.MainWindow.Top = 0;
                AppCtx.MainWindow.Left = 0;
                AppCtx.MainWindow.Height = r.Bottom;
                AppCtx.MainWindow.Width = r.Right;
            }
            catch
            {
            }
        }

        #region 次の処理へ

        /// <summary>
        /// Advances to the next item and launches its child process. It is reached from OnInitUI
        /// for the first item and from FinishProcessAction for each later one.
        /// </summary>
        private void DoNextNavigation()
        {
            try
            {
                // Bringing the window to the front is best effort; an exception here must not stop
                // the navigation.
                AppCtx.MainWindow.Activate();
            }
            catch
            { }

            // Because _finished is sticky, this branch is also taken on any call made after the
            // last item.
            if (!HasMoreElement())
            {
                MessageBox.Show("実行すべき請求項目がありません。");
                this.NaviStatus = NaviViewState.FinishConfirm;
                return;
            }

            NaviStatus = NaviViewState.InNavigation;

            // The cursor is advanced before any use of CurrentCtxVM, so from here on it points at
            // the item being run.
            _curIdx++;
            FudousanSeikyuuCtxVM vm = CurrentCtxVM;

            // Moving the default collection view's current item selects the running row in any
            // bound list.
            CollectionViewSource.GetDefaultView(Items).MoveCurrentTo(vm);

            // 次のタスクへ
            vm.SetProgress(TJSSeikyuuCtxState.Running);

            // Items stay in the Running state until FinishProcessAction replaces them with the
            // child's result.
            StartNaviProcess();
        }

        #endregion

        /// <summary>
        /// Path of the session file that is exchanged with the TJSSub child; it is written before
        /// the launch and read back after the exit.
        /// </summary>
        private string GetNaviProcessSessionFilePath()
        {
            string path = AppCtx.SessionFolder.RootDirectory;
            string fn = Path.Combine(
                path, NAVI_PROCESS_SESSION_FILENAME);
            return fn;
        }



        private string GetMojopsProcessSessionFilePath()
        {
            string path =AppCtx.SessionFolder.RootDirectory;
            string fn = Path.Combine(
                path, MOJOPS_PROCESS_SESSION_FILENAME);
            return fn;

        }

        /// <summary>
        /// Hands exactly one request, a clone of the current one, to the child process through a
        /// session file, then starts the child in TJSSub mode.
        /// </summary>
        private void StartNaviProcess()
        {
            TJSSeikyuuSession newsession = new TJSSeikyuuSession();
            newsession.State = TJSSeikyuuCtxState.Unspecified;
            newsession.ServiceKubun = TJSServiceKubun.Upload;

            // Cloning keeps the child's copy separate from vm.Ctx, which is still referenced by
            // Results[_curIdx].
            var newCtx = CurrentCtxVM.Ctx.MakeClone();
            newCtx.State = TJSSeikyuuCtxState.Unspecified;

            newsession.Requests.Add(newCtx);
            // The parameters carry the navigation flags and the window geometry that the child
            // reads from the session file.
            newsession.AppParams = MakeAppParams();

            String path = GetNaviProcessSessionFilePath();
            // The file is saved before Start, so the child can read it as soon as it launches.
            newsession.Save(path);

            DetachedNaviProcess.Start(
                path,
                TJSNaviAppMode.TJSSub);
        }


        /// <summary>
        /// Builds the parameters that are passed to the child from the cursor position,
        /// AutoNavigate and the controller window's layout.
        /// </summary>
        private TJSAppParams MakeAppParams()
        {
            TJSFudousanAppParamCtx appParam = new TJSFudousanAppParamCtx(){ AutoNavigate=this.AutoNavigate, RunMojNavi=this.AppCtx.RunMojNavi };

            // StopStart is true only for the first item (_curIdx 0).
            if (_curIdx == 0)
            {
                appParam.StopStart = true;
            }
            else
            {
                appParam.StopStart = false;
            }
            // StopNext is the inverse of AutoNavigate: in manual mode the child stops before
            // moving to the next item.
            if (AutoNavigate)
            {
                appParam.StopNext = false;
            }
            else
            {
                appParam.StopNext = true;
            }

            // With three items, _curIdx 2 gives 3 >= 3, so LastSeikyuu is true only for the final
            // item.
            if (_curIdx + 1 >= Items.Count)
            {
                appParam.LastSeikyuu = true;
            }
            else
            {
                appParam.LastSeikyuu = false;
            }


            // The geometry and the window handle are filled in only when the main window is the
            // controller window; otherwise those fields keep their defaults.
            FudousanAppControllerWindow win = this.AppCtx.MainWindow as FudousanAppControllerWindow;

            if (win != null)
            {
                //現在のリストビューのポジションを取る
                System.Windows.Point pt
                    = win.ListView1.PointToScreen(new System.Windows.Point(0, 0));


                // The child's area starts at the list view's bottom-left corner in screen
                // coordinates. For example, a list at screen (0,40) that is 120 high gives PosTop
                // 160.
                appParam.PosLeft = pt.X;
                appParam.PosTop = pt.Y + win.ListView1.RenderSize.Height;

                appParam.PosRight = pt.X + win.ListView1.RenderSize.Width;

                // The bottom edge comes from the WorkArea element, not from the list view, so the
                // child's area spans from below the list to the bottom of WorkArea.
                pt = win.WorkArea.PointToScreen(new System.Windows.Point(0, 0));
                appParam.PosBottom = pt.Y + win.WorkArea.RenderSize.Height;

                var hdl = new WindowInteropHelper(win).Handle;
                // The handle is passed as a 64-bit number so that it fits in the serialized
                // parameters.
                appParam.Handle = hdl.ToInt64();
            }

            return appParam.MakeAppParams();
        }

        /// <summary>
        /// Copies the settings that the child may have changed back into this controller. A null
        /// session or null AppParams leaves everything unchanged.
        /// </summary>
        private void ReflectSyncAppParam(TJSSeikyuuSession resultSession)
        {
            if (resultSession == null 
                || resultSession.AppParams == null
                )
            {
                return;
            }

            // The current values are set first, so any field missing from the child's parameters
            // keeps the controller's value after ImportFrom.
            TJSFudousanAppParamCtx appParam 
                = new TJSFudousanAppParamCtx() { AutoNavigate = this.AutoNavigate, RunMojNavi = this.AppCtx.RunMojNavi };

            appParam.ImportFrom(resultSession.AppParams);

            AutoNavigate = appParam.AutoNavigate;
            AppCtx.RunMojNavi = appParam.RunMojNavi;

            // 子プロセスが自動的に起動した場合
            if (!appParam.NaviExecuted)
            {
                _bForeceKillExecuted = true;
            }
        }

        /// <summary>
        /// Launches the child in MOJOPSSub mode for the current item. It returns false, starting
        /// nothing, when no Tibancd is known and none can be looked up.
        /// </summary>
        private bool StartMOJOPSNavigator()
        {
            var ctx = CurrentCtxVM.Ctx.MakeClone();
            string tiban = ctx.KeyInfoBag.Tibancd;
            // The Tibancd from the request's key info is used first; the lookup is only a fallback
            // when that value is empty.
            if (string.IsNullOrEmpty(tiban))
            {
                // 照会先を検索
                tiban = GetSeikyuuTibanCode();
            }
            if (string.IsNullOrEmpty(tiban))
            {
                return false;
            }

            TJSSeikyuuSession newsession = new TJSSeikyuuSession();
            newsession.State = TJSSeikyuuCtxState.Unspecified;
            newsession.ServiceKubun = TJSServiceKubun.Upload;

            ctx.State = TJSSeikyuuCtxState.Unspecified;

            newsession.Requests.Add(ctx);

            // The resolved code is written into the clone's location data, so the child receives
            // it even when it came from the lookup.
            ctx.FudousanJikou.SyozaiCtx.TibanCode = tiban;

            String path = GetMojopsProcessSessionFilePath();
            // The MOJOPS run uses its own session file, so FinishProcessAction can tell the two
            // kinds of run apart by RunAppMode and read the matching file.
            newsession.Save(path);

            // 不動産ナビゲーターの場合
            DetachedNaviProcess.Start(
                path,
                TJSNaviAppMode.MOJOPSSub);

            return true;
        }

        /// <summary>
        /// Deletes the file if it exists. Failures are only logged, so cleanup never interrupts the
        /// finishing sequence.
        /// </summary>
        private void DeleteFile(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch (Exception e)
            {
                Log.Write(e);
            }
        }

        /// <summary>
        /// セッションファイル保存
        /// </summary>
        private void SaveSeikyuuSession()
        {
            // Marks the whole session Finished and saves it after every item, not only the last,
            // so completed results are on disk if the run stops midway.
            try
            {
                AppCtx.SessionFolder.SeikyuuSession.State = TJSSeikyuuCtxState.Finished;
                AppCtx.SessionFolder.SaveSeikyuuSession();
            }
            catch (Exception e)
            {
                Log.Write(e);
            }
        }

        /// <summary>
        /// プロセス終了後にコールバックされる
        /// </summary>
        private void FinishProcessAction()
        {
            // Runs on the UI thread after a child process exits. It merges that child's outcome
            // into the current item, saves the session, then continues or ends the run.
            FudousanSeikyuuCtxVM vm = CurrentCtxVM;

            // The branch is chosen by the mode the last child was started in, which decides which
            // session file is read.
            if (DetachedNaviProcess.RunAppMode == TJSNaviAppMode.MOJOPSSub)
            {
                //プロセスの実行状態を吸い上げ、次に進む。
                string newfilePath = GetMojopsProcessSessionFilePath();
                try
                {
                    TJSSeikyuuSession resultSession = TJSSeikyuuSession.Load(newfilePath);

                    // Child settings are applied before the results are checked, so a child that
                    // stopped navigation ends the run even when it produced a result.
                    ReflectSyncAppParam(resultSession);

                    // データダウンロード先
                    if (resultSession.Results != null
                        && resultSession.Results.Count > 0
                        && resultSession.Results[0] != null)
                    {
                        // The informer file is copied only when both the item's TJDataDir and the
                        // child's InformerFPath are set; otherwise the result is ignored.
                        string dlroot = vm.Ctx.KeyInfoBag.TJDataDir;
                        if (!string.IsNullOrEmpty(dlroot))
                        {
                            TJSSeikyuuCtx resultCtx = resultSession.Results[0];
                            string informerfile = resultCtx.KeyInfoBag.InformerFPath;
                            if (!string.IsNullOrEmpty(informerfile))
                            {
                                // The download folder is created on demand.
                                if (!Directory.Exists(dlroot))
                                {
                                    Directory.CreateDirectory(dlroot);
                                }

                                string file = Path.GetFileName(informerfile);
                                string destfile = Path.Combine(dlroot, file);
                                // The copy overwrites a file of the same name from an earlier run.
                                File.Copy(informerfile, destfile, true);

                                // InformerFPathが別フォルダにコピーされたことを記録
                                if (vm.Ctx.KeyInfoBag != null)
                                {
                                    vm.Ctx.KeyInfoBag.InformerFPath = destfile;

                                    var inf = new MojInformerF();
                                    // The site code is read from the original file, which still
                                    // exists here because it is deleted only after this block.
                                    inf.LoadFromInformerfXml(informerfile);

                                    vm.Ctx.KeyInfoBag.SiteCode
                                        = inf.Sitecode;

                                    if (!string.IsNullOrEmpty(vm.Ctx.KeyInfoBag.SiteCode))
                                    {
                                        vm.Ctx.KeyInfoBag.SiteName
                                            = SiteInfoCacheManager.GetSiteName(
                                                SiteInformationKubun.Fudousan,
                                                vm.Ctx.KeyInfoBag.SiteCode);
                                    }
                                }

                                // InformerFPathは最後に不要ファイルを削除
                                DeleteFile(informerfile);
                            }

                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Write(e);
                }
                finally
                {
                    // The MOJOPS session file is deleted even when loading or copying failed, so a
                    // later run cannot read a stale result.
                    DeleteFile(newfilePath);
                }

            }
            else
            {
                //プロセスの実行状態を吸い上げ、次に進む。

                string newfilePath = GetNaviProcessSessionFilePath();
                try
                {
                    TJSSeikyuuSession resultSession = TJSSeikyuuSession.Load(newfilePath);
                    ReflectSyncAppParam(resultSession);

                    // A missing or empty Results list means the child finished without an outcome,
                    // which the else branch treats as a stop.
                    if (resultSession.Results != null
                        && resultSession.Results.Count > 0
                        && resultSession.Results[0] != null)
                    {
                        // The item's state before the merge is kept so it can be restored on the
                        // new context before SetProgress is called.
                        TJSSeikyuuCtxState orista = vm.Ctx.State;

                        //セッションの更新
                        TJSSeikyuuCtx newCtx = resultSession.Results[0].MakeClone();
                        // A result still marked Running is reset to Unspecified, so the item does
                        // not look active after its process has exited.
                        if (newCtx.State == TJSSeikyuuCtxState.Running)
                        { newCtx.State = TJSSeikyuuCtxState.Unspecified; }

                        // Results and Items share the same index, so _curIdx finds the session
                        // entry for this item. The entry is swapped only when it is the same
                        // instance the view model holds.
                        TJSSeikyuuCtx oldCtx = AppCtx.SessionFolder.SeikyuuSession.Results[_curIdx];
                        if (vm.Ctx == oldCtx)
                        {
                            AppCtx.SessionFolder.SeikyuuSession.Results.RemoveAt(_curIdx);
                            AppCtx.SessionFolder.SeikyuuSession.Results.Insert(_curIdx, newCtx);
                        }
                        else
                        {
                            try
                            {
                                // A mismatch is only logged, through a thrown and caught exception
                                // so that a stack trace is captured. The view model is still
                                // updated, but the session entry is left as it was.
                                throw new Exception("FinishProcessActionでvm.Ctx!=oldCtxとなっている");
                            }
                            catch (Exception e)
                            {
                                Log.Write(e);

                            }
                        }

                        TJSSeikyuuCtxState newstate = newCtx.State;
                        // The child's state is saved in newstate, and the new context keeps the
                        // previous state until SetProgress applies newstate.
                        newCtx.State = orista;

                        vm.Ctx = newCtx;


                        vm.SetProgress(newstate);
                    }
                    else
                    {
                        // No result counts as an interrupted run: the item is reset and the loop
                        // is stopped.
                        vm.SetProgress(TJSSeikyuuCtxState.Unspecified);
                        _bForeceKillExecuted = true;
                    }
                }
                catch (Exception e)
                {
                    // A load or merge failure marks the item Warning but does not set the stop
                    // flag, so the next item still runs.
                    Log.Write(e);
                    vm.SetProgress(TJSSeikyuuCtxState.Warning);
                }
                finally
                {
                    DeleteFile(newfilePath);
                }
            }
        

            // The session is saved before the decision to continue, so each item's outcome is
            // persisted.
            SaveSeikyuuSession();
            // The loop continues only when nothing requested a stop and another item remains;
            // otherwise the window closes.
            if(!_bForeceKillExecuted && HasMoreElement())
            {
                DoNextNavigation();
            }
            else
            {
                //すべての処理が終了したのでメニューの状態を戻す
                this.NaviStatus = NaviViewState.FinishConfirm;
                CloseMainWindow();
            }
        }

        #endregion

    
        #region 請求一覧要素

        /// <summary>
        /// Entry point after the UI is ready. The first call moves the cursor from -1 to item 0 and
        /// starts its process.
        /// </summary>
        public void OnInitUI(ITJSFudousanNavigatorEngine engine)
        {

            DoNextNavigation();

        }
        #endregion

        /// <summary>
        /// Created lazily on first read, and only when the session exists; otherwise it stays null,
        /// which HasMoreElement treats as empty.
        /// </summary>
        public ObservableCollection<FudousanSeikyuuCtxVM> Items
        {
            get
            {
                if (_seikyuuList == null)
                {
                    try
                    {
                        if (AppCtx.SessionFolder.SeikyuuSession != null)
                        {
                            _seikyuuList
                                = new ObservableCollection<FudousanSeikyuuCtxVM>();
                        }
                    }
                    catch
                    {
                        //動作確認用コードの為、ここでエラー停止しない
                    }
                }

                return _seikyuuList;
            }
        }
        ObservableCollection<FudousanSeikyuuCtxVM> _seikyuuList;



        #region View関連

        #region IWindowClosingCancelable メンバ

        /// <summary>
        /// Closing is never blocked; the running child is stopped in DoClose instead.
        /// </summary>
        public override bool CanClose()
        {
            return true;
        }


        #endregion

        /// <summary>
        /// ナビゲータ終了ボタン押下時処理
        /// </summary>
        public override void DoClose()
        {
            // The child process is killed and the window closed through the same path as the
            // force-exit command.
            base.DoClose();

            //プロセスのクローズ
            OnDoForceExit(null);
        }

        /// <summary>
        /// The command is created on first access and reused after that.
        /// </summary>
        public ICommand DoForceExitCmd
        {
            get
            {
                if (_doForceExitCmd == null)
                {
                    _doForceExitCmd = new RelayCommand(OnDoForceExit);
                }
                return _doForceExitCmd;
            }
        }

        void OnDoForceExit(object par)
        {

            try
            {
                // The flag is set before Kill, so a FinishProcessAction triggered by the process
                // exit ends the run instead of starting the next item. Exceptions are logged and
                // not rethrown.
                _bForeceKillExecuted = true;
                DetachedNaviProcess.Kill();
                //すべての処理が終了したのでメニューの状態を戻す
                this.NaviStatus = NaviViewState.FinishConfirm;
                CloseMainWindow();
            }
            catch (Exception e)
            {
                Log.Write(e);
            }

        }


        RelayCommand _doForceExitCmd;


        /// <summary>
        /// Change notification is raised only when the value actually changes. The value can also
        /// be overwritten from the child's parameters in ReflectSyncAppParam.
        /// </summary>
        public bool AutoNavigate { get { return _autoNavi; }
            set
            {
                if (AutoNavigate != value)
                {
                    _autoNavi = value;
                    this.OnPropertyChanged("AutoNavigate");
                }
            }
        }
        bool _autoNavi = false;

        #endregion

        /// <summary>
        /// Reports whether an item after _curIdx exists and latches _finished when none does. For
        /// example, with two items it returns true at -1 and at 0, and false at 1 and on every
        /// later call.
        /// </summary>
        private bool HasMoreElement()
        {
            if (_finished == false)
            {

                if (Items == null || Items.Count <= 0)
                {
                    _finished = true;
                }
                else if (_curIdx + 1 >= Items.Count)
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

                // Valid only after DoNextNavigation has moved the cursor off -1; at -1 the indexer
                // throws.
                return Items[_curIdx];
            }
        }
        /// <summary>
        /// Index of the item being run, shared by Items and the session's Results.
        /// </summary>
        int _curIdx = -1;

     
    }
}
