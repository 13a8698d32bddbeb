// Stand-in for iTextSharp's CMapParser (iTextSharp.text.pdf.fonts.cmaps), which the served iTextSharp.LGPLv2.Core lacks:
// parses a ToUnicode CMap stream (codespacerange, bfchar, bfrange). Own code, written from its callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace iTextSharp.text.pdf.fonts.cmaps
{
    /// <summary>
    /// ToUnicode CMap のパーサ
    /// </summary>
    public class CMapParser
    {
        /// <summary>
        /// ストリームのCMapを読みます。対応先は UTF-16BE の16進文字列です。
        /// </summary>
        public CMap Parse(Stream input)
        {
            byte[] data;
            using (MemoryStream ms = new MemoryStream())
            {
                input.CopyTo(ms);
                data = ms.ToArray();
            }

            CMap cmap = new CMap();
            List<object> operands = new List<object>();
            List<byte[]> array = null;
            int pos = 0;
            object token;
            while ((token = NextToken(data, ref pos)) != null)
            {
                string word = token as string;
                if (word == "[")
                {
                    array = new List<byte[]>();
                }
                else if (word == "]")
                {
                    operands.Add(array);
                    array = null;
                }
                else if (array != null)
                {
                    if (token is byte[])
                    {
                        array.Add((byte[])token);
                    }
                }
                else if (word == "endcodespacerange")
                {
                    for (int i = 0; i + 1 < operands.Count; i += 2)
                    {
                        cmap.AddCodespaceRange((byte[])operands[i], (byte[])operands[i + 1]);
                    }
                    operands.Clear();
                }
                else if (word == "endbfchar")
                {
                    for (int i = 0; i + 1 < operands.Count; i += 2)
                    {
                        byte[] dst = operands[i + 1] as byte[];
                        if (dst != null)
                        {
                            cmap.AddMapping((byte[])operands[i], ToText(dst));
                        }
                    }
                    operands.Clear();
                }
                else if (word == "endbfrange")
                {
                    for (int i = 0; i + 2 < operands.Count; i += 3)
                    {
                        AddRange(cmap, (byte[])operands[i], (byte[])operands[i + 1], operands[i + 2]);
                    }
                    operands.Clear();
                }
                else if (token is byte[])
                {
                    operands.Add(token);
                }
                else if (!word.StartsWith("/") && !IsNumber(word))
                {
                    // 他の演算子（begincmap など）でオペランドを捨てる
                    operands.Clear();
                }
            }
            return cmap;
        }

        /// <summary>
        /// bfrange の1行：low～high の各コードに、配列ならその要素を、16進文字列なら末尾を1ずつ増やした値を対応させる
        /// </summary>
        private static void AddRange(CMap cmap, byte[] low, byte[] high, object dst)
        {
            long lo = ToNumber(low);
            long hi = ToNumber(high);
            List<byte[]> list = dst as List<byte[]>;
            byte[] start = dst as byte[];
            for (long c = lo; c <= hi; c++)
            {
                byte[] code = ToBytes(c, low.Length);
                int offset = (int)(c - lo);
                if (list != null)
                {
                    if (offset < list.Count)
                    {
                        cmap.AddMapping(code, ToText(list[offset]));
                    }
                }
                else if (start != null)
                {
                    byte[] value = (byte[])start.Clone();
                    int carry = offset;
                    for (int k = value.Length - 1; k >= 0 && carry > 0; k--)
                    {
                        int sum = value[k] + carry;
                        value[k] = (byte)(sum & 0xFF);
                        carry = sum >> 8;
                    }
                    cmap.AddMapping(code, ToText(value));
                }
            }
        }

        private static long ToNumber(byte[] bytes)
        {
            long n = 0;
            foreach (byte b in bytes)
            {
                n = (n << 8) | b;
            }
            return n;
        }

        private static byte[] ToBytes(long n, int length)
        {
            byte[] bytes = new byte[length];
            for (int i = length - 1; i >= 0; i--)
            {
                bytes[i] = (byte)(n & 0xFF);
                n >>= 8;
            }
            return bytes;
        }

        private static string ToText(byte[] utf16be)
        {
            if (utf16be.Length == 1)
            {
                return ((char)utf16be[0]).ToString();
            }
            return Encoding.BigEndianUnicode.GetString(utf16be);
        }

        private static bool IsNumber(string word)
        {
            double d;
            return double.TryParse(word, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d);
        }

        /// <summary>
        /// 次のトークン：16進文字列は byte[]、それ以外（名前・数・演算子・"[" "]"）は文字列。辞書の括弧と文字列リテラルとコメントは読み飛ばします。
        /// </summary>
        private static object NextToken(byte[] data, ref int pos)
        {
            while (pos < data.Length)
            {
                char c = (char)data[pos];
                if (char.IsWhiteSpace(c) || c == '\0')
                {
                    pos++;
                }
                else if (c == '%')
                {
                    while (pos < data.Length && data[pos] != '\n' && data[pos] != '\r')
                    {
                        pos++;
                    }
                }
                else if (c == '<' || c == '>')
                {
                    if (pos + 1 < data.Length && data[pos + 1] == c)
                    {
                        pos += 2;
                        continue;
                    }
                    if (c == '>')
                    {
                        pos++;
                        continue;
                    }
                    return ReadHex(data, ref pos);
                }
                else if (c == '(')
                {
                    SkipLiteral(data, ref pos);
                }
                else if (c == '[' || c == ']' || c == '{' || c == '}')
                {
                    pos++;
                    return (c == '{' || c == '}') ? "{}" : c.ToString();
                }
                else
                {
                    int start = pos;
                    pos++;
                    while (pos < data.Length && !char.IsWhiteSpace((char)data[pos]) && "<>[](){}/%".IndexOf((char)data[pos]) < 0)
                    {
                        pos++;
                    }
                    return Encoding.ASCII.GetString(data, start, pos - start);
                }
            }
            return null;
        }

        private static byte[] ReadHex(byte[] data, ref int pos)
        {
            StringBuilder hex = new StringBuilder();
            pos++;
            while (pos < data.Length && data[pos] != '>')
            {
                char h = (char)data[pos++];
                if (Uri.IsHexDigit(h))
                {
                    hex.Append(h);
                }
            }
            pos++;
            if (hex.Length % 2 == 1)
            {
                hex.Append('0');
            }
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.ToString(i * 2, 2), 16);
            }
            return bytes;
        }

        private static void SkipLiteral(byte[] data, ref int pos)
        {
            int depth = 0;
            while (pos < data.Length)
            {
                char c = (char)data[pos++];
                if (c == '\\')
                {
                    pos++;
                }
                else if (c == '(')
                {
                    depth++;
                }
                else if (c == ')' && --depth == 0)
                {
                    return;
                }
            }
        }
    }
}
