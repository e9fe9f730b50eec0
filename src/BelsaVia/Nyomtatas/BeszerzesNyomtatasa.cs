/*
 * Prints a goods-receipt listing for a BeszerzesTorzs: a header block, an item table of 45 rows
 * per page, page numbers, and totals on the last page. Nyomtat fills the static state and hooks
 * PdPrintPage to a PrintDocument. It prints at once only when asked and returns the document
 * either way. Each page call redraws the header through FejlecNyomtatasa, continues from the
 * running count of printed items, and sets HasMorePages while items remain. When the currency is
 * not forint, a foreign-price column and a second total are added and the quantity columns move
 * 100 units left.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Nyomtatas
{
    /// <summary>
    /// The print state lives in static fields and is reset by Nyomtat and at the start of each print run, so one listing can
    /// print at a time. A second Nyomtat before the first document finishes overwrites the state.
    /// </summary>
    internal class BeszerzesNyomtatasa
    {
        /// <summary>
        /// Rows are placed at BalFelso.Y plus LINE_HEIGHT times the row counter. Right-aligned
        /// columns and the page number end at JobbAlso.X.
        /// </summary>
        private static readonly Point BalFelso = new Point(20, 10);
        private static readonly Point JobbAlso = new Point(780, 1100);
        private const int BESZERZES_PER_OLDAL = 45;
        private const int LINE_HEIGHT = 18;
        private static BeszerzesTorzs _torzs;
        private static PrintDocument _pd;
        /// <summary>
        /// _sorokszama is the row on the current page. _eddigKinyomtatva counts the items printed
        /// across all pages and is the index of the next item.
        /// </summary>
        private static int _sorokszama;
        private static int _eddigKinyomtatva;
        private static int _oldalszam;
        private static int _oldalszamOszesen;
        private static bool _idegenPenznem;

        internal static PrintDocument Nyomtat(BeszerzesTorzs torzs, bool nyomtat)
        {
            _oldalszam = 1;
            _eddigKinyomtatva = 0;
            _torzs = torzs;
            _idegenPenznem = !_torzs.Penznem.IsForint;
            // Integer division plus one, so 100 items give 100 / 45 + 1 = 3 pages.
            _oldalszamOszesen = _torzs.Beszerzesek.Count / BESZERZES_PER_OLDAL + 1;

            _pd = Nyomtato.MonoSzoveghelyJavitas(new PrintDocument());
            _pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
            // Resetting here too lets the returned document be rendered more than once, for
            // example a preview and then a print, with each run starting at the first item.
            _pd.BeginPrint += (s, e) =>
            {
                _oldalszam = 1;
                _eddigKinyomtatva = 0;
            };
            _pd.PrintPage += PdPrintPage;
            if (nyomtat)
            {
                _pd.Print();
            }
            return _pd;
        }

        /// <summary>
        /// The header uses rows 1 to 14, so items start on row 14. A full page of 45 items ends on
        /// row 58, at y = 10 + 18 × 58 = 1054, which is above the page number at y 1100.
        /// </summary>
        private static void PdPrintPage(object sender, PrintPageEventArgs e)
        {
            _sorokszama = 0;
            FejlecNyomtatasa(e);
            for (int i = _eddigKinyomtatva; i < _torzs.Beszerzesek.Count; i++)
            {
                Beszerzes beszerzes = _torzs.Beszerzesek[i];
                
                // i and _eddigKinyomtatva advance together, and this check ends the page once the
                // count reaches _oldalszam × 45, for example 90 on page 2.
                if ((_oldalszam - 1) * BESZERZES_PER_OLDAL > _eddigKinyomtatva|| _eddigKinyomtatva >= _oldalszam * BESZERZES_PER_OLDAL)
                {
                    break;
                }

                // Row numbers continue across pages because they come from the overall count.
                e.Graphics.DrawString((_eddigKinyomtatva + 1) + ".", FormazasiBeallitasok.Normal8, Brushes.Black, BalFelso.X  - 10, BalFelso.Y + LINE_HEIGHT * _sorokszama);
                e.Graphics.DrawString(beszerzes.Termek.Cikkszam, FormazasiBeallitasok.Normal8, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LINE_HEIGHT * _sorokszama);
                // The name is drawn into a 200 by 15 box so a long name stays in its column.
                e.Graphics.DrawString(beszerzes.Termek.Megnevezes, FormazasiBeallitasok.Normal8, Brushes.Black, new RectangleF(BalFelso.X + 200, BalFelso.Y + LINE_HEIGHT * _sorokszama, 200, 15));
                // Quantity is right-aligned and unit left-aligned, 10 units apart. With a foreign
                // currency both move 100 units left to make room for the price at JobbAlso.X -
                // 100.
                e.Graphics.DrawString(beszerzes.Mennyiseg.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, BalFelso.X + (_idegenPenznem ? 520 : 620), BalFelso.Y + LINE_HEIGHT * _sorokszama, FormazasiBeallitasok.RightAlign);
                e.Graphics.DrawString(beszerzes.Termek.MennyisegiEgyseg.ToString(), FormazasiBeallitasok.Normal8, Brushes.Black, BalFelso.X + (_idegenPenznem ? 530 : 630), BalFelso.Y + LINE_HEIGHT * _sorokszama);
                if (_idegenPenznem)
                {
                    e.Graphics.DrawString(FormazasiBeallitasok.PenzOsszegetFormaz(beszerzes.ValutasAr, 2), FormazasiBeallitasok.Normal8, Brushes.Black, JobbAlso.X - 100, BalFelso.Y + LINE_HEIGHT * _sorokszama, FormazasiBeallitasok.RightAlign);
                }
                e.Graphics.DrawString(FormazasiBeallitasok.PenzOsszegetFormaz(beszerzes.TenylegesBeszAr, 2), FormazasiBeallitasok.Normal8, Brushes.Black, JobbAlso.X, BalFelso.Y + LINE_HEIGHT * _sorokszama, FormazasiBeallitasok.RightAlign);

                _eddigKinyomtatva++;
                _sorokszama++;
            }

            e.Graphics.DrawString("Oldalszám: " + _oldalszam + "/" + _oldalszamOszesen, FormazasiBeallitasok.Normal10, Brushes.Black, JobbAlso.X, JobbAlso.Y, FormazasiBeallitasok.RightAlign);

            // The page number advances before the more-pages decision, so the next call works
            // against the new page's limit.
            _oldalszam++;

            // While items remain, the page ends here and the totals wait for the last page.
            if (_eddigKinyomtatva < _torzs.Beszerzesek.Count)
            {
                e.HasMorePages = true;
                return;
            }

            // Skips a row so the totals stand apart from the last item.
            _sorokszama++;

            // The forint total sums quantity times actual purchase price over every item, not just
            // this page. The foreign total below does the same with ValutasAr and shows the
            // currency's own sign.
            e.Graphics.DrawString("Összesen: " + FormazasiBeallitasok.PenzOsszegetFormaz(_torzs.Beszerzesek.Sum(b => b.Mennyiseg * b.TenylegesBeszAr), 2)
                + " " + Penznem.Forint, FormazasiBeallitasok.Bold13, Brushes.Black, JobbAlso.X, BalFelso.Y + LINE_HEIGHT * _sorokszama, FormazasiBeallitasok.RightAlign);
            if (_idegenPenznem)
            {
                _sorokszama++;
                e.Graphics.DrawString(FormazasiBeallitasok.PenzOsszegetFormaz(_torzs.Beszerzesek.Sum(b => b.Mennyiseg * b.ValutasAr), 2)
                    + " " + _torzs.Penznem.Jel, FormazasiBeallitasok.Bold13, Brushes.Black, JobbAlso.X, BalFelso.Y + LINE_HEIGHT * _sorokszama, FormazasiBeallitasok.RightAlign);
            }
        }

        /// <summary>
        /// Advances _sorokszama with pre-increments so each field lands on the next row. It leaves
        /// the counter at 14, the first item row, just below the ruling line. The title is centred
        /// on x 380, half of 780 - 20.
        /// </summary>
        private static void FejlecNyomtatasa(PrintPageEventArgs e)
        {
            e.Graphics.DrawString("Bevételezés", FormazasiBeallitasok.Bold13, Brushes.Black, (JobbAlso.X - BalFelso.X) / 2, BalFelso.Y + LINE_HEIGHT * ++_sorokszama, FormazasiBeallitasok.CenterAlign);
            // The company block sits at x 420, 30 units below the title row, beside the field list
            // rather than in the row sequence.
            Nyomtato.SzamlaKibocsatotNyomtat(e, new Point(BalFelso.X + 400, BalFelso.Y + LINE_HEIGHT * _sorokszama + 30), "Cégadatok", Adattar.UzletAdatok.SzamlaKiallito);
            _sorokszama++;
            e.Graphics.DrawString("Sorszám: " + _torzs.Sorszam, FormazasiBeallitasok.Normal10, Brushes.Black, BalFelso.X, BalFelso.Y + LINE_HEIGHT * ++_sorokszama);
            e.Graphics.DrawString("Min érkezett: " + _torzs.AminErkezettABeszerzes, FormazasiBeallitasok.Normal10, Brushes.Black, BalFelso.X, BalFelso.Y + LINE_HEIGHT * ++_sorokszama);
            e.Graphics.DrawString("Bizonylatszám: " + _torzs.BizonylatSzam, FormazasiBeallitasok.Normal10, Brushes.Black, BalFelso.X, BalFelso.Y + LINE_HEIGHT * ++_sorokszama);
            e.Graphics.DrawString("Beszállító: " + _torzs.Beszallito, FormazasiBeallitasok.Normal10, Brushes.Black, BalFelso.X, BalFelso.Y + LINE_HEIGHT * ++_sorokszama);
            e.Graphics.DrawString("Dátum: " + _torzs.Datum, FormazasiBeallitasok.Normal10, Brushes.Black, BalFelso.X, BalFelso.Y + LINE_HEIGHT * ++_sorokszama);
            e.Graphics.DrawString("Felhasználó: " + _torzs.Felhasznalo, FormazasiBeallitasok.Normal10, Brushes.Black, BalFelso.X, BalFelso.Y + LINE_HEIGHT * ++_sorokszama);
            e.Graphics.DrawString("Raktár: " + _torzs.Raktar, FormazasiBeallitasok.Normal10, Brushes.Black, BalFelso.X, BalFelso.Y + LINE_HEIGHT * ++_sorokszama);
            e.Graphics.DrawString("Pénznem: " + _torzs.Penznem, FormazasiBeallitasok.Normal10, Brushes.Black, BalFelso.X, BalFelso.Y + LINE_HEIGHT * ++_sorokszama);
            e.Graphics.DrawString("Árfolyam: " + _torzs.Penznem.Arfolyam, FormazasiBeallitasok.Normal10, Brushes.Black, BalFelso.X, BalFelso.Y + LINE_HEIGHT * ++_sorokszama);

            // Leaves a blank row between the fields and the column titles.
            _sorokszama += 2;

            e.Graphics.DrawString("Cikkszám", FormazasiBeallitasok.Bold11, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LINE_HEIGHT * _sorokszama);
            e.Graphics.DrawString("Megnevezés", FormazasiBeallitasok.Bold11, Brushes.Black, BalFelso.X + 200, BalFelso.Y + LINE_HEIGHT * _sorokszama);
            // These x positions must match the ones PdPrintPage uses for item rows, including the
            // 100-unit shift for a foreign currency.
            e.Graphics.DrawString("Menny.", FormazasiBeallitasok.Bold11, Brushes.Black, BalFelso.X + (_idegenPenznem ? 520 : 620), BalFelso.Y + LINE_HEIGHT * _sorokszama, FormazasiBeallitasok.RightAlign);
            e.Graphics.DrawString("Egység", FormazasiBeallitasok.Bold11, Brushes.Black, BalFelso.X + (_idegenPenznem ? 530 : 630), BalFelso.Y + LINE_HEIGHT * _sorokszama);
            if (_idegenPenznem)
            {
                e.Graphics.DrawString("Valutás ár", FormazasiBeallitasok.Bold11, Brushes.Black, JobbAlso.X - 80, BalFelso.Y + LINE_HEIGHT * _sorokszama, FormazasiBeallitasok.RightAlign);
            }
            e.Graphics.DrawString("Besz. ár", FormazasiBeallitasok.Bold11, Brushes.Black, JobbAlso.X, BalFelso.Y + LINE_HEIGHT * _sorokszama, FormazasiBeallitasok.RightAlign);

            _sorokszama++;

            e.Graphics.DrawLine(FormazasiBeallitasok.Pen, BalFelso.X, BalFelso.Y + LINE_HEIGHT * _sorokszama, JobbAlso.X, BalFelso.Y + LINE_HEIGHT * _sorokszama);
        }
    }
}
