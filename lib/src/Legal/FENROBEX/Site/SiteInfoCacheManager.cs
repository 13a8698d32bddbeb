/*
 * Looks up registry office names through site sets cached in a static dictionary, one per kubun,
 * so each set is loaded at most once per process. MojInformerF separately reads the first sitecode
 * attribute found anywhere in an XML file.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.G2Bridge.Tokinet.DataModel.Site;

namespace Legal.FENROBEX.Site
{
    /// <summary>
    /// 登記所サイト情報の区分
    /// </summary>
    public enum SiteInformationKubun
    {
        /// <summary>
        /// 不動産登記の登記所
        /// </summary>
        Fudousan,
    }

    /// <summary>
    /// 登記所サイト情報（ダウンロードした最新の site_information.csv）を区分ごとに一度だけ読み、登記所の名前を引きます。
    /// </summary>
    public static class SiteInfoCacheManager
    {
        private static readonly Dictionary<SiteInformationKubun, ITokishoSiteSet> _cache = new Dictionary<SiteInformationKubun, ITokishoSiteSet>();

        /// <summary>
        /// サイトコードの登記所の名前（無ければ空）
        /// </summary>
        public static string GetSiteName(SiteInformationKubun kubun, string siteCode)
        {
            ITokishoSiteSet set;
            // The lock covers only the lookup and the fill, so two threads never both load a set
            // for the same kubun. The name lookup on the cached set runs outside the lock.
            lock (_cache)
            {
                if (!_cache.TryGetValue(kubun, out set))
                {
                    set = new TokishoSiteManager().GetSiteSetByKubun(TokishoSiteSetKubun.Fudousan);
                    _cache[kubun] = set;
                }
            }
            return set.GetTokishoName(siteCode);
        }
    }

    /// <summary>
    /// 登記情報GWで取得した物件の所在の情報（インフォーマのXML）
    /// </summary>
    public class MojInformerF
    {
        /// <summary>
        /// 物件の登記所のサイトコード（最初の sitecode 属性。無ければ空）
        /// </summary>
        public string Sitecode { get; private set; }

        public void LoadFromInformerfXml(string path)
        {
            // Descendants walks every element in document order, so the first sitecode attribute
            // anywhere in the file is used. When there is none, Sitecode becomes an empty string.
            XAttribute sitecode = XDocument.Load(path).Descendants().Attributes("sitecode").FirstOrDefault();
            Sitecode = sitecode == null ? string.Empty : sitecode.Value;
        }
    }
}
