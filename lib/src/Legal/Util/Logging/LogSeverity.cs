namespace Legal.Util.Logging
{
    /// <summary>
    /// ログの重要度
    /// </summary>
    public enum LogSeverity
    {
        /// <summary>致命的なエラー (処理を続けられない)</summary>
        Critical,
        /// <summary>エラー (例外を記録するときの既定)</summary>
        Error,
        /// <summary>警告</summary>
        Warning,
        /// <summary>情報</summary>
        Informational,
        /// <summary>メッセージ</summary>
        Message,
    }
}
