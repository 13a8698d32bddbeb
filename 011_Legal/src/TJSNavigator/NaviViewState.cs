namespace Legal.TJSNavigator
{
    /// <summary>
    /// ナビゲータの画面の状態
    /// </summary>
    public enum NaviViewState
    {
        /// <summary>
        /// 次の請求を始められる
        /// </summary>
        NextConfirm,

        /// <summary>
        /// 終えた（終了を待つ）
        /// </summary>
        FinishConfirm,

        /// <summary>
        /// 請求の実行中
        /// </summary>
        InNavigation,
    }
}
