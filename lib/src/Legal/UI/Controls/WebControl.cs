/*
 * Hosts a WinForms WebBrowser inside WPF so a document can be shown from a URI or from an HTML
 * string, have its script functions called, and be printed. Setting Source navigates the browser,
 * and setting HtmlData loads the string as a UTF-8 stream. A nested browser subclass attaches an
 * extra COM event sink that counts print templates as the browser creates and tears them down.
 * Printing combines that count with a flag held during Print, so callers can tell when disposing
 * would cut a job short.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;

namespace Legal.UI.Controls
{
    /// <summary>
    /// HTML を表示して印刷するブラウザコントロール。
    /// WinForms の WebBrowser を WindowsFormsHost に載せる。表示するものは Source（ファイル等の URI）
    /// または HtmlData（HTML 文字列）で与える。
    /// </summary>
    public class WebControl : UserControl, IDisposable
    {
        /// <summary>
        /// 表示する文書の URI。
        /// </summary>
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source", typeof(Uri), typeof(WebControl), new PropertyMetadata(null, OnSourceChanged));

        /// <summary>
        /// 表示する HTML 文字列。
        /// </summary>
        public static readonly DependencyProperty HtmlDataProperty =
            DependencyProperty.Register("HtmlData", typeof(string), typeof(WebControl), new PropertyMetadata(null, OnHtmlDataChanged));

        private readonly WindowsFormsHost _host;
        private readonly PrintTrackingBrowser _browser;
        /// <summary>
        /// True only while Print's synchronous call runs; it is reset in finally, so an exception
        /// from the browser cannot leave Printing stuck at true.
        /// </summary>
        private bool _inPrintCall;

        public WebControl()
        {
            _browser = new PrintTrackingBrowser();
            _host = new WindowsFormsHost();
            _host.Child = _browser;
            this.Content = _host;
        }

        /// <summary>
        /// 表示する文書の URI。
        /// </summary>
        public Uri Source
        {
            get { return (Uri)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        /// <summary>
        /// 表示する HTML 文字列。
        /// </summary>
        public string HtmlData
        {
            get { return (string)GetValue(HtmlDataProperty); }
            set { SetValue(HtmlDataProperty, value); }
        }

        /// <summary>
        /// 文書のスクリプトに window.external として渡すオブジェクト（COM から見えるクラスのもの）。
        /// 文書を表示する前に設定する。
        /// </summary>
        public object ObjectForScripting
        {
            get { return _browser.ObjectForScripting; }
            set { _browser.ObjectForScripting = value; }
        }

        /// <summary>
        /// 表示中の文書のスクリプト関数を呼び出し、その戻り値を返す。文書が無ければ null。
        /// </summary>
        public object InvokeScript(string name, object[] args)
        {
            // Returns null when nothing has loaded yet; otherwise it returns the script's return
            // value, so null can also mean the function returned nothing.
            return _browser.Document == null ? null : _browser.Document.InvokeScript(name, args);
        }

        /// <summary>
        /// 印刷中（印刷の呼び出し中、またはブラウザの印刷ジョブが終わっていない間）なら true。
        /// この間にコントロールを破棄すると印刷が失われる。
        /// </summary>
        public bool Printing
        {
            // The flag covers the call itself, and PrintJobs covers print templates the browser
            // keeps alive after Print has returned.
            get { return _inPrintCall || _browser.PrintJobs > 0; }
        }

        /// <summary>
        /// 表示中の文書を印刷する。
        /// </summary>
        /// <param name="showDialog">true なら印刷ダイアログを出し、false なら既定のプリンタへそのまま印刷する</param>
        public void Print(bool showDialog)
        {
            _inPrintCall = true;
            try
            {
                if (showDialog)
                {
                    _browser.ShowPrintDialog();
                }
                else
                {
                    _browser.Print();
                }
            }
            finally
            {
                // Cleared here even when ShowPrintDialog or Print throws.
                _inPrintCall = false;
            }
        }

        /// <summary>
        /// ブラウザとそのホストを破棄する。
        /// </summary>
        public void Dispose()
        {
            // Disposes the browser before the host that contains it.
            _browser.Dispose();
            _host.Dispose();
        }

        private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null value is ignored, so clearing Source leaves the current document on screen
            // rather than blanking it.
            Uri uri = e.NewValue as Uri;
            if (uri != null)
            {
                ((WebControl)d)._browser.Navigate(uri);
            }
        }

        private static void OnHtmlDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // BOM 付き UTF-8 で渡し、meta charset の無い HTML でも文字化けしないようにする。
            byte[] preamble = Encoding.UTF8.GetPreamble();
            // Null becomes an empty body, which leaves a stream that holds only the byte-order
            // mark; for the string "あ" the body is 3 bytes and the stream 6 (3 of preamble, 3 of
            // body).
            byte[] body = Encoding.UTF8.GetBytes((string)e.NewValue ?? string.Empty);
            MemoryStream stream = new MemoryStream(preamble.Length + body.Length);
            stream.Write(preamble, 0, preamble.Length);
            stream.Write(body, 0, body.Length);
            // Rewinds after writing, because a stream left at its end would give the browser an
            // empty document.
            stream.Position = 0;
            ((WebControl)d)._browser.DocumentStream = stream;
        }

        /// <summary>
        /// 印刷テンプレートの生成と破棄（印刷ジョブの始まりと終わり）を数える WebBrowser。
        /// </summary>
        private class PrintTrackingBrowser : System.Windows.Forms.WebBrowser
        {
            /// <summary>
            /// Cookie for the extra connection to the browser's event interface; DetachSink uses it
            /// to disconnect, and it is null when not connected.
            /// </summary>
            private System.Windows.Forms.AxHost.ConnectionPointCookie _cookie;

            /// <summary>
            /// 終わっていない印刷ジョブの数。
            /// </summary>
            public int PrintJobs { get; set; }

            protected override void CreateSink()
            {
                base.CreateSink();
                // Runs after the base sink is set up, when ActiveXInstance exists; the connection
                // point then delivers DWebBrowserEvents2 calls to PrintEventSink, which updates
                // this browser's PrintJobs.
                _cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ActiveXInstance, new PrintEventSink(this), typeof(DWebBrowserEvents2));
            }

            protected override void DetachSink()
            {
                // Disconnects this sink before the base tears down its own; the null check turns a
                // second detach, or a detach without a create, into a no-op.
                if (_cookie != null)
                {
                    _cookie.Disconnect();
                    _cookie = null;
                }
                base.DetachSink();
            }

            /// <summary>
            /// StandardOleMarshalObject makes COM use standard STA marshaling for this sink instead
            /// of the free-threaded marshaler.
            /// </summary>
            private class PrintEventSink : StandardOleMarshalObject, DWebBrowserEvents2
            {
                private readonly PrintTrackingBrowser _owner;

                public PrintEventSink(PrintTrackingBrowser owner)
                {
                    _owner = owner;
                }

                public void PrintTemplateInstantiation(object pDisp)
                {
                    _owner.PrintJobs++;
                }

                public void PrintTemplateTeardown(object pDisp)
                {
                    // Keeps the count from going negative when a teardown arrives without a
                    // counted instantiation, so the next instantiation still lifts it above zero
                    // and shows as printing.
                    if (_owner.PrintJobs > 0)
                    {
                        _owner.PrintJobs--;
                    }
                }
            }
        }

        /// <summary>
        /// WebBrowser のイベント インターフェイスのうち、印刷テンプレートの 2 つだけを受ける。
        /// </summary>
        [ComImport]
        [Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D")]
        [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
        [TypeLibType(TypeLibTypeFlags.FHidden)]
        public interface DWebBrowserEvents2
        {
            /// <summary>
            /// The interface is dispatch-only, so the browser calls these methods by the DispId on
            /// each one, not by their names.
            /// </summary>
            [DispId(225)]
            void PrintTemplateInstantiation([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);

            [DispId(226)]
            void PrintTemplateTeardown([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);
        }
    }
}
