/*
 * Code-behind for a preview window whose button sets DialogResult to true, closing it so
 * ShowDialog returns true; no other logic is here.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.Tokinet.ToukiOnline.ShinseiEditor {
    /// <summary>
    /// ShinseiUnitPreviewDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class ShinseiUnitPreviewDialog : System.Windows.Window {
        public ShinseiUnitPreviewDialog() {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e) {
            DialogResult = true;
        }
    }
}
