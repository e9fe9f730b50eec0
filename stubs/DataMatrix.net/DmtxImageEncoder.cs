// Stand-in for the DataMatrix.net library (not on NuGet), written from its callers: hands the encoding on to ZXing.Net's DataMatrixWriter.
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.Datamatrix;

namespace DataMatrix.net
{
    public class DmtxImageEncoder
    {
        /// <summary>
        /// Draws the Data Matrix symbol of val; each module is dotSize pixels square, with a
        /// quiet zone of one module on every side.
        /// </summary>
        public Bitmap EncodeImage(string val, int dotSize)
        {
            if (dotSize < 1) dotSize = 1;
            BitMatrix matrix = new DataMatrixWriter().encode(val, BarcodeFormat.DATA_MATRIX, 0, 0);
            int margin = dotSize;
            Bitmap bmp = new Bitmap(matrix.Width * dotSize + 2 * margin, matrix.Height * dotSize + 2 * margin);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                for (int y = 0; y < matrix.Height; y++)
                {
                    for (int x = 0; x < matrix.Width; x++)
                    {
                        if (matrix[x, y])
                        {
                            g.FillRectangle(Brushes.Black, margin + x * dotSize, margin + y * dotSize, dotSize, dotSize);
                        }
                    }
                }
            }
            return bmp;
        }
    }
}
