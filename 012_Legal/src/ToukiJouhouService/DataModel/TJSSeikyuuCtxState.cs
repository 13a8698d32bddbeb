namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 請求・セッションの状態。同じ意味の名前は同じ値です（一覧の表示は Start, Done, Error, Stop, Progress の5つで見ます）。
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

        /// <summary>
        /// 実行中
        /// </summary>
        Progress,

        /// <summary>
        /// エラー
        /// </summary>
        Error,

        /// <summary>
        /// 中断・警告
        /// </summary>
        Stop,

        /// <summary>未処理（None と同じ）</summary>
        Start = None,
        /// <summary>未処理（None と同じ）</summary>
        Before = None,
        /// <summary>未処理（None と同じ）</summary>
        Unspecified = None,

        /// <summary>済み（OK と同じ）</summary>
        Done = OK,
        /// <summary>済み（OK と同じ）</summary>
        Completed = OK,
        /// <summary>済み（OK と同じ）</summary>
        Finished = OK,

        /// <summary>実行中（Progress と同じ）</summary>
        Running = Progress,
        /// <summary>実行中（Progress と同じ）</summary>
        Doing = Progress,

        /// <summary>取得したデータを保存できなかった（Error と同じ）</summary>
        ErrorWhenStoring = Error,
        /// <summary>登記情報提供サービスとのセッションのエラー（Error と同じ）</summary>
        ToukiSessionError = Error,

        /// <summary>結果を読めなかった（Stop と同じ）</summary>
        Warning = Stop,
    }
}
