namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 請求・セッションの状態
    /// </summary>
    public enum TJSSeikyuuCtxState
    {
        /// <summary>
        /// 未処理
        /// </summary>
        None = 0,

        /// <summary>
        /// 正常に取得（取込み）済み
        /// </summary>
        OK,
    }
}
