namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 請求・セッションのサービス区分
    /// </summary>
    public enum TJSServiceKubun
    {
        /// <summary>
        /// 不動産登記情報
        /// </summary>
        FudousanService = 1,

        /// <summary>
        /// 商業・法人登記情報
        /// </summary>
        SyougyouService = 3,

        /// <summary>
        /// 商業・法人登記情報（SyougyouService と同じ値：PDF取込みはセッションをこの名前で、請求をもう一方の名前で見ます）
        /// </summary>
        Syougyou = SyougyouService,
    }
}
