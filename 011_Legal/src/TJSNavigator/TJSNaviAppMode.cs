namespace Legal.TJSNavigator
{
    /// <summary>
    /// TJSナビゲータの動作モード
    /// </summary>
    public enum TJSNaviAppMode
    {
        /// <summary>
        /// 単体起動
        /// </summary>
        TJSMain,

        /// <summary>
        /// 動画バンクから外部起動
        /// </summary>
        TJSSub,

        /// <summary>
        /// 登デポから外部起動して物件の位置を調査する
        /// </summary>
        MOJOPSSub
    }
}
