/*
 * Context for the rights-holder action. Its window is built lazily, with a request context loaded
 * from the session folder. It has no window-less work, so DoExec does nothing and ReturnValue is
 * always 0.
 */
using System;
using System.Windows;

using Legal.Sikibetu.Kenrisya.Model;
using Legal.Sikibetu.Kenrisya.UI;
using Legal.Sikibetu.Kenrisya.VM;

namespace Legal.Sikibetu.Kenrisya
{
    /// <summary>
    /// 権利者の識別情報通知取得用届出と権利者特定情報（鍵ペア）の作成
    /// </summary>
    public class LTSKenrisyaAppCtx : LTSikibetuAppCtx
    {
        /// <summary>
        /// 初めて読まれたときに画面を作り、セッションを読み込みます（SessionPath はその前に設定します）。
        /// </summary>
        public override Window MainWindow
        {
            get
            {
                // The window and its context are created only on the first read, so SessionPath
                // must be set before this; changing SessionPath afterwards does not reload the
                // context already built.
                if (_appWin == null)
                {
                    _appWin = new TodokedeEditorWindow();

                    TSJKenrisyaRequestCtx ctx = new TSJKenrisyaRequestCtx();
                    ctx.Load(_SessionPath);
                    _appWin.DataContext = new KenrisyaCtxVM(_appWin, ctx);
                }
                return _appWin;
            }
        }
        private TodokedeEditorWindow _appWin;

        // 処理結果を返します。
        public override long ReturnValue { get { return 0; } }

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
    }
}
