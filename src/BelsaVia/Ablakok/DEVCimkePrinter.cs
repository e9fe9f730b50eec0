using BelsaVia.Alaposztalyok;
using BelsaVia.Controls;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok
{
    public class DEVCimkePrinter
    {
        private List<KVPair<Termek, int>> lista = new List<KVPair<Termek, int>>();
        private CimkeWYSIWYG cimke;
        private int utolsocimke;
        public PrintDocument printDocument;
        public DEVCimkePrinter(string printerName, int X, int Y, CimkeWYSIWYG cimke, List<KVPair<Termek, int>> lista)
        {
            printDocument = Nyomtato.MonoSzoveghelyJavitas(new PrintDocument());
            printDocument.PrinterSettings = new PrinterSettings();
            printDocument.PrinterSettings.PrinterName = printerName;
            this.cimke = cimke;
            // Millimetres become hundredths of an inch, the unit PaperSize uses: mm × 0.03937 ×
            // 100, rounded. For example, 50 mm gives 196.85, which rounds to 197.
            printDocument.PrinterSettings.DefaultPageSettings.PaperSize = new PaperSize("Label", (int)Math.Round(X * 0.03937 * 100d, 0), (int)Math.Round(Y * 0.03937 * 100d, 0));
            printDocument.DefaultPageSettings.PaperSize = printDocument.PrinterSettings.DefaultPageSettings.PaperSize;
            printDocument.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            printDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            // The caller's list is kept by reference, so the default item added below also appears
            // in the caller's list.
            this.lista = lista;
            if (lista.Count <= 0)
            {
                // An empty list gets one of the product "CSZ00128" with quantity 1.
                lista.Add(new KVPair<Termek, int>(Adattar.GetTermekByCikkszam("CSZ00128"), 1));
            }
            this.utolsocimke = 0;
            printDocument.OriginAtMargins = true;
        }
        public void PrintPage(Object sender, PrintPageEventArgs e)
        {
            // The label is drawn into a 100 × 50 bitmap, the editor's size, and stretched over the
            // page of the size set.
            Bitmap bitmap = new Bitmap(100, 50);
            cimke.DrawToBitmap(bitmap, new Rectangle(0, 0, 100, 50));
            // Mono DrawToBitmap-je a gyermekvezérlőket (a címke szövegeit) kihagyja: alulról felfelé, a helyükre rajzoljuk őket
            if (Type.GetType("Mono.Runtime") != null)
                for (int i = cimke.Controls.Count - 1; i >= 0; i--)
                    cimke.Controls[i].DrawToBitmap(bitmap, cimke.Controls[i].Bounds);
            e.Graphics.DrawImage(bitmap, 0, 0, e.PageBounds.Width, e.PageBounds.Height);
            // One label for each piece of each product in the list; the counter starts again after
            // the last one, so the same document can be printed again (from the preview).
            e.HasMorePages = ++utolsocimke < lista.Sum(t => t.Value);
            if (!e.HasMorePages)
                utolsocimke = 0;
        }
    }
}
