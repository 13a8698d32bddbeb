/*
 * Code-behind for a selection dialog whose OK button closes it only when its view model reports a
 * selection.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Controls;

namespace Legal.Tokinet.LTokinetCharset
{
    /// <summary>
    /// CharInfoSelectorDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class CharInfoSelectorDialog : System.Windows.Window
    {
        public CharInfoSelectorDialog()
        {
            InitializeComponent();
        }

        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            var vm = (this.DataContext as CharsetInfoSelectorVM);
            // The click does nothing, and the dialog stays open, when DataContext is not a
            // CharsetInfoSelectorVM or nothing is selected.
            if (vm != null && vm.IsSelected())
            {
                this.DialogResult = true;
            }
        }
    }
}
