/*
 * Initialises TJSPDFImporterApp from the arguments and runs it without opening a window. Any
 * exception from Init or RunApp is logged and turns the exit code into -1.
 */
using System;
using System.Windows;
using Legal.Util.Logging;

namespace Legal.TJSPDFImporter
{
    /// <summary>
    /// PDF取込みの起動：/Folder=&lt;セッションのフォルダ&gt; [/SessionFileName=&lt;ファイル名&gt;] [/gaiji=no]。
    /// ウィンドウは出さず、取り込み終えたら 0、取り込めなかったら -1 で終了します。
    /// </summary>
    public partial class App : Application
    {
        private static readonly ILog Log = Logger.GetLog(typeof(App));

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            int returnValue = 0;
            try
            {
                TJSPDFImporterApp app = new TJSPDFImporterApp();
                app.Init(e.Args);
                app.RunApp();
            }
            catch (Exception ex)
            {
                Log.Write(ex);
                returnValue = -1;
            }
            // Shutdown is reached on both the success and the failure path, so the process does
            // not stay open once the work is done.
            this.Shutdown(returnValue);
        }
    }
}
