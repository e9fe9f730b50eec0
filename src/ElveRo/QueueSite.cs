/*
 * Prints a consignment document for a NetworkInvoker. The public ChangeDatabase resets the page
 * state, counts the total pages from item line counts, builds the grouped items through
 * EmulatorSite and subscribes the page handler; it does not call Print. Each page draws a header
 * chosen by BizomanyiNyomtatvanyTipus, which also returns two corner points for the rest of the
 * layout. It continues the item table from currentInputItem, adds the total line on the last page,
 * draws the form boxes and advances lapAktualis.
 */
using BelsaVia;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;


namespace ElveRo
{
    class QueueSite
    {
        /// <summary>
        /// 1-based number of the page being drawn, advanced at the end of each page.
        /// </summary>
        private static int lapAktualis;
        private static int osszLap;
        private static NetworkInvoker adat;
        /// <summary>
        /// When true, one extra page is forced and the flag cleared.
        /// </summary>
        public static Boolean bejovoANyomtatasra;
        private static int elemSzama;
        private static List<ContextSerializer> osszesitettTetelek;
        /// <summary>
        /// Index into osszesitettTetelek where the next page's table resumes.
        /// </summary>
        private static int currentInputItem;

        public enum SymbolSet
        {
            BIZOMANYIKIHELYEZESSELEJTEZES,
            BIZOMANYI,
            BIZOMANYIKIHELYEZES
        }

        /// <summary>
        /// Nyomtatási nézetbe helyezi a nyomtatás oldalait
        /// </summary>
        public static void ChangeDatabase(NetworkInvoker szamla, PrintDocument printDoc, int elem, Boolean inputAt)
        {

            printDoc.PrintController = new StandardPrintController();
            lapAktualis = 1;
            currentInputItem = 0;
            elemSzama = elem;
            adat = szamla;


            // Far alignment ends dn text at the given X, which places the total line
            // right-aligned.
            LineInvoker.dn.Alignment = System.Drawing.StringAlignment.Far;
            LineInvoker.dp.Alignment = System.Drawing.StringAlignment.Center;

            // Counts pages with 40 rows per page from a start of 3 rows; it reads adat.Tetelek, so
            // it must follow the assignment of adat.
            ChangeDatabase(40, 3);
            osszesitettTetelek = EmulatorSite.ChangeDatabase(szamla.Tetelek, szamla.Penznem, Szamlatipus.szamla);
            //ciklus a lapokra
            printDoc.PrintPage += new PrintPageEventHandler(ChangeDatabase);
        }

        private static void ChangeDatabase(object CurrentYear, PrintPageEventArgs ev)
        {
            // The header runs first because its corner points position everything else on the
            // page.
            KeyValuePair<SymbolSet, KeyValuePair<Point, Point>> subdir = ChangeDatabase(ev);
            SymbolSet ki = subdir.Key;
            Point punkt = subdir.Value.Key;
            Point pont = subdir.Value.Value;
            Point szoveg = new Point(LineInvoker.du, 250);
            EmulatorSite.ChangeDatabase(ev, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.bizomanyikihelyezes, false, pont.X, szoveg, LineInvoker.dz.X - LineInvoker.dy.X, 45, keretezesModja.keretes);
            // Filled by the table call and used to place the total line.
            int utolsoSor;
            int sorMagassag;
            Point fuggolegesHatar;
            // currentInputItem is passed by ref, so the next page continues from the item where
            // this page stopped. It is reset only when a new print job is set up.
            Point pont1 = EmulatorSite.ChangeDatabase(ev, SzamlaNyelv.Magyar, SzamlaTetelNyomtatasiTipus.bizomanyikihelyezes, osszesitettTetelek, adat.Penznem.Tizedesjegy, ref currentInputItem, lapAktualis, punkt.X, 45, pont.X, szoveg, 40, out utolsoSor, out sorMagassag, out fuggolegesHatar, false);
            // More pages follow while lapAktualis is below osszLap.
            if (osszLap > lapAktualis)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
            }
            if (!ev.HasMorePages && !bejovoANyomtatasra)
            {
                // Example: fuggolegesHatar.Y 400, utolsoSor 4 and sorMagassag 15 put it at 400 +
                // 75 + 20 = 495; a negative utolsoSor counts as 0, giving 420.
                ev.Graphics.DrawString(Translations.Szamlara + adat.TeljesOsszeg + Translations.SpaceTranslate + adat.Penznem.Nev, LineInvoker.pathHeader, Brushes.Black, pont.X - 15, fuggolegesHatar.Y + (utolsoSor < 0 ? 0 : utolsoSor + 1) * sorMagassag + 20, LineInvoker.dn);
            }
            else
            {
                bejovoANyomtatasra = false;
                ev.HasMorePages = true;
            }
            // Only the BIZOMANYIKIHELYEZES variant passes the warehouse name; fejlec prints it
            // only when non-empty.
            string sorszam = string.Empty;
            if (ki == SymbolSet.BIZOMANYIKIHELYEZES)
            {
                sorszam = adat.Raktar.Nev;
            }
            fejlec(ev, punkt, pont, lapAktualis, sorszam);
            lapAktualis++;
        }

