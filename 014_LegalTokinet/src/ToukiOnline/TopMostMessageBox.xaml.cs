/*
 * Modal message window: the caller sets Message and IsOkOnly before showing it and reads
 * MessageBoxResult after it closes. Only one of the two button panels is made visible.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.Tokinet.ToukiOnline
{
    /// <summary>
    /// TopMostMessageBox.xaml の相互作用ロジック
    /// </summary>
    public partial class TopMostMessageBox : System.Windows.Window
    {
        public string Message { get; set; }
        public bool IsOkOnly { get; set; }

        public System.Windows.MessageBoxResult MessageBoxResult { get; private set; }
        public TopMostMessageBox()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // These properties are read only on Loaded, so they must be set before the window is
            // shown.
            messageBlock.Text = Message;
            if (IsOkOnly)
                OKOnlyBox.Visibility = Visibility.Visible;
            else
                YesNoBox.Visibility = Visibility.Visible;
            // No is the default, so closing the window without one of the two handled buttons
            // reports No.
            MessageBoxResult = System.Windows.MessageBoxResult.No;
        }

        private void Button_Click1(object sender, RoutedEventArgs e)
        {
            // Each handler sets its result before DialogResult, because setting DialogResult
            // closes the window.
            MessageBoxResult = System.Windows.MessageBoxResult.OK;
            DialogResult = true;
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult = System.Windows.MessageBoxResult.Yes;            
            DialogResult = true;
        }

    }
    
}
