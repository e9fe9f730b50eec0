// Stand-in for the Zen.Barcode library (not on NuGet), written from its callers: Code128 drawing over ZXing.Net's Code128Writer.
using System.Collections.Generic;
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.OneD;

namespace Zen.Barcode
{
    public enum BarcodeSymbology
    {
        Code128
    }

    public abstract class BarcodeDraw
    {
        /// <summary>
        /// Draws the barcode of text: each module is scale pixels wide, the bars maxBarHeight
        /// pixels high, with no quiet zone.
        /// </summary>
        public abstract Image Draw(string text, int maxBarHeight, int scale);
    }

    public static class BarcodeDrawFactory
    {
        public static BarcodeDraw GetSymbology(BarcodeSymbology symbology)
        {
            return new Code128BarcodeDraw();
        }
    }

    internal class Code128BarcodeDraw : BarcodeDraw
    {
        public override Image Draw(string text, int maxBarHeight, int scale)
        {
            if (maxBarHeight < 1) maxBarHeight = 1;
            if (scale < 1) scale = 1;
            var hints = new Dictionary<EncodeHintType, object> { { EncodeHintType.MARGIN, 0 } };
            BitMatrix matrix = new Code128Writer().encode(text, BarcodeFormat.CODE_128, 0, 1, hints);
            Bitmap bmp = new Bitmap(matrix.Width * scale, maxBarHeight);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                for (int x = 0; x < matrix.Width; x++)
                {
                    if (matrix[x, 0])
                    {
                        g.FillRectangle(Brushes.Black, x * scale, 0, scale, maxBarHeight);
                    }
                }
            }
            return bmp;
        }
    }
}
