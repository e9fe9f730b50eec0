/*
 * LABEL holds a width, height, margin and a list of LABELItem entries, each with a font name,
 * size, text, Point location and CimkeItemTipus.
 */
using BelsaVia.Controls;
using System.Collections.Generic;
using System.Drawing;

namespace BelsaVia.Alaposztalyok
{
    public class LABELItem
    {
        public float Size { get; set; }
        public string Font { get; set; }
        public string Value { get; set; }
        public Point Location { get; set; }
        public CimkeItemTipus Type;

        public LABELItem()
        {
            // Size is 8 unless the caller sets it.
            Size = 8;
        }
    }

    public class LABEL
    {
        public float Width { get; set; }
        public float Height { get; set; }
        public float Margin { get; set; }
        public List<LABELItem> items = new List<LABELItem>();
    }
}
