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
    }
}
