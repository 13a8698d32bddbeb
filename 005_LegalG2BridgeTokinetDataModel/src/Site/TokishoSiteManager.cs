/*
 * Resolves the site set for a procedure. The procedure ID is looked up in DaihyoTetsuzukiInfo, and
 * its GyomuKubun chooses a TokishoSiteSetKubun. A new TokishoSiteSet is then built from that
 * kubun's site_information.csv in the newest downloaded resource folder.
 */
using System;
using System.IO;
using Legal.FENROBEX.Tokinet.DataModel;

namespace Legal.G2Bridge.Tokinet.DataModel.Site
{
    public class TokishoSiteManager : ITokishoSiteManager
    {
        public ITokishoSiteSet GetSiteSetByTetsuzukiID(string tetsuzukiId)
        {
            DaihyoTetsuzukiInfo dinfo = DaihyoTetsuzukiInfo.Get(tetsuzukiId);
            switch (dinfo.GyomuKubun)
            {
                case ShinseiGyomuKubun.Touki:
                    return GetSiteSetByKubun(TokishoSiteSetKubun.Touki);
                case ShinseiGyomuKubun.Hitsuji:
                    // Hitsuji procedures split in two: IsOtsugo selects Otsugo, otherwise
                    // Hitsujidoken is used.
                    if (dinfo.IsOtsugo)
                    {
                        return GetSiteSetByKubun(TokishoSiteSetKubun.Otsugo);
                    }
                    else
                    {
                        return GetSiteSetByKubun(TokishoSiteSetKubun.Hitsujidoken);
                    }
                case ShinseiGyomuKubun.KaisiTodokede:
                    return GetSiteSetByKubun(TokishoSiteSetKubun.Kaishitodokede);
                // Any other GyomuKubun throws, so callers get no site set for it.
                default:
                    throw new Exception("手続きに対応する登記所情報はありません");
            }
        }

        public ITokishoSiteSet GetSiteSetByKubun(TokishoSiteSetKubun kubun)
        {
            string siteInfoFile=GetSiteInfoFilePath(kubun);

            // A new set is created on every call; nothing is cached here.
            return new TokishoSiteSet(kubun,siteInfoFile );
        }

        /// <summary>
        /// 区分のサイト情報（最新のダウンロード済みリソースの site_information.csv）のパス
        /// </summary>
        public static string GetSiteInfoFilePath(TokishoSiteSetKubun kubun)
        {
            return Path.Combine(ResourceUpdateManager.Instance.GetLastestResouceFolder(ResourceUpdateManager.GetResourceType(kubun)), "site_information.csv");
        }
    }
}
