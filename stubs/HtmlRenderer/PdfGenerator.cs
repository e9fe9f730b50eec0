// Stand-in for HtmlRenderer.PdfSharp (TheArtOfDev.HtmlRenderer.PdfSharp, not on NuGet for PDFsharp 6), written from its callers: lays out the HTML's text and <img> elements top to bottom on one PDFsharp page.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using HtmlAgilityPack;
using global::PdfSharp;
using global::PdfSharp.Drawing;
using global::PdfSharp.Drawing.Layout;
using global::PdfSharp.Pdf;

namespace TheArtOfDev.HtmlRenderer.PdfSharp
{
    public class PdfGenerateConfig
    {
        public XSize ManualPageSize { get; set; }
        public PageOrientation PageOrientation { get; set; }
        public int MarginTop { get; set; }
        public int MarginBottom { get; set; }
        public int MarginLeft { get; set; }
        public int MarginRight { get; set; }
    }

    public static class PdfGenerator
    {
        private const double BetuMeret = 8;

        /// <summary>
        /// One page of the configured size; the text of block elements goes on separate lines,
        /// images are drawn at their width/height attributes (pixels, 96 per inch), shrunk to the
        /// page width when wider.
        /// </summary>
        public static PdfDocument GeneratePdf(string html, PdfGenerateConfig config)
        {
            FontResolver.Beallit();
            PdfDocument document = new PdfDocument();
            // Only this one page is added, so content below the bottom margin runs off the page
            // and is lost; HtmlRenderer's own generator breaks the content over as many pages as
            // it needs.
            PdfPage page = document.AddPage();
            page.Width = XUnit.FromPoint(config.ManualPageSize.Width);
            page.Height = XUnit.FromPoint(config.ManualPageSize.Height);
            page.Orientation = config.PageOrientation;

            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html ?? string.Empty);
            List<HtmlNode> elemek = new List<HtmlNode>();
            Gyujt(doc.DocumentNode, elemek);

            using (XGraphics gfx = XGraphics.FromPdfPage(page))
            {
                double szelesseg = page.Width.Point - config.MarginLeft - config.MarginRight;
                double y = config.MarginTop;
                // All text is drawn in Arial at 8 points, and fonts, sizes and other styles set in
                // the HTML or its CSS are ignored, while the library's renderer applies them.
                XFont font = new XFont("Arial", BetuMeret);
                XTextFormatter formatter = new XTextFormatter(gfx);
                string sor = string.Empty;
                foreach (HtmlNode node in elemek)
                {
                    if (node.NodeType == HtmlNodeType.Text)
                    {
                        sor += WebUtility.HtmlDecode(node.InnerText);
                        continue;
                    }
                    y = SortIr(gfx, formatter, font, ref sor, config.MarginLeft, y, szelesseg);
                    if (node.Name == "img")
                    {
                        string src = node.GetAttributeValue("src", string.Empty);
                        if (src.StartsWith("file:///")) src = new Uri(src).LocalPath;
                        // Only existing local files are drawn, and an image whose src is a web
                        // address or a missing path is skipped without error; HtmlRenderer can
                        // also load images from the web.
                        if (!File.Exists(src)) continue;
                        using (XImage kep = XImage.FromFile(src))
                        {
                            double w = Meret(node.GetAttributeValue("width", string.Empty), kep.PointWidth);
                            double h = Meret(node.GetAttributeValue("height", string.Empty), kep.PointHeight * (w / kep.PointWidth));
                            if (w > szelesseg)
                            {
                                h = h * szelesseg / w;
                                w = szelesseg;
                            }
                            gfx.DrawImage(kep, config.MarginLeft, y, w, h);
                            y += h;
                        }
                    }
                }
                SortIr(gfx, formatter, font, ref sor, config.MarginLeft, y, szelesseg);
            }
            return document;
        }

        /// <summary>
        /// Text nodes, images and block/line-break element boundaries in document order.
        /// </summary>
        private static void Gyujt(HtmlNode node, List<HtmlNode> elemek)
        {
            foreach (HtmlNode gyerek in node.ChildNodes)
            {
                if (gyerek.Name == "script" || gyerek.Name == "style" || gyerek.Name == "head" || gyerek.NodeType == HtmlNodeType.Comment)
                    continue;
                if (gyerek.NodeType == HtmlNodeType.Text || gyerek.Name == "img" || gyerek.Name == "br")
                {
                    elemek.Add(gyerek);
                    continue;
                }
                Gyujt(gyerek, elemek);
                if (gyerek.Name == "p" || gyerek.Name == "div" || gyerek.Name == "tr" || gyerek.Name == "li" || gyerek.Name.StartsWith("h"))
                    elemek.Add(gyerek);
            }
        }

        private static double SortIr(XGraphics gfx, XTextFormatter formatter, XFont font, ref string sor, double x, double y, double szelesseg)
        {
            string szoveg = string.Join(" ", sor.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            sor = string.Empty;
            if (szoveg.Length == 0) return y;
            XSize meret = gfx.MeasureString(szoveg, font);
            int sorok = Math.Max(1, (int)Math.Ceiling(meret.Width / Math.Max(1, szelesseg)));
            double magassag = sorok * font.GetHeight();
            formatter.DrawString(szoveg, font, XBrushes.Black, new XRect(x, y, szelesseg, magassag), XStringFormats.TopLeft);
            return y + magassag;
        }

        private static double Meret(string ertek, double alap)
        {
            double px;
            if (double.TryParse(ertek.Replace("px", string.Empty), NumberStyles.Float, CultureInfo.InvariantCulture, out px))
                return px * 72.0 / 96.0;
            return alap;
        }
    }
}
