/*
 * Runs the launcher when the WPF application starts and turns its result into the process exit
 * code. An exception that reaches the dispatcher unhandled is shown in a message box and ends the
 * process with -1.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Threading;

namespace GarvaZa
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            var pg = new AppStartup();

            var ret = pg.Run(e.Args);
        
            //NOTE:戻り値を渡せないと0のまま返る。その場合でもこの呼び出しは行う
            Application.Current.Shutdown(ret);
        }

        private void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            var msg = new StringBuilder();

            msg.AppendLine("アプリケーションの起動に失敗しました。");
            msg.AppendLine();
            msg.AppendLine("理由：");

            // The header text is built first, so the box still appears with a generic message when
            // no exception object is present.
            if ((e != null) && (e.Exception != null))
            {
                msg.AppendLine(e.Exception.Message);
            }

            MessageBox.Show(msg.ToString(), @"アプリケーション起動");

            //NOTE: App.Exitを呼んでも例外で落ちたとき、returnが0になるので、途中で終わらせる
            Environment.ExitCode = -1;
            Environment.Exit(-1);
        }
    }
}
