/*
 * A list of strings that converts to and from one CSV record. ResetFromCSVString replaces the
 * contents by scanning character by character with a flag for being inside quotes. ToCSVString
 * joins the items with commas, quoting only items that contain a comma, quote, CR or LF.
 */
using System.Collections.Generic;
using System.Text;

namespace Legal.Util.LXml
{
    /// <summary>
    /// CSV の 1 行として保存できる文字列のリスト
    /// </summary>
    public class StringListEx : List<string>
    {
        /// <summary>
        /// CSV の 1 行 (カンマ区切り、カンマ・引用符・改行を含む項目は "" で囲み、" は "" にする) から作り直します。
        /// 空文字や null は空のリストです。
        /// </summary>
        public void ResetFromCSVString(string csv)
        {
            // Earlier items are cleared even when csv is null or empty.
            Clear();
            if (string.IsNullOrEmpty(csv))
            {
                return;
            }
            StringBuilder item = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < csv.Length; i++)
            {
                char c = csv[i];
                if (quoted)
                {
                    if (c == '"')
                    {
                        // Inside quotes, a doubled quote is one literal quote and the scan skips
                        // its second half, while a single quote ends the quoted part. For example,
                        // "a""b" gives a"b.
                        if (i + 1 < csv.Length && csv[i + 1] == '"')
                        {
                            item.Append('"');
                            i++;
                        }
                        else
                        {
                            quoted = false;
                        }
                    }
                    else
                    {
                        item.Append(c);
                    }
                }
                else if (c == '"')
                {
                    // A quote opens a quoted part anywhere in a field, not only at its start. So
                    // x"y,z" gives the single item xy,z.
                    quoted = true;
                }
                else if (c == ',')
                {
                    Add(item.ToString());
                    item.Length = 0;
                }
                else
                {
                    item.Append(c);
                }
            }
            // The last field is always added, so "a," gives the two items "a" and "", and ","
            // gives two empty items.
            Add(item.ToString());
        }

        /// <summary>
        /// CSV の 1 行にします (ResetFromCSVString で戻せます)。
        /// </summary>
        public string ToCSVString()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(',');
                }
                // A null item is written as empty and reads back as "" rather than null.
                string s = this[i] ?? string.Empty;
                if (s.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                {
                    // Embedded quotes are doubled inside the surrounding quotes, so a"b is written
                    // as "a""b".
                    sb.Append('"').Append(s.Replace("\"", "\"\"")).Append('"');
                }
                else
                {
                    sb.Append(s);
                }
            }
            return sb.ToString();
        }
    }
}
