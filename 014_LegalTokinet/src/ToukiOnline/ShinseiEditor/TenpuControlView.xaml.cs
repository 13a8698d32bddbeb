/*
 * Code-behind for the TenpuControlView user control; the constructor only loads the markup, and no
 * other logic is here.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.Tokinet.ToukiOnline.ShinseiEditor
{
    /// <summary>
    /// TenpuControlView.xaml の相互作用ロジック
    /// </summary>
    public partial class TenpuControlView : UserControl
    {
        public TenpuControlView()
        {
            InitializeComponent();
        }
    }
}
