/*
 * Rule item that stores one procedure ID, read from the li value of its XML element, and exposes
 * it as TorisageTetsuzukiID. Its DoCheckItem returns Success without reading the context or the
 * check attribute, so the stored ID only matters to code that reads the property.
 */
using System.Xml.Linq;
using Legal.Util.LXml;
using Legal.Util.Logging;

namespace Legal.FENROBEX.Tokinet.DataModel.Rule {
    /// <summary>
    /// みなし送信機能データの取下げ可能チェック
    /// </summary>
    public class PkgRuleWithdraw : PkgRuleItemBase, IPkgRuleWithdraw
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PkgRuleWithdraw()
        { }


        /// <summary>
        /// Empty until SetXElementValues runs, and the property returns it unchanged.
        /// </summary>
        private string _tetsuzukiID = string.Empty;

        /// <summary>
        /// XMLノードよりオブジェクトへ値設定
        /// </summary>
        /// <param name="src"></param>
        public override void SetXElementValues(XElement src)
        {
            base.SetXElementValues(src);
            // GetStringValue yields a single string, so only one ID is kept, whereas the
            // list-based rules collect every li element.
            _tetsuzukiID = src.GetStringValue("li");
        }

        /// <summary>
        /// 取下げ対象になる手続ID デフォルトはEmpty
        /// </summary>
        public string TorisageTetsuzukiID { get { return _tetsuzukiID; } }

        /// <summary>
        /// みなし送信機能データの取下げ可能チェック（提出先はマッチシステム）
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        protected override IPkgCheckItemResult DoCheckItem(IPkgCheckCtx ctx)
        {
            PkgCheckItemResultBase res = new PkgCheckItemResultBase(TagName);
            res.ResultStatus = PkgCheckItemResultStatus.Success;
            return res;
        }
    }
}
