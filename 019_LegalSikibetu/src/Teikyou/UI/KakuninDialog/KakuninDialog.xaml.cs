using System.Windows;

namespace Legal.Sikibetu.Teikyou.UI.KakuninDialog
{
    /// <summary>
    /// KakuninDialog.xaml の相互作用ロジック（識別情報確認シート。DataContext は作成前 SikibetuKakuninMaeVM、作成済 SikibetuKakuninVM）
    /// </summary>
    public partial class KakuninDialog : Window
    {
        public KakuninDialog()
        {
            InitializeComponent();
        }
    }
}
