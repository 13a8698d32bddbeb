/*
 * Opens the gateway page for the session's request in the default browser, then saves itself as
 * the session result, reporting an asynchronous outcome with no informer files.
 */
using System.Diagnostics;
using Legal.FENROBEX.TokiGW2;

namespace Legal.TokiGWAppLib
{
    /// <summary>
    /// 対話形式：依頼の種類（不動産／商業）の登記情報GWのページをブラウザで開きます。
    /// 検索は利用者がブラウザで行うので、結果は非同期（async）でインフォーマのファイルはありません。
    /// </summary>
    public class TokiGWIERunner : TokiGWAppCtx, ITokiGWSessionResult
    {
        public TokiGWIERunner(TokiGWSessionCtx sessionCtx)
            : base(sessionCtx)
        {
        }

        /// <summary>
        /// 登記情報GWのページ（物件の検索ならヒントのサイトコードを付けて）を既定のブラウザで開き、結果を書きます。
        /// </summary>
        public override void Run()
        {
            // The site code comes from a clone of the property search context and is passed for
            // every kind of request.
            string sitecode = SessionCtx.MakeClonePropertySearchCtx().Sitecode;
            Process.Start(TokiGWUrlCreator.GenerateTokiGWUrl(SessionCtx.Kind, sitecode, SessionCtx.Specific));
            SessionCtx.SaveSessionInfo(this);
        }

        public bool ResultIsSync
        {
            get { return false; }
        }

        public string[] GetInformerFiles()
        {
            return new string[0];
        }
    }
}
