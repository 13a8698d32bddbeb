/*
 * Code-behind for a list UserControl with no logic of its own; its content and bindings live in
 * the matching XAML.
 */
using System.Windows;
using System.Windows.Controls;

using Legal.TJBView.Logic;
using Legal.TJBView.Fudousan;

namespace Legal.TJBView.Fudousan.View
{
    /// <summary>
    /// BukkenSikitikenListView.xaml の相互作用ロジック
    /// </summary>
    public partial class BukkenSikitikenListView : UserControl
    {
        public BukkenSikitikenListView()
        {
            // The XAML-declared elements exist only once this call returns.
            InitializeComponent();
        }
    }
}
