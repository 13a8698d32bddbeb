/*
 * Code-behind whose only logic is the button handler, which sets DialogResult to true so the
 * window closes and ShowDialog returns true.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.Tokinet.ToukiOnline.YoshikiSelect.Tool
{
    /// <summary>
    /// OtsugouInitKohoDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class OtsugouInitKohoDialog : Window
    {
        public OtsugouInitKohoDialog()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
