/*
 * Runs LTokinetApp.Run with the arguments and passes its result out as the exit code in
 * Application_Exit. An exception, such as the ArgumentException for an unknown action, is shown
 * and gives exit code -1.
 */
using System;
using System.Windows;

namespace Legal.Tokinet
{
    /// <summary>
    /// LTokinet.exe の起動（LTokinetApp が引数の処理を行います）
    /// </summary>
    public partial class App : Application
    {
        private int _returnValue = 0;

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                _returnValue = new LTokinetApp().Run(e.Args);
            }
            catch (Exception ex)
            {
                MessageBox.Show("エラー：" + ex.Message);
                _returnValue = -1;
            }
            this.Shutdown();
        }

        private void Application_Exit(object sender, ExitEventArgs e)
        {
            e.ApplicationExitCode = _returnValue;
        }
    }
}
