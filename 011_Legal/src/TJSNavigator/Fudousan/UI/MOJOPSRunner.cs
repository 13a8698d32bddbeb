/*
 * Runs the property-location search window in process. The base class builds the gateway URL from
 * the request's site code, and MOJOPSRunner supplies a fresh request context, creates the window
 * lazily and links the window's presenter back to itself. When an informer file arrives,
 * SetInformerPath records it on the runner and in the request and marks the request done. Run
 * shows the window modally and returns after it closes.
 */
using System.Windows;
using Legal.FENROBEX.TokiGW2;
using Legal.ToukiJouhouService.DataModel;

namespace Legal.TJSNavigator.Fudousan.UI
{
    /// <summary>
    /// 登記情報GWで物件の所在の情報（インフォーマ）を取得する実行コンテキストの基底（MOJOPSNaviWindow が使います）
    /// </summary>
    public abstract class MOJOPSRunnerAppCtxBase : TJSNavigatorAppCtx
    {
        /// <summary>
        /// 調べる物件の請求
        /// </summary>
        public abstract TJSSeikyuuCtx SeikyuuCtx { get; }

        /// <summary>
        /// 取得したインフォーマのファイルを受け取ります。
        /// </summary>
        public abstract void SetInformerPath(string path);

        /// <summary>
        /// 登記情報GWの不動産の検索を開くアドレス（別スレッドから呼ばれます）
        /// </summary>
        public string GetToukiGWUrl()
        {
            // Reads SeikyuuCtx through the abstract property, so each subclass decides which
            // request supplies the site code.
            return TokiGWUrlCreator.GenerateTokiGWUrl(TokiGWKind.PROPERTY, SeikyuuCtx.KeyInfoBag.SiteCode, TokiGWSpecific.Kogo);
        }
    }

    /// <summary>
    /// 物件の所在を調べる画面をその場で開く（Run）：SeikyuuCtx の請求事項を調べ、取得したインフォーマを InformerPath に返します。
    /// </summary>
    public class MOJOPSRunner : MOJOPSRunnerAppCtxBase
    {
        private readonly TJSSeikyuuCtx _ctx = new TJSSeikyuuCtx { FudousanJikou = new TJSFudousanSeikyuuJikou() };
        private MOJOPSNaviWindow _appWin;

        public override TJSSeikyuuCtx SeikyuuCtx
        {
            get { return _ctx; }
        }

        /// <summary>
        /// 取得したインフォーマのファイル（取得しなければ空）
        /// </summary>
        public string InformerPath { get; private set; }

        public override Window MainWindow
        {
            get
            {
                // Created on first access only, so Run and any other callers share one window and
                // one presenter link.
                if (_appWin == null)
                {
                    _appWin = new MOJOPSNaviWindow();
                    _appWin.GetPresenter().SetAppCtx(this);
                }
                return _appWin;
            }
        }

        public override void SetInformerPath(string path)
        {
            InformerPath = path;
            _ctx.KeyInfoBag.InformerFPath = path;
            _ctx.State = TJSSeikyuuCtxState.Done;
        }

        /// <summary>
        /// 画面を owner の上に開き、閉じるまで待ちます。
        /// </summary>
        public void Run(Window owner)
        {
            Window win = MainWindow;
            win.Owner = owner;
            win.ShowDialog();
        }
    }
}
