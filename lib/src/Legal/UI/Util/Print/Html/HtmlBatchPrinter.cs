/*
 * Prints a list of HTML files, in order, to a chosen printer through a WinForms WebBrowser that is
 * never shown. The browser prints only to the system default printer, so Print makes the chosen
 * printer the default for the run and restores the previous one in a finally block. Each item is
 * loaded by navigating and pumping messages until the document completes. It is then printed with
 * ExecWB, so the call returns when printing ends. ShowPrinterSetting edits the chosen printer's
 * per-user default settings, which that printing then uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Legal.UI.Util.Print.Html
{
    /// <summary>
    /// 複数のHTMLファイルを、選んだプリンタへまとめて印刷します。
    /// 印刷は WinForms のブラウザで行います。ブラウザは既定のプリンタへ印刷するので、
    /// 印刷の間だけ選んだプリンタを既定にし、終われば元に戻します。
    /// </summary>
    public class HtmlBatchPrinter : IDisposable
    {
        /// <summary>
        /// ExecWB command and option values: print, without showing the print dialog.
        /// </summary>
        private const int OLECMDID_PRINT = 6;
        private const int OLECMDEXECOPT_DONTPROMPTUSER = 2;
        /// <summary>印刷が終わるまで ExecWB から戻らない（IE7以降）</summary>
        private const short PRINT_WAITFORCOMPLETION = 2;

        /// <summary>
        /// Mode flags for DocumentProperties: fill the output buffer, show the settings dialog, and
        /// read the input buffer; IDOK is the result when the dialog is closed with OK.
        /// </summary>
        private const int DM_OUT_BUFFER = 2;
        private const int DM_IN_PROMPT = 4;
        private const int DM_IN_BUFFER = 8;
        private const int IDOK = 1;

        private List<string> _printerList;
        private List<HtmlPrintItem> _printItems = new List<HtmlPrintItem>();
        private WebBrowser _browser;
        /// <summary>
        /// Set by Browser_DocumentCompleted and polled by PrintItem; it is reset before each
        /// navigation.
        /// </summary>
        private bool _documentCompleted;

        /// <summary>
        /// インストールされているプリンタを集め、既定のプリンタを選びます。
        /// </summary>
        public HtmlBatchPrinter()
        {
            _printerList = new List<string>();
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                _printerList.Add(name);
            }
            // 名前を指定しない PrinterSettings は既定のプリンタを指します
            CurrentPrinter = new PrinterSettings().PrinterName;
        }

        /// <summary>
        /// インストールされているプリンタの名前
        /// </summary>
        public List<string> PrinterList
        {
            get { return _printerList; }
        }

        /// <summary>
        /// 印刷に使うプリンタの名前
        /// </summary>
        public string CurrentPrinter { get; set; }

        /// <summary>
        /// 印刷する項目（この順に印刷します）
        /// </summary>
        public List<HtmlPrintItem> PrintItems
        {
            get { return _printItems; }
        }

        /// <summary>
        /// PrintItems を順に CurrentPrinter へ印刷します。
        /// </summary>
        public void Print()
        {
            // Read at call time, not in the constructor, so the printer restored afterwards is the
            // default as it stands now.
            string defaultPrinter = new PrinterSettings().PrinterName;
            // Switches only when a printer is chosen and it differs: with CurrentPrinter "A" and
            // default "B", A becomes the default for the loop and B is restored; an empty
            // CurrentPrinter prints to B unchanged.
            bool changeDefault = !string.IsNullOrEmpty(CurrentPrinter) && CurrentPrinter != defaultPrinter;
            if (changeDefault && !SetDefaultPrinter(CurrentPrinter))
            {
                // Win32Exception() takes the error code that SetDefaultPrinter left, because the
                // import sets SetLastError.
                throw new Win32Exception();
            }
            try
            {
                foreach (HtmlPrintItem item in _printItems)
                {
                    PrintItem(item);
                }
            }
            finally
            {
                // Runs even if an item throws, so a failed batch still restores the previous
                // default printer.
                if (changeDefault)
                {
                    SetDefaultPrinter(defaultPrinter);
                }
            }
        }

        /// <summary>
        /// 1項目のHTMLファイルをブラウザで開き、読み込みが終わったら印刷します。
        /// </summary>
        private void PrintItem(HtmlPrintItem item)
        {
            // One browser is created on first use and reused for every item and for later Print
            // calls; the handler is attached only here, so it runs once per event.
            if (_browser == null)
            {
                _browser = new WebBrowser();
                _browser.ScriptErrorsSuppressed = true;
                _browser.DocumentCompleted += Browser_DocumentCompleted;
            }
            // Cleared before navigating, so the completion of the previous item cannot end this
            // wait.
            _documentCompleted = false;
            // Path.GetFullPath turns a relative path into an absolute one, which the Uri
            // constructor needs for a file path.
            _browser.Navigate(new Uri(Path.GetFullPath(item.FilePath)));
            // The browser raises DocumentCompleted on this thread only while messages are pumped,
            // so DoEvents drives the load and the short sleep keeps the loop from spinning.
            while (!_documentCompleted)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // WebBrowser.Print() は印刷の終わりを待たないので、ExecWB に PRINT_WAITFORCOMPLETION を渡します
            object webBrowser2 = _browser.ActiveXInstance;
            // Late-bound call on the ActiveX object, with these arguments: the command, the
            // option, PRINT_WAITFORCOMPLETION as input and null as output.
            webBrowser2.GetType().InvokeMember("ExecWB", BindingFlags.InvokeMethod, null, webBrowser2,
                new object[] { OLECMDID_PRINT, OLECMDEXECOPT_DONTPROMPTUSER, PRINT_WAITFORCOMPLETION, null });
        }

        private void Browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // フレームごとにも発生するので、文書全体が読み終わったときだけ
            if (_browser.ReadyState == WebBrowserReadyState.Complete)
            {
                _documentCompleted = true;
            }
        }

        /// <summary>
        /// CurrentPrinter の設定ダイアログを出し、OK ならその設定をこのユーザーの既定として保存します
        /// （ブラウザの印刷はこの既定の設定で行われます）。
        /// </summary>
        public void ShowPrinterSetting(IntPtr owner)
        {
            IntPtr hPrinter;
            if (!OpenPrinter(CurrentPrinter, out hPrinter, IntPtr.Zero))
            {
                throw new Win32Exception();
            }
            IntPtr devMode = IntPtr.Zero;
            try
            {
                // A first call with no buffers and mode 0 returns the number of bytes the DEVMODE
                // needs; zero or less means failure.
                int size = DocumentProperties(owner, hPrinter, CurrentPrinter, IntPtr.Zero, IntPtr.Zero, 0);
                if (size <= 0)
                {
                    throw new Win32Exception();
                }
                devMode = Marshal.AllocHGlobal(size);
                // Fills the buffer with the printer's current settings so the dialog starts from
                // them.
                if (DocumentProperties(owner, hPrinter, CurrentPrinter, devMode, IntPtr.Zero, DM_OUT_BUFFER) < 0)
                {
                    throw new Win32Exception();
                }
                // The same buffer serves as input and output, so the dialog opens on the current
                // settings and writes the edited ones back; any result other than IDOK, such as
                // cancel, saves nothing.
                int ret = DocumentProperties(owner, hPrinter, CurrentPrinter, devMode, devMode, DM_IN_BUFFER | DM_IN_PROMPT | DM_OUT_BUFFER);
                if (ret == IDOK)
                {
                    // PRINTER_INFO_9 はユーザーごとの既定の DEVMODE へのポインタ1つだけの構造体
                    IntPtr printerInfo9 = devMode;
                    // Level 9 with a reference to the pointer passes the one-field structure
                    // described above, which stores the edited DEVMODE as this user's default.
                    if (!SetPrinter(hPrinter, 9, ref printerInfo9, 0))
                    {
                        throw new Win32Exception();
                    }
                }
            }
            finally
            {
                // Reached only after OpenPrinter succeeded, so the handle is closed, and the
                // buffer freed if it was allocated, even when a call above throws.
                if (devMode != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(devMode);
                }
                ClosePrinter(hPrinter);
            }
        }

        /// <summary>
        /// 印刷に使ったブラウザを解放します。
        /// </summary>
        public void Dispose()
        {
            if (_browser != null)
            {
                // Set to null so a second Dispose is a no-op and a later Print creates a fresh
                // browser.
                _browser.Dispose();
                _browser = null;
            }
        }

        /// <summary>
        /// CharSet.Unicode selects the wide-character entry points, and SetLastError lets
        /// Win32Exception() report the failure code; the same holds for the imports below.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool SetDefaultPrinter(string pszPrinter);

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DocumentProperties(IntPtr hWnd, IntPtr hPrinter, string pDeviceName, IntPtr pDevModeOutput, IntPtr pDevModeInput, int fMode);

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool SetPrinter(IntPtr hPrinter, int level, ref IntPtr pPrinter, int command);
    }
}
