/*
 * Opens a SiteInfomationReader on the site information file path that TokishoSiteManager supplies
 * for the Fudousan set. Create is internal, so only its own assembly can call it.
 */
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.G2Bridge.Tokinet.DataModel.Site;

namespace Legal.FENROBEX.Site
{
    /// <summary>
    /// 登記所サイト情報（ダウンロードした最新の site_information.csv）を読むリーダーを作ります。
    /// </summary>
    public static class SiteInformationReaderFactory
    {
        /// <summary>
        /// 区分のサイト情報を先頭から読むリーダー（使い終えたら Dispose）
        /// </summary>
        internal static SiteInfomationReader Create(SiteInformationKubun kubun)
        {
            return new SiteInfomationReader(TokishoSiteManager.GetSiteInfoFilePath(TokishoSiteSetKubun.Fudousan));
        }
    }
}
