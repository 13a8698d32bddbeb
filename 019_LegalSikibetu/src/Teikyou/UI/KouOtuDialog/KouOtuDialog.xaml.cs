/*
 * The code only loads the markup; row selection is handled by the XAML and its data context.
 */
using System.Windows;

namespace Legal.Sikibetu.Teikyou.UI.KouOtuDialog
{
    /// <summary>
    /// KouOtuDialog.xaml の相互作用ロジック（甲区・乙区の履歴から受付情報を選ぶ。DataContext は BukkenKouOtuToolVM）
    /// </summary>
    public partial class KouOtuDialog : Window
    {
        public KouOtuDialog()
        {
            InitializeComponent();
        }
    }
}
