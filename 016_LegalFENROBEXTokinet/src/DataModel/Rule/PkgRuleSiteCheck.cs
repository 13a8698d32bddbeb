/*
 * Rule item whose DoCheckItem reports NoCheck without reading the context or the check attribute.
 * The rule is therefore listed in the results under its tag name but does not pass or fail a
 * submission on its own.
 */
using Legal.Util.Logging;

namespace Legal.FENROBEX.Tokinet.DataModel.Rule {
    /// <summary>
    /// みなし送信機能データの提出先チェック 申請送信箱送信時は常にエラー
    /// </summary>
    public class PkgRuleSiteCheck : PkgRuleItemBase
    {
        /// <summary>
        /// Static, so one logger is shared by all instances of this rule.
        /// </summary>
        private static ILog Log = Logger.GetLog(typeof(PkgRuleSiteCheck));

 

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PkgRuleSiteCheck()
        { }

     

        /// <summary>
        /// みなし送信機能データの提出先チェック（提出先はマッチシステムとして） 申請送信箱送信時は常にエラー
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        protected override IPkgCheckItemResult DoCheckItem(IPkgCheckCtx ctx)
        {
            PkgCheckItemResultBase res = new PkgCheckItemResultBase(TagName);
            res.ResultStatus = PkgCheckItemResultStatus.NoCheck;

            return res;
        }
    }
}
