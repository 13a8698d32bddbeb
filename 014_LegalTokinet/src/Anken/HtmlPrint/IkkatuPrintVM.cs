/*
 * View model for a batch HTML print screen, exposing the printer list, the selected printer, the
 * print items, a Print call and a command that opens printer settings. Every member goes through
 * one HtmlBatchPrinter, created on first access, so settings and items chosen through the view all
 * apply to the same printer object. Dispose releases that printer only if it was ever created.
 */
using System.Collections.Generic;
using System.Windows.Input;

using Legal.UI.Util.MVVM;
using Legal.UI.Util.Print.Html;
namespace Legal.Tokinet.Anken.HtmlPrint
{
    public class IkkatuPrintVM : VMBase, System.IDisposable
    {
        #region *****プリンタ

        private HtmlBatchPrinter _batchprinter;
        /// <summary>
        /// Lazy creation: the first member used creates the printer, and all later calls share that
        /// instance.
        /// </summary>
        private HtmlBatchPrinter BatchPrinter
        {
            get
            {
                if (_batchprinter == null)
                {
                    _batchprinter = new HtmlBatchPrinter();
                }
                return _batchprinter;
            }
        }
        public string[] Printers
        {
            get {
                // A new array is built from the printer list on each read, so a binding gets a
                // fresh copy every time it queries.
                return BatchPrinter.PrinterList.ToArray();
            }
        }
        public string CurrentPrinter
        {
            get
            {
                return BatchPrinter.CurrentPrinter;
            }
            set
            {
                BatchPrinter.CurrentPrinter = value;
            }
        }
        public List<HtmlPrintItem> PrintItems
        {
            get
            {
                return BatchPrinter.PrintItems;
            }
        }
        public void Print()
        {
            BatchPrinter.Print();
        }
        #endregion
        #region *****  設定

        private ICommand _settingCmd;
        public ICommand SettingCmd
        {
            get
            {
                if (_settingCmd == null)
                {
                    _settingCmd = new RelayCommand(OnSetting);
                }
                return _settingCmd;
            }
        }
        public void OnSetting(object parameter)
        {
            // A zero handle is passed as the owner window for the settings dialog.
            BatchPrinter.ShowPrinterSetting(System.IntPtr.Zero);
        }
        #endregion
        #region *****  アプリケーション終了時
        public void Dispose()
        {
            // The backing field is tested instead of the property so that Dispose does not create
            // a printer just to dispose it.
            if (_batchprinter != null)
            {
                _batchprinter.Dispose();
            }
        }
        #endregion
    }
}
