/*
 * Plain settable holder. ToukishoToolUtility passes it to ToukishoSiteVM, which may write
 * Prefecture back.
 */
namespace Legal.Tokinet.ToukiOnline.ToukishoTool
{
    /// <summary>
    /// 登記所の選択の条件（都道府県で絞り、登記所コードのものを選んでおきます。空ならどちらもしません）
    /// </summary>
    public class ToukishoConditionCtx
    {
        public string Prefecture { get; set; }

        public string ToukishoCode { get; set; }
    }
}
