namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 不動産の請求の種類
    /// </summary>
    public enum TJSFudousanSeikyuuSyurui
    {
        /// <summary>
        /// 全部事項請求（登記簿の本文を持つ）
        /// </summary>
        ALL = 0,

        /// <summary>
        /// 地図
        /// </summary>
        Kyouzai,

        /// <summary>
        /// 所有者事項請求
        /// </summary>
        Syoyusya,

        /// <summary>
        /// 建物図面／各階平面図
        /// </summary>
        Tatemono,

        /// <summary>
        /// 土地所在図／地積測量図
        /// </summary>
        Tikeizu,

        /// <summary>
        /// 地役権図面
        /// </summary>
        TikeiTitle,

        /// <summary>
        /// 請求事項入力画面の種類 "2"～"6"（"1" は Touki）
        /// </summary>
        TimeStamp_Ninshou,
        TimeStamp_Wakeyomi,
        TimeStamp_SyutokuToritome,
        TimeStamp_KazokuSyutokuToritome,
        TimeStamp_SonotaToritome,

        /// <summary>
        /// 登記事項（請求事項入力画面の種類 "1"。ALL と同じ値）
        /// </summary>
        Touki = ALL,

        /// <summary>
        /// 新規の物件の全部事項（取得後に物件の所在を調べます。ALL と同じ値）
        /// </summary>
        Shinki = ALL,
    }
}
