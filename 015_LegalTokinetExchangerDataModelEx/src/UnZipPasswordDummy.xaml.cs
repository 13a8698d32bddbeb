/*
 * Runs a password prompt loop as soon as this window loads, and its DialogResult tells whether
 * extraction succeeded. Each pass shows UnzipPasswordDialog on this window's own DataContext,
 * reads the password from the ZipPasswordVM and tries to extract SrcZipPath into ZipWkdir. A wrong
 * password shows an error, clears the password and prompts again, while cancel ends the loop.
 * ZipWkdir, SrcZipPath and a ZipPasswordVM DataContext must be set, and the window shown with
 * ShowDialog, before loading.
 */
using System.Windows;
using System.Windows.Controls;
using Legal.Util.Zip;

namespace Legal.Tokinet.Exchanger.DataModel.Exchange
{
    /// <summary>
    /// UnZipPasswordDummy.xaml の相互作用ロジック
    /// </summary>
    public partial class UnZipPasswordDummy : Window
    {
        public UnZipPasswordDummy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 解凍先のワークディレクトリ
        /// </summary>
        public ZipWorkDirTransaction ZipWkdir { get; set; }

        /// <summary>
        /// 解凍元のzip
        /// </summary>
        public string SrcZipPath { get; set; }

        /// <summary>
        /// 解凍先のzip
        /// </summary>
        public string DstZipPath { get; set; }


        private void Window_Loaded( object sender, RoutedEventArgs e )
        {
            // 展開先がワークなので自分で削除はしない
            {
                // b stays false unless ExtractZip returns without throwing.
                bool b = false;
                while ( true )
                {
                    // ダイアログを表示
                    UnzipPasswordDialog dlg = new UnzipPasswordDialog();
                    dlg.DataContext = this.DataContext;
                    dlg.ShowDialog();

                    string password;

                    // Both a null and a false result end the loop without trying any password,
                    // leaving b false.
                    if ( dlg.DialogResult == null )
                    {
                        // 中止
                        break;
                    }
                    else if ( dlg.DialogResult == false )
                    {
                        // 中止
                        break;
                    }
                    else
                    {
                        password = ((ZipPasswordVM)this.DataContext).Password1;
                    }

                    // チェック
                    try
                    {
                        // ExtractZip returns an empty string when the source file does not exist,
                        // and b still becomes true in that case.
                        this.DstZipPath = ZipWkdir.ExtractZip( this.SrcZipPath, password );
                        b = true;
                    }
                    catch ( ZipUtil.MyBadPasswordException )
                    {
                        MessageBox.Show( "パスワードが違います。", "パスワード入力", MessageBoxButton.OK, MessageBoxImage.Error );
                        ((ZipPasswordVM)this.DataContext).Password1 = string.Empty;
                        // Clearing Password1 drops the rejected value from the view model the next
                        // dialog shares.
                        continue;
                    }
                    // Any other exception from ExtractZip is not caught here and leaves
                    // Window_Loaded.
                    break;
                }

                // Setting DialogResult closes this modal window, so the caller gets true only
                // after an extraction that did not throw.
                this.DialogResult = b;
            }
        }

    }
}
