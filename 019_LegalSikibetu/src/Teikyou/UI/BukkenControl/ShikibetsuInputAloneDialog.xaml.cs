/*
 * Code-behind for a dialog window whose constructor only loads the content defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.Sikibetu.Teikyou.UI.BukkenControl
{
    /// <summary>
    /// ShikibetsuInputAloneDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class ShikibetsuInputAloneDialog : Window
    {
        public ShikibetsuInputAloneDialog()
        {
            InitializeComponent();
        }
    }
}
