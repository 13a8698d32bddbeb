namespace Legal.FENROBEX.TokiGW2
{
    /// <summary>
    /// Selects whether settings apply to the individual page or to the summary page.
    /// </summary>
    public enum TokiGWSpecific
    {
        /// <summary>
        /// 個別ページ用の設定
        /// </summary>
        Kogo,
        /// <summary>
        /// 概略ページ用の設定
        /// </summary>
        Otsugo
    }
}
