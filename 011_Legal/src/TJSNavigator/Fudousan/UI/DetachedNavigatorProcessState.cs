/*
 * Runs the entry assembly again as a separate process for one session file and reports when it
 * ends. Start launches it with the session folder, file name and mode on the command line. Whether
 * the process exits by itself or Kill ends it, control reaches proc_Exited, which closes the
 * Process object and then raises Exited. On a natural exit that event comes from the Process
 * Exited event, which runs on a thread-pool thread unless a synchronizing object is set.
 */
using System;
using System.Diagnostics;
using Legal.Util.Logging;

namespace Legal.TJSNavigator.Fudousan.UI
{
    /// <summary>
    /// 不動産登記事項ナビゲーターのプロセス状態
    /// </summary>
    internal class DetachedNavigatorProcessState
    {
        private static Legal.Util.Logging.ILog Log = Legal.Util.Logging.Logger.GetLog(typeof(DetachedNavigatorProcessState));

        //-------------------------------
        /// <summary>
        /// 終了
        /// </summary>
        public event EventHandler Exited;

        //-------------------------------
        /// <summary>
        /// 終了
        /// </summary>
        protected virtual void OnExited()
        {
            EventHandler handler = Exited;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        //-------------------------------
        /// <summary>
        /// プロセス
        /// </summary>
        private Process _curProcess;

        //-------------------------------
        /// <summary>
        /// 動作アプリケーションモード
        /// </summary>
        public TJSNaviAppMode RunAppMode
        {
            get
            {
                return _runAppMode;
            }
        }
        /// <summary>
        /// Stays TJSSub until Start records the mode it was given.
        /// </summary>
        private TJSNaviAppMode _runAppMode = TJSNaviAppMode.TJSSub;

        //-------------------------------
        /// <summary>
        /// 開始
        /// </summary>
        public void Start( string sessionFilePath, TJSNaviAppMode appMode )
        {
            _runAppMode = appMode;

            _curProcess = new Process();

            System.Reflection.Assembly entryAsm = System.Reflection.Assembly.GetEntryAssembly();

            string naviPath = entryAsm.Location;

            _curProcess.StartInfo.FileName = naviPath;

            string dirName = System.IO.Path.GetDirectoryName( sessionFilePath );
            string fileName = System.IO.Path.GetFileName( sessionFilePath );
            // Example: C:\work\s1.xml with TJSSub gives /Folder="C:\work"
            // /SessionFileName="s1.xml" /AppMode=TJSSub; the mode is passed by its enum name.
            string cmdLine = string.Format( "/Folder=\"{0}\" /SessionFileName=\"{1}\" /AppMode={2}", dirName, fileName, appMode.ToString() );
            _curProcess.StartInfo.Arguments = cmdLine;

            // Without this the Process object never raises Exited, so the end of the child would
            // go unreported.
            _curProcess.EnableRaisingEvents = true;
            _curProcess.Exited += new EventHandler( proc_Exited );

            _curProcess.Start();
        }

        //-------------------------------
        /// <summary>
        /// 強制終了
        /// </summary>
        public void Kill()
        {
            if( _curProcess != null )
            {
                try
                {
                    // Turned off first so the exit caused by Kill is not reported a second time
                    // through the Process event.
                    _curProcess.EnableRaisingEvents = false;

                    _curProcess.Kill();
                }
                catch( Exception ex )
                {
                    Log.Write( ex );
                }

                // Reached even when Kill threw, so Exited is raised once, on the caller's thread,
                // whenever Kill runs while a process is held.
                proc_Exited(this, EventArgs.Empty);
            }
        }

        //-------------------------------
        /// <summary>
        /// 終了
        /// </summary>
        private void proc_Exited( object sender, EventArgs e )
        {
            DisposeProcess();

            OnExited();
        }

        //-------------------------------
        /// <summary>
        /// プロセスを破棄
        /// </summary>
        private void DisposeProcess()
        {
            try
            {
                if( _curProcess != null )
                {
                    _curProcess.EnableRaisingEvents = false;

                    _curProcess.Exited -= new EventHandler( proc_Exited );

                    _curProcess.Close();
                }
            }
            catch( Exception ex )
            {
                Log.Write( ex );
            }

            // Cleared even when Close threw, so a later Kill does nothing and raises no event.
            _curProcess = null;
        }


    }
}
