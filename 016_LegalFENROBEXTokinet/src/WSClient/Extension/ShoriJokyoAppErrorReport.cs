/*
 * Keeps one process-wide list of error messages from a status retrieval run. Every access locks
 * that same list, so additions from several threads are all kept in arrival order. GetErrors hands
 * out a copy, so later additions never change an array a caller already holds.
 */
using System.Collections.Generic;

namespace Legal.FENROBEX.Tokinet.WSClient.Extension
{
    /// <summary>
    /// 処理状況の取得で起きたエラーの報告。ShoriJokyoRetriever.Run のたびに空から始まります。
    /// </summary>
    public static class ShoriJokyoAppErrorReport
    {
        private static readonly List<string> _errors = new List<string>();

        /// <summary>
        /// エラーのメッセージを報告に加えます。
        /// </summary>
        public static void AddError(string message)
        {
            lock (_errors)
            {
                _errors.Add(message);
            }
        }

        /// <summary>
        /// 報告されたエラーのメッセージ (起きた順)
        /// </summary>
        public static string[] GetErrors()
        {
            lock (_errors)
            {
                // ToArray copies the list while the lock is held, so the caller gets a stable
                // snapshot.
                return _errors.ToArray();
            }
        }

        /// <summary>
        /// ShoriJokyoRetriever.Run calls this first, so messages from an earlier run do not show in
        /// the next report.
        /// </summary>
        internal static void Clear()
        {
            lock (_errors)
            {
                _errors.Clear();
            }
        }
    }
}
