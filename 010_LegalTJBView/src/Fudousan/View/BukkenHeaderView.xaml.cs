/*
 * User control whose drop handler takes files dragged onto it and passes their paths to the
 * Materials view model of its BukkenBoxVM data context.
 */
using System.Windows;
using System.Windows.Controls;



using Legal.TJBView.Material;

namespace Legal.TJBView.Fudousan.View
{
    /// <summary>
    /// BukkenHeaderView.xaml の相互作用ロジック
    /// </summary>
    public partial class BukkenHeaderView : UserControl
    {
        public BukkenHeaderView()
        {
            InitializeComponent();
        }

        // ファイルDnDにより添付資料を取り込む
        private void FilesDropped(object sender, DragEventArgs e)
        {
            e.Handled = true; // ９月２１日：DnD操作の親ウィンドウへの通知を防止
            try
            {
                // If DataContext is not a BukkenBoxVM, Materials is null, or the import throws,
                // the empty catch below swallows it and the drop does nothing.
                var BKN = DataContext as BukkenBoxVM;
                var VM = BKN.Materials;

                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    var files = e.Data.GetData(DataFormats.FileDrop, true) as string[]; // NET4.0は不要
                    VM.ImportFiles(files);
                }
            }
            catch
            {
            }
        }

    }
}
