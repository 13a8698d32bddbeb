/*
 * Window that hosts the navigation view, reaches the presenter through that view, and lets the
 * presenter decide whether a close may proceed.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Legal.TJSNavigator.Fudousan.UI
{
    /// <summary>
    /// MOJOPSNaviWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MOJOPSNaviWindow : Window
    {
        public MOJOPSNaviWindow()
        {
            InitializeComponent();
        }

        public MOJOPSNaviPresenter GetPresenter()
        {
            return this.NaviView.GetPresenter();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            var presenter = this.GetPresenter();
            if (presenter != null)
            {
                // If the presenter allows closing, DoClose runs before the window goes away;
                // otherwise setting Cancel keeps it open.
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
    }
}
