/*
 * Derives a procedure's business category and whether it is a certificate request from the leading
 * characters of its procedure ID, through the static Get factory, since the constructor is
 * private. Only IDs beginning with HM05 or HM06, in any letter case, are recognized; for these
 * GyomuKubun becomes Touki and IsOtsugo comes from the two characters after the prefix. Every
 * other ID leaves GyomuKubun null and IsOtsugo false, and TetsuzukiSyurui is never assigned
 * anywhere here.
 */
using System;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// 手続IDの代表手続情報（業務区分、乙号か、手続の種類）。
    /// 手続IDは "HM" に業務の番号 2 桁が続き (05 不動産登記、06 商業・法人登記)、
    /// その次の 2 桁が 00 のものは証明書の請求（乙号）です。
    /// 手続IDごとの手続の種類の表はここにはなく、<see cref="TetsuzukiSyurui"/> は null です。
    /// </summary>
    public class DaihyoTetsuzukiInfo
    {
        private DaihyoTetsuzukiInfo()
        {
        }

        /// <summary>
        /// 手続IDの代表手続情報を返します。
        /// </summary>
        public static DaihyoTetsuzukiInfo Get(string tetsuzukiId)
        {
            // Null is rejected, but an empty or short string is accepted and simply matches no
            // prefix.
            if (tetsuzukiId == null)
            {
                throw new ArgumentNullException("tetsuzukiId");
            }
            DaihyoTetsuzukiInfo info = new DaihyoTetsuzukiInfo();
            // OrdinalIgnoreCase lets "hm05..." match as well as "HM05..."; both prefixes lead to
            // the same Touki category.
            if (tetsuzukiId.StartsWith("HM05", StringComparison.OrdinalIgnoreCase)
                || tetsuzukiId.StartsWith("HM06", StringComparison.OrdinalIgnoreCase))
            {
                info.GyomuKubun = ShinseiGyomuKubun.Touki;
                // The Length check keeps Substring from throwing on a bare prefix: "HM0500" gives
                // true, "HM0601" gives false, and "HM05" alone gives false.
                info.IsOtsugo = tetsuzukiId.Length >= 6 && tetsuzukiId.Substring(4, 2) == "00";
            }
            // Each call returns a new object whose properties have private setters, so callers
            // cannot change it.
            return info;
        }

        /// <summary>
        /// 業務区分（表に無い手続は null）
        /// </summary>
        public ShinseiGyomuKubun? GyomuKubun { get; private set; }

        /// <summary>
        /// 証明書の請求（乙号）か
        /// </summary>
        public bool IsOtsugo { get; private set; }

        /// <summary>
        /// 手続の種類（表に無い手続は null）
        /// </summary>
        public ShinseiTetsuzukiSyurui? TetsuzukiSyurui { get; private set; }
    }

    /// <summary>
    /// 申請の業務区分
    /// </summary>
    public enum ShinseiGyomuKubun
    {
        /// <summary>登記</summary>
        Touki,
        /// <summary>
        /// Get assigns only Touki, so it never produces this member, KaisiTodokede or Houmu.
        /// </summary>
        Hitsuji,
        KaisiTodokede,
        /// <summary>法務</summary>
        Houmu,
    }

    /// <summary>
    /// 手続の種類
    /// </summary>
    public enum ShinseiTetsuzukiSyurui
    {
        /// <summary>
        /// Members carry implicit int values from 0 in declaration order, so inserting or
        /// reordering one shifts the value of every member after it for any code that casts or
        /// stores them as numbers.
        /// </summary>
        FudosanHyojiShinseisho,
        FudosanKenriShinseisho,
        FudosanHyojiShokutakusho,
        FudosanKenriShokutakusho,
        FudosanShintakuKirokuShinseisho,
        FudosanShintakuKirokuShokutakusho,
        FudosanShomeiSeikyu,
        FudosanTosikiYukoShomei,
        FudosanTosikiFutuchiShikkoShomei,
        ShogyoShinseishoKaisha,
        ShogyoShinseishoShitenDoji,
        ShogyoShinseishoHojin,
        ShogyoShinseishoJutaruJimushoDoji,
        ShogyoShinseishoKojin,
        ShogyoShokutakuKaisha,
        ShogyoShokutakuShitenDoji,
        ShogyoShokutakuHojin,
        ShogyoShokutakuJutaruJimushoDoji,
        ShogyoShokutakuKojin,
        SkoukenHenkouToukiShinsei,
        SkoukenShuuryouToukiShinsei,
        SkoukenToukiJikouShoumeiKouken,
        SkoukenToukiJikouShoumeiHeisa,
        SkoukenToukiJikouSareteinaiKouken,
        SkoukenToukiJikouSareteinaiHeisa,
        SkoukenTorisage,
        FudosanTosikiShikkoMoshidesho,
        FudosanTosikiDownload,
        FudosanTorisageShinsei,
        FudosanTorisageShokutaku,
        FudosanJizentuchiMoshidesho,
        FudosanOnlineShoriMoshide,
        FudosanOnlineShoriTorisage,
        ShogyoTorisageShinsei,
        ShogyoTorisageShokutaku,
        ShogyoSeikyuTokijiko,
        ShogyoSeikyuInkan,
        ShogyoSeikyuSiken,
        ShogyoSeikyuDosan,
        ShogyoOnlineShoriMoshide,
        ShogyoOnlineShoriTorisage,
        ShogyoShinseishoTokiJikoKaisha,
        ShogyoShinseishoTokiJikoShitenDoji,
        ShogyoShinseishoTokiJikoHojin,
        ShogyoShinseishoTokiJikoJutaruJimushoDoji,
        ShogyoShinseishoTokiJikoKojin,
        ShogyoShokutakuTokiJikoKaisha,
        ShogyoShokutakuTokiJikoShitenDoji,
        ShogyoShokutakuTokiJikoHojin,
        ShogyoShokutakuTokiJikoJutaruJimushoDoji,
        ShogyoShokutakuTokiJikoKojin,
        SaikenShinseisho,
        SaikenGaiyoShomeisho,
        SaikenTokijikoShomeisho,
        DosanShinseisho,
        DosanGaiyoShomeisho,
        DosanTokijikoShomeisho,
        KyoutakuChidaiBensaiSign,
        KyoutakuSaibanHoshouSign,
        KyoutakuEigyouHoshouSign,
        KyoutakuKyuuyoSaikenSign,
        KyoutakuSonotaSign,
        KyoutakuChidaiBensaiNoSign,
        KyoutakuSaibanHoshouNoSign,
        KyoutakuEigyouHoshouNoSign,
        KyoutakuKyuuyoSaikenNoSign,
        KyoutakuSonotaNoSign,
        KyoutakuFurikaeSaibanHoshouSign,
        KyoutakuFurikaeEigyouHoshouSign,
        KyoutakuFurikaeSonotaSign,
        KyoutakuFurikaeSaibanHoshouNoSign,
        KyoutakuFurikaeEigyouHoshouNoSign,
        KyoutakuFurikaeSonotaNoSign,
        KyoutakuSeikyuuKyoutakukinSign,
        KyoutakuSeikyuuFurikaeKokusaiSign,
        KyoutakuSeikyuuRisokuSign,
        KyoutakuTorisageshoSign,
        KyoutakuTorisageshoNoSign,
        KoshoNinshoShokutaku,
        KoshoHidukeSeikyu,
        KoshoDoitsuShomeiSeikyu,
        KoshoDoitsuTeikyoSeikyu,
        KoshoTyuushiSeikyu,
    }
}
