/*
 * Code-behind for a modal window whose button sets DialogResult to true, which closes it and makes
 * ShowDialog return true.
 */
using System.Windows;
using Microsoft.Windows.Controls;

namespace Legal.Tokinet.ToukiOnline.YoshikiSelect.Tool
{
    /// <summary>
    /// DairininSentakuDaialog.xaml の相互作用ロジック
    /// </summary>
    public partial class DairininSentakuDaialog : System.Windows.Window
    {
        public DairininSentakuDaialog()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
