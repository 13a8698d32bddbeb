/*
 * Code-behind for a window with a browser control that prints from a menu item and closes from a
 * button.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.Tokinet.Anken.Shinsei.Shintaku
{
    /// <summary>
    /// ShintakuDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class ShintakuDialog : System.Windows.Window, System.IDisposable
    {
        public ShintakuDialog()
        {
            InitializeComponent();
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.browser.Print(true);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #region Dispose処理
        /// <summary>
        /// Closing the window does not call this, so the owner must dispose the dialog to release
        /// the browser.
        /// </summary>
        public void Dispose()
        {
            this.browser.Dispose();
        }
        #endregion
    }
}
