/*
 * Rule item that fails when the application document's IsHosei() is true and this rule's check
 * attribute is not ON. Here ON acts as a permission, not as a switch that turns a check on.
 */
using Legal.Util.Logging;

namespace Legal.FENROBEX.Tokinet.DataModel.Rule {

    /// <summary>
    /// みなし送信機能データの補正チェック
    /// </summary>
    public class PkgRuleCorrect : PkgRuleItemBase
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PkgRuleCorrect()
        { }

        /// <summary>
        /// 検証エラーになるのは、申請データに補正データあっても、補正不許可の場合 
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        protected override IPkgCheckItemResult DoCheckItem(IPkgCheckCtx ctx)
        {
            PkgCheckItemResultBase res = new PkgCheckItemResultBase(TagName);
            res.ResultStatus = PkgCheckItemResultStatus.Success;

            // A missing check attribute counts as not ON, so the case is refused unless the rule
            // XML says check="ON"; when IsHosei() is false the result stays Success.
            if (ctx.ShinseiFolder.Shinseisho.IsHosei() && !CheckOn)
            {
                res.ResultStatus = PkgCheckItemResultStatus.Fail;
                res.Message = "補正できない様式に対して補正を設定しています";
            }
            return res;
        }
    }

}
