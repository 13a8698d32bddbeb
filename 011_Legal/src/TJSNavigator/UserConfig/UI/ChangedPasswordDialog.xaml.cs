/*
 * Modal dialog that shows a changed password; OK sets DialogResult to true, which in WPF closes a
 * window opened with ShowDialog.
 */
using Legal.G2Bridge.Tokinet.DataModel;
using System.Windows;
using System.Windows.Controls;

namespace Legal.TJSNavigator.UserConfig.UI
{
    /// <summary>
    /// ChangedPasswordDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class ChangedPasswordDialog : Window
    {
        public ChangedPasswordDialog()
        {
            InitializeComponent();
        }

        private void OnOK(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
