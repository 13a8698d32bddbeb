/*
 * Shows a result dialog. Before showing it, the caller sets the message text and can switch to the
 * warning button set. Each button closes the dialog with a DialogResult that the caller reads
 * after ShowDialog returns.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.Sikibetu.Teikyou.UI.Main
{
    /// <summary>
    /// CheckResultDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class CheckResultDialog : Window
    {
        public CheckResultDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示するメッセージの設定
        /// </summary>
        /// <param name="message"></param>
        public void SetMessage(string message)
        {
            this.ResultArea.Text = message;
        }

        /// <summary>
        /// 警告表示に
        /// </summary>
        public void SetWarning()
        {
            // Swaps the visible button set; call it before the dialog is shown.
            this.NormalButtonArea.Visibility = Visibility.Collapsed;
            this.WarningButtonArea.Visibility = Visibility.Visible;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult works only on a window opened with ShowDialog; otherwise WPF
            // throws InvalidOperationException.
            this.DialogResult = true;
            this.Close();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // The only handler that returns false; the other two return true.
            this.DialogResult = false;
            this.Close();
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }
    }
}
