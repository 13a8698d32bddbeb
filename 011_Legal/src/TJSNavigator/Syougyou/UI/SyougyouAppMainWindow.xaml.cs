/*
 * Hosts the main view and lets that view's presenter decide whether the window may close.
 */
using System.Windows;
using System.Windows.Controls;
using Legal.TJSNavigator.UI.Controls.TJSNaviBrowser;
using Legal.ToukiJouhouService.UI.Controls.TJSNavigator;
using System.Windows.Interop;
using Legal.Util.Logging;
using System.ComponentModel;
using System.Windows.Threading;
using Legal.TJSNavigator.Syougyou.UI;
using Legal.TJSNavigator.Syougyou;

namespace Legal.TJSNavigator.Syougyou.UI
{
    /// <summary>
    /// SyougyouAppMainWindow.xaml
    /// </summary>
    public partial class SyougyouAppMainWindow : Window
    {

        public SyougyouAppMainWindow()
        {
            InitializeComponent();
        }

  
        public SyougyouAppMainPresenter GetPresenter()
        {
            return this.MainView.GetPresenter();
        }


        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Exceptions from the presenter are swallowed, and the close then goes ahead without
            // being cancelled.
            try
            {
                SyougyouAppMainPresenter presenter = this.GetPresenter();
                // With no presenter, the window closes without calling CanClose or DoClose.
                if (presenter != null)
                {
                    // If CanClose returns true, DoClose runs and the window then closes; if it
                    // returns false, the close is cancelled.
                    if (presenter.CanClose())
                    {
                        presenter.DoClose();

                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch { }
        }
    }
}
