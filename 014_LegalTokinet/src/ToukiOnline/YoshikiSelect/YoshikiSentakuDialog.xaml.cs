/*
 * Code-behind for choosing a form. OK closes with DialogResult true only when the DataContext is a
 * YoshikiSentakuVM with a form selected.
 */
using System.Windows;

namespace Legal.Tokinet.ToukiOnline.YoshikiSelect
{
    /// <summary>
    /// YoshikiSentakuDialog.xaml の相互作用ロジック（<see cref="YoshikiSentakuVM"/> の様式を選ぶ）
    /// </summary>
    public partial class YoshikiSentakuDialog : Window
    {
        public YoshikiSentakuDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 様式を選んでいれば閉じます
        /// </summary>
        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            YoshikiSentakuVM vm = this.DataContext as YoshikiSentakuVM;
            // Otherwise the click does nothing and the dialog stays open.
            if (vm != null && vm.SelectedYoshiki != null)
            {
                this.DialogResult = true;
            }
        }
    }
}
