/*
 * Recognises private-use characters and names them by code. The set compares strings
 * case-sensitively, so it should hold codes as ToCode writes them.
 */
using System.Collections.Generic;

namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 外字コードの集合。外字は私用領域（U+E000～U+F8FF）の文字で、コードはその4桁の16進（例 "E000"）です。
    /// </summary>
    public class UdcCharSet : SortedSet<string>
    {
        /// <summary>
        /// 外字（私用領域の文字）か
        /// </summary>
        public static bool IsUdc(char c)
        {
            return c >= '\uE000' && c <= '\uF8FF';
        }

        /// <summary>
        /// 外字のコード
        /// </summary>
        public static string ToCode(char c)
        {
            // The code is four upper-case hex digits, e.g. U+E000 gives "E000".
            return ((int)c).ToString("X4");
        }
    }
}
