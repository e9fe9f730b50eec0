/*
 * Prints one invoice-like record as a narrow receipt on a PrintDocument, using either a full
 * invoice layout or a simpler one for other document types. Nyomtat stores the record and the copy
 * number in static fields, sets the shared alignment formats, and attaches one of two PrintPage
 * handlers; the caller then starts printing. Each handler calls the section printers in a fixed
 * order: header, date and number block, item column header, items, totals, comment, then footer.
 * Every section takes the current row index and returns the last row it used. Every y position is
 * BalFelso.Y plus row times LineHeight, and everything is laid out on a single page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Nyomtatas
{
    internal class BlokkNyomtatoStatic
    {
        /// <summary>
        /// Copy number from the last Nyomtat call; the invoice handler uses it for the copy line
        /// and to choose the original or copy label.
        /// </summary>
        protected static int _peldany;
        /// <summary>
        /// Record being printed, set by Nyomtat and read by every section printer, because the
        /// PrintPage handlers receive only the event arguments. It must be set before the document
        /// starts printing and stays until the next Nyomtat call.
        /// </summary>
        internal static AbsztraktSzamla _nyomtatandoBizonylat;
        /// <summary>
        /// Fonts shared for the life of the process: 17-point bold for the title, 12-point for the
        /// invoice gross total, 9-point for most text, and 7-point for item lines and item column
        /// headers.
        /// </summary>
        public static readonly System.Drawing.Font Focim = new System.Drawing.Font("Consolas", 17, System.Drawing.FontStyle.Bold);
        public static readonly System.Drawing.Font BetuNagyNormal = new System.Drawing.Font("Consolas", 12);
        public static readonly System.Drawing.Font BetuNagy = new System.Drawing.Font("Consolas", 12, System.Drawing.FontStyle.Bold);

        public static readonly System.Drawing.Font BetuAtlag = new System.Drawing.Font("Consolas", 9);
        public static readonly System.Drawing.Font BetuAtlagBold = new System.Drawing.Font("Consolas", 9, System.Drawing.FontStyle.Bold);

        public static readonly System.Drawing.Font BetuKicsi = new System.Drawing.Font("Consolas", 7);
        public static readonly System.Drawing.Font BetuKicsiBold = new System.Drawing.Font("Consolas", 7, System.Drawing.FontStyle.Bold);

        /// <summary>
        /// Row pitch in page units. A row index r becomes y = 5 + 12 * r, so row 4 lands at 53.
        /// </summary>
        public static int LineHeight = 12;

        /// <summary>
        /// Left margin and top offset: x for left-aligned text and the base of every computed y.
        /// </summary>
        public static readonly Point BalFelso = new Point(5, 5);

        /// <summary>
        /// Right edge. Right-aligned text (Far alignment) ends at x = 285, centered text is
        /// anchored at (285 - 5) / 2 = 140, and text rectangles take 285 as their width.
        /// </summary>
        public static readonly Point JobbFelso = new Point(285 + 0, 5);

        /// <summary>
        /// The dotted line frames the header and the dashed line separates sections; sorhossz is
        /// their character count.
        /// </summary>
        public static readonly string SorelvalasztoPont = ".........................................";
        public static readonly string SorelvalasztoVonal = "-----------------------------------------";
        public static readonly int sorhossz = SorelvalasztoPont.Length;

        /// <summary>
        /// Text of the centered last line on every printout.
        /// </summary>
        public static string BELSAVIA_WEBLAP = "Készült az BelsaVia számlázóval";

        /// <summary>
        /// Only prepares the document: nothing here calls Print. Each call adds one more PrintPage
        /// handler to the given document.
        /// </summary>
        public static void Nyomtat(AbsztraktSzamla asz, PrintDocument pd, int peldanySzam, bool szamlat)
        {
            // Stored first because the handlers read these fields later, when the page is actually
            // drawn.
            _peldany = peldanySzam;
            _nyomtatandoBizonylat = asz;
            // Right-aligned and centered draws throughout the class rely on these shared
            // StringFormat objects having these alignments.
            FormazasiBeallitasok.RightAlign.Alignment = StringAlignment.Far;
            FormazasiBeallitasok.CenterAlign.Alignment = StringAlignment.Center;
            // With szamlat true, asz is expected to be a Szamla, because the invoice handler casts
            // it with as and reads its invoice fields.
            if (szamlat)
                NyomtatSzamlat(pd);
            else
                NyomtatNemSzamlat(pd);
        }

        private static void NyomtatNemSzamlat(PrintDocument pd)
        {
            // StandardPrintController prints without the status dialog that the default controller
            // shows.
            pd.PrintController = new StandardPrintController();
            pd.PrintPage += new PrintPageEventHandler(PdPrintPageNemSzamlat);
        }

        private static void NyomtatSzamlat(PrintDocument pd)
        {
            pd.PrintController = new StandardPrintController();
            pd.PrintPage += new PrintPageEventHandler(PdPrintPageSzamlat);
        }

        /// <summary>
        /// Simpler layout: gross unit prices and only a gross total. It passes -1 as the total copy
        /// count, which sends the footer down the branch without copy information.
        /// </summary>
        private static void PdPrintPageNemSzamlat(object sender, PrintPageEventArgs e)
        {
            int sor = 0;

            sor = FejlecNyomtatasa(e, Adattar.UzletAdatok.SzamlaKiallito, _nyomtatandoBizonylat.Vevo.Vevo, _nyomtatandoBizonylat.TipusNev());
            sor = KeltSzamlaszamNyomtatasa(e, sor, _nyomtatandoBizonylat.Kelt, _nyomtatandoBizonylat.SorszamTeljes);
            sor = TetelFejlecSorNyomtatasaNemSzamla(e, sor);
            // Item lines are built with Szamlatipus.szamla on this path too, and prices are
            // rounded to the currency's decimal places.
            sor = TetelekNyomtatasaNemSzamla(e, sor, Nyomtato.SzamlatetelekbolMegjelenietettSzamlateteltKeszit(_nyomtatandoBizonylat.Tetelek, _nyomtatandoBizonylat.Penznem, Szamlatipus.szamla), _nyomtatandoBizonylat.Penznem.Tizedesjegy);
            sor = OsszegzesNyomtatasa(e, _nyomtatandoBizonylat.Penznem, sor, _nyomtatandoBizonylat.TeljesOsszeg);
            sor = MegjegyzesNyomtatasa(e, sor);
            LablecNyomtatasa(e, sor, _nyomtatandoBizonylat.Felhasznalo.TeljesNev, -1, -1, string.Empty);
        }

        private static void PdPrintPageSzamlat(object sender, PrintPageEventArgs e)
        {
            // A null result would fail on the next dereference, so this handler needs a Szamla
            // record.
            Szamla szamla = _nyomtatandoBizonylat as Szamla;

            int sor = 0;
            sor = FejlecNyomtatasa(e, Adattar.UzletAdatok.SzamlaKiallito, _nyomtatandoBizonylat.Vevo.Vevo, _nyomtatandoBizonylat.TipusNev());
            // The long overload adds a barcode, the fulfilment date, the payment deadline and the
            // payment method.
            sor = KeltSzamlaszamNyomtatasa(e, sor, _nyomtatandoBizonylat.Kelt, _nyomtatandoBizonylat.SorszamTeljes, szamla.TeljesitesDatuma, szamla.FizetesiHatarido, szamla.FizetesiMod);
            sor = TetelFejlecSorNyomtatasaSzamla(e, sor);
            sor = TetelekNyomtatasaSzamla(e, sor, Nyomtato.SzamlatetelekbolMegjelenietettSzamlateteltKeszit(_nyomtatandoBizonylat.Tetelek, _nyomtatandoBizonylat.Penznem, Szamlatipus.szamla));
            sor = OsszegzesNyomtatasa(e, sor, _nyomtatandoBizonylat.TeljesOsszeg, szamla.TeljesNettoKedvezmennyel, szamla.NyomtatottSzamla.Osszegzes, _nyomtatandoBizonylat.Penznem);
            // The label depends on the requested copy number and how many originals have been
            // printed so far.
            string eredetimsolat = GetEredetiMasolat(_peldany, _nyomtatandoBizonylat.EddigKinyomtatvaEredeti);

            // This seven-argument footer prints the extra comment before the signature and copy
            // lines.
            LablecNyomtatasa(e, sor, _nyomtatandoBizonylat.Felhasznalo.TeljesNev, szamla.NyomtatottSzamla.NyomtatandoOsszPeldany, _peldany, eredetimsolat, szamla.ExtraMegjegyzes);
        }

        /// <summary>
        /// Pre-increments the row and draws both texts on that new row, then returns it. For
        /// sorokszama 4, both texts go to row 5 at y = 65: the first from the left margin, the
        /// second right-aligned to x = 285.
        /// </summary>
        internal static int SorKetSzelereNyomtat(PrintPageEventArgs e, int sorokszama, Font font, string elso, string hatso)
        {
            e.Graphics.DrawString(elso, font, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorokszama);
            e.Graphics.DrawString(hatso, font, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorokszama, FormazasiBeallitasok.RightAlign);
            return sorokszama;
        }

        /// <summary>
        /// Traces: peldany 1 with 0 printed gives the original label; peldany 2 with 1 printed
        /// gives the copy label; peldany 2 with 2 printed, or peldany 1 with 1 printed, gives the
        /// matching-copy label; peldany 3 with 0 printed gives the copy label, because the first
        /// test needs peldany &lt;= 1.
        /// </summary>
        internal static string GetEredetiMasolat(int peldany, int eddigKinyomtatva)
        {
            string eredmasol;
            if (peldany <= 1 && eddigKinyomtatva < peldany)
                eredmasol = SzamlaNyelv.Magyar.EredetiPeldany;
            else
                eredmasol = eddigKinyomtatva < peldany ? SzamlaNyelv.Magyar.Masolat : SzamlaNyelv.Magyar.EredetivelMegegyezoMasolat;
            return eredmasol;
        }

        /// <summary>
        /// Passes a null buyer, so the header stops after the issuer block.
        /// </summary>
        internal static int FejlecNyomtatasa(PrintPageEventArgs ev, SzamlaKiallito szamlaKiallito, string fejlecCim)
        {
            return FejlecNyomtatasa(ev, szamlaKiallito, null, fejlecCim);
        }

        /// <summary>
        /// Draws the image onto itself through a luminance colour matrix and returns the same
        /// instance, so the logo object passed in is changed. The threshold pushes each colour
        /// component to full or zero.
        /// </summary>
        private static Image grayscale(Image SourceImage)
        {
            using (Graphics gr = Graphics.FromImage(SourceImage))
            {
                // Each output channel gets 0.299 R + 0.587 G + 0.114 B; alpha passes through
                // unchanged.
                var grayMatrix = new float[][]{
                    new float[] { .299f, .299f, .299f, 0, 0 },
                    new float[] { .587f, .587f, .587f, 0, 0 },
                    new float[] { .114f, .114f, .114f, 0, 0 },
                    new float[] {0     , 0     , 0     , 1, 0},
                    new float[] {0     , 0     , 0     , 0, 1}
                };

                var ia = new ImageAttributes();
                ia.SetColorMatrix(new ColorMatrix(grayMatrix));
                ia.SetThreshold(.8f); // Change this threshold as needed
                var rc = new System.Drawing.Rectangle(0, 0, SourceImage.Width, SourceImage.Height);
                gr.DrawImage(SourceImage, rc, 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel, ia);
            }
            return SourceImage;
        }


        /// <summary>
        /// A null logo draws nothing. Otherwise the logo goes into a fixed box: x = (5 + 285) / 1.7
        /// truncated to 170, y = 60, width 290 / 2.9 = 100, height 48. The box's position does not
        /// depend on the current row.
        /// </summary>
        internal static void logoNyomtatasa(PrintPageEventArgs ev, Image logo)
        {
            if (logo != null)
            {
                ev.Graphics.DrawImage(grayscale(logo), new System.Drawing.Rectangle((int)((BalFelso.X + JobbFelso.X) / 1.7), LineHeight * 5, (int)((BalFelso.X + JobbFelso.X) / 2.9), LineHeight * 4));
            }
        }

        /// <summary>
        /// Traced with a title: title at row 1, dotted line at row 3, issuer rows 4 to 9, returns
        /// 10 without a buyer. With a four-line buyer including a tax number it returns 16. Without
        /// a title every row is two lower.
        /// </summary>
        internal static int FejlecNyomtatasa(PrintPageEventArgs ev, SzamlaKiallito szamlaKiallito, Vevo vevo, string fejlecCim)
        {
            logoNyomtatasa(ev, _nyomtatandoBizonylat.Uzletadatok.Logo);
            int sor = 0;
            // An empty or null title skips both the top dotted line and the title row.
            if (!string.IsNullOrEmpty(fejlecCim))
            {
                ev.Graphics.DrawString(SorelvalasztoPont, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y);

                // The title is drawn upper-case and centered at x = 140; the extra sor++ leaves
                // room for the 17-point font.
                ev.Graphics.DrawString(fejlecCim.ToUpper(), Focim, Brushes.Black, (JobbFelso.X - BalFelso.X) / 2, BalFelso.Y + LineHeight * (sor += 1), FormazasiBeallitasok.CenterAlign);
                sor++;
            }

            ev.Graphics.DrawString(SorelvalasztoPont, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * (sor += 1));

            ev.Graphics.DrawString("Kiállító:", BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * (sor += 1));
            ev.Graphics.DrawString(szamlaKiallito.Nev, BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * (sor += 1));
            ev.Graphics.DrawString(szamlaKiallito.Irszam + ", " + szamlaKiallito.Varos, BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * (sor += 1));
            ev.Graphics.DrawString(szamlaKiallito.UtcaHazszam, BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * (sor += 1));
            ev.Graphics.DrawString("Asz.: " + szamlaKiallito.Adoszam, BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * (sor += 1));
            ev.Graphics.DrawString("Számlaszám:" + szamlaKiallito.Szamlaszam, BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * (sor += 1));

            // Leaves a blank row; this value is returned when the buyer block is skipped.
            sor++;
            // The buyer block is skipped for a null buyer or for a buyer whose name is exactly
            // "Vevő".
            if (vevo == null || vevo.Nev == "Vevő")
                return sor;

            ev.Graphics.DrawString("Vevő:", BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * (sor += 1));
            ev.Graphics.DrawString(vevo.Nev, BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * (sor += 1));
            ev.Graphics.DrawString(vevo.Irszam + ", " + vevo.Varos, BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * (sor += 1));
            ev.Graphics.DrawString(vevo.UtcaHazszam, BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * (sor += 1));
            // The tax number row appears only when Adoszam is not the empty string.
            if (vevo.Adoszam != "")
                ev.Graphics.DrawString("Asz.: " + vevo.Adoszam, BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * (sor += 1));

            // The + 1 leaves a blank row after the buyer block.
            return sor + 1;
        }

        /// <summary>
        /// Leaves one blank row, then puts the date on the left and the number on the right of the
        /// next row; returns that row.
        /// </summary>
        private static int KeltSzamlaszamNyomtatasa(PrintPageEventArgs ev, int sorSzamolasa, DateTime kelt, string szamlaszam)
        {
            sorSzamolasa++;
            ev.Graphics.DrawString("Kelt: " + kelt.ToShortDateString(), BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("N°.: " + szamlaszam, BetuAtlag, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
            return sorSzamolasa;
        }

        /// <summary>
        /// Prints a separator, a barcode two rows tall, then label and value pairs with labels at x
        /// = 15 and values at x = 155. Returns the row of the payment method line.
        /// </summary>
        internal static int KeltSzamlaszamNyomtatasa(PrintPageEventArgs ev, int sorSzamolasa, DateTime kelt, string szamlaszam, DateTime teljHat, DateTime fizHat, FizetesiMod fizMod)
        {
            SorelvalasztoVonalatNyomtat(ev, BalFelso.Y + LineHeight * ++sorSzamolasa);
            // The barcode width is 15 per character of the full number, capped at 285 - 5 - 40 =
            // 240. A 12-character number gives 180, centered at x = (285 - 180) / 2 = 52.
            var barcodeMeret = Math.Min(15 * _nyomtatandoBizonylat.SorszamTeljes.Length, JobbFelso.X - BalFelso.X - 40);
            Barcode.PrintBarcode(_nyomtatandoBizonylat.SorszamTeljes, _nyomtatandoBizonylat.Tipus, (JobbFelso.X - barcodeMeret) / 2, BalFelso.Y + LineHeight * (sorSzamolasa + 1), ev, barcodeMeret, LineHeight * 2);
            // Reserves the two rows the barcode occupies (height LineHeight * 2).
            sorSzamolasa += 2;
            ev.Graphics.DrawString("Számla sorszáma: ", BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString(szamlaszam, BetuAtlag, Brushes.Black, BalFelso.X + 150, BalFelso.Y + LineHeight * sorSzamolasa);

            ev.Graphics.DrawString("Számla kelte: ", BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString(kelt.ToShortDateString(), BetuAtlag, Brushes.Black, BalFelso.X + 150, BalFelso.Y + LineHeight * sorSzamolasa);

            // DateTime.MinValue means no date, and that line is left out; the same rule applies to
            // the deadline below.
            if (teljHat != DateTime.MinValue)
            {
                ev.Graphics.DrawString("Teljesítés: ", BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * ++sorSzamolasa);
                ev.Graphics.DrawString(teljHat.ToShortDateString(), BetuAtlag, Brushes.Black, BalFelso.X + 150, BalFelso.Y + LineHeight * sorSzamolasa);
            }

            if (fizHat != DateTime.MinValue)
            {
                ev.Graphics.DrawString("Fizetési hat.: ", BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * ++sorSzamolasa);
                ev.Graphics.DrawString(fizHat.ToShortDateString(), BetuAtlag, Brushes.Black, BalFelso.X + 150, BalFelso.Y + LineHeight * sorSzamolasa);
            }

            ev.Graphics.DrawString("Fizetési mód: ", BetuAtlag, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * ++sorSzamolasa);
            // The payment method's display text comes from MainWindow.GetDescription.
            ev.Graphics.DrawString(MainWindow.GetDescription(fizMod), BetuAtlag, Brushes.Black, BalFelso.X + 150, BalFelso.Y + LineHeight * sorSzamolasa);

            return sorSzamolasa;
        }

        /// <summary>
        /// Takes y in page units, not a row index, so callers compute the position themselves.
        /// </summary>
        internal static void SorelvalasztoVonalatNyomtat(PrintPageEventArgs ev, int y)
        {
            ev.Graphics.DrawString(SorelvalasztoVonal, BetuAtlag, Brushes.Black, BalFelso.X, y);
        }

        /// <summary>
        /// Layout: separator, name label row, a row with unit price, quantity at x = 115 and
        /// right-aligned total, then a closing separator. Returns the closing separator's row.
        /// </summary>
        internal static int TetelFejlecSorNyomtatasaNemSzamla(PrintPageEventArgs ev, int sorSzamolasa)
        {
            ev.Graphics.DrawString(SorelvalasztoVonal, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("Megnevezés", BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("Br.egységár", BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("Mennyiség", BetuAtlag, Brushes.Black, BalFelso.X + 110, BalFelso.Y + LineHeight * sorSzamolasa);
            ev.Graphics.DrawString("Br.összes", BetuAtlag, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString(SorelvalasztoVonal, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);

            return sorSzamolasa;
        }

        /// <summary>
        /// Two rows of 7-point labels between dashed separators. The x offsets match the columns
        /// used in TetelekNyomtatasaSzamla.
        /// </summary>
        private static int TetelFejlecSorNyomtatasaSzamla(PrintPageEventArgs ev, int sorSzamolasa)
        {
            ev.Graphics.DrawString(SorelvalasztoVonal, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("Sorsz.", BetuKicsi, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("Megnevezés", BetuKicsi, Brushes.Black, BalFelso.X + 50, BalFelso.Y + LineHeight * sorSzamolasa);
            ev.Graphics.DrawString("Nettó ár", BetuKicsi, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString("Menny.", BetuKicsi, Brushes.Black, BalFelso.X + 70, BalFelso.Y + LineHeight * sorSzamolasa);
            ev.Graphics.DrawString(" N.össz", BetuKicsi, Brushes.Black, BalFelso.X + 100, BalFelso.Y + LineHeight * sorSzamolasa);
            ev.Graphics.DrawString("ÁFA%", BetuKicsi, Brushes.Black, BalFelso.X + 150, BalFelso.Y + LineHeight * sorSzamolasa);
            ev.Graphics.DrawString(" ÁFA tart.", BetuKicsi, Brushes.Black, BalFelso.X + 175, BalFelso.Y + LineHeight * sorSzamolasa);
            ev.Graphics.DrawString("Br.össz", BetuKicsi, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);

            ev.Graphics.DrawString(SorelvalasztoVonal, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            return sorSzamolasa;
        }

        /// <summary>
        /// Items are printed in Sorszam order. Each item gets a wrapped description and then a
        /// values row on the row that szovegNyomtatasa returns.
        /// </summary>
        internal static int TetelekNyomtatasaNemSzamla(PrintPageEventArgs ev, int sorSzamolasa, IEnumerable<MegjelenitettSzamlaTetel> msztk, int tizedesjegyek)
        {
            msztk = msztk.OrderBy(szt => szt.Sorszam);
            foreach (MegjelenitettSzamlaTetel sz in msztk)
            {
                // The description is drawn starting on the next row, and the returned row is
                // advanced by the wrapped text's height; see szovegNyomtatasa.
                sorSzamolasa = BlokkNyomtatoStatic.szovegNyomtatasa(sz.Sorszam.ToString() + ". " + sz.Cikkszam + ", " + sz.Megnevezes, ev, ++sorSzamolasa, FormazasiBeallitasok.LeftAlign); //megnevezés, kicsi font ennek
                ev.Graphics.DrawString(Math.Round(sz.BruttoEgysegar, tizedesjegyek).ToString(), BetuKicsiBold, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * sorSzamolasa);//egységár
                ev.Graphics.DrawString(sz.Mennyiseg.ToString(), BetuKicsiBold, Brushes.Black, BalFelso.X + 140, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);//menny
                ev.Graphics.DrawString(sz.MennyEgyseg, BetuKicsiBold, Brushes.Black, BalFelso.X + 145, BalFelso.Y + LineHeight * sorSzamolasa);//menny e
                ev.Graphics.DrawString(sz.BruttoErtek.ToString(), BetuKicsiBold, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);//össz
            }
            return sorSzamolasa;
        }

        /// <summary>
        /// Same description handling as the simpler layout, followed by a values row with net
        /// price, quantity, unit, net value, VAT rate, VAT amount and gross value. A closing
        /// separator follows the last item.
        /// </summary>
        private static int TetelekNyomtatasaSzamla(PrintPageEventArgs ev, int sorSzamolasa, IEnumerable<MegjelenitettSzamlaTetel> msztk)
        {
            msztk = msztk.OrderBy(szt => szt.Sorszam);
            foreach (MegjelenitettSzamlaTetel sz in msztk)
            {
                sorSzamolasa = BlokkNyomtatoStatic.szovegNyomtatasa(sz.Sorszam.ToString() + ". " + sz.Cikkszam + ", " + sz.Megnevezes, ev, ++sorSzamolasa, FormazasiBeallitasok.LeftAlign); //megnevezés, kicsi font ennek
                ev.Graphics.DrawString(sz.NettoEgysegar.ToString(), BetuKicsiBold, Brushes.Black, BalFelso.X + 10, BalFelso.Y + LineHeight * sorSzamolasa);//egységár
                ev.Graphics.DrawString(sz.Mennyiseg.ToString(), BetuKicsiBold, Brushes.Black, BalFelso.X + 83, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);//menny
                // Only the first three characters of the unit are shown; "darab" prints as "dar",
                // and shorter units print whole.
                ev.Graphics.DrawString(sz.MennyEgyseg.Substring(0, Math.Min(sz.MennyEgyseg.Length, 3)), BetuKicsiBold, Brushes.Black, BalFelso.X + 85, BalFelso.Y + LineHeight * sorSzamolasa);//menny e
                ev.Graphics.DrawString(sz.NettoErtek.ToString(), BetuKicsiBold, Brushes.Black, BalFelso.X + 110, BalFelso.Y + LineHeight * sorSzamolasa);//nettó össz
                ev.Graphics.DrawString(sz.Afa.ToString(), BetuKicsiBold, Brushes.Black, BalFelso.X + 155, BalFelso.Y + LineHeight * sorSzamolasa);//áfa %
                ev.Graphics.DrawString(sz.AfaErtek.ToString(), BetuKicsiBold, Brushes.Black, BalFelso.X + 180, BalFelso.Y + LineHeight * sorSzamolasa);//áfa érték
                ev.Graphics.DrawString(sz.BruttoErtek.ToString(), BetuKicsiBold, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);//Bruttó össz
            }

            ev.Graphics.DrawString(SorelvalasztoVonal, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * (++sorSzamolasa));
            return sorSzamolasa;
        }

        /// <summary>
        /// Separator, gross total with the currency name, and the total in words. An extra line
        /// follows when another currency applies.
        /// </summary>
        internal static int OsszegzesNyomtatasa(PrintPageEventArgs ev, Penznem penznem, int sorSzamolasa, double bruttoOsszesen)
        {
            ev.Graphics.DrawString(SorelvalasztoVonal, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * (++sorSzamolasa));
            ev.Graphics.DrawString("Bruttó összes:", BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * (++sorSzamolasa));
            ev.Graphics.DrawString(bruttoOsszesen.ToString() + " " + penznem.Nev, BetuAtlag, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
            // neighbour, before the conversion to words: 1234.5 becomes 1234.
            ev.Graphics.DrawString(NTSConverter.MoneyToString(Convert.ToInt32(bruttoOsszesen)), BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * (++sorSzamolasa));

            // Before any original is printed, the shop's current setting decides whether the
            // other-currency line appears. After that, the stored maspenznem on the record
            // decides.
            if ((_nyomtatandoBizonylat.EddigKinyomtatvaEredeti == 0 && Adattar.UzletAdatok.MasPenznemaSzamlan != null)
                || (_nyomtatandoBizonylat.EddigKinyomtatvaEredeti > 0 && _nyomtatandoBizonylat.maspenznem != ""))
                ev.Graphics.DrawString("A számla bruttó végösszege " + Math.Round(_nyomtatandoBizonylat.maspenznemErtek, 2).ToString() + " " + _nyomtatandoBizonylat.maspenznem + " pénznemben", BetuKicsi, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * (++sorSzamolasa));
            return sorSzamolasa;
        }

        /// <summary>
        /// Net total, then one row per VAT rate in osszegzes.OsszegzesLista with the VAT rounded to
        /// two decimals, then the gross total in 12-point bold, the total in words, and an optional
        /// other-currency line.
        /// </summary>
        internal static int OsszegzesNyomtatasa(PrintPageEventArgs ev, int sorSzamolasa, double bruttoOsszesen, double nettoOsszesen, Osszegzes osszegzes, Penznem penznem)
        {
            ev.Graphics.DrawString("Nettó összes:", BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString(nettoOsszesen.ToString(), BetuAtlag, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);

            foreach (OsszegzesTetel osszegzesTetel in osszegzes.OsszegzesLista)
            {
                ev.Graphics.DrawString("ÁFA " + osszegzesTetel.Afakulcs.ToString() + "%:", BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
                ev.Graphics.DrawString(Math.Round(osszegzesTetel.AfaOsszesen, 2).ToString(), BetuAtlag, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
            }
            ev.Graphics.DrawString("Bruttó összes:", BetuNagy, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            ev.Graphics.DrawString(bruttoOsszesen.ToString() + " " + penznem.Nev, BetuNagy, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
            // Skips a row after the 12-point line so the words line starts below it.
            sorSzamolasa++;

            ev.Graphics.DrawString(NTSConverter.MoneyToString(Convert.ToInt32(bruttoOsszesen)), BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            // Unlike the simpler summary, this test reads the record's own Uzletadatok and, after
            // printing, also requires a non-zero other-currency amount.
            if ((_nyomtatandoBizonylat.EddigKinyomtatvaEredeti == 0 && _nyomtatandoBizonylat.Uzletadatok.MasPenznemaSzamlan != null) || (_nyomtatandoBizonylat.EddigKinyomtatvaEredeti > 0 && _nyomtatandoBizonylat.maspenznem != "" && _nyomtatandoBizonylat.maspenznemErtek != 0))
                ev.Graphics.DrawString("A számla bruttó végösszege " + Math.Round(_nyomtatandoBizonylat.maspenznemErtek, 2).ToString() + " " + _nyomtatandoBizonylat.maspenznem + " pénznemben", BetuKicsi, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * (++sorSzamolasa));
            return sorSzamolasa;
        }

        /// <summary>
        /// The comment is taken from the stored record, not from ExtraMegjegyzes; the result then
        /// goes to the six-argument footer.
        /// </summary>
        public static int LablecNyomtatasa(PrintPageEventArgs ev, int sorSzamolasa, string elado, int osszPeldany, int peldany, string eredetiMasolat, string ExtraMegjegyzes)
        {
            sorSzamolasa = MegjegyzesNyomtatasa(ev, sorSzamolasa);
            return LablecNyomtatasa(ev, sorSzamolasa, elado, osszPeldany, peldany, eredetiMasolat);
        }

        /// <summary>
        /// Empty text returns the row unchanged. Otherwise the text is measured wrapped at width
        /// 270 and drawn in a rectangle 285 wide starting at the given row. The row advances by the
        /// measured height divided by 11, rounded down.
        /// </summary>
        internal static int szovegNyomtatasa(string text, PrintPageEventArgs ev, int sorSzamolasa, StringFormat Align)
        {
            if (text != "")
            {
                int heightneed = 0;
                RectangleF recttext = new RectangleF();
                recttext.Location = new Point(BalFelso.X, BalFelso.Y + sorSzamolasa * LineHeight);
                recttext.Size = new Size(JobbFelso.X, heightneed = (int)ev.Graphics.MeasureString(text, BlokkNyomtatoStatic.BetuKicsi, (JobbFelso.X - 15), StringFormat.GenericTypographic).Height);
                ev.Graphics.DrawString(text, BlokkNyomtatoStatic.BetuKicsi, Brushes.Black, recttext, Align);
                // Traced: a measured height of 22 adds 2 rows and a height of 10 adds none, so the
                // caller's next line goes on the row returned here.
                sorSzamolasa += (int)Math.Floor((decimal)heightneed / 11);
            }
            return sorSzamolasa;
        }

        /// <summary>
        /// An empty comment adds no rows. Otherwise the comment leaves two blank rows, is centered
        /// in 7-point text, and advances by its measured height divided by 11, like
        /// szovegNyomtatasa.
        /// </summary>
        internal static int MegjegyzesNyomtatasa(PrintPageEventArgs ev, int sorSzamolasa)
        {
            string extraMegjegyzes = _nyomtatandoBizonylat.ExtraMegjegyzes;
            if (extraMegjegyzes != "")
            {
                sorSzamolasa += 2;
                int heightneed = 0;
                RectangleF recttext = new RectangleF();
                recttext.Location = new Point(BalFelso.X, BalFelso.Y + sorSzamolasa * LineHeight);
                recttext.Size = new Size(JobbFelso.X - 5, heightneed = (int)ev.Graphics.MeasureString(extraMegjegyzes, BlokkNyomtatoStatic.BetuKicsi, (JobbFelso.X - 15), StringFormat.GenericTypographic).Height);

                ev.Graphics.DrawString(extraMegjegyzes, BlokkNyomtatoStatic.BetuKicsi, Brushes.Black, recttext, FormazasiBeallitasok.CenterAlign);
                sorSzamolasa += (int)Math.Floor((decimal)heightneed / 11);
            }
            return sorSzamolasa;
        }

        /// <summary>
        /// When copy info is shown, leaves three blank rows, then prints dotted signature lines and
        /// the issuer and receiver labels beneath them. Stock and seller follow, and the program
        /// line comes last.
        /// </summary>
        private static int LablecNyomtatasa(PrintPageEventArgs ev, int sorSzamolasa, string elado, int osszPeldany, int peldany, string eredetiMasolat)
        {
            // Setting peldanyinfoelhagyasa hides the signature lines, the copy count and the
            // original or copy label, but not the stock and seller line.
            if (!_nyomtatandoBizonylat.Uzletadatok.peldanyinfoelhagyasa)
            {
                sorSzamolasa += 3;
                ev.Graphics.DrawString("................", BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * (++sorSzamolasa));
                ev.Graphics.DrawString("................", BetuAtlag, Brushes.Black, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString("Kiállító", BetuAtlag, Brushes.Black, BalFelso.X + 30, BalFelso.Y + LineHeight * (++sorSzamolasa));
                ev.Graphics.DrawString("Átvevő", BetuAtlag, Brushes.Black, BalFelso.X + 200, BalFelso.Y + LineHeight * sorSzamolasa);
            }
            sorSzamolasa++;

            // The -1 passed by the simpler layout selects the else branch, which has no copy line.
            if (osszPeldany != -1)
            {
                if (!_nyomtatandoBizonylat.Uzletadatok.peldanyinfoelhagyasa)
                    ev.Graphics.DrawString("Példány: " + osszPeldany.ToString() + "/" + peldany.ToString(), BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * sorSzamolasa);

                // Post-increment: with sor at r, the stock and seller line is drawn at r + 1 and
                // sor becomes r + 1, one row below the copy line at r.
                BlokkNyomtatoStatic.SorKetSzelereNyomtat(ev, sorSzamolasa++, BetuAtlag, "Raktár: " + _nyomtatandoBizonylat.Raktar.Nev, "Eladó: " + elado);

                if (!_nyomtatandoBizonylat.Uzletadatok.peldanyinfoelhagyasa && eredetiMasolat != null)
                    ev.Graphics.DrawString(eredetiMasolat, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * (++sorSzamolasa));
            }
            else
            {
                // Draws at sor + 1 without changing sor; the sor++ after this branch then lands on
                // that same row.
                BlokkNyomtatoStatic.SorKetSzelereNyomtat(ev, sorSzamolasa, BetuAtlag, "Raktár: " + _nyomtatandoBizonylat.Raktar.Nev, "Eladó: " + elado);
            }
            sorSzamolasa++;
            // Centered at x = 140. On the invoice path with the label shown, one blank row is left
            // above it; on the simpler path it sits directly below the stock line.
            ev.Graphics.DrawString(BlokkNyomtatoStatic.BELSAVIA_WEBLAP, BetuAtlag, Brushes.Black, (JobbFelso.X - BalFelso.X) / 2, BalFelso.Y + LineHeight * ++sorSzamolasa, FormazasiBeallitasok.CenterAlign);

            return sorSzamolasa;
        }
    }
}
