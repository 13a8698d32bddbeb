/*
 * Code-behind for the KenrisyaViewControl user control; the constructor only loads its
 * XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.Sikibetu.Teikyou.UI.ToukiControl
{
    /// <summary>
    /// KenrisyaViewControl.xaml の相互作用ロジック
    /// </summary>
    public partial class KenrisyaViewControl : UserControl
    {
        public KenrisyaViewControl()
        {
            InitializeComponent();
        }
    }
}
