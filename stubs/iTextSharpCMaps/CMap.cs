// Stand-in for iTextSharp's CMap (iTextSharp.text.pdf.fonts.cmaps), which the served iTextSharp.LGPLv2.Core lacks:
// a ToUnicode CMap read by CMapParser, mapping a font's character codes to text. Own code, written from its callers.
using System;
using System.Collections.Generic;
using System.Text;

namespace iTextSharp.text.pdf.fonts.cmaps
{
    /// <summary>
    /// ToUnicode CMap：文字コード（1～4バイト）から文字列への対応と、コード空間の範囲
    /// </summary>
    public class CMap
    {
        private readonly List<byte[][]> _codespaceRanges = new List<byte[][]>();
        private readonly Dictionary<string, string> _mappings = new Dictionary<string, string>();

        internal void AddCodespaceRange(byte[] low, byte[] high)
        {
            _codespaceRanges.Add(new byte[][] { low, high });
        }

        internal void AddMapping(byte[] code, string text)
        {
            _mappings[ToKey(code, 0, code.Length)] = text;
        }

        /// <summary>
        /// 文字コードの並び（PDFの文字列）をテキストにします。対応のないコードは読み飛ばします。
        /// </summary>
        public string Decode(byte[] codes)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < codes.Length)
            {
                int len = GetCodeLength(codes, i);
                string text;
                if (_mappings.TryGetValue(ToKey(codes, i, len), out text))
                {
                    sb.Append(text);
                }
                i += len;
            }
            return sb.ToString();
        }

        /// <summary>
        /// 指定したテキストに対応する文字コードを返します。無ければnullです。
        /// </summary>
        public byte[] GetCode(string text)
        {
            foreach (KeyValuePair<string, string> m in _mappings)
            {
                if (m.Value == text)
                {
                    byte[] code = new byte[m.Key.Length / 2];
                    for (int i = 0; i < code.Length; i++)
                    {
                        code[i] = Convert.ToByte(m.Key.Substring(i * 2, 2), 16);
                    }
                    return code;
                }
            }
            return null;
        }

        /// <summary>
        /// 位置 start から始まるコードの長さ：それを含むコード空間の範囲の長さ。範囲が無ければ対応表のコード長、それも無ければ1バイト。
        /// </summary>
        private int GetCodeLength(byte[] codes, int start)
        {
            foreach (byte[][] range in _codespaceRanges)
            {
                int len = range[0].Length;
                if (start + len <= codes.Length && InRange(codes, start, range[0], range[1]))
                {
                    return len;
                }
            }
            for (int len = 1; len <= 4 && start + len <= codes.Length; len++)
            {
                if (_mappings.ContainsKey(ToKey(codes, start, len)))
                {
                    return len;
                }
            }
            return 1;
        }

        private static bool InRange(byte[] codes, int start, byte[] low, byte[] high)
        {
            for (int i = 0; i < low.Length; i++)
            {
                byte b = codes[start + i];
                if (b < low[i] || b > high[i])
                {
                    return false;
                }
            }
            return true;
        }

        private static string ToKey(byte[] codes, int start, int length)
        {
            return BitConverter.ToString(codes, start, length).Replace("-", string.Empty);
        }
    }
}
