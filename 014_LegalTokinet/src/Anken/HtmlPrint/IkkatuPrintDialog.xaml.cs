/*
 * Modal OK/Cancel window: each button sets DialogResult, which closes the window and becomes the
 * ShowDialog return value (true for OK, false for Cancel).
 */
using System.Windows;

namespace Legal.Tokinet.Anken.HtmlPrint
{
    public partial class IkkatuPrintDialog : Window
    {
        public IkkatuPrintDialog()
        {
            InitializeComponent();
        }

        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void CancelButtonClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
