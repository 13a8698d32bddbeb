/*
 * Drives commercial registry browsing for one session. SetAppCtx resets the session results and
 * picks the first request as a template, or a blank commercial one, and OnInitUI wires the engine
 * and starts navigation. Each completed download is cloned from that template, stored through the
 * base class, appended to the results, and then the session is saved. Any other finish reason
 * shows an error and returns the status to finished.
 */
using System;
using System.Windows;
using Legal.TJSNavigator.UI;
using Legal.ToukiJouhouService.DataModel;
using Legal.ToukiJouhouService.UI.Controls.TJSNavigator;
using Legal.Util.Logging;

namespace Legal.TJSNavigator.Syougyou.UI
{
    /// <summary>
    /// 商業・法人登記情報の閲覧のプレゼンター：セッションの最初の請求（利用者）でログインし、
    /// 利用者が取得した登記情報を1件ずつ結果（Results）に加えてセッションを保存します。
    /// </summary>
    public class SyougyouAppMainPresenter : AppMainPresenterBase
    {
        private static readonly ILog Log = Logger.GetLog(typeof(SyougyouAppMainPresenter));

        private TJSSeikyuuCtx _targetCtx;

        public override int GetKubun()
        {
            // 3 is the commercial and corporate category, which the base class passes to the
            // PDF-to-HTML conversion.
            return 3;
        }

        public void SetAppCtx(TJSSyougyouNavigatorAppCtx appCtx)
        {
            AppCtx = appCtx;
            TJSSeikyuuSession session = appCtx.SessionFolder.SeikyuuSession;
            // Earlier results are discarded each time the context is set.
            session.Results = new TJSSeikyuuCtxCollection();
            _targetCtx = session.Requests.Count > 0 ? session.Requests[0] : new TJSSeikyuuCtx { ServiceKubun = TJSServiceKubun.Syougyou };
            NaviStatus = NaviViewState.FinishConfirm;
        }

        public void OnInitUI(ITJSSyougyouNavigatorEngine engine)
        {
            InitEngine(engine);
            Engine.Navigate(_targetCtx);
        }

        /// <summary>
        /// 登記情報を取得するたび（Completed）結果に加えて保存し、閲覧を続けます。ほかの理由なら終わりです。
        /// </summary>
        protected override void OnTJSNavigationFinished(TJSNavigationFinishedEventArgs e)
        {
            if (e.Reason != TJSNavigationFinishReason.Completed)
            {
                ShowErrorMsg(e);
                base.OnTJSNavigationFinished(e);
                return;
            }
            ErrorMsgVisibility = Visibility.Collapsed;
            TJSSeikyuuSession session = AppCtx.SessionFolder.SeikyuuSession;
            // A fresh clone per download, so each result keeps its own key information.
            TJSSeikyuuCtx result = _targetCtx.MakeClone();
            try
            {
                SetResultContents(result.KeyInfoBag, null);
                DeleteDownloadedContentsFile();
                result.State = TJSSeikyuuCtxState.Completed;
                ConfirmNextMsgVisibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                Log.Write(ex);
                // A result that failed to store is still added and saved, marked with the error
                // state.
                result.State = TJSSeikyuuCtxState.ErrorWhenStoring;
                ShowErrorMsg("取得データの保存に失敗しました");
            }
            session.Results.Add(result);
            session.State = TJSSeikyuuCtxState.Completed;
            AppCtx.SessionFolder.SaveSeikyuuSession();
        }
    }
}
