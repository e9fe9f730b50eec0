using System;
using System.Drawing;

namespace GenCode128
{
    /// <summary>
    /// Draws a Code 128 barcode as a black-on-white image.
    /// </summary>
    public static class Code128Rendering
    {
        /// <summary>
        /// Width of the quiet zone on each side, in modules.
        /// </summary>
        private const int cQuietWidth = 10;

        /// <summary>
        /// Natural size: every module is BarWeight pixels wide (with a quiet zone of 10 modules on
        /// each side when AddQuietZone), the height is 15% of the width. A width or height above 0
        /// replaces the natural one; the bars are then stretched to fill it.
        /// </summary>
        public static Image MakeBarcodeImage(string InputData, int BarWeight, bool AddQuietZone, float width, float height)
        {
            Code128Content content = new Code128Content(InputData);
            int[] codes = content.Codes;

            int modules = 0;
            foreach (int code in codes)
            {
                foreach (int w in Code128Code.Patterns[code])
                {
                    modules += w;
                }
            }
            if (AddQuietZone)
            {
                modules += 2 * cQuietWidth;
            }

            if (BarWeight < 1) BarWeight = 1;
            int naturalWidth = modules * BarWeight;
            int imgWidth = width > 0 ? (int)Math.Ceiling(width) : naturalWidth;
            int imgHeight = height > 0 ? (int)Math.Ceiling(height) : (int)Math.Ceiling(naturalWidth * 0.15f);
            if (imgHeight < 1) imgHeight = 1;

            Bitmap b = new Bitmap(imgWidth, imgHeight);
            using (Graphics gr = Graphics.FromImage(b))
            {
                gr.Clear(Color.White);
                float moduleWidth = (float)imgWidth / modules;
                int cursor = AddQuietZone ? cQuietWidth : 0;
                foreach (int code in codes)
                {
                    int[] pattern = Code128Code.Patterns[code];
                    // bar, space, bar, ... : the even positions are bars
                    for (int i = 0; i < pattern.Length; i++)
                    {
                        if (i % 2 == 0)
                        {
                            gr.FillRectangle(Brushes.Black, cursor * moduleWidth, 0, pattern[i] * moduleWidth, imgHeight);
                        }
                        cursor += pattern[i];
                    }
                }
            }
            return b;
        }
    }
}
