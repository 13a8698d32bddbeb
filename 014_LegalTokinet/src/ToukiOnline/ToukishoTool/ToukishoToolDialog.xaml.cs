/*
 * WPF dialog window that loads its XAML layout and closes reporting success when its button is
 * clicked.
 */
using System.Windows;

namespace Legal.Tokinet.ToukiOnline.ToukishoTool
{
    /// <summary>
    /// ToukishoToolDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class ToukishoToolDialog : Window
    {
        public ToukishoToolDialog()
        {
            this.InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog, which then returns
            // true.
            this.DialogResult = true;
        }
    }
}
