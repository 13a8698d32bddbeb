/*
 * View model for the list of official documents in a case. It tracks the selected KobunshoVM, can
 * select one by its data-set folder name, and prints the selection. Printing creates a unique
 * temporary folder and writes the verification report HTML there when PrintKensyouNaiyou is set.
 * It then hands the items to the batch print dialog and deletes the folder afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Input;

using Legal.Tokinet.Anken.HtmlPrint;
using Legal.UI.Util.MVVM;
using Legal.UI.Util.Print.Html;

namespace Legal.Tokinet.Anken.Kobunsho
{
    /// <summary>
    /// 案件の公文書の一覧。選んだ公文書を表示し、印刷します（PrintKensyouNaiyou なら検証結果も続けて印刷します）。
    /// </summary>
    public class KobunshoCollectionVM : VMBase
    {
        private ObservableCollection<KobunshoVM> _collection = new ObservableCollection<KobunshoVM>();
        private KobunshoVM _selectedItem;
        private bool _printKensyouNaiyou;
        private ICommand _printCmd;

        public ObservableCollection<KobunshoVM> Collection
        {
            get { return _collection; }
        }

        /// <summary>
        /// 選んでいる公文書（選んでいなければ最初のもの）
        /// </summary>
        public KobunshoVM SelectedItem
        {
            get
            {
                // The first item is used only while nothing has been chosen; setting null returns
                // to this fallback, and an empty collection yields null.
                if (_selectedItem == null && _collection.Count > 0)
                {
                    return _collection[0];
                }
                return _selectedItem;
            }
            set
            {
                _selectedItem = value;
                OnPropertyChanged("SelectedItem");
            }
        }

        /// <summary>
        /// 検証結果を印刷する
        /// </summary>
        public bool PrintKensyouNaiyou
        {
            get { return _printKensyouNaiyou; }
            set
            {
                _printKensyouNaiyou = value;
                OnPropertyChanged("PrintKensyouNaiyou");
            }
        }

        /// <summary>
        /// folder（データセットのフォルダ）と同じ名前のデータセットの公文書を選びます。ないときは選択を変えません。
        /// </summary>
        public void SelectKobunsho(string folder)
        {
            // Trailing separators are trimmed, so both "C:\work\DS01\" and "C:\work\DS01" give
            // "DS01", which is then compared case-insensitively with each data set's directory
            // name.
            string name = Path.GetFileName(folder.TrimEnd('\\', '/'));
            foreach (KobunshoVM vm in _collection)
            {
                if (string.Equals(vm.Folder.KoubunshoContents.DirectoryName, name, StringComparison.OrdinalIgnoreCase))
                {
                    SelectedItem = vm;
                    return;
                }
            }
        }

        /// <summary>
        /// 選んでいる公文書の印刷項目：公文書のファイルと、PrintKensyouNaiyou なら workFolder に書いた検証結果の HTML
        /// </summary>
        public List<HtmlPrintItem> GetPrintItems(string workFolder)
        {
            // Expects a selected item; OnPrint checks for null before it calls this method.
            KobunshoVM vm = SelectedItem;
            List<HtmlPrintItem> items = new List<HtmlPrintItem>();
            items.Add(new HtmlPrintItem { Title = vm.Title, FilePath = vm.DocumentFullPath });
            if (PrintKensyouNaiyou)
            {
                // The report always uses the same file name, so each call needs its own
                // workFolder, as OnPrint provides, to keep earlier reports from being overwritten.
                string report = Path.Combine(workFolder, "kenshou.html");
                File.WriteAllText(report, vm.KenshouHtmlData, Encoding.UTF8);
                items.Add(new HtmlPrintItem { Title = vm.Template.Title, FilePath = report });
            }
            return items;
        }

        public ICommand PrintCmd
        {
            get
            {
                if (_printCmd == null)
                {
                    _printCmd = new RelayCommand(OnPrint);
                }
                return _printCmd;
            }
        }

        /// <summary>
        /// 一括印刷ダイアログでプリンタを選び、印刷項目を印刷します。
        /// </summary>
        public void OnPrint(object parameter)
        {
            if (SelectedItem == null)
            {
                return;
            }
            // The folder is the temp path plus Legal plus a new GUID, so each print gets a
            // separate folder.
            string workFolder = Path.Combine(Path.Combine(Path.GetTempPath(), "Legal"), Guid.NewGuid().ToString());
            Directory.CreateDirectory(workFolder);
            try
            {
                using (IkkatuPrintVM printVM = new IkkatuPrintVM())
                {
                    printVM.PrintItems.AddRange(GetPrintItems(workFolder));
                    IkkatuPrintDialog dialog = new IkkatuPrintDialog();
                    dialog.DataContext = printVM;
                    // ShowDialog returns a nullable bool, so printing happens only on an explicit
                    // true; cancelling or closing the dialog skips it.
                    if (dialog.ShowDialog() == true)
                    {
                        printVM.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "公文書");
            }
            finally
            {
                // Cleanup runs only after Print has returned, so the report file exists while it
                // is printed; a failed delete is ignored and does not replace the print outcome.
                try
                {
                    Directory.Delete(workFolder, true);
                }
                catch
                {
                }
            }
        }
    }
}
