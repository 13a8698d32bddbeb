/*
 * Code-behind for JuryoDialog: OK closes it with DialogResult true, a menu item prints the browser
 * control's content, closing is refused while a print is running, and the browser is disposed once
 * the window has closed.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls;

namespace Legal.Tokinet.Anken.Juryo
{
    /// <summary>
    /// JuryoDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class JuryoDialog : Window
    {
        public JuryoDialog()
        {
            InitializeComponent();
        }

        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            browser.Print(true);
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            browser.Dispose();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling the close keeps Window_Closed, and so browser.Dispose, from running while
            // a print is still in progress.
            if (browser.Printing)
            {
                MessageBox.Show("印刷中です");
                e.Cancel = true;
            }
        }
    }
}
