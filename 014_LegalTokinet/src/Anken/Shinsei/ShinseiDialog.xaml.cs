/*
 * Code-behind for a modal window holding a browser control. Its buttons close it with true or
 * false, and DoEdit records whether the edit button was the one used. Closing is refused while the
 * browser is printing.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.Tokinet.Anken.Shinsei
{
    /// <summary>
    /// ShinseiDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class ShinseiDialog : System.Windows.Window
    {
        private bool _doEdit;

        public ShinseiDialog()
        {
            InitializeComponent();
        }

        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void CancelButtonClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        /// <summary>
        /// Closed runs only after Closing was not cancelled, so the browser is disposed once the
        /// window is really gone.
        /// </summary>
        private void Window_Closed(object sender, System.EventArgs e)
        {
            browser.Dispose();
        }

        #region 最後に押されたボタン情報
        public bool DoEdit
        {
            get { return this._doEdit; }
        }

        /// <summary>
        /// _doEdit is set here and never reset, so DoEdit reads true once this button has closed
        /// the dialog.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this._doEdit = true;
            this.DialogResult = true;
        }
        #endregion

        private void Window_Closing( object sender, System.ComponentModel.CancelEventArgs e )
        {
            if (this.browser.Printing)
            {
                MessageBox.Show("印刷中です");
                // Cancelling the close keeps the window open until printing finishes.
                e.Cancel = true;
            }
        }
    }

}
