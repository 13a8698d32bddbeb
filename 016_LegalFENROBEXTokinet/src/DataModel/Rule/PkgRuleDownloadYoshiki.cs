/*
 * Rule item kept for display only: DoCheckItem reports NoCheck without reading the context, so it
 * does not fail a submission, and its tag name still labels it in the results.
 */
using Legal.Util.Logging;

namespace Legal.FENROBEX.Tokinet.DataModel.Rule {

    /// <summary>
    /// みなし送信機能データの様式ダウンロードチェック 情報表示のみ
    /// </summary>
    public class PkgRuleDownloadYoshiki : PkgRuleItemBase
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PkgRuleDownloadYoshiki()
        { }

        /// <summary>
        /// 情報表示のみ
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        protected override IPkgCheckItemResult DoCheckItem(IPkgCheckCtx ctx)
        {
            PkgCheckItemResultBase res = new PkgCheckItemResultBase(TagName);
            // NoCheck is returned whatever the check attribute says.
            res.ResultStatus = PkgCheckItemResultStatus.NoCheck;
            return res;
        }
    }
}
