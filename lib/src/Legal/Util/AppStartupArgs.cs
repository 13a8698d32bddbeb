/*
 * Looks up a "/name=value" startup argument by a case-insensitive prefix of the whole argument and
 * returns its value, or an empty string when there is none.
 */
using System;

namespace Legal.Util
{
    /// <summary>
    /// 起動引数 "/名前=値" の読み取り
    /// </summary>
    public static class AppStartupArgs
    {
        /// <summary>
        /// 引数から "/名前=値" の値を返します（名前は大文字小文字を区別せず前方一致、なければ空文字）。
        /// </summary>
        public static string GetValue(string[] args, string paramName)
        {
            if (args == null)
            {
                return string.Empty;
            }
            foreach (string curParam in args)
            {
                if (curParam == null)
                {
                    continue;
                }
                // A prefix match, so "/out" also matches "/output=x"; the first matching argument
                // that contains '=' wins.
                if (curParam.StartsWith(paramName, StringComparison.OrdinalIgnoreCase))
                {
                    // Splits at the first '=' only, so "/a=b=c" yields "b=c"; a match without '='
                    // is skipped and the search goes on.
                    int idx = curParam.IndexOf('=');
                    if (idx > 0)
                    {
                        return curParam.Substring(idx + 1);
                    }
                }
            }
            return string.Empty;
        }
    }
}
