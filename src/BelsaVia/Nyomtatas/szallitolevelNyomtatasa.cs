/*
 * Prints a delivery note through System.Drawing.Printing, either with prices or as a plain
 * quantity list, and holds the row and summary types used for printed invoice items. The entry
 * method resets the static job state, builds display rows from the note's items, works out the
 * total page count and attaches the page handler to the PrintDocument; printing itself starts only
 * when the caller calls Print on that document. Each PrintPage event draws the header, the item
 * rows belonging to the current page, and the footer with signature boxes, then advances the
 * shared page counter. On the last page the gross total (priced mode only) and the extra note are
 * added below the items. All job state lives in static fields, so the pages of one job read and
 * update the same counters.
 */
using BelsaVia.Szamlak;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace BelsaVia.Nyomtatas
{
    /// <summary>
    /// One printable invoice item row holding already computed values, with Hungarian display
    /// labels and language-dependent print labels looked up by property name.
    /// </summary>
    class MegjelenitettSzamlaTetel : IComparable<MegjelenitettSzamlaTetel>
    {
        private double _kedvezmeny;

        public MegjelenitettSzamlaTetel(int sorszam1, string cikkszam1, string megnevezes1, string vtszszj1, double mennyiseg1,
                string mennyEgyseg1, double nettoEgysegar1, double nettoEredetiAr, double kedvezmeny1, double nettoErtek1,
                string AFAstr1, double afa1, double afaErtek1, double bruttoErtek1, string megjegyzes1, double bruttoEgysegar,
                int szamlatetelAzon, double termekdijEredeti, double bruttoEredetiListaar, string gyariKod, string vonalkod)
        {
            Sorszam = sorszam1;
            Cikkszam = cikkszam1;
            Megnevezes = megnevezes1;
            Vtszszj = vtszszj1;
            Mennyiseg = mennyiseg1;
            MennyEgyseg = mennyEgyseg1;
            NettoEgysegar = nettoEgysegar1;
            NettoEredetiAr = nettoEredetiAr;
            Kedvezmeny = kedvezmeny1;
            NettoErtek = nettoErtek1;
            Afastr = AFAstr1;
            Afa = afa1;
            AfaErtek = afaErtek1;
            BruttoErtek = bruttoErtek1;
            Megjegyzes = megjegyzes1;
            BruttoEgysegar = bruttoEgysegar;
            SzamlatetelAzon = szamlatetelAzon;
            TermekdijEredeti = termekdijEredeti;
            BruttoEredetiListaar = bruttoEredetiListaar;
            GyariKod = gyariKod;
            Vonalkod = vonalkod;
        }

        /// <summary>
        /// Maps a property name, as a string, to a fixed Hungarian label; any name not listed,
        /// including null, falls through to the "Rossz név" text rather than throwing.
        /// </summary>
        public static string GetDisplayNameOfProperties(string propName)
        {
            switch (propName)
            {
                case "BruttoEredetiListaar":
                    return "Bruttó listaár";

                case "TermekdijEredeti":
                    return "Termékdíj";

                case "SzamlatetelAzon":
                    return "Számlatétel azonosító";

                case "BruttoEgysegar":
                    return "Bruttó egységár";

                case "NettoEredetiAr":
                    return "Nettó listaár";

                case "Sorszam":
                    return "Sorszám";

                case "Cikkszam":
                    return "Cikkszám";

                case "Megnevezes":
                    return "Megnevezés";

                case "Vtszszj":
                    return "VTSZ/SZJ";

                case "Mennyiseg":
                    return "Mennyiség";

                case "MennyEgyseg":
                    return "Mennyiségi egység";

                case "NettoEgysegar":
                    return "Nettó egységár";

                case "NettoErtek":
                    return "Nettó össz. ár";

                case "Afa":
                    return "ÁFA%";

                case "Afastr":
                    return "ÁFA név";

                case "AfaErtek":
                    return "ÁFA érték";

                case "BruttoErtek":
                    return "Bruttó össz. ár";

                case "Megjegyzes":
                    return "Megjegyzés";

                case "Kedvezmeny":
                    return "Kedvezmény százalék";

                case "GyariKod":
                    return "Gyári kód";

                case "Vonalkod":
                    return "Vonalkód";

                default:
                    return "Rossz név";
            }
        }

        /// <summary>
        /// Like the display-name lookup, but most labels come from the given language object, so
        /// the same column prints in the invoice language; a few names still return fixed Hungarian
        /// text, and Sorszam returns an empty header.
        /// </summary>
        public static string GetPrintableNameOfProperties(string propName, SzamlaNyelv nyelv)
        {
            switch (propName)
            {
                case "BruttoEredetiListaar":
                    return nyelv.SztBrListaar;

                case "TermekdijEredeti":
                    return "Termékdíj";

                case "SzamlatetelAzon":
                    return "Azonosító";

                case "BruttoEgysegar":
                    return nyelv.BruttoErtek;

                case "NettoEredetiAr":
                    return nyelv.SztNeListaar;

                case "Sorszam":
                    return string.Empty;

                case "Cikkszam":
                    return nyelv.Termekkod;

                case "Megnevezes":
                    return nyelv.Megnevezes;

                case "Vtszszj":
                    return nyelv.VtszSzj;

                case "Mennyiseg":
                    return nyelv.Mennyiseg;

                case "MennyEgyseg":
                    return nyelv.Egyseg;

                case "NettoEgysegar":
                    return nyelv.NettoAr;

                case "NettoErtek":
                    return nyelv.NettoOsszesen;

                case "Afa":
                    return nyelv.Afakulcs;

                case "Afastr":
                    return nyelv.Afakulcs;

                case "AfaErtek":
                    return nyelv.AfaTartalom;

                case "BruttoErtek":
                    return nyelv.BruttoOsszes;

                case "Megjegyzes":
                    return "Megjegyzés";

                case "Kedvezmeny":
                    return nyelv.Kedvezmeny;

                case "GyariKod":
                    return nyelv.GyariKod;

                case "Vonalkod":
                    return "Vonalkód";

                default:
                    return "Rossz név";
            }
        }

        public double BruttoEredetiListaar { get; set; }

        public double TermekdijEredeti { get; set; }

        public int SzamlatetelAzon { get; set; }

        public double BruttoEgysegar { get; set; }

        public double NettoEredetiAr { get; set; }

        public int Sorszam { get; set; }
        public string Cikkszam { get; set; }
        public string Megnevezes { get; set; }
        public string Vtszszj { get; set; }
        public double Mennyiseg { get; set; }
        public string MennyEgyseg { get; set; }
        public double NettoEgysegar { get; set; }
        public double NettoErtek { get; set; }
        public string Afastr { get; set; }
        public double Afa { get; set; }
        public double AfaErtek { get; set; }
        public double BruttoErtek { get; set; }
        public string Megjegyzes { get; set; }

        /// <summary>
        /// The discount is stored as given and rounded to two decimals only on read, so 12.3456 is
        /// kept internally but reads back as 12.35.
        /// </summary>
        public double Kedvezmeny
        {
            get => Math.Round(_kedvezmeny, 2); set => _kedvezmeny = value;
        }

        public string GyariKod { get; set; }
        public string Vonalkod { get; set; }

        /// <summary>
        /// Orders rows by Sorszam alone; compared with null this returns -1, so in a sorted list
        /// non-null rows come before null entries.
        /// </summary>
        public int CompareTo(MegjelenitettSzamlaTetel other)
        {
            if (other == null)
            {
                return -1;
            }
            return this.Sorszam.CompareTo(other.Sorszam);
        }

        public override string ToString()
        {
            return "Termék: " + this.Cikkszam + "; Mennyiség: " + this.Mennyiseg.ToString() + "; Megnevezés: " + this.Megnevezes;
        }
    }

    /// <summary>
    /// Invoice totals for one summary block, with a per-VAT-rate breakdown in OsszegzesLista and
    /// the page number it belongs to.
    /// </summary>
    class Osszegzes
    {
        public Osszegzes(List<OsszegzesTetel> osszegzesLista, double nettoErtekOsszesen, double engedmenyErtekOsszesen,
                 double engedmenySzazalekSzamlara, double fizetendo, double adoalapOsszesen, double afaOsszesen, int oldalszam)
        {
            this.OsszegzesLista = osszegzesLista;
            this.NettoErtekOsszesen = nettoErtekOsszesen;
            this.EngedmenyErtekOsszesen = engedmenyErtekOsszesen;
            this.EngedmenySzazalekSzamlara = engedmenySzazalekSzamlara;
            this.Fizetendo = fizetendo;
            this.AdoalapOsszesen = adoalapOsszesen;
            this.AfaOsszesen = afaOsszesen;
            this.Oldalszam = oldalszam;
        }

        internal List<OsszegzesTetel> OsszegzesLista { get; set; }

        public double Fizetendo { get; set; }

        public double NettoErtekOsszesen { get; set; }

        public double EngedmenyErtekOsszesen { get; set; }

        public double EngedmenySzazalekSzamlara { get; set; }

        public double AdoalapOsszesen { get; set; }

        public double AfaOsszesen { get; set; }

        public int Oldalszam { get; set; }
    }

    /// <summary>
    /// One VAT-rate line of a summary: the rate and the net, discount, tax and gross amounts for
    /// that rate.
    /// </summary>
    class OsszegzesTetel
    {
        public OsszegzesTetel(double afakulcs1, double nettoErtek1, double engedmeny1, double nettoOsszesen1, double afaOsszesen1, double bruttoErtek1)
        {
            this.Afakulcs = afakulcs1;
            this.NettoErtek = nettoErtek1;
            this.Engedmeny = engedmeny1;
            this.NettoOsszesen = nettoOsszesen1;
            this.AfaOsszesen = afaOsszesen1;
            this.BruttoErtek = bruttoErtek1;
        }

        public double Afakulcs { get; set; }

        public double NettoErtek { get; set; }

        public double Engedmeny { get; set; }

        public double NettoOsszesen { get; set; }

        public double AfaOsszesen { get; set; }

        public double BruttoErtek { get; set; }
    }

    internal class SzallitolevelNyomtatasa
    {
        /// <summary>
        /// Current page number, 1-based; reset to 1 in nyomtatas and incremented at the end of
        /// every page event, and used to decide which items fall on the page.
        /// </summary>
        static int oldalszam;

        private static Dictionary<double, List<SzamlaTetel>> afaOsszesites;

        /// <summary>
        /// The job's static state is overwritten by each nyomtatas call, so only one delivery note
        /// can be in progress at a time.
        /// </summary>
        private static Szallitolevel nyomtatandoSzallitolevel;
        private static bool nyomtatasArakkalSzallitolevel;
        private static int peldany;

        /// <summary>
        /// Total page count worked out before printing; a page asks for a further page while this
        /// is greater than the current page number.
        /// </summary>
        private static int osszOldalszam;

        private static bool megjegyzestUjOldalra;

        /// <summary>
        /// Display rows built once per job from the note's items and consumed page by page in
        /// priced mode.
        /// </summary>
        private static List<MegjelenitettSzamlaTetel> msztk;
        /// <summary>
        /// Count of item rows already printed in priced mode, passed by ref so each page continues
        /// where the previous one stopped.
        /// </summary>
        private static int kinyomtatottTetelek;
        private static string szamlamegjegyzes;

        /// <summary>
        /// Prepares a print job without printing: arakkal chooses the priced layout, and a negative
        /// peldanyI makes the unpriced layout print quantities with the sign flipped.
        /// </summary>
        public static void nyomtatas(Szallitolevel szallLevel, PrintDocument pd, int peldanyI, bool arakkal)
        {
            // The standard controller prints without the progress dialog that a PrintDocument
            // shows by default.
            pd.PrintController = new StandardPrintController();

            // Both counters must be reset here, because the page handler only ever increments them
            // and a reused value would skip items.
            oldalszam = 1;
            kinyomtatottTetelek = 0;
            afaOsszesites = new Dictionary<double, List<SzamlaTetel>>();

            peldany = peldanyI;
            nyomtatandoSzallitolevel = szallLevel;
            nyomtatasArakkalSzallitolevel = arakkal;

            msztk = Nyomtato.SzamlatetelekbolMegjelenietettSzamlateteltKeszit(szallLevel.Tetelek,
            szallLevel.Penznem, Szamlatipus.szamla);

            // The store's invoice note is copied into a field so the page-count preparation can
            // change it through ref without touching the shared store data.
            szamlamegjegyzes = Adattar.UzletAdatok.SzamlaMegjegyzes;

            osszOldalszam = FormazasiBeallitasok.HosszuMegjegyzesekkelElokeszit(40, 8, null, osszOldalszam, nyomtatandoSzallitolevel.Tetelek, ref szamlamegjegyzes);

            // Only subscribes the handler; PrintPage fires once per page after the caller starts
            // printing.
            pd.PrintPage += new PrintPageEventHandler(Pd_PrintPageSzallitolevel);
        }

        /// <summary>
        /// Draws one page; the layout is fixed, with the header ending at y 250 and item rows
        /// starting at 250 + 45 + 35 = 330 below the top.
        /// </summary>
        private static void Pd_PrintPageSzallitolevel(object sender, PrintPageEventArgs ev)
        {
            int fizetesiModHeight = 45;
            int line = 0;
            int termekSorHeight = 15;

            pageSzallitolevelHeader(ev, Adattar.UzletAdatok);

            Point topMargin = FormazasiBeallitasok.TopMargin;
            Point endMargin = FormazasiBeallitasok.EndMargin;

            Point endOfHeader = new Point(topMargin.X, 250);
            Point contentStart = new Point(topMargin.X + 10, endOfHeader.Y + fizetesiModHeight + 35);

            // In priced mode the shared printer helpers draw the column header and the item rows,
            // advancing kinyomtatottTetelek, and return the row position and height used for the
            // totals below.
            if (nyomtatasArakkalSzallitolevel)
            {
                Nyomtato.TetelekFejlecSoratNyomtat(ev, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.szallitolevel, false, endMargin.X, endOfHeader,
                FormazasiBeallitasok.EndMargin.X - FormazasiBeallitasok.TopMargin.X, fizetesiModHeight, keretezesModja.keretes);

                endOfHeader = Nyomtato.TetelekNyomtatasaHagyomanyos(ev, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.szallitolevel, msztk,
                nyomtatandoSzallitolevel.Penznem.Tizedesjegy, ref kinyomtatottTetelek, oldalszam, topMargin.X, fizetesiModHeight, endMargin.X,
                endOfHeader, 40, out line, out termekSorHeight, out contentStart, false);

                // Page continuation depends only on the precomputed page count, not on whether any
                // item rows remain.
                ev.HasMorePages = osszOldalszam > oldalszam;
            }
            else
            {
                nyomtatasAraknelkul(ev, fizetesiModHeight, topMargin, ref endOfHeader, ref line, ref termekSorHeight);
            }

            //lemaradt megjegyzés kiíratása új oldalon
            if (!ev.HasMorePages && !megjegyzestUjOldalra)
            {
                // Clamps the row index so the total never lands above the first item row when
                // nothing was printed on this page.
                line = Math.Max(line, 1);
                if (nyomtatasArakkalSzallitolevel)
                {
                    ev.Graphics.DrawString("Bruttó végösszeg: " + string.Format(FormazasiBeallitasok.GetPenzformat(nyomtatandoSzallitolevel.Penznem.Tizedesjegy), nyomtatandoSzallitolevel.TeljesOsszeg) + nyomtatandoSzallitolevel.Penznem.Nev,
                    FormazasiBeallitasok.Bold10, Brushes.Black, contentStart.X + 730, contentStart.Y + (line + 1) * termekSorHeight, FormazasiBeallitasok.RightAlign);
                }

                line += 2;
                ev.Graphics.DrawString(nyomtatandoSzallitolevel.ExtraMegjegyzes,
                FormazasiBeallitasok.Normal8, Brushes.Black, topMargin.X + 10, contentStart.Y + (line + 2) * termekSorHeight);
            }
            else
            {
                megjegyzestUjOldalra = false;
                ev.HasMorePages = true;
            }

            pageSzallitolevelFooter(ev, topMargin, endMargin);

            // Advanced after drawing so the next event renders the following page.
            oldalszam++;
        }

        /// <summary>
        /// Draws one page of the unpriced layout: column titles, then every item whose lines fit
        /// this page, 44 lines per page, returning through ref the row after the last item and
        /// setting HasMorePages.
        /// </summary>
        private static void nyomtatasAraknelkul(PrintPageEventArgs ev, int fizetesiModHeight, Point topMarginP, ref Point endOfHeader, ref int line, ref int termekSorHeight)
        {
            ev.Graphics.DrawString("Sorsz", FormazasiBeallitasok.Bold7,
            Brushes.Black, endOfHeader.X + 5, endOfHeader.Y + fizetesiModHeight + 10);

            ev.Graphics.DrawString("Termékkód", FormazasiBeallitasok.Bold7,
            Brushes.Black, endOfHeader.X + 50, endOfHeader.Y + fizetesiModHeight + 10);

            ev.Graphics.DrawString("Megnevezés", FormazasiBeallitasok.Bold7,
                Brushes.Black, endOfHeader.X + 140, endOfHeader.Y + fizetesiModHeight + 10);

            ev.Graphics.DrawString("Mennyiség", FormazasiBeallitasok.Bold7,
                Brushes.Black, endOfHeader.X + 635, endOfHeader.Y + fizetesiModHeight + 10);

            ev.Graphics.DrawString("Egység", FormazasiBeallitasok.Bold7,
                Brushes.Black, endOfHeader.X + 700, endOfHeader.Y + fizetesiModHeight + 10);

            // index is the printed item number; i is a running line counter over the whole note,
            // so the same loop on every page skips items that belong to other pages.
            int index = 0;
            int i = 0;
            Point contentStart = new Point(topMarginP.X + 10, endOfHeader.Y + fizetesiModHeight + 35);
            int lineNumberPerPage = 44;
            int extraKezd = 0;
            foreach (SzamlaTetel st in nyomtatandoSzallitolevel.Tetelek)
            {
                index++;
                i++;
                string hosszuLeiras = st.SzamlanMegjelenoEgyeniTulajdonsagok();
                // The item's custom attributes are wrapped, and each resulting newline adds one
                // line to the space the item occupies below its main row.
                hosszuLeiras = FormazasiBeallitasok.SzovegetDarabol(hosszuLeiras, 90);

                int extraLines = 1;
                for (int j = 0; j < hosszuLeiras.Length; j++)
                {
                    if (hosszuLeiras[j] == '\n')
                    {
                        extraLines += 1;
                    }
                }

                // An item is drawn on the current page only if its last line fits before this
                // page's limit; an item that would cross the boundary is left off the earlier page
                // and drawn on the next one, whose second clause accepts it.
                if ((i + extraLines + 1 <= oldalszam * lineNumberPerPage && i >= (oldalszam - 1) * lineNumberPerPage) ||
                    (i <= (oldalszam - 1) * lineNumberPerPage && i + extraLines + 1 <= oldalszam * lineNumberPerPage && i + extraLines + 1 > (oldalszam - 1) * lineNumberPerPage))
                {
                    // Worked case on page 2: an item at i 43 with extraLines 2 ends at 46, too
                    // late for page 1, so here line would be -1; it is pinned to row 1 and
                    // extraKezd becomes 2, so the following items on this page shift down by 2.
                    line = i - lineNumberPerPage * (oldalszam - 1);
                    if (line < 1)
                    {
                        extraKezd = -line + 1;
                        line = 1;
                    }
                    else
                    {
                        line += extraKezd;
                    }

                    //Sorszám
                    ev.Graphics.DrawString(index.ToString() + ".", FormazasiBeallitasok.Normal8,
                        Brushes.Black, contentStart.X, contentStart.Y + (line) * termekSorHeight);
                    //Termékkód
                    ev.Graphics.DrawString(st.Tetel.Cikkszam, FormazasiBeallitasok.Normal8,
                    Brushes.Black, contentStart.X + 25, contentStart.Y + (line) * termekSorHeight);
                    //Megnevezés
                    ev.Graphics.DrawString(st.Tetel.Megnevezes, FormazasiBeallitasok.Normal8,
                        Brushes.Black, contentStart.X + 125, contentStart.Y + (line) * termekSorHeight);

                    // The wrapped attribute text starts one row below the item's main row,
                    // indented under the product code.
                    ev.Graphics.DrawString(hosszuLeiras, FormazasiBeallitasok.Normal8,
                        Brushes.Black, contentStart.X + 25, contentStart.Y + (line) * termekSorHeight + termekSorHeight);

                    //Mennyiség
                    if (peldany < 0)
                    {
                        ev.Graphics.DrawString(Convert.ToString(string.Format("{0:0.00}", (-st.Mennyiseg))), FormazasiBeallitasok.Normal8,
                        Brushes.Black, contentStart.X + 665, contentStart.Y + (line) * termekSorHeight, FormazasiBeallitasok.RightAlign);
                    }
                    else
                    {
                        ev.Graphics.DrawString(Convert.ToString(string.Format("{0:0.00}", (st.Mennyiseg))), FormazasiBeallitasok.Normal8,
                        Brushes.Black, contentStart.X + 665, contentStart.Y + (line) * termekSorHeight, FormazasiBeallitasok.RightAlign);
                    }
                    //Mennyiségi egység
                    ev.Graphics.DrawString(st.Tetel.MennyisegiEgyseg.ToString(), FormazasiBeallitasok.Normal8,
                        Brushes.Black, contentStart.X + 705, contentStart.Y + (line) * termekSorHeight, FormazasiBeallitasok.RightAlign);
                }
                // Advances past the item's extra lines whether or not it was drawn, so later items
                // keep their positions across pages.
                i += extraLines;
            }

            // Row after the last line counted, relative to this page and including the carry-over
            // offset; the page handler places the total and note from it.
            line = i - lineNumberPerPage * (oldalszam - 1) + extraKezd;
            // As in priced mode, continuation follows the precomputed page count.
            if (osszOldalszam > oldalszam)
            {
                ev.HasMorePages = true;
                i++;
            }
            else
            {
                ev.HasMorePages = false;
            }
        }

        /// <summary>
        /// Draws the framed header with the "SZÁLLÍTÓLEVÉL" title and customer, the row with the
        /// note's serial number, and a barcode of that serial placed 190 points left of the right
        /// margin and 25 above the header's end.
        /// </summary>
        private static void pageSzallitolevelHeader(PrintPageEventArgs ev, UzletAdatok cegAdatok)
        {
            SorszamFmTdFhK header = nyomtatandoSzallitolevel.Header;
            Nyomtato.KeretesNyomtatasFejlec(ev, false, cegAdatok.SzamlaKiallito, "SZÁLLÍTÓLEVÉL", true,
                 nyomtatandoSzallitolevel.Vevo.Vevo, Adattar.GetDefaultSzamlaNyelv(), true);

            Nyomtato.SorszamSortNyomtat(ev, false, header, SzamlaNyelv.Magyar, FormazasiBeallitasok.EndMargin.X, FormazasiBeallitasok.TopMargin,
                FormazasiBeallitasok.EndOfHeader, Szamlatipus.szallitolevel, true);

            Barcode.PrintBarcode(header.Sorszam, Szamlatipus.szallitolevel, Convert.ToInt32(FormazasiBeallitasok.EndMargin.X) - 190,
                Convert.ToInt32(FormazasiBeallitasok.EndOfHeader.Y) - 25, ev);
        }

        /// <summary>
        /// Draws two 80-point-high signature boxes ending at the bottom margin: a 380-point issuer
        /// box on the left and a receiver box filling the rest of the width, each with a dotted
        /// signing line, a date label and a stamp mark.
        /// </summary>
        private static void pageSzallitolevelFooter(PrintPageEventArgs ev, Point topMarginP, Point endMargin)
        {
            int alairasMezoMagassag = 80;

            int y = endMargin.Y - alairasMezoMagassag;
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen,
                        topMarginP.X, y, 380, alairasMezoMagassag);
            ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen,
                        topMarginP.X + 380, y, endMargin.X - topMarginP.X - 380, alairasMezoMagassag);

            ev.Graphics.DrawString("Kiállító:",
                FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 3, y + 5);
            ev.Graphics.DrawString("Átvevő:",
                FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 380 + 3, y + 5);
            ev.Graphics.DrawString(".........................................",
                FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 3, y + 35);
            ev.Graphics.DrawString("Kelt:",
                FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 3, y + 50);

            ev.Graphics.DrawString(".........................................",
                FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 380 + 3, y + 35);
            ev.Graphics.DrawString("Kelt:",
                FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 380 + 3, y + 50);

            ev.Graphics.DrawString("P.H.",
                FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 320, y + 30);
            ev.Graphics.DrawString("P.H.",
                FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 700, y + 30);

            // The program text is printed 5 points below the boxes, right-aligned to the right
            // margin.
            Nyomtato.BelsaviaSzamlazoProgramSzovegetNyomtat(ev, endMargin.X, y + alairasMezoMagassag + 5, FormazasiBeallitasok.RightAlign);
        }
    }
}
