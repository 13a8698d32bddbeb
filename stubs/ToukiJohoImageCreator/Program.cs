// Stand-in for the outside converter ToukiJohoImageCreator.exe, which 006's BitmapCreator starts beside the program and
// which cannot be had: it draws one glyph of the font extracted from a registry PDF into a bitmap and writes the bitmap
// as hex text. Own code, written from BitmapCreator's call; TrueType (glyf) fonts only.
//
//   ToukiJohoImageCreator.exe "<font file>" "<work folder>" "<character code>" "<PDF code>"
//
// The PDF code is the glyph's code in the PDF's font, in hex (a CID of an Identity-mapped CID font, i.e. the glyph
// index). The result, <work folder>\<character code>.txt, is a square bitmap of Size x Size dots: rows from the top,
// each row in whole bytes with the leftmost dot in the highest bit, as upper-case hex.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;

namespace ToukiJohoImageCreator
{
    static class Program
    {
        /// <summary>
        /// 外字ビットマップの一辺のドット数
        /// </summary>
        private const int Size = 24;

        static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: ToukiJohoImageCreator <font> <work folder> <char code> <pdf code>");
                return 1;
            }
            try
            {
                TrueTypeFont font = new TrueTypeFont(File.ReadAllBytes(args[0]));
                int glyph = Convert.ToInt32(args[3], 16);
                string hex = Draw(font, glyph);
                File.WriteAllText(Path.Combine(args[1], args[2] + ".txt"), hex, Encoding.ASCII);
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 2;
            }
        }

        /// <summary>
        /// 字形を Size x Size に描いて16進文字列にします（アセンダからディセンダまでを縦いっぱいに）。
        /// </summary>
        private static string Draw(TrueTypeFont font, int glyph)
        {
            float scale = (float)Size / (font.Ascender - font.Descender);
            float left = (Size - font.UnitsPerEm * scale) / 2;
            StringBuilder hex = new StringBuilder();
            using (Bitmap bmp = new Bitmap(Size, Size))
            using (Graphics g = Graphics.FromImage(bmp))
            using (GraphicsPath path = new GraphicsPath(FillMode.Winding))
            {
                foreach (List<PointF> contour in font.GetContours(glyph))
                {
                    PointF[] pts = contour.ConvertAll(p => new PointF(left + p.X * scale, (font.Ascender - p.Y) * scale)).ToArray();
                    if (pts.Length > 2)
                    {
                        path.AddPolygon(pts);
                    }
                }
                g.Clear(Color.White);
                g.SmoothingMode = SmoothingMode.None;
                g.FillPath(Brushes.Black, path);

                for (int y = 0; y < Size; y++)
                {
                    for (int x0 = 0; x0 < Size; x0 += 8)
                    {
                        int b = 0;
                        for (int x = x0; x < x0 + 8; x++)
                        {
                            b <<= 1;
                            if (x < Size && bmp.GetPixel(x, y).GetBrightness() < 0.5f)
                            {
                                b |= 1;
                            }
                        }
                        hex.Append(b.ToString("X2"));
                    }
                }
            }
            return hex.ToString();
        }
    }

    /// <summary>
    /// TrueType フォント（glyf 表）の字形の輪郭を読む
    /// </summary>
    class TrueTypeFont
    {
        private readonly byte[] _data;
        private readonly Dictionary<string, int> _tables = new Dictionary<string, int>();
        private readonly bool _longLoca;

        public int UnitsPerEm { get; private set; }
        public int Ascender { get; private set; }
        public int Descender { get; private set; }

        public TrueTypeFont(byte[] data)
        {
            _data = data;
            int start = Encoding.ASCII.GetString(data, 0, 4) == "ttcf" ? (int)U32(12) : 0;
            int numTables = U16(start + 4);
            for (int i = 0; i < numTables; i++)
            {
                int rec = start + 12 + i * 16;
                _tables[Encoding.ASCII.GetString(data, rec, 4)] = (int)U32(rec + 8);
            }
            if (!_tables.ContainsKey("glyf"))
            {
                throw new NotSupportedException("glyf 表の無いフォントです");
            }
            UnitsPerEm = U16(_tables["head"] + 18);
            _longLoca = I16(_tables["head"] + 50) != 0;
            Ascender = I16(_tables["hhea"] + 4);
            Descender = I16(_tables["hhea"] + 6);
        }

        /// <summary>
        /// 字形の輪郭（曲線は折れ線にして）を返します。複合字形は部品を位置をずらして重ねます。
        /// </summary>
        public List<List<PointF>> GetContours(int glyph)
        {
            List<List<PointF>> contours = new List<List<PointF>>();
            AddGlyph(glyph, 0, 0, contours, 0);
            return contours;
        }

        private void AddGlyph(int glyph, float dx, float dy, List<List<PointF>> contours, int depth)
        {
            int loca = _tables["loca"];
            long from = _longLoca ? U32(loca + glyph * 4) : U16(loca + glyph * 2) * 2L;
            long to = _longLoca ? U32(loca + glyph * 4 + 4) : U16(loca + glyph * 2 + 2) * 2L;
            if (to <= from || depth > 8)
            {
                return;
            }
            int g = _tables["glyf"] + (int)from;
            int nc = I16(g);
            if (nc < 0)
            {
                AddComposite(g + 10, dx, dy, contours, depth);
                return;
            }

            int[] ends = new int[nc];
            for (int i = 0; i < nc; i++)
            {
                ends[i] = U16(g + 10 + i * 2);
            }
            int n = nc == 0 ? 0 : ends[nc - 1] + 1;
            int p = g + 12 + nc * 2 + U16(g + 10 + nc * 2);
            byte[] flags = new byte[n];
            for (int i = 0; i < n; )
            {
                byte f = _data[p++];
                flags[i++] = f;
                if ((f & 8) != 0)
                {
                    for (int r = _data[p++]; r > 0 && i < n; r--)
                    {
                        flags[i++] = f;
                    }
                }
            }
            int[] xs = ReadCoordinates(flags, ref p, 2, 16);
            int[] ys = ReadCoordinates(flags, ref p, 4, 32);

            int first = 0;
            foreach (int end in ends)
            {
                List<PointF> pts = new List<PointF>();
                List<bool> on = new List<bool>();
                for (int i = first; i <= end; i++)
                {
                    pts.Add(new PointF(xs[i] + dx, ys[i] + dy));
                    on.Add((flags[i] & 1) != 0);
                }
                contours.Add(Flatten(pts, on));
                first = end + 1;
            }
        }

        private void AddComposite(int p, float dx, float dy, List<List<PointF>> contours, int depth)
        {
            int flags;
            do
            {
                flags = U16(p);
                int glyph = U16(p + 2);
                p += 4;
                int a1, a2;
                if ((flags & 1) != 0)
                {
                    a1 = I16(p);
                    a2 = I16(p + 2);
                    p += 4;
                }
                else
                {
                    a1 = (sbyte)_data[p];
                    a2 = (sbyte)_data[p + 1];
                    p += 2;
                }
                p += (flags & 8) != 0 ? 2 : (flags & 0x40) != 0 ? 4 : (flags & 0x80) != 0 ? 8 : 0;
                bool xy = (flags & 2) != 0;
                AddGlyph(glyph, dx + (xy ? a1 : 0), dy + (xy ? a2 : 0), contours, depth + 1);
            }
            while ((flags & 0x20) != 0);
        }

        /// <summary>
        /// 座標の並び：short フラグなら1バイト（same フラグが符号）、そうでなければ same フラグで前と同じか2バイトの差分
        /// </summary>
        private int[] ReadCoordinates(byte[] flags, ref int p, int shortBit, int sameBit)
        {
            int[] values = new int[flags.Length];
            int v = 0;
            for (int i = 0; i < flags.Length; i++)
            {
                if ((flags[i] & shortBit) != 0)
                {
                    int d = _data[p++];
                    v += (flags[i] & sameBit) != 0 ? d : -d;
                }
                else if ((flags[i] & sameBit) == 0)
                {
                    v += I16(p);
                    p += 2;
                }
                values[i] = v;
            }
            return values;
        }

        /// <summary>
        /// 輪郭の点（曲線上の点と制御点）を折れ線にします。制御点が続くときはその中点を曲線上の点とします。
        /// </summary>
        private static List<PointF> Flatten(List<PointF> pts, List<bool> on)
        {
            List<PointF> result = new List<PointF>();
            int n = pts.Count;
            if (n == 0)
            {
                return result;
            }
            // 曲線上の点から始める（無ければ最初と最後の制御点の中点から）
            int s = on.IndexOf(true);
            PointF start = s >= 0 ? pts[s] : Mid(pts[0], pts[n - 1]);
            result.Add(start);
            PointF current = start;
            PointF? control = null;
            // 始点が中点なら全ての点を、そうでなければ始点の次から一周して始点で閉じる
            int first = s >= 0 ? s + 1 : 0;
            int count = s >= 0 ? n - 1 : n;
            for (int k = 0; k <= count; k++)
            {
                int i = (first + k) % n;
                bool close = k == count;
                PointF pt = close ? start : pts[i];
                if (close || on[i])
                {
                    current = control.HasValue ? AddCurve(result, current, control.Value, pt) : AddLine(result, pt);
                    control = null;
                }
                else if (control.HasValue)
                {
                    current = AddCurve(result, current, control.Value, Mid(control.Value, pt));
                    control = pt;
                }
                else
                {
                    control = pt;
                }
            }
            return result;
        }

        private static PointF AddLine(List<PointF> result, PointF to)
        {
            result.Add(to);
            return to;
        }

        private static PointF AddCurve(List<PointF> result, PointF from, PointF ctl, PointF to)
        {
            for (int i = 1; i <= 6; i++)
            {
                float t = i / 6f;
                float a = (1 - t) * (1 - t), b = 2 * (1 - t) * t, c = t * t;
                result.Add(new PointF(a * from.X + b * ctl.X + c * to.X, a * from.Y + b * ctl.Y + c * to.Y));
            }
            return to;
        }

        private static PointF Mid(PointF a, PointF b)
        {
            return new PointF((a.X + b.X) / 2, (a.Y + b.Y) / 2);
        }

        private int U16(int p)
        {
            return (_data[p] << 8) | _data[p + 1];
        }

        private int I16(int p)
        {
            return (short)U16(p);
        }

        private long U32(int p)
        {
            return ((long)U16(p) << 16) | (uint)U16(p + 2);
        }
    }
}
