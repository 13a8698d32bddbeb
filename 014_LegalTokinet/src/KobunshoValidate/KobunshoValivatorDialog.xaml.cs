/*
 * Dialog that shows a browser control, can print its contents, refuses to close while printing,
 * and disposes the browser after closing.
 */
using System.Windows;

namespace Legal.Tokinet.KobunshoValidate {
    public partial class KobunshoValivatorDialog : Window {
        public KobunshoValivatorDialog() {
            InitializeComponent();
            // Window_Activated clears this, so the dialog only opens above other windows instead
            // of staying on top.
            Topmost = true;
        }
        private void OkButtonClick(object sender, RoutedEventArgs e) {
            DialogResult = true;
        }
        private void MenuItem_Click(object sender, RoutedEventArgs e) {
            browser.Print(true);
        }
        private void Window_Closed(object sender, System.EventArgs e) {
            browser.Dispose();
        }
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            // Cancelling here keeps Window_Closed, and so browser disposal, from running while
            // Printing is true.
            if (browser.Printing) {
                MessageBox.Show("印刷中です");
                e.Cancel = true;
            }
        }
        private void Window_Activated(object sender, System.EventArgs e) {
            Topmost = false;
        }
    }
}
