/*
 * Code-behind for a UserControl whose layout and bindings come entirely from its XAML; the
 * constructor only builds that tree.
 */
using System.Windows;
using System.Windows.Controls;

using Legal.TJBView.Logic;
using Legal.TJBView.Fudousan;

namespace Legal.TJBView.Fudousan.View
{
    /// <summary>
    /// BukkenIttouView.xaml の相互作用ロジック
    /// </summary>
    public partial class BukkenIttouView : UserControl
    {
        public BukkenIttouView()
        {
            // This call creates the XAML-declared elements, so code added here must come after it.
            InitializeComponent();
        }
    }
}
