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

        /// <summary>
        /// 不動産登記情報の請求（ナビゲータのセッションと請求。FudousanService と同じ値）
        /// </summary>
        Upload = FudousanService,

        /// <summary>
        /// 不動産登記情報の請求（ナビゲータの子プロセスが見る名前。FudousanService と同じ値）
        /// </summary>
        Fudousan = FudousanService,

        /// <summary>
        /// 不動産の所在の調査（登記情報GW。FudousanService と同じ値）
        /// </summary>
        InformationRegistry = FudousanService,

        /// <summary>
        /// 商業・法人登記情報の閲覧（ナビゲータのセッション。SyougyouService と同じ値）
        /// </summary>
        Browse = SyougyouService,
    }
}
