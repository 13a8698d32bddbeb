/*
 * Runs ExchangerApp.Run with the command-line arguments, keeps its result in _returnValue, and
 * hands that result back as the process exit code when the application exits.
 */
using System;
using System.Windows;

namespace Legal.Tokinet.Exchanger
{
    /// <summary>
    /// LTokinetExchanger.exe の起動（ExchangerApp が引数の処理を行います）
    /// </summary>
    public partial class App : Application
    {
        private int _returnValue = 0;

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                _returnValue = new ExchangerApp().Run(e.Args);
            }
            catch (Exception ex)
            {
                // セッションファイルが読めない・書けないとき（結果は書き戻せません）
                MessageBox.Show("エラー：" + ex.Message);
                _returnValue = ExchangerApp.StateError;
            }
            // Shutdown is called without a code. Application_Exit then sets the exit code from
            // _returnValue, so a caught exception still ends the process with StateError (-1).
            this.Shutdown();
        }

        private void Application_Exit(object sender, ExitEventArgs e)
        {
            e.ApplicationExitCode = _returnValue;
        }
    }
}
