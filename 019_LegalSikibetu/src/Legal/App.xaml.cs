/*
 * Starts the program as a single instance: a named mutex stops a second copy, and then the startup
 * handler builds the application context. If the context has a main window it is shown modally;
 * otherwise the context runs without a window and its result becomes the exit code. Normal exit
 * and unhandled exceptions both end in Environment.Exit.
 */
using System;
using System.Windows;

using Legal.Sikibetu;
using Legal;
using System.Threading;

namespace Legal
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Exit code handed to Environment.Exit. It stays 0 after a windowed run, is -1 for a
        /// duplicate start or a missing context, and otherwise takes the context's ReturnValue.
        /// </summary>
        private int _ReturnValue = 0;
        /// <summary>
        /// Kept in a static field so the owned mutex stays referenced for the life of the process.
        /// </summary>
        private static Mutex mSingleInstanceMutex;

        /// <summary>
        /// スタートアップ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // createdNew is false when another process already holds the named mutex; otherwise
            // this process owns it, because initiallyOwned is true.
            bool createdNew;

            // ミューテックスの初期化
            mSingleInstanceMutex = new Mutex(true, "Legal.LTSikibetuApp", out createdNew);

            // 起動済みの場合
            if (!createdNew)
            {
                this._ReturnValue = -1;
                // Ends the process at once with -1, before the application object is built.
                Environment.Exit(-1);
            }

            Legal.Sikibetu.LTSikibetuApp app = new Legal.Sikibetu.LTSikibetuApp();

            // The command-line arguments decide, inside Init, whether AppCtx gets a main window.
            app.Init(e.Args);

            if (app.AppCtx != null)
            {
                if (app.AppCtx.MainWindow != null)
                {
                    // Blocks until the main window closes; the exit code is left at 0.
                    app.AppCtx.MainWindow.ShowDialog();
                    //  解放
                    this.Shutdown();
                }
                else
                {
                    // Runs without a window; ReturnValue, cast to int, becomes the process exit
                    // code.
                    app.AppCtx.DoExec();
                    this._ReturnValue = (int)app.AppCtx.ReturnValue;
                    this.Shutdown();
                }
            }
            else { this._ReturnValue = -1; this.Shutdown(); }
        }

        /// <summary>
        /// 終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Application_Exit(object sender, ExitEventArgs e)
        {
            //  解放
            this.Shutdown();
            // Forces the process to end with the stored code as its exit code.
            Environment.Exit(this._ReturnValue);
        }

        /// <summary>
        /// 例外処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // Shows the exception message and then ends the process with -1; the exception is
            // never marked handled.
            MessageBox.Show(e.Exception.Message, "未処理の例外検出：強制終了します");
            //  解放
            this.Shutdown();
            Environment.Exit(-1);
        }
    }
}
