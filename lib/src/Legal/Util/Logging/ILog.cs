using System;

namespace Legal.Util.Logging
{
    /// <summary>
    /// ログ出力先 (Logger.GetLog で型ごとに取得する)
    /// </summary>
    public interface ILog
    {
        /// <summary>
        /// 例外を Error として記録します。
        /// </summary>
        void Write(Exception ex);

        /// <summary>
        /// 例外をメッセージ付きで Error として記録します。
        /// </summary>
        void Write(Exception ex, string message);

        /// <summary>
        /// 例外をメッセージと重要度付きで記録します。
        /// </summary>
        void Write(Exception ex, string message, LogSeverity severity);

        /// <summary>
        /// メッセージを重要度付きで記録します。
        /// </summary>
        void Write(LogSeverity severity, string message);
    }
}
