/*
 * Rule item that, when its check attribute is ON, fails the submission if the folder's index RDF
 * reports no signature through HasSign(). With the check off it returns Success, not NoCheck.
 */
using Legal.Util.Logging;

namespace Legal.FENROBEX.Tokinet.DataModel.Rule {


    /// <summary>
    /// みなし送信機能データの署名有無チェック
    /// </summary>
    public class PkgRuleSignatureCheck : PkgRuleItemBase
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PkgRuleSignatureCheck()
        {}

        /// <summary>
        /// 全案件が電子署名済みされているか否かをチェックする処理
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        protected override IPkgCheckItemResult DoCheckItem(IPkgCheckCtx ctx)
        {
            PkgCheckItemResultBase res = new PkgCheckItemResultBase(TagName);
            res.ResultStatus = PkgCheckItemResultStatus.Success;

            // CheckOn is tested first, so HasSign() is not called at all when the check is off.
            if (CheckOn && !ctx.ShinseiFolder.IndexRdf.HasSign())
            {
                res.ResultStatus = PkgCheckItemResultStatus.Fail;
                res.Message = "署名されていない申請案件があります";
            }
            return res;
        }
    }
}
