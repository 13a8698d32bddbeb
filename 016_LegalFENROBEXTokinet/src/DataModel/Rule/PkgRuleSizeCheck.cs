/*
 * Rule item that caps the total size of a submission. SetXElementValues reads MaxSize from the
 * rule XML, defaulting to GETA, which is 0. When the check attribute is ON, DoCheckItem compares
 * ctx.SubmitItems.Size against that limit; otherwise it reports NoCheck. The failure message
 * states the limit in bytes.
 */
using Legal.Util.LXml;
using System.Xml.Linq;

namespace Legal.FENROBEX.Tokinet.DataModel.Rule {
    /// <summary>
    /// みなし送信機能データの送信可能サイズチェック
    /// </summary>
    public class PkgRuleSizeCheck : PkgRuleItemBase, IPkgRuleSizeCheck
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PkgRuleSizeCheck() { }


        /// <summary>
        /// Loaded by SetXElementValues; it is 0 before that call or when MaxSize is missing.
        /// </summary>
        private long _maxSize;

        /// <summary>
        /// XMLノードよりオブジェクトへ値設定
        /// </summary>
        /// <param name="src"></param>
        public override void SetXElementValues(XElement src)
        {
            base.SetXElementValues(src);
            _maxSize = src.GetInt64Value("MaxSize", GETA);
        }

        /// <summary>
        /// Fallback limit; with 0 and the check ON, any submission whose size is above zero fails.
        /// </summary>
        private const long GETA = 0;

        /// <summary>
        /// 送信上限サイズ
        /// </summary>
        public long MaxSize { get { return _maxSize; } }

        /// <summary>
        /// 送信可能サイズチェック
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
                long currentSize = ctx.SubmitItems.Size;
                // The comparison is strict: with MaxSize 1000, a 1000-byte submission passes and a
                // 1001-byte one fails.
                if (currentSize > MaxSize)
                {
                    res.ResultStatus = PkgCheckItemResultStatus.Fail;
                    try { res.Message = string.Format("送信可能サイズ（{0}バイト）を超えています", MaxSize); }
                    catch { }
                }
            }
            return res;
        }
    }

}
