/*
 * Builds a MiharibanManager, loads it and shows a MiharibanWindow over it. If any of these three
 * steps throws, the message is shown and the process shuts down with exit code -1.
 */
using System;
using System.Windows;
using Legal.Tokinet.Model.Mihariban;

namespace Legal.Tokinet.Mihariban
{
    /// <summary>
    /// Mihariban.exe の起動: お知らせと処理状況を読み込み、見張り番のウィンドウを表示します。
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                MiharibanManager manager = new MiharibanManager();
                manager.Load();
                new MiharibanWindow(manager).Show();
            }
            catch (Exception ex)
            {
                // 設定のパス (SymbolMap) やリソースが読めないとき
                MessageBox.Show("エラー：" + ex.Message);
                this.Shutdown(-1);
            }
        }
    }
}
