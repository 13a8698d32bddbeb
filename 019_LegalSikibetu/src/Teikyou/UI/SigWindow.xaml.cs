/*
 * Signs a list of form files with a single key. The caller fills FilePathList before showing the
 * window, and the user picks either a certificate file with its password or a smart card key.
 * Sign_Click loads that key, signs each file in list order, and sets a true result only when every
 * file succeeded.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;

using Legal.Security.Crypto;
using Legal.Security.PKIKitLib;
using Legal.Sikibetu.Teikyou.DataModel;

namespace Legal.Sikibetu.Teikyou.UI
{
    /// <summary>
    /// SigWindow.xaml の相互作用ロジック。FilePathList の様式すべてに、電子証明書ファイルまたはICカードの鍵で署名します。
    /// すべて署名できれば DialogResult は true、取り消せば false。
    /// </summary>
    public partial class SigWindow : Window
    {
        private List<string> _FilePathList = new List<string>();

        public SigWindow()
        {
            InitializeComponent();
            // The count is written on Loaded, so it includes files added after construction but
            // before display; files added later do not update the text.
            Loaded += delegate { fileCount.Text = _FilePathList.Count + "件の様式に署名します。"; };
        }

        /// <summary>
        /// 署名するファイル
        /// </summary>
        public ICollection<string> FilePathList { get { return _FilePathList; } }

        private void Browse_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = "電子証明書ファイル (*.p12;*.pfx)|*.p12;*.pfx|すべてのファイル (*.*)|*.*";
            if (dlg.ShowDialog(this) == true)
            {
                certFile.Text = dlg.FileName;
            }
        }

        private void Sign_Click(object sender, RoutedEventArgs e)
        {
            IPkiKeyPairToken token = null;
            try
            {
                if (useFile.IsChecked == true)
                {
                    token = WCKeyPairToken.CreateFromFile(certFile.Text, certPassword.Password);
                }
                else
                {
                    // The window handle lets the key selection be owned by this window.
                    token = PKIKitKeyPairToken.SelectKeyPairToken(new WindowInteropHelper(this).Handle);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "署名に使う鍵を読み込めませんでした。\n" + ex.Message, "電子署名", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            if (token == null)
            {
                // A null token, for example when no key is chosen, returns silently and leaves the
                // dialog open.
                return;
            }

            // using disposes the token on every exit from the block, including the early return
            // after a failed signature.
            using (token)
            {
                SignFile signer = new SignFile();
                foreach (string path in _FilePathList)
                {
                    // A non-zero result stops at the first failing file. Files signed before it
                    // stay signed, and DialogResult stays unset, so the window remains open.
                    if (signer.Sign(path, token) != 0)
                    {
                        MessageBox.Show(this, "署名できませんでした。\n" + path, "電子署名", MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }
            }
            // Setting DialogResult to true closes the dialog. It is reached only when every file
            // returned 0, which includes an empty list.
            DialogResult = true;
        }
    }
}
