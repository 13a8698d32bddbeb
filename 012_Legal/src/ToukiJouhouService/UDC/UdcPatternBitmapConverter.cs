/*
 * Decodes a hex string into a square black-and-white bitmap, which the caller owns and must
 * dispose.
 */
using System;
using System.Drawing;

namespace Legal.ToukiJouhouService.UDC
{
    /// <summary>
    /// 外字の字形（TJSUdcPattern.Data の16進文字列）をビットマップにします。
    /// </summary>
    public static class UdcPatternBitmapConverter
    {
        /// <summary>
        /// 一辺 n ドットの正方形（1行 (n+7)/8 バイト、左のドットが上位ビット）として、黒いドットを白地に描きます。
        /// 長さがどの正方形にも合わなければ例外です。
        /// </summary>
        public static Bitmap CreateBitmap(string data)
        {
            int size = 1;
            // Finds the smallest side whose byte count fits. For example, 64 hex digits give 16
            // (16 rows × 2 bytes × 2 digits), and 144 give 24. An empty string gives 1 and then
            // fails the exact check below.
            while (size * ((size + 7) / 8) * 2 < data.Length)
            {
                size++;
            }
            int rowBytes = (size + 7) / 8;
            if (size * rowBytes * 2 != data.Length)
            {
                throw new ArgumentException("外字の字形の長さが正方形になりません: " + data.Length);
            }
            Bitmap bmp = new Bitmap(size, size);
            for (int y = 0; y < size; y++)
            {
                for (int x = 0; x < size; x++)
                {
                    int b = Convert.ToInt32(data.Substring((y * rowBytes + x / 8) * 2, 2), 16);
                    // For x = 10 on row 1 of a 16-dot square, byte 3 (digits 6–7) is read and
                    // masked with 0x20.
                    bool dot = (b & (0x80 >> (x % 8))) != 0;
                    bmp.SetPixel(x, y, dot ? Color.Black : Color.White);
                }
            }
            return bmp;
        }
    }
}
