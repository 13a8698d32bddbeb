using System.Windows;

namespace Legal.Tokinet.OnlineShinsei.UI
{
    /// <summary>
    /// 送信済の申請の編集を選んだときの確認：プレビューなら DialogResult が true、
    /// 案件情報の変更なら false で doShowShinseiUnitDialog が true です。
    /// </summary>
    public partial class SoushinzumiEditKakuninDlg : Window
    {
        public SoushinzumiEditKakuninDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 案件情報の変更が選ばれた
        /// </summary>
        public bool doShowShinseiUnitDialog { get; private set; }

        private void PreviewButtonClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void ShinseiUnitButtonClick(object sender, RoutedEventArgs e)
        {
            doShowShinseiUnitDialog = true;
            DialogResult = false;
        }
    }
}
