/*
 * Rule item that refuses sending to an endpoint whose Code is 1 unless this rule's check attribute
 * is ON. A null endpoint or any other code succeeds.
 */
using Legal.Util.Logging;

namespace Legal.FENROBEX.Tokinet.DataModel.Rule {
    /// <summary>
    /// みなし送信機能データの:受付代行システム代表判定
    /// </summary>
    public class PkgRuleRepresent : PkgRuleItemBase
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PkgRuleRepresent()
        { }

        /// <summary>
        /// 送信先の区分が1でかつCheckOnでない送信設定は認めない
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        protected override IPkgCheckItemResult DoCheckItem(IPkgCheckCtx ctx)
        {
            PkgCheckItemResultBase res = new PkgCheckItemResultBase(TagName);
            res.ResultStatus = PkgCheckItemResultStatus.Success;

            // Without a check attribute CheckOn is false, so Code 1 fails, while Code 2 with the
            // check off still succeeds.
            if (ctx.EndPoint != null && ctx.EndPoint.Code == 1 && !CheckOn)
            {
                res.ResultStatus = PkgCheckItemResultStatus.Fail;
                res.Message = "受付代行システムへ送信できない申請が含まれています";
            }
            return res;
        }
    }
}
