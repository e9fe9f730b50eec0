/*
 * Renders an HTML string to PDF through HtmlRenderer and PdfSharp and returns the file as a byte
 * array, so callers never need a file on disk.
 */
using System.IO;
using PdfSharp;
using PdfSharp.Drawing;
using TheArtOfDev.HtmlRenderer.PdfSharp;

namespace BelsaVia.HTMLnyomtatas
{
    /// <summary>
    /// HTML-ből PDF: egy álló A4-es oldal (595 × 842 pont), körben 20 pontos margóval.
    /// </summary>
    public class PDFGenerator
    {
        public byte[] GeneratePdf(string html)
        {
            PdfGenerateConfig config = new PdfGenerateConfig
            {
                ManualPageSize = new XSize(595, 842),
                PageOrientation = PageOrientation.Portrait,
                MarginTop = 20,
                MarginBottom = 20,
                MarginLeft = 20,
                MarginRight = 20
            };
            using (PdfSharp.Pdf.PdfDocument pdf = PdfGenerator.GeneratePdf(html, config))
            using (MemoryStream ms = new MemoryStream())
            {
                // Passing false keeps the stream open so ToArray can copy its bytes. Both using
                // blocks then dispose the stream and the document.
                pdf.Save(ms, false);
                return ms.ToArray();
            }
        }
    }
}
