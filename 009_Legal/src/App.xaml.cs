/*
 * Starts the WPF app as a batch print runner. It merges a base theme and, on NT versions below
 * 6.0, an extra XP theme, then runs BatchPrintApp with the command-line arguments and shuts down.
 * Any exception from Run is shown in a message box. Unhandled dispatcher exceptions are logged as
 * critical and end the process with code -1.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Legal.Util.Logging;

namespace Legal
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Logger used only by the unhandled-exception handler.
        /// </summary>
        private static ILog Log = Logger.GetLog(typeof(App));
        
        /// <summary>
        /// 起動時
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            //Windowsバージョンを取る
            int iSystemOSVersion = GetSystemOSVersion();

            //共通スタイルの指定
            ResourceDictionary ThemeBaseDictionary = new ResourceDictionary();
            // The base theme is merged first, so any key the XP dictionary also defines is
            // overridden by it, since later merged dictionaries win.
            ThemeBaseDictionary.Source = new Uri("ZendaLio;component/Theme/ThemeBase.xaml", UriKind.RelativeOrAbsolute);
            Application.Current.Resources.MergedDictionaries.Add(ThemeBaseDictionary);

            //WindowsXPスタイルの指定
            if (iSystemOSVersion > 0 && iSystemOSVersion < 600)
            {
                // Non-NT platforms return -1 and fail the > 0 test, so only NT versions below 6.0,
                // e.g. 5.1 → 501, get this theme.
                ResourceDictionary ThemeXPDictionary = new ResourceDictionary();
                ThemeXPDictionary.Source =
                    new Uri("ZendaLio;component/Theme/ThemeXP.xaml", UriKind.RelativeOrAbsolute);
                Application.Current.Resources.MergedDictionaries.Add(ThemeXPDictionary);
            }

            // BatchPrintAppの初期化
            var batchPrintApp = new global::Legal.BatchPrint.BatchPrintApp();

            // BatchPrintAppの起動
            try
            {
                // Shutdown follows whether Run returns or throws.
                batchPrintApp.Run(e.Args);
            }
            catch (Exception ex)
            {
                // Only the message is shown; this exception is not logged.
                MessageBox.Show("エラー：" + ex.Message);
            }

            Shutdown();
        }

        /// <summary>
        /// 終了
        /// </summary>
        private void Application_Exit(object sender, ExitEventArgs e)
        {
            // The exit code is 0 even when Run threw.
            e.ApplicationExitCode = 0;
        }

        /// <summary>
        /// Marks the exception handled, then terminates with exit code -1.
        /// </summary>
        private void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            //例外が処理されていない場合は未処理として終了
            Exception ex = new Exception("未処理の例外が発生したため強制終了します。", e.Exception);
            // The original exception is kept as the inner exception, so the log retains its
            // details.
            Log.Write(ex, "DispatcherUnhandledException", LogSeverity.Critical);
            //例外を処理済みとする
            e.Handled = true;

            //エラーメッセージ 
            MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
            //終了処理
            System.Environment.Exit(-1);
        }

        /// <summary>
        /// Windowsバージョンの確認
        /// </summary>
        /// <returns></returns>
        private int GetSystemOSVersion()
        {
            int iReturn = -1;

            //OS Versionの取得
            System.OperatingSystem os = System.Environment.OSVersion;

            // Version is encoded as Major*100+Minor, e.g. 6.1 → 601.
            if (System.PlatformID.Win32NT == os.Platform)
            {
                //// Win32NT (Windows NT 上で動作する 32 ビット オペレーティング システム)
                iReturn = os.Version.Major * 100 + os.Version.Minor;
            }
            return iReturn;
        }
    }
}
