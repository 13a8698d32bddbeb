namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// 登記所情報の区分。同じものを 005 と 014 が別の名前で呼ぶもの (Touki/Toukisho、Otsugo/Otsugou) は同じ値です。
    /// </summary>
    public enum TokishoSiteSetKubun
    {
        /// <summary>登記所（不動産）</summary>
        Fudousan,
        /// <summary>商業</summary>
        Shougyou,
        /// <summary>地図</summary>
        Chizu,
        /// <summary>図面</summary>
        Zumen,
        /// <summary>乙号</summary>
        Otsugou,
        /// <summary>成年後見</summary>
        SKouken,
        /// <summary>供託所</summary>
        Kyotaku,
        /// <summary>登記所</summary>
        Toukisho,
        Honjisyo,
        KetsugyouKikin,
        SonotaKin,
        HatsuushutsuKyoutaku,
        Bengoshiren,
        Hitsujidoken,
        Kaishitodokede,
        /// <summary>登記所 (= Toukisho)</summary>
        Touki = Toukisho,
        /// <summary>乙号 (= Otsugou)</summary>
        Otsugo = Otsugou,
    }
}
