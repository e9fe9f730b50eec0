// Stand-in for the PdfiumViewer library (native PDFium, not usable here), written from its callers: a PDF file
// loaded by path and printed through a PrintDocument whose pages are rasterised with poppler's `pdftoppm`.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace PdfiumViewer
{
    public class PdfDocument : IDisposable
    {
        private readonly string _path;

        private PdfDocument(string path)
        {
            _path = path;
        }

        public static PdfDocument Load(string path)
        {
            // The program builds its paths with Windows backslashes (the GLS label: folder + "\\GLS\\" +
            // number + ".pdf"); pdftoppm takes this machine's, so they become slashes here.
            path = path.Replace('\\', '/');
            if (!File.Exists(path)) throw new FileNotFoundException("A PDF fájl nem található.", path);
            return new PdfDocument(path);
        }

        public PrintDocument CreatePrintDocument()
        {
            return new PdfPrintDocument(_path);
        }

        /// <summary>
        /// Nothing is released here because only the path is held. PdfiumViewer's Dispose frees its
        /// native PDFium document.
        /// </summary>
        public void Dispose()
        {
        }

        private class PdfPrintDocument : PrintDocument
        {
            private readonly string _path;
            private readonly List<Image> _oldalak = new List<Image>();
            private string _mappa;
            private int _aktualis;
            private int _utolso;

            public PdfPrintDocument(string path)
            {
                _path = path;
            }

            protected override void OnBeginPrint(PrintEventArgs e)
            {
                OldalakTorlese();
                _mappa = Path.Combine(Path.GetTempPath(), "pdfium_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(_mappa);
                var psi = new ProcessStartInfo("pdftoppm", "-r 200 -png \"" + _path + "\" \"" + Path.Combine(_mappa, "o") + "\"")
                {
                    UseShellExecute = false,
                    CreateNoWindow = true
                };
                using (var p = Process.Start(psi)) p.WaitForExit();
                var fajlok = Directory.GetFiles(_mappa, "*.png");
                Array.Sort(fajlok, StringComparer.Ordinal);
                foreach (var f in fajlok)
                {
                    using (var img = Image.FromFile(f)) _oldalak.Add(new Bitmap(img));
                }
                _aktualis = PrinterSettings.FromPage > 0 ? PrinterSettings.FromPage - 1 : 0;
                _utolso = PrinterSettings.ToPage > 0 ? Math.Min(PrinterSettings.ToPage, _oldalak.Count) : _oldalak.Count;
                base.OnBeginPrint(e);
            }

            protected override void OnPrintPage(PrintPageEventArgs e)
            {
                if (_aktualis < _utolso)
                {
                    var kep = _oldalak[_aktualis];
                    var hatar = e.PageBounds;
                    double arany = Math.Min(hatar.Width / (double)kep.Width, hatar.Height / (double)kep.Height);
                    e.Graphics.DrawImage(kep, hatar.X, hatar.Y, (float)(kep.Width * arany), (float)(kep.Height * arany));
                }
                _aktualis++;
                e.HasMorePages = _aktualis < _utolso;
                base.OnPrintPage(e);
            }

            protected override void OnEndPrint(PrintEventArgs e)
            {
                base.OnEndPrint(e);
                OldalakTorlese();
            }

            private void OldalakTorlese()
            {
                foreach (var k in _oldalak) k.Dispose();
                _oldalak.Clear();
                if (_mappa != null && Directory.Exists(_mappa)) Directory.Delete(_mappa, true);
                _mappa = null;
            }
        }
    }
}
