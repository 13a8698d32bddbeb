/*
 * The code only loads the markup; all date picking is handled by the XAML and its data context.
 */
using System.Windows;

namespace Legal.Sikibetu.Teikyou.UI.BukkenControl
{
    /// <summary>
    /// HidukeInputDialog.xaml の相互作用ロジック（和暦カレンダーで日付を選ぶ。DataContext は CalendarVM）
    /// </summary>
    public partial class HidukeInputDialog : Window
    {
        public HidukeInputDialog()
        {
            InitializeComponent();
        }
    }
}
