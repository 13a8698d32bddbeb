using System.Windows;

namespace Legal.Tokinet.OnlineShinsei.UI
{
    /// <summary>
    /// 送信ダイアログ（DataContext は OLShinseiSoushinVM。送信できれば VM が DialogResult を true にします）
    /// </summary>
    public partial class OLShinseiSoushinDlg : Window
    {
        public OLShinseiSoushinDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 外部出力した申請は他の端末からも送れるため、含まれていれば知らせます。
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            OLShinseiSoushinVM vm = DataContext as OLShinseiSoushinVM;
            if (vm != null && vm.ExistExportAnken())
            {
                MessageBox.Show(this, "外部出力した案件が含まれています。他の端末で送信していないか確認してください。", "送信");
            }
        }
    }
}
