/*
 * Code-behind for a window that only loads its markup; its button handler sets DialogResult to
 * true, which closes it and makes ShowDialog return true.
 */
using System.Windows;
using System.Windows.Controls;

using Legal;
using Legal.G2Bridge;
using Legal.Util;

namespace Legal.Tokinet.ToukiOnline.ShinseiEditor
{
    /// <summary>
    /// ShoruiViewDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class ShoruiViewDialog : System.Windows.Window
    {
        public ShoruiViewDialog()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
