/*
 * Rule item that limits how many attachments a submission may carry. SetXElementValues reads the
 * limit from the rule XML's Max value, falling back to 0 when absent. DoCheckItem compares
 * ctx.SubmitItems.GetAttachmentCount() against it only when the check attribute is ON; otherwise
 * it reports NoCheck.
 */
using System.Xml.Linq;
using Legal.Util.LXml;

namespace Legal.FENROBEX.Tokinet.DataModel.Rule {

    /// <summary>
    /// みなし送信機能データの添付ファイル数チェック
    /// </summary>
    public class PkgRuleAnnexCheck: PkgRuleItemBase
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PkgRuleAnnexCheck()
        {}

        /// <summary>
        /// Upper limit on attachments, loaded by SetXElementValues; it stays 0 until that call
        /// runs.
        /// </summary>
        private long _max;
        /// <summary>
        /// XMLノードよりオブジェクトへ値設定
        /// </summary>
        /// <param name="src"></param>
        public override void SetXElementValues(XElement src)
        {
            base.SetXElementValues(src);
            // The default of 0 means that with the check ON and no Max given, a single attachment
            // already fails.
            _max = src.GetInt64Value("Max", 0);
        }

        /// <summary>
        /// 添付ファイル数上限値
        /// </summary>
        public long Max { get { return _max; } }

        /// <summary>
        /// 添付ファイル数チェック処理
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        protected override IPkgCheckItemResult DoCheckItem(IPkgCheckCtx ctx)
        {
            PkgCheckItemResultBase res = new PkgCheckItemResultBase(TagName);
            res.ResultStatus = PkgCheckItemResultStatus.Success;

            if (!CheckOn)
            {
                res.ResultStatus = PkgCheckItemResultStatus.NoCheck;
            }
            else
            {
                long counter = ctx.SubmitItems.GetAttachmentCount();
                // Only a count strictly greater than Max fails: with Max 5, five attachments pass
                // and six fail.
                if (counter > Max)
                {
                    res.ResultStatus = PkgCheckItemResultStatus.Fail;
                    try { res.Message = string.Format("添付ファイルの上限（{0}）を超えています", Max); }
                    catch { }
                }
            }

            return res;
        }
    }
}
