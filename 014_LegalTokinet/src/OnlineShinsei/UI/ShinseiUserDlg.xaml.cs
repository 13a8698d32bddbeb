/*
 * Code-behind for registering an applicant ID or changing its password. OK requires a non-empty id
 * on the ShinseiUserID DataContext. It then copies the PasswordBox text into that object and
 * closes with DialogResult true.
 */
using System.Windows;

namespace Legal.Tokinet.OnlineShinsei.UI
{
    /// <summary>
    /// 申請者IDの登録・パスワード変更（DataContext は ShinseiUserID。IsNewMode でなければIDは変えられません）
    /// </summary>
    public partial class ShinseiUserDlg : Window
    {
        public ShinseiUserDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 入力したパスワードを ShinseiUserID に移して閉じます。
        /// </summary>
        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            ShinseiUserID user = (ShinseiUserID)DataContext;
            if (string.IsNullOrEmpty(user.id))
            {
                MessageBox.Show(this, "申請者ＩＤを入力してください");
                return;
            }
            // The password is copied by hand because PasswordBox.Password cannot be data-bound.
            user.password = passwordBox.Password;
            DialogResult = true;
        }
    }
}
