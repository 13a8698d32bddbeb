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
            _returnValue = new ExchangerApp().Run(e.Args);
            this.Shutdown();
        }

        private void Application_Exit(object sender, ExitEventArgs e)
        {
            e.ApplicationExitCode = _returnValue;
        }
    }
}
