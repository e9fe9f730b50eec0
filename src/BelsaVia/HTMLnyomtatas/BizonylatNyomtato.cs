/*
 * Turns an invoice into HTML with HtmlGenerator, which picks the template from the invoice's
 * runtime type, then converts that HTML to PDF bytes with PDFGenerator.
 */
using BelsaVia.Szamlak;

namespace BelsaVia.HTMLnyomtatas
{
    public class BizonylatNyomtato
    {
        HtmlGenerator htmlGenerator = new HtmlGenerator();
        PDFGenerator pdfGenerator = new PDFGenerator();

        public BizonylatNyomtato()
        {
        }

        public void PrintSzamla(AbsztraktSzamla szamla)
        {
            string html = htmlGenerator.GenerateHtml(szamla);
            byte[] pdfBytes = pdfGenerator.GeneratePdf(html);
        }
    }
}
