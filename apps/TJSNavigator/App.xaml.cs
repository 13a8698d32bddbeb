/*
 * Initialises TJSNavigatorApp from the command-line arguments and shows the window from its
 * context, which is also set as Application.MainWindow. If Init or Show throws, the exception is
 * logged, its message is shown with the navigator title, and the process exits with -1.
 */
using System;
using System.Windows;
using Legal.Util.Logging;

namespace Legal.TJSNavigator
{
    /// <summary>
    /// 登記情報ナビゲータの起動：TJSNavigatorApp.Init が起動引数から実行コンテキストを作り、そのウィンドウを表示します。
    /// ウィンドウを閉じると終わります。
    /// </summary>
    public partial class App : Application
    {
        private static readonly ILog Log = Logger.GetLog(typeof(App));

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                TJSNavigatorApp app = new TJSNavigatorApp();
                app.Init(e.Args);
                this.MainWindow = app.AppCtx.MainWindow;
                this.MainWindow.Show();
            }
            catch (Exception ex)
            {
                Log.Write(ex);
                MessageBox.Show(ex.Message, "登記情報ナビゲータ");
                this.Shutdown(-1);
            }
        }
    }
}
