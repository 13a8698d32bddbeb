/*
 * Modal password entry window. It puts focus in the password box when loaded, and its button
 * copies the box's text into the ZipPasswordVM held in DataContext, then sets DialogResult to
 * true, which closes the dialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Legal.Tokinet.Exchanger.DataModel.Exchange
{
    /// <summary>
    /// UnzipPasswordDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class UnzipPasswordDialog : Window, IDisposable
    {
        protected virtual void Dispose( bool disposing )
        {
        }

        ~UnzipPasswordDialog()
        {
            Dispose( false );
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// 送信パスワードが入力された時の処理
        /// </summary>
        protected virtual void OnSetPassword()
        {
            var vm = this.DataContext as ZipPasswordVM;
            // With no ZipPasswordVM as DataContext the entered text is not stored, yet
            // DialogResult still becomes true.
            if ( vm != null )
            {
                vm.Password1 = this.pwdBox.Password;
            }
        }

        #region （デザイン用コンストラクタ）

        public UnzipPasswordDialog()
        {
            InitializeComponent();
        }
        #endregion

        private void Window_Loaded( System.Object sender, System.Windows.RoutedEventArgs e )
        {
            this.pwdBox.Focus();
        }

        private void Button_Click( System.Object sender, System.Windows.RoutedEventArgs e )
        {
            OnSetPassword();
            // This runs after OnSetPassword, so Password1 is set before the caller reads the
            // dialog result.
            this.DialogResult = true;
        }
    }
}
