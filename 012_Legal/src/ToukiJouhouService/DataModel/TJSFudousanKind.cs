namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 不動産の種別
    /// </summary>
    public enum TJSFudousanKind
    {
        /// <summary>
        /// 土地
        /// </summary>
        Tochi = 0,

        /// <summary>
        /// 建物
        /// </summary>
        Tatemono,

        /// <summary>
        /// 区分建物
        /// </summary>
        TatemonoKukaku,
    }

    /// <summary>
    /// 共同担保目録の請求
    /// </summary>
    public enum TJSKyoutanSeikyuu
    {
        /// <summary>
        /// 請求しない
        /// </summary>
        Nashi = 0,

        /// <summary>
        /// 全部
        /// </summary>
        Sonzai,

        /// <summary>
        /// 現に効力を有するもの
        /// </summary>
        Genzai,
    }

    /// <summary>
    /// 信託目録の請求
    /// </summary>
    public enum TJSShintakuSeikyuu
    {
        /// <summary>
        /// 請求しない
        /// </summary>
        Nashi = 0,

        /// <summary>
        /// 全部
        /// </summary>
        Sonzai,

        /// <summary>
        /// 現に効力を有するもの
        /// </summary>
        Genzai,
    }
}
