/*
 * Initialises TokiGWApp from the arguments and runs its context. A context that runs a message
 * loop keeps the application alive after Run returns, and any other context shuts down with 0. An
 * exception is logged, shown with the GW title, and ends the process with -1.
 */
using System;
using System.Windows;
using Legal.Util.Logging;

namespace Legal.TokiGWAppLib
{
    /// <summary>
    /// 登記情報GWアプリの起動：/Folder=&lt;セッションのフォルダ&gt; [/SessionFileName=&lt;ファイル名&gt;]。
    /// TokiGWApp.Init が依頼からコンテキストを作り、Run します。ウィンドウを出すコンテキスト（IsMessageLoopTypeApp）は
    /// ウィンドウを閉じると 0 で、ほかは Run を終えると 0 で、実行できなければ -1 で終わります。
    /// </summary>
    public partial class App : Application
    {
        private static readonly ILog Log = Logger.GetLog(typeof(App));

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                TokiGWApp app = new TokiGWApp();
                app.Init(e.Args);
                app.AppCtx.Run();
                if (app.AppCtx.IsMessageLoopTypeApp)
                {
                    // Returning without Shutdown leaves the application running, so the context's
                    // window stays open until it is closed.
                    return;
                }
                this.Shutdown(0);
            }
            catch (Exception ex)
            {
                Log.Write(ex);
                MessageBox.Show(ex.Message, "登記情報GW");
                this.Shutdown(-1);
            }
        }
    }
}
