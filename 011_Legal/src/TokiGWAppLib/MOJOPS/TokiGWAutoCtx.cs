/*
 * An app context that reports itself as the message-loop type. When run, it shows a window bound
 * to a TokiGWAutoVM built over this context. Run then makes that window a child of the session's
 * host window when a handle is set. MainWindow is null until Run has been called.
 */
using System;
using System.Windows.Forms;


using Legal.Util.Logging;
using Legal.Util;
using System.Security.Cryptography;
using Legal.TJSNavigator.UI;
using Legal.TJSNavigator.Syougyou.UI;
using Legal.TJSNavigator.Syougyou;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows;

namespace Legal.TokiGWAppLib.MOJOPS
{
    public class TokiGWAutoCtx : TokiGWAppCtx
    {
        //メッセージループ型（登録モジュールと同様、一定時間で処理結果を判断して次へ進める）
        internal TokiGWAutoCtx(TokiGWSessionCtx sessionCtx)
            : base(sessionCtx)
        {


        }

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd); 

        /// <summary>
        /// Win32 SetParent makes the given window a child of another window.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        public override bool IsMessageLoopTypeApp
        {
            get { return true; }
        }

        private TokiGWAutoMainWindow _mWin;

        /// <summary>
        /// ウィンドウを取得する
        /// 本来は補助的にしかウィンドウを持ってはいけないが、暫定対応
        /// </summary>
        public TokiGWAutoMainWindow MainWindow
        {
            get { return _mWin; }
        }

        public override void Run()
        {
            TokiGWAutoVM vm = new TokiGWAutoVM(this);
            _mWin = new TokiGWAutoMainWindow();
            _mWin.DataContext = vm;
            _mWin.Show();
            try
            {
                if (SessionCtx.AppCtxHandle != null)
                {
                    // AppCtxHandle is nullable; without a value, the window stays top-level. A
                    // failure in this call is ignored.
                    SetParent(_mWin.Handle, SessionCtx.AppCtxHandle.Value);
                }
            }
            catch { }
        }
    }
}