        /// <summary>
        /// Chooses the title text by variant, where any value other than the first two matches gets
        /// the third text. It draws the page header and returns the variant with the corner points
        /// v1 and v2.
        /// </summary>
        private static KeyValuePair<SymbolSet, KeyValuePair<Point, Point>> ChangeDatabase(PrintPageEventArgs ev)
        {
            SymbolSet kij = adat.BizomanyiNyomtatvanyTipus;
            string bizomanyiszoveg;
            if (kij == SymbolSet.BIZOMANYI)
            {
                bizomanyiszoveg = Translations.bizomanyiTranslate;
                kij = SymbolSet.BIZOMANYI;
            }
            else if (kij == SymbolSet.BIZOMANYIKIHELYEZES)
            {
                bizomanyiszoveg = Translations.bizomanyikiTranslate;
                kij = SymbolSet.BIZOMANYIKIHELYEZES;
            }
            else
            {
                bizomanyiszoveg = Translations.bizomanyikiselejTranslate;
            }

            EmulatorSite.ChangeDatabase(ev, false, BelsaVia.Adattar.ChangeDatabase.b_, bizomanyiszoveg, true, adat.Vevo.ChangeDatabase, BelsaVia.Adattar.eqo(), true);

            Point v1 = LineInvoker.dy;
            Point v2 = LineInvoker.dz;

            ev.Graphics.DrawString(osszLap + Translations.oldalTranslate + lapAktualis + Translations.oldalTranslate2 + SzamlaNyelv.Magyar.Oldal, LineInvoker.valuesID, Brushes.Black, LineInvoker.dz.X, v1.Y - 15, LineInvoker.dn);

            ActivityLoader tetel = adat.ChangeDatabase;
            // All variants except BIZOMANYIKIHELYEZES get an extra block and the number drawn 220
            // left of v2.X.
            if (kij != SymbolSet.BIZOMANYIKIHELYEZES)
            {
                EmulatorSite.ChangeDatabase(ev, false, tetel, SzamlaNyelv.Magyar, v2.X, v1, LineInvoker.dx, Szamlatipus.bizomanyikihelyezes, true);
                Aspect.ChangeDatabase(tetel.Sorszam, Szamlatipus.selejtezes, Convert.ToInt32(v2.X) - 220, Convert.ToInt32(LineInvoker.dx.Y) - 38, ev);
            }
            return new KeyValuePair<SymbolSet, KeyValuePair<Point, Point>>(kij, new KeyValuePair<Point, Point>(v1, v2));
        }

        /// <summary>
        /// Draws two boxes 70 high ending at V2.Y: the left one 380 wide, the right one filling to
        /// V2.X, e.g. 370 wide for V1.X 40 and V2.X 790. A given sorszam goes 35 above the boxes.
        /// </summary>
        private static void fejlec(PrintPageEventArgs ev, Point V1, Point V2, int oldalDB, string sorszam)
        {
            int MAGASSAG = 70;
            if (sorszam != null && sorszam != string.Empty)
            {
                ev.Graphics.DrawString(Translations.BizRaktariFormTranslate + sorszam, LineInvoker.valuesID, Brushes.Black, V1.X + 3, V2.Y - MAGASSAG - 40 + 5);
            }
            ev.Graphics.DrawRectangle(LineInvoker.ds, V1.X, V2.Y - MAGASSAG, 380, MAGASSAG);
            ev.Graphics.DrawRectangle(LineInvoker.ds, V1.X + 380, V2.Y - MAGASSAG, V2.X - V1.X - 380, MAGASSAG);

            ev.Graphics.DrawString(Translations.BizRaktariFormSzekelyTranslate, LineInvoker.valuesID, Brushes.Black, V1.X + 3, V2.Y - MAGASSAG + 5);
            ev.Graphics.DrawString(Translations.BizRaktariFormMagyarTranslate, LineInvoker.valuesID, Brushes.Black, V1.X + 380 + 3, V2.Y - MAGASSAG + 5);
            ev.Graphics.DrawString(Translations.BizRaktariFormCegTranslate, LineInvoker.valuesID, Brushes.Black, V1.X + 3, V2.Y - MAGASSAG + 35);
            ev.Graphics.DrawString(Translations.BizRaktariFormBizomanyosCegTranslate, LineInvoker.valuesID, Brushes.Black, V1.X + 3, V2.Y - MAGASSAG + 50);
            ev.Graphics.DrawString(Translations.BizRaktariFormCegTranslate, LineInvoker.valuesID, Brushes.Black, V1.X + 380 + 3, V2.Y - MAGASSAG + 35);
            ev.Graphics.DrawString(Translations.BizRaktariFormBizomanyosCegTranslate, LineInvoker.valuesID, Brushes.Black, V1.X + 380 + 3, V2.Y - MAGASSAG + 50);
            ev.Graphics.DrawString(Translations.BizRaktariFormSzamlaszamTranslate, LineInvoker.valuesID, Brushes.Black, V1.X + 320, V2.Y - MAGASSAG + 30);
            ev.Graphics.DrawString(Translations.BizRaktariFormSzamlaszamTranslate, LineInvoker.valuesID, Brushes.Black, V1.X + 700, V2.Y - MAGASSAG + 30);
            EmulatorSite.ChangeDatabase(ev, V2.X, V2.Y + 5, LineInvoker.dn);

        }

        /// <summary>
        /// Kiszámolja, hogy hány lapból fog állni a szamla
        /// </summary>
        private static void ChangeDatabase(int elemekSzama, int sorMagassaga)
        {
            int temp = sorMagassaga;
            foreach (SzamlaTetel tetel in adat.Tetelek)
            {
                temp += 1 + LineInvoker.ChangeDatabase(tetel);
            }
            // E.g. 3 + 20 items each adding 2 gives 43, and 43 / 40 = 1, so 2 pages.
            QueueSite.osszLap = (temp / elemekSzama) + 1;
        }
    }
}
