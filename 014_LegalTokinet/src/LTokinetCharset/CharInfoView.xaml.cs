/*
 * Code-behind for the CharInfoView user control; it only loads its XAML.
 */
using System.Windows.Controls;


namespace Legal.Tokinet.LTokinetCharset
{
    /// <summary>
    /// CharInfoView.xaml の相互作用ロジック
    /// </summary>
    public partial class CharInfoView : UserControl
    {
        public CharInfoView()
        {
            this.InitializeComponent();
        }
    }
}
