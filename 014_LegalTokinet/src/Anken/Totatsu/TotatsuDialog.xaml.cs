/*
 * Shows the arrival notice in the embedded browser and prints it from a menu item. The window owns
 * the browser: it disposes it once closed, and it refuses to close while a print is running, so
 * the browser is never disposed mid-print.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace Legal.Tokinet.Anken.Totatsu
{
    /// <summary>
    /// TotatsuDialog.xaml の相互作用ロジック（到達通知の表示と印刷）
    /// </summary>
    public partial class TotatsuDialog : Window
    {
        public TotatsuDialog()
        {
            InitializeComponent();
        }

        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the modal window, and that close still goes through
            // Window_Closing, so the printing check also applies to the OK button.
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

        /// <summary>
        /// 印刷中は閉じない（印刷の途中でブラウザを破棄しないため）
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (browser.Printing)
            {
                MessageBox.Show("印刷中です");
                e.Cancel = true;
            }
        }
    }
}
