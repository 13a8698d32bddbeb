/*
 * Application context for the Teikyou editor. It builds the main window lazily, sets its view
 * model as DataContext and keeps the session folder path used to build the request context.
 * ReturnValue is fixed at 0 and DoExec does nothing.
 */
using System;
using System.Windows;

using Legal.Sikibetu.Teikyou.UI;
using Legal.Sikibetu.Teikyou.Model;
using Legal.Sikibetu.Teikyou.VM;

namespace Legal.Sikibetu.Teikyou
{
    public class LTSTeikyouAppCtx : LTSikibetuAppCtx
    {
        #region Main画面 表示

        public override Window MainWindow
        {
            get
            {
                // The window is built only on the first get, and later gets return the same
                // window. The path reaches the request context only here, so SessionPath must be
                // set before MainWindow is first read.
                if (_appWin == null)
                {
                    _appWin = new TeikyouEditorWindow();

                    TSJTeikyouRequestCtx Ctx = new TSJTeikyouRequestCtx(_SessionPath);
                    TSJTeikyouVM mainVm = new TSJTeikyouVM(_appWin, Ctx);
                    _appWin.DataContext = mainVm;
                }
                return _appWin;
            }
        }
        // Window をフィールドで保持します。
        private TeikyouEditorWindow _appWin;

        // 処理結果を返します。
        public override long ReturnValue { get { return 0; } }

        // セッションフォルダのパスを指定します。
        private string _SessionPath = String.Empty;
        public override string SessionPath
        {
            get { return _SessionPath; }
            set { _SessionPath = value; }
        }

        // 実行処理（処理なし）
        public override void DoExec()
        {
        }
        #endregion
    }
}
