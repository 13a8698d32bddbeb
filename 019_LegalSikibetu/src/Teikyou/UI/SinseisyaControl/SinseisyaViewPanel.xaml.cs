/*
 * Code-behind for a user control whose constructor only loads the layout defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.Sikibetu.Teikyou.UI.SinseisyaControl
{
    /// <summary>
    /// SinseisyaViewPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class SinseisyaViewPanel : UserControl
    {
        public SinseisyaViewPanel()
        {
            InitializeComponent();
        }
    }
}
