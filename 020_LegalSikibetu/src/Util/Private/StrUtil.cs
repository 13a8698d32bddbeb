/*
 * Turns a string into a spoken reading, one entry per character joined by ・. ASCII and full-width
 * digits and Latin letters, in either case, map to fixed katakana names through two lookup tables,
 * and every other character is kept as it is.
 */
using System.Text;

namespace Legal.Sikibetu.Util.Private
{
    /// <summary>
    /// 識別情報の文字の読み（確認シートで読み上げるため）
    /// </summary>
    public static class StrUtil
    {
        /// <summary>
        /// Indexed by digit value 0 to 9, and the 26 letter names below by A to Z, so both tables
        /// must keep exactly these counts and order.
        /// </summary>
        private static readonly string[] _digitYomi = new string[] { "ゼロ", "イチ", "ニ", "サン", "ヨン", "ゴ", "ロク", "ナナ", "ハチ", "キュウ" };
        private static readonly string[] _alphaYomi = new string[]
        {
            "エー", "ビー", "シー", "ディー", "イー", "エフ", "ジー", "エイチ", "アイ", "ジェー", "ケー", "エル", "エム",
            "エヌ", "オー", "ピー", "キュー", "アール", "エス", "ティー", "ユー", "ブイ", "ダブリュー", "エックス", "ワイ", "ゼット",
        };

        /// <summary>
        /// 英数字を一文字ずつ読み（カタカナ）にして "・" で区切ります（例 "A1b" → "エー・イチ・ビー"）。
        /// 英数字でない文字はそのまま残します。
        /// </summary>
        public static string Yomi(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
            {
                // A separator goes before every entry but the first, including kept characters:
                // Ｘ５- reads エックス・ゴ・-.
                if (sb.Length > 0)
                {
                    sb.Append("・");
                }
                // Upper-casing first lets lower case, ASCII and full-width, share the A to Z
                // table; full-width forms are then shifted to ASCII.
                char u = char.ToUpperInvariant(c);
                if ('０' <= u && u <= '９')
                {
                    u = (char)(u - '０' + '0');
                }
                else if ('Ａ' <= u && u <= 'Ｚ')
                {
                    u = (char)(u - 'Ａ' + 'A');
                }
                if ('0' <= u && u <= '9')
                {
                    sb.Append(_digitYomi[u - '0']);
                }
                else if ('A' <= u && u <= 'Z')
                {
                    sb.Append(_alphaYomi[u - 'A']);
                }
                else
                {
                    // The original char is kept, not its upper-case form.
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
