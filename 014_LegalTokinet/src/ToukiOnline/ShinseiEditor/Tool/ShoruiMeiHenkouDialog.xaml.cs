/*
 * Dialog for editing one name string: the caller sets ShoruiMei before showing it, and on load the
 * text box takes that value and focus.
 */
using System.Windows;
using System.Windows.Controls;
namespace Legal.Tokinet.ToukiOnline.ShinseiEditor.Tool
{
    /// <summary>
    /// ShoruiMeiHenkouDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class ShoruiMeiHenkouDialog : Window
    {
        public ShoruiMeiHenkouDialog()
        {
            InitializeComponent();
        }

        public string ShoruiMei { get; set; }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            shoruiMeiBox.Text = ShoruiMei;
            shoruiMeiBox.Focus();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Only this button writes the text back, so closing any other way leaves ShoruiMei
            // unchanged.
            this.ShoruiMei = shoruiMeiBox.Text;
            this.DialogResult = true;
        }
    }
}
