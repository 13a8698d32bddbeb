namespace Legal.TokiGWAppLib
{
    /// <summary>
    /// E-ntokiWeb2クライアントアプリケーション
    /// アクション処理で使用する
    /// </summary>
    public enum TokiGWAppActionType
    {
        /// <summary>
        /// Action kinds used in the client application's action processing.
        /// </summary>
        IE,
        Auto
    }
}
