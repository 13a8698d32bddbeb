/*
 * Reads and writes XML files through FileStreams with explicit sharing modes, and reads typed
 * values from named child elements of an XElement. Every typed getter goes through GetText, which
 * trims the child's text and turns a missing or blank child into null. The nullable getters try
 * their parses and return null when none fits, and the getters with a default fall back to that
 * value instead. Integers and decimals parse with the invariant culture, while the date fallback
 * uses the current culture.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace Legal.Util.LXml
{
    /// <summary>
    /// LINQ to XML(XElement)向けの拡張メソッド。
    /// 子要素の値の取得と、ファイルの排他付き読み込み・保存を行います。
    /// </summary>
    public static class LXLinqExtentions
    {
        #region ファイル

        /// <summary>
        /// XMLファイルを読み込み、ルート要素を返します。読み込み中は他からの書き込みを許しません。
        /// </summary>
        /// <param name="path">XMLファイルのパス</param>
        public static XElement LoadByTransactStream(this string path)
        {
            // FileShare.Read lets other readers open the file at the same time, but any open for
            // writing fails while this stream is held.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // Returning inside the using block still disposes the stream, after XElement.Load
                // has read all of it.
                return XElement.Load(stream);
            }
        }

        /// <summary>
        /// 要素をXMLファイルへ保存します。書き出しはメモリ上で済ませてから、ファイルを排他で開いて書き込みます。
        /// </summary>
        /// <param name="element">保存する要素(ルート要素になります)</param>
        /// <param name="path">XMLファイルのパス</param>
        public static void SaveByTransactStream(this XElement element, string path)
        {
            byte[] data;
            using (var buffer = new MemoryStream())
            {
                // Serializing to memory first means an error while writing the XML happens before
                // the file is opened, so a failed save does not leave a truncated file.
                element.Save(buffer);
                data = buffer.ToArray();
            }
            // FileMode.Create truncates an existing file, and FileShare.None keeps others from
            // opening it until all bytes are written.
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                stream.Write(data, 0, data.Length);
            }
        }

        #endregion

        #region 子要素の値

        /// <summary>
        /// 子要素の値を取得します。子要素が無い場合は空文字を返します。
        /// </summary>
        public static string GetStringValue(this XElement element, string name)
        {
            // Unlike the typed getters, the string getters do not trim. A child "<a> x </a>"
            // returns " x ", and an empty child returns "" rather than the default.
            return element.GetStringValue(name, string.Empty);
        }

        /// <summary>
        /// 子要素の値を取得します。子要素が無い場合は既定値を返します。
        /// </summary>
        public static string GetStringValue(this XElement element, string name, string defaultValue)
        {
            // Element(name) matches direct children only; a plain string converts to a name with
            // no namespace, so a child in a namespace is not found.
            XElement child = element.Element(name);
            if (child == null)
            {
                return defaultValue;
            }
            // Value joins the text of all descendants of the child.
            return child.Value;
        }

        /// <summary>
        /// 子要素の値を真偽値として取得します。子要素が無いか読めない場合は既定値を返します。
        /// </summary>
        public static bool GetBoolValue(this XElement element, string name, bool defaultValue)
        {
            bool? value = element.GetNullableBoolValue(name);
            return value.HasValue ? value.Value : defaultValue;
        }

        /// <summary>
        /// 子要素の値を真偽値として取得します。子要素が無いか空か読めない場合はnullを返します。
        /// </summary>
        public static bool? GetNullableBoolValue(this XElement element, string name)
        {
            string s = GetText(element, name);
            if (s == null)
            {
                return null;
            }
            bool value;
            // bool.TryParse accepts "true" and "false" in any letter case; "1" and "0" are checked
            // only after it fails, so "yes" or "2" give null.
            if (bool.TryParse(s, out value))
            {
                return value;
            }
            if (s == "1")
            {
                return true;
            }
            if (s == "0")
            {
                return false;
            }
            return null;
        }

        /// <summary>
        /// 子要素の値を整数として取得します。子要素が無いか読めない場合は既定値を返します。
        /// </summary>
        public static int GetInt32Value(this XElement element, string name, int defaultValue)
        {
            string s = GetText(element, name);
            int value;
            // NumberStyles.Integer allows a sign and surrounding whitespace but no separators. So
            // "1,000", "1.0" or an out-of-range value such as "3000000000" all give defaultValue.
            if (s != null && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return defaultValue;
        }

        /// <summary>
        /// 子要素の値を64ビット整数として取得します。子要素が無いか読めない場合は既定値を返します。
        /// </summary>
        public static long GetInt64Value(this XElement element, string name, long defaultValue)
        {
            string s = GetText(element, name);
            long value;
            // Same rules as GetInt32Value but with the long range, so "3000000000" parses here.
            if (s != null && long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return defaultValue;
        }

        /// <summary>
        /// 子要素の値を10進数として取得します。子要素が無いか読めない場合は既定値を返します。
        /// </summary>
        public static decimal GetDecimalValue(this XElement element, string name, decimal defaultValue)
        {
            decimal? value = element.GetNullableDecimalValue(name);
            return value.HasValue ? value.Value : defaultValue;
        }

        /// <summary>
        /// 子要素の値を10進数として取得します。子要素が無いか空か読めない場合はnullを返します。
        /// </summary>
        public static decimal? GetNullableDecimalValue(this XElement element, string name)
        {
            string s = GetText(element, name);
            decimal value;
            // NumberStyles.Number accepts invariant thousands separators and a decimal point, so
            // "1,234.5" gives 1234.5, while exponent text such as "1E3" gives null.
            if (s != null && decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return null;
        }

        /// <summary>
        /// 子要素の値を日時として取得します。子要素が無いか読めない場合は既定値を返します。
        /// </summary>
        public static DateTime GetDateTimeValue(this XElement element, string name, DateTime defaultValue)
        {
            DateTime? value = element.GetNullableDateTimeValue(name);
            return value.HasValue ? value.Value : defaultValue;
        }

        /// <summary>
        /// 子要素の値を日時として取得します。子要素が無いか空か読めない場合はnullを返します。
        /// XElementが書き出す形式(xs:dateTime)のほか、現在のカルチャの日時書式も読みます。
        /// </summary>
        public static DateTime? GetNullableDateTimeValue(this XElement element, string name)
        {
            string s = GetText(element, name);
            if (s == null)
            {
                return null;
            }
            try
            {
                // RoundtripKind keeps the zone information. A trailing Z gives a Utc DateTime,
                // text with no zone gives Unspecified, and text with an offset is converted to
                // local time.
                return XmlConvert.ToDateTime(s, XmlDateTimeSerializationMode.RoundtripKind);
            }
            catch (FormatException)
            {
            }
            DateTime value;
            // This fallback uses the current culture, so the same text can parse differently, or
            // fail, under different regional settings.
            if (DateTime.TryParse(s, out value))
            {
                return value;
            }
            return null;
        }

        /// <summary>
        /// 子要素の前後の空白を除いたテキストを返します。子要素が無いか空の場合はnullです。
        /// </summary>
        private static string GetText(XElement element, string name)
        {
            XElement child = element.Element(name);
            if (child == null)
            {
                return null;
            }
            // Trimming makes a child that holds only whitespace count as absent, just like a
            // missing child.
            string s = child.Value.Trim();
            return s.Length == 0 ? null : s;
        }

        #endregion
    }
}
