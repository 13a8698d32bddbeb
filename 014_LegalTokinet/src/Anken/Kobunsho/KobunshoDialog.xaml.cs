/*
 * Code-behind for KobunshoDialog; it loads the XAML and closes the modal dialog with DialogResult
 * true when OK is clicked.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.Tokinet.Anken.Kobunsho
{
    /// <summary>
    /// KobunshoDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class KobunshoDialog : Window
    {
        public KobunshoDialog()
        {
            InitializeComponent();
        }
        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
