/*
 * Converts between half-width and full-width forms of printable ASCII, the space and katakana.
 * Half-width katakana map through the ZenkakuKana table by their offset from U+FF61. The reverse
 * map is built once from that same table plus the two combining sound marks. Full-width kana are
 * split with normalization form D before the lookup, so a voiced kana becomes a base kana and a
 * mark. Characters outside these ranges pass through unchanged, and null or empty input gives an
 * empty string.
 */
using System.Collections.Generic;
using System.Text;

namespace Legal.Util
{
    /// <summary>
    /// 文字列の共通処理 (全角・半角の変換)
    /// </summary>
    public static class StringUtil
    {
        /// <summary>
        /// 半角カタカナ (U+FF61～U+FF9F) に順に対応する全角文字
        /// </summary>
        private const string ZenkakuKana =
            "。「」、・ヲァィゥェォャュョッーアイウエオカキクケコサシスセソタチツテトナニヌネノハヒフヘホマミムメモヤユヨラリルレロワン゛゜";

        /// <summary>
        /// A half-width character c is looked up at index c - HankakuKanaFirst, so the table must
        /// hold all 63 characters from U+FF61 to U+FF9F, in order.
        /// </summary>
        private const char HankakuKanaFirst = '\uFF61';
        private const char HankakuDakuten = '\uFF9E';
        private const char HankakuHandakuten = '\uFF9F';
        /// <summary>
        /// These are the combining marks that normalization form D produces and form C composes.
        /// </summary>
        private const char CombiningDakuten = '\u3099';
        private const char CombiningHandakuten = '\u309A';

        /// <summary>
        /// 全角文字から半角カタカナへの表
        /// </summary>
        private static readonly Dictionary<char, char> _toHankakuKana = CreateToHankakuKana();

        private static Dictionary<char, char> CreateToHankakuKana()
        {
            Dictionary<char, char> map = new Dictionary<char, char>();
            for (int i = 0; i < ZenkakuKana.Length; i++)
            {
                // Entry i maps to U+FF61 + i, so index 0 maps to U+FF61.
                map[ZenkakuKana[i]] = (char)(HankakuKanaFirst + i);
            }
            // The combining marks are added after the loop, so the marks that come out of
            // decomposition also map to the half-width marks.
            map[CombiningDakuten] = HankakuDakuten;
            map[CombiningHandakuten] = HankakuHandakuten;
            return map;
        }

        /// <summary>
        /// 半角文字 (英数字・記号・空白・カタカナ) を全角にします。濁点・半濁点は前の文字と合わせて 1 文字にします。
        /// </summary>
        public static string HankakuToZenkaku(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                if (c == ' ')
                {
                    // U+3000 is the ideographic (full-width) space.
                    sb.Append('\u3000');
                }
                else if (c >= '!' && c <= '~')
                {
                    // Printable ASCII from '!' to '~' sits 0xFEE0 below its full-width form, so
                    // 'A' (0x41) becomes U+FF21.
                    sb.Append((char)(c + 0xFEE0));
                }
                else if (c >= HankakuKanaFirst && c <= HankakuHandakuten)
                {
                    char zen = ZenkakuKana[c - HankakuKanaFirst];
                    // Looks one character ahead for a half-width sound mark that can merge into
                    // this kana.
                    if (i + 1 < value.Length && (value[i + 1] == HankakuDakuten || value[i + 1] == HankakuHandakuten))
                    {
                        char mark = value[i + 1] == HankakuDakuten ? CombiningDakuten : CombiningHandakuten;
                        // The kana plus the combining mark is composed with form C. When a
                        // precomposed character exists, such as カ with a dakuten giving ガ, that
                        // single character is used and the mark is skipped.
                        string composed = new string(new char[] { zen, mark }).Normalize(NormalizationForm.FormC);
                        // When no precomposed form exists, such as a dakuten after ア, the length
                        // stays 2. The kana is then appended alone, and the mark is converted as
                        // its own character on the next pass.
                        if (composed.Length == 1)
                        {
                            sb.Append(composed);
                            i++;
                            continue;
                        }
                    }
                    sb.Append(zen);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 全角文字 (英数字・記号・空白・カタカナ) を半角にします。濁音・半濁音は半角の濁点・半濁点を付けた 2 文字になります。
        /// 半角に無い文字 (ひらがな・漢字など) はそのままです。
        /// </summary>
        public static string ZenkakuToHankaku(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '\u3000')
                {
                    sb.Append(' ');
                }
                else if (c >= '\uFF01' && c <= '\uFF5E')
                {
                    // Reverses the ASCII shift, so U+FF21 becomes 'A'.
                    sb.Append((char)(c - 0xFEE0));
                }
                else if (c >= '\u30A1' && c <= '\u30FC' || c == '\u309B' || c == '\u309C')
                {
                    // ガ → カ + 結合用濁点 のように分けてから表を引きます。
                    string parts = c.ToString().Normalize(NormalizationForm.FormD);
                    // If any decomposed part has no half-width form, such as ヰ, which the table
                    // lacks, the whole original character is kept rather than being partly
                    // converted.
                    StringBuilder han = new StringBuilder(2);
                    foreach (char p in parts)
                    {
                        char h;
                        if (!_toHankakuKana.TryGetValue(p, out h))
                        {
                            han = null;
                            break;
                        }
                        han.Append(h);
                    }
                    if (han != null)
                    {
                        sb.Append(han.ToString());
                    }
                    else
                    {
                        sb.Append(c);
                    }
                }
                else if (_toHankakuKana.ContainsKey(c) && c != CombiningDakuten && c != CombiningHandakuten)
                {
                    // 。「」、 など
                    sb.Append(_toHankakuKana[c]);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
