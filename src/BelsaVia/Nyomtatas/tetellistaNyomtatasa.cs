/*
 * Prints a narrow item list for an invoice or a web-shop order on the receipt printer chosen in
 * the user's settings. printSzamla and printRendeles fill the shared static fields and then call
 * Print. The single page handler draws everything in one pass and never requests more pages.
 * Vertical position comes from the row counter sorSzamolasa: each row is drawn at BalFelso.Y +
 * LineHeight * row, so every step that prints advances or resets it. Service items are left out of
 * the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using BelsaVia.Alaposztalyok;
using BelsaVia.Alaposztalyok.Csomagexport2;
using BelsaVia.PartnerPudoService;
using BelsaVia.Szamlak;

namespace BelsaVia.Nyomtatas
{
    class tetellistaNyomtatasa : BlokkNyomtatoStatic
    {
        /// <summary>
        /// Current row index on the slip; reset to 0 by both entry points before printing.
        /// </summary>
        static int sorSzamolasa = 0;
        const int termeksorHeight = 19;
        /// <summary>
        /// Non-null only for orders; the page handler uses it to choose between the order and
        /// invoice layouts and their data.
        /// </summary>
        static WebaruhazRendeles _rendeles;
        static AbsztraktSzamla _szamla;
        static string header = "";
        /// <summary>
        /// When true, the header is drawn in white on a black band.
        /// </summary>
        static bool bwHeader = false;
        static Partner _partner;
        /// <summary>
        /// A számla tétellistájának blokknyomtatása
        /// </summary>
        /// <param name="szamla"></param>
        public static void printSzamla(AbsztraktSzamla szamla)
        {
            // Clearing _rendeles makes the page handler take the invoice branch and skip the
            // order-only rows and footer.
            _szamla = szamla;
            _rendeles = null;
            bwHeader = false;
            _partner = szamla.Vevo;
            sorSzamolasa = 0;
            PrintDocument pd = Nyomtato.MonoSzoveghelyJavitas(new PrintDocument());
            pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.BlokkNyomtato;
            // Unnumbered invoices (Sorszam 0 or less) get the generic "TÉTELLISTA" heading.
            header = szamla.Sorszam > 0 ? szamla.SorszamTeljes : "TÉTELLISTA";
            pd.PrintPage += pd_PrintPage;
            pd.Print();
        }
        /// <summary>
        /// A webáruházi rendelések blokknyomtatása
        /// </summary>
        /// <param name="rendeles"></param>
        public static void printRendeles(WebaruhazRendeles rendeles)
        {
            _rendeles = rendeles;
            _partner = rendeles.Partner;
            header = rendeles.Azon.ToString() + ". RENDELÉS";
            // A non-empty shipping mode becomes a second header line, which the page handler
            // detects by the line break and makes room for.
            if (rendeles.SzallitasiMod != "")
                header += Environment.NewLine + rendeles.SzallitasiMod;
            // Any shipping mode containing "Személyes" switches the header to the inverted
            // black-band style.
            if (rendeles.SzallitasiMod.Contains("Személyes"))
                bwHeader = true;
            else
                bwHeader = false;
            sorSzamolasa = 0;
            PrintDocument pd = Nyomtato.MonoSzoveghelyJavitas(new PrintDocument());
            pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.BlokkNyomtato;
            pd.PrintPage += pd_PrintPage;
            pd.Print();
        }

        static void pd_PrintPage(object sender, PrintPageEventArgs ev)
        {
            ev.Graphics.DrawString(SorelvalasztoPont, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * sorSzamolasa);
            if (bwHeader)
            {
                // A 72-high black band from the top margin sits behind the inverted header text.
                ev.Graphics.FillRectangle(Brushes.Black, 0, BalFelso.Y, 1000, 72);
            }
            ev.Graphics.DrawString(header, Focim, bwHeader ? Brushes.White : Brushes.Black, (JobbFelso.X - BalFelso.X) / 2, BalFelso.Y + LineHeight * (++sorSzamolasa), FormazasiBeallitasok.CenterAlign);
            // Worked rows for a one-line header: header at row 1, counter 2, separator at 3,
            // partner at 4, mobile at 5. A two-line header pushes each of these two rows down.
            sorSzamolasa += header.Contains(Environment.NewLine) ? 2 : 0;
            sorSzamolasa++;
            ev.Graphics.DrawString(SorelvalasztoPont, BetuAtlag, Brushes.Black, BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa);
            SorKetSzelereNyomtat(ev, ++sorSzamolasa, BetuAtlagBold, "Partner: ", _partner.Partnernev);
            // The formatted phone number gets a space inserted after its fourth character.
            SorKetSzelereNyomtat(ev, ++sorSzamolasa, BetuAtlagBold, "Mobilszám: ", CsomagkuldoExportSprinter.telszamFormazasa(_partner.Mobil).Insert(4, " ").Insert(7, ""));
            if (_rendeles != null)
                SorKetSzelereNyomtat(ev, ++sorSzamolasa, BetuAtlag, "Beérkezett: ", _rendeles.Kelt.ToShortDateString() + " " + _rendeles.Kelt.ToShortTimeString());

            bool pppLakossag = false;
            // Property 16 of the order is parsed as a bool; if the text is not "true" or "false",
            // pppLakossag stays false and the pickup point row is skipped.
            if (_rendeles != null) bool.TryParse(_rendeles.Tulajdonsagok[16].Ertek, out pppLakossag);

            if (_rendeles != null & pppLakossag)
            {
                // Property 15 holds the pickup point id that is looked up here. Any failure while
                // drawing its name is rethrown with a message saying the chosen point may no
                // longer operate, so the print stops.
                PudoLocation csomag = BelsaVia.Alaposztalyok.Csomagexport2.SprinterFXCsomag.getShopNameFromID(_rendeles.Tulajdonsagok[15].Ertek.ToString());
                try
                {
                    SorKetSzelereNyomtat(ev, ++sorSzamolasa, BetuAtlag, "PickPackPont: ", csomag.ShopName);
                }
                catch { throw new Exception("PICKPACKPONT HIBA! Lehetséges, hogy a kiválasztott PPP már nem üzemel."); }
            }
            SorKetSzelereNyomtat(ev, ++sorSzamolasa, BetuAtlag, "Nyomtatva: ", DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
            SorKetSzelereNyomtat(ev, ++sorSzamolasa, BetuAtlag, "Készítette: ", MainWindow.CurrentApp.FelhasznaloiBeallitasok.Felhasznalo.TeljesNev);
            sorSzamolasa += 2;
            // szovegNyomtatasa returns the row to continue at, so a multi-line comment pushes the
            // following rows down.
            if (_rendeles != null && _rendeles.Megjegyzes != "")
                sorSzamolasa = szovegNyomtatasa(_rendeles.Megjegyzes, ev, ++sorSzamolasa, FormazasiBeallitasok.CenterAlign);
            if (_rendeles != null && _rendeles.Info != "")
            {
                sorSzamolasa++;
                sorSzamolasa = szovegNyomtatasa(_rendeles.Info, ev, ++sorSzamolasa, FormazasiBeallitasok.CenterAlign);
            }

            List<SzamlaTetel> tetelek = _rendeles != null ? _rendeles.Tetelek : _szamla.Tetelek;
            foreach (SzamlaTetel item in tetelek)
            {
                // Service items are skipped, so only items with Szolgaltatas false are listed.
                if (!item.Tetel.Szolgaltatas)
                {
                    ++sorSzamolasa;
                    ev.Graphics.DrawLine(new Pen(Brushes.Black, 0.2f), BalFelso.X, BalFelso.Y + LineHeight * sorSzamolasa, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa);
                    // The item name may take several rows. The counter is then stepped back one so
                    // the next row shares the name's last row, and the stock text goes one row
                    // below.
                    sorSzamolasa = szovegNyomtatasa(item.Tetel.Megnevezes, ev, sorSzamolasa, FormazasiBeallitasok.LeftAlign);
                    sorSzamolasa--;
                    // Invoices print "0" here, since stock is looked up in the order's warehouse
                    // only.
                    string raktarStr = "0";
                    if (_rendeles != null)
                        raktarStr = "[" + Adattar.getTermekKeszlete(_rendeles.Raktar.Azonosito, item.Tetel.Azonosito).ToString() + " " + item.Tetel.MennyisegiEgyseg.Nev + "]";
                    szovegNyomtatasa(raktarStr, ev, sorSzamolasa + 1, FormazasiBeallitasok.CenterAlign);
                    SorKetSzelereNyomtat(ev, sorSzamolasa, BetuAtlagBold, item.Tetel.Cikkszam, item.Mennyiseg.ToString() + " " + item.Tetel.MennyisegiEgyseg.Nev);
                    // Factory code and barcode are joined with a comma, and leading or trailing
                    // spaces and commas are trimmed, so a missing part leaves no stray separator.
                    sorSzamolasa = szovegNyomtatasa((item.Tetel.GyariKod + "," + item.Tetel.Vonalkod).Trim(new char[] { ' ', ',' }), ev, sorSzamolasa + 2, FormazasiBeallitasok.LeftAlign);
                    sorSzamolasa--;
                }
            }
            // Only orders get the footer: rule, payment mode with gross total, the barcode, and
            // its text four rows lower.
            if (_rendeles != null)
            {
                ev.Graphics.DrawLine(new Pen(Brushes.Black, 0.2f), BalFelso.X, BalFelso.Y + LineHeight * ++sorSzamolasa, JobbFelso.X, BalFelso.Y + LineHeight * sorSzamolasa);
                ++sorSzamolasa;
                szovegNyomtatasa(_rendeles.FizetesiMod.ToString() + " : " + _rendeles.Bruttoosszes.ToString() + " " + _rendeles.penznem.Nev, ev, sorSzamolasa++, FormazasiBeallitasok.CenterAlign);
                // Same barcode content as on the A4 order form: "MGR", order id and hash.
                Barcode.PrintBarcode("MGR " + _rendeles.Azon.ToString() + " " + _rendeles.getRendelesHASH(), Szamlatipus.szamla, BalFelso.X + 40, BalFelso.Y + LineHeight * ++sorSzamolasa, ev, 200, 40);
                sorSzamolasa += 4;
                szovegNyomtatasa("MGR " + _rendeles.Azon.ToString() + " " + _rendeles.getRendelesHASH(), ev, sorSzamolasa, FormazasiBeallitasok.CenterAlign);
                if (_rendeles != null)
                {
                    // The large payment status is printed only for bank transfer or online
                    // payment.
                    if (((_rendeles.FizetesiMod == FizetesiMod.Atutalas)) || (_rendeles.FizetesiMod == FizetesiMod.Online))
                    {
                        Font fizetFont = new Font("Consolas", 27, FontStyle.Bold);
                        sorSzamolasa++;
                        sorSzamolasa++;
                        ev.Graphics.DrawString(getFizetesString(), fizetFont, Brushes.Black, (JobbFelso.X - BalFelso.X) / 2, BalFelso.Y + LineHeight * ++sorSzamolasa, FormazasiBeallitasok.CenterAlign);
                    }
                }


            }

        }
        /// <summary>
        /// Returns "FIZETVE" when the order is paid, "UTÓLAG FIZET" when it is unpaid but the
        /// partner has a positive transfer day count, and "NINCS FIZETVE" otherwise. This applies
        /// to transfer or online orders; every other case returns an empty string.
        /// </summary>
        private static string getFizetesString()
        {
            if (_rendeles != null)
            {
                if (((_rendeles.FizetesiMod == FizetesiMod.Atutalas)) || (_rendeles.FizetesiMod == FizetesiMod.Online))
                {
                    if (_rendeles.Fizetve)
                        return "FIZETVE";
                    else if (_partner.AtutalasiNapszam > 0)
                        return "UTÓLAG FIZET";
                    else return "NINCS FIZETVE";
                }
            }
            return "";

        }
    }
}
