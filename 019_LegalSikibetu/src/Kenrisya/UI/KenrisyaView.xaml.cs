/*
 * Code-behind for a user control whose constructor only loads its layout from the XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.Sikibetu.Kenrisya.UI
{
    /// <summary>
    /// KenrisyaView.xaml の相互作用ロジック
    /// </summary>
    public partial class KenrisyaView : UserControl
    {
        public KenrisyaView()
        {
            InitializeComponent();
        }
    }
}
