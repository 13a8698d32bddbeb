/*
 * Code-behind for the DoujuniSuuji user control; the constructor only loads its XAML-defined
 * content.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.Sikibetu.Teikyou.UI.BukkenControl
{
    /// <summary>
    /// DoujuniSuuji.xaml の相互作用ロジック
    /// </summary>
    public partial class DoujuniSuuji : UserControl
    {
        public DoujuniSuuji()
        {
            InitializeComponent();
        }
    }
}
