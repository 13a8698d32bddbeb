using System.Xml.Linq;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// PackageRule.xml の一項目（タグ一つ）のルール
    /// </summary>
    public interface IPkgRuleItem
    {
        /// <summary>
        /// XMLノードよりオブジェクトへ値設定
        /// </summary>
        void SetXElementValues(XElement src);

        /// <summary>
        /// タグ名
        /// </summary>
        string TagName { get; }

        /// <summary>
        /// タグ名の日本語名
        /// </summary>
        string JpName { get; }

        /// <summary>
        /// チェック属性 (null はXMLノードになし)
        /// </summary>
        bool? CheckAttr { get; }

        /// <summary>
        /// チェック属性＝ONならtrue
        /// </summary>
        bool CheckOn { get; }

        /// <summary>
        /// チェックを実施して結果を返します。
        /// </summary>
        IPkgCheckItemResult CheckItem(IPkgCheckCtx ctx);
    }

    /// <summary>
    /// 送信可能サイズのルール
    /// </summary>
    public interface IPkgRuleSizeCheck : IPkgRuleItem
    {
        /// <summary>
        /// 送信上限サイズ
        /// </summary>
        long MaxSize { get; }
    }

    /// <summary>
    /// 納付書種類のルール
    /// </summary>
    public interface IPkgRulePaymentFlag : IPkgRuleItem
    {
        /// <summary>
        /// 納付書種類フラグ
        /// </summary>
        int FlagValue { get; }

        /// <summary>
        /// 電子納付書以外か
        /// </summary>
        bool IsMuzeiAriZennou { get; }
    }

    /// <summary>
    /// 連件・同順位のルール
    /// </summary>
    public interface IPkgRulePackageChain : IPkgRuleItem
    {
        /// <summary>
        /// 順番を指定する必要がある申請案件
        /// </summary>
        string[] SequentialOrders { get; }

        /// <summary>
        /// 同時に指定される必要がある申請案件
        /// </summary>
        string[] EqualOrder { get; }

        /// <summary>
        /// 手続IDが順番を指定する必要がある申請案件と一致すればtrue
        /// </summary>
        bool IsInSequentialOrders(string tetsuzukiId);

        /// <summary>
        /// 手続IDが同時に指定される必要がある申請案件と一致すればtrue
        /// </summary>
        bool IsInEqualOrder(string tetsuzukiId);
    }

    /// <summary>
    /// 取下げのルール
    /// </summary>
    public interface IPkgRuleWithdraw : IPkgRuleItem
    {
        /// <summary>
        /// 取下げ対象になる手続ID
        /// </summary>
        string TorisageTetsuzukiID { get; }
    }
}
