/*
 * Code-behind for a user control that only loads its layout from the XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Legal.Sikibetu.Teikyou.UI.Main
{
    /// <summary>
    /// TSJMainPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class TSJMainPanel : UserControl
    {
        public TSJMainPanel()
        {
            InitializeComponent();

        }
    }
}
