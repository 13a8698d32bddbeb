/*
 * Rule item that holds two lists of procedure ID prefixes read from the rule XML: one for cases
 * that must be submitted in sequence and one for cases that must be submitted together. Its own
 * DoCheckItem only reports NoCheck. The lists are exposed as array copies and through
 * IsInSequentialOrders and IsInEqualOrder, which match a procedure ID by prefix, ignoring case.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Legal.Util.Logging;

namespace Legal.FENROBEX.Tokinet.DataModel.Rule {
    /// <summary>
    /// みなし送信機能データの申請書チェーンチェック
    /// </summary>
    public class PkgRulePackageChain : PkgRuleItemBase, IPkgRulePackageChain
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PkgRulePackageChain()
        { }

        /// <summary>
        /// Filled from the li children of SequentialOrder; the entries are matched as prefixes, not
        /// as whole IDs.
        /// </summary>
        private List<string> _sequentialOrders = new List<string>();
        /// <summary>
        /// Filled from the li children of EqualOrder; either section may be absent, which leaves
        /// its list empty.
        /// </summary>
        private List<string> _equalOrder = new List<string>();

        /// <summary>
        /// XMLノードよりオブジェクトへ値設定
        /// </summary>
        /// <param name="src"></param>
        public override void SetXElementValues(XElement src)
        {
            base.SetXElementValues(src);
            // Errors while reading the lists are caught, so entries added before the error remain,
            // and the base settings were already applied above.
            try
            {
                XElement orderElement;
                orderElement = src.Element("SequentialOrder");
                if (orderElement != null)
                {
                    foreach (XElement x in orderElement.Elements("li"))
                    { _sequentialOrders.Add(x.Value); }
                }
                orderElement = src.Element("EqualOrder");
                if (orderElement != null)
                {
                    foreach (XElement x in orderElement.Elements("li"))
                    { _equalOrder.Add(x.Value); }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 情報表示のみ
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        protected override IPkgCheckItemResult DoCheckItem(IPkgCheckCtx ctx)
        {
            PkgCheckItemResultBase res = new PkgCheckItemResultBase(TagName);
            res.ResultStatus = PkgCheckItemResultStatus.NoCheck;
            return res;
        }

        /// <summary>
        /// Returns true when tetsuzukiId starts with any list entry, and a null or empty ID never
        /// matches. For example, the entry "ABC" matches "abc123" because the comparison ignores
        /// case under the current culture.
        /// </summary>
        private bool IsInList(List<string> tlist, string tetsuzukiId)
        {
            if (!string.IsNullOrEmpty(tetsuzukiId))
            {
                foreach (string id in tlist)
                {
                    // An empty list entry would match every non-empty ID, because every string
                    // starts with the empty string.
                    if (tetsuzukiId.StartsWith(id, System.StringComparison.CurrentCultureIgnoreCase)) { return true; }
                }
            }
            return false;
        }

        /// <summary>
        /// 順番を指定する必要がある申請案件
        /// </summary>
        public string[] SequentialOrders { get { return _sequentialOrders.ToArray(); } }

        /// <summary>
        /// 同時に指定される必要がある申請案件
        /// </summary>
        public string[] EqualOrder { get { return _equalOrder.ToArray(); } }

        /// <summary>
        /// 手続IDが順番を指定する必要がある申請案件と一致すればTrueを返す
        /// </summary>
        /// <param name="tetsuzukiId"></param>
        /// <returns></returns>
        public bool IsInSequentialOrders(string tetsuzukiId)
        {
            return IsInList(_sequentialOrders, tetsuzukiId);
        }

        /// <summary>
        /// 手続IDが同時に指定される必要がある申請案件と一致すればTrueを返す
        /// </summary>
        /// <param name="tetsuzukiId"></param>
        /// <returns></returns>
        public bool IsInEqualOrder(string tetsuzukiId)
        {
            return IsInList(_equalOrder, tetsuzukiId);
        }



    }

}
