/*
 * Rule item whose check reports Success without reading the context or the check attribute, so the
 * outcome does not depend on the submission or on the rule XML.
 */
using Legal.Util.Logging;

namespace Legal.FENROBEX.Tokinet.DataModel.Rule {
    /// <summary>
    /// みなし送信機能データの申請受付メール取得チェック
    /// 提出先がマッチシステムの場合に意味を持つ
    /// </summary>
    public class PkgRuleAcquire : PkgRuleItemBase
    {


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PkgRuleAcquire()
        { }

      
        /// <summary>
        /// 申請受付メール取得チェック　そもそも提出先がマッチシステムへの提出時にしか存在しないので無条件で成功
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        protected override IPkgCheckItemResult DoCheckItem(IPkgCheckCtx ctx)
        {
            PkgCheckItemResultBase res = new PkgCheckItemResultBase(TagName);
            // Success is set unconditionally and CheckOn is not consulted, so even an element
            // without check="ON" yields Success here, unlike the limit-style rules that report
            // NoCheck when off.
            res.ResultStatus = PkgCheckItemResultStatus.Success;

            return res;
        }
    }
}
