/*
 * Code-behind for a WPF user control; its constructor calls InitializeComponent, which loads and
 * builds the visual tree declared in the paired XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.Sikibetu.Teikyou.UI.BukkenControl {
    /// <summary>
    /// DoujuniHiragana.xaml の相互作用ロジック
    /// </summary>
    public partial class DoujuniHiragana : UserControl
    {
        public DoujuniHiragana()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e) {

        }
    }
}
