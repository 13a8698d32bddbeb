/*
 * Checks the new password before the dialog is accepted.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.TJSNavigator.UserConfig.UI
{
    /// <summary>
    /// ChangePasswordDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class ChangePasswordDialog : Window
    {
        public ChangePasswordDialog()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(this.newpw.Text))
            {
                MessageBox.Show("新しいパスワードを入力してください");
                return;
            }

            // The length must be from 12 to 14 characters inclusive.
            if (this.newpw.Text.Length < 12 || this.newpw.Text.Length > 14)
            {
                MessageBox.Show("新しいパスワードは１２文字以上、１４文字以内で入力してください");
                return;
            }

            foreach (char c in this.newpw.Text)
            {
                // '!' to '~' is the printable ASCII range without the space. A space or any
                // full-width character is rejected, so a 13-character entry with one space fails
                // here.
                if (c < '!' || c > '~')
                {
                    MessageBox.Show("新しいパスワードは英大文字、小文字、数字、記号を半角文字で入力してください");
                    return;
                }
            }
            // The dialog is accepted only after all three checks have passed.
            this.DialogResult = true;
        }
    }
}
