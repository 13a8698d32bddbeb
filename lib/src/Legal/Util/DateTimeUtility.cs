/*
 * Converts between DateTime and strings, using fixed invariant-culture patterns for machine use
 * and the Japanese era calendar for display. Null dates give empty strings, and empty or
 * unparsable strings give null. Both wareki methods go through GetWarekiString, which falls back
 * to a Western-year pattern when the era calendar cannot represent the date.
 */
using System;
using System.Globalization;

namespace Legal.Util
{
    /// <summary>
    /// 日時と文字列の変換 (和暦を含む)
    /// </summary>
    public static class DateTimeUtility
    {
        /// <summary>GetSimpleDateTimeString の書式</summary>
        private const string SimpleDateTimeFormat = "yyyyMMddHHmmss";
        /// <summary>GetDateTimeFromSimpleDateString の書式</summary>
        private const string SimpleDateFormat = "yyyyMMdd";
        /// <summary>GetDateTimeString の既定の書式</summary>
        private const string DefaultDateTimeFormat = "yyyy/MM/dd HH:mm:ss";

        /// <summary>
        /// 和暦の日付 (例: 平成22年6月1日)。null は空文字です。
        /// </summary>
        public static string GetWarekiDateString(DateTime? value)
        {
            // In the pattern, gg is the era name and y the year within the era; the second pattern
            // is used only when the era calendar rejects the date.
            return GetWarekiString(value, "ggy年M月d日", "yyyy年M月d日");
        }

        /// <summary>
        /// 和暦の日時 (例: 平成22年6月1日 9時05分30秒)。null は空文字です。
        /// </summary>
        public static string GetWarekiDateTimeString(DateTime? value)
        {
            return GetWarekiString(value, "ggy年M月d日 H時mm分ss秒", "yyyy年M月d日 H時mm分ss秒");
        }

        /// <summary>
        /// 日時を既定の書式 (yyyy/MM/dd HH:mm:ss) で返します。null は空文字です。
        /// </summary>
        public static string GetDateTimeString(DateTime? value)
        {
            return GetDateTimeString(value, DefaultDateTimeFormat);
        }

        /// <summary>
        /// 日時を指定の書式で返します。null は空文字です。
        /// </summary>
        public static string GetDateTimeString(DateTime? value, string format)
        {
            if (!value.HasValue)
            {
                return string.Empty;
            }
            // Invariant culture keeps '/' and ':' as written in the default pattern instead of
            // taking the current culture's separators.
            return value.Value.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 日時を yyyyMMddHHmmss で返します (文字列の大小が日時の前後と一致します)。null は空文字です。
        /// </summary>
        public static string GetSimpleDateTimeString(DateTime? value)
        {
            return GetDateTimeString(value, SimpleDateTimeFormat);
        }

        /// <summary>
        /// yyyyMMddHHmmss の文字列を日時にします。空や解釈できないときは null です。
        /// </summary>
        public static DateTime? GetDateTimeFromSimpleDateTimeString(string value)
        {
            return GetDateTimeFromFormatString(value, SimpleDateTimeFormat);
        }

        /// <summary>
        /// yyyyMMdd の文字列を日付にします。空や解釈できないときは null です。
        /// </summary>
        public static DateTime? GetDateTimeFromSimpleDateString(string value)
        {
            return GetDateTimeFromFormatString(value, SimpleDateFormat);
        }

        /// <summary>
        /// 指定の書式の文字列を日時にします。空や解釈できないときは null です。
        /// </summary>
        public static DateTime? GetDateTimeFromFormatString(string value, string format)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            DateTime result;
            // The value is trimmed and matched exactly: "20100601" gives 2010-06-01 00:00:00,
            // while "2010061" or "20101301" give null.
            if (DateTime.TryParseExact(value.Trim(), format, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// JapaneseCalendar で書式化します。和暦の範囲外 (明治より前) は西暦の書式で返します。
        /// </summary>
        private static string GetWarekiString(DateTime? value, string warekiFormat, string seirekiFormat)
        {
            if (!value.HasValue)
            {
                return string.Empty;
            }
            // JapaneseCalendar を設定するには書き換えられる CultureInfo が要ります。
            CultureInfo ci = new CultureInfo("ja-JP", true);
            try
            {
                // Formatting a date outside the JapaneseCalendar range throws
                // ArgumentOutOfRangeException, which is caught below.
                ci.DateTimeFormat.Calendar = new JapaneseCalendar();
                return value.Value.ToString(warekiFormat, ci);
            }
            catch (ArgumentOutOfRangeException)
            {
                // The same layout with a four-digit Western year, for example 1800-01-01 gives
                // 1800年1月1日.
                return value.Value.ToString(seirekiFormat, CultureInfo.InvariantCulture);
            }
        }
    }
}
