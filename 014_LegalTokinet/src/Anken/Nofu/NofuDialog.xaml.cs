/*
 * Code-behind for a modal window whose only logic is the OK handler, which sets DialogResult to
 * true.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Microsoft.Windows.Controls;
using Legal.UI.Util.PleaseWait;
using Legal.Util;
using MessageBox = System.Windows.MessageBox;
using DataGrid = Microsoft.Windows.Controls.DataGrid;

namespace Legal.Tokinet.Anken.Nofu
{
    /// <summary>
    /// NofuDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class NofuDialog : System.Windows.Window
    {
        public NofuDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting DialogResult closes a window opened with ShowDialog and makes ShowDialog return
        /// true.
        /// </summary>
        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
