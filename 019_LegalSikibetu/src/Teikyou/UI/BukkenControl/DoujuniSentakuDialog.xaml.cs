/*
 * Code-behind for a dialog window; the constructor only loads its content from the XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using Legal.Util;
using Legal.Sikibetu.Teikyou.Model;
using Legal.Sikibetu.Teikyou.VM;

namespace Legal.Sikibetu.Teikyou.UI.BukkenControl
{
    /// <summary>
    /// DoujuniSentakuDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class DoujuniSentakuDialog : Window
    {
        public DoujuniSentakuDialog()
        {
            InitializeComponent();
        }
    }
}
