/*
 * Prints one warehouse-to-warehouse transfer, either as a paged full-size document or as a single
 * receipt. atmozgatastNyomtat copies the transfer into static fields, turns its items into display
 * rows through SzamlaSorokFeltoltese, works out the page count and calls Print. The PrintDocument
 * then calls back A4Nyomtatas once per page, or BlokkNyomtatas once. A4Nyomtatas draws the header
 * with FejlecNyomtatas, the item rows from where the previous page stopped, and the page number.
 * BlokkNyomtatas draws the receipt header with BlokkFejlecNyomtatas and then each item by a
 * running row counter; whether either warehouse is a consignment one changes titles, partner
 * block, row layout and prices.
 */
using System;
using System.Collections.Generic;

namespace BelsaVia.Nyomtatas
{
    using BelsaVia;
    using BelsaVia.Alaposztalyok;
    using BelsaVia.Szamlak;

    internal class MozgatasRaktarakKozottNyomtatasa
    {
        /// <summary>
        /// All printing state lives in static fields, so only one transfer document can be printed
        /// at a time; atmozgatastNyomtat resets every field before calling Print, and a second call
        /// while printing would overwrite the state the page handlers read.
        /// </summary>
        private static int aktualisOldal, kinyomtatottSorok, mozgatasAzon;
        private static Raktar celRaktar;
        private static Raktar forrasRaktar;
        /// <summary>
        /// Product to quantity map built from the transfer's items; a product appearing twice keeps
        /// only the quantity of its first item.
        /// </summary>
        private static Dictionary<Termek, double> termekek;
        /// <summary>
        /// Total page count; A4Nyomtatas compares aktualisOldal against it to decide HasMorePages.
        /// </summary>
        private static int oldalakSzama;
        private static NyomtatasTipus nyomtatasTipus;
        private static System.Drawing.Printing.PrintDocument nyomtatoDokumentum;
        /// <summary>
        /// Display rows for the full-page print, built once per call and read by every page;
        /// kinyomtatottSorok indexes into it.
        /// </summary>
        private static List<MegjelenitettSzamlaTetel> sorok;
        /// <summary>
        /// The transfer being printed; both header methods and SzamlaSorokFeltoltese read its
        /// warehouses, items, user and date.
        /// </summary>
        private static RaktarkoziMozgatas aktMozgatas;

        static MozgatasRaktarakKozottNyomtatasa()
        {
        }

        public MozgatasRaktarakKozottNyomtatasa()
        {
        }
        

        /// <summary>
        /// Builds a fresh PrintDocument for the given transfer, fills the line list and page count,
        /// then prints synchronously. BlokkNyomtatas goes to the receipt printer through
        /// BlokkNyomtatas; any other type (A4es, A4, TeljesOldal, LezerNyomtatas) is a full page and
        /// goes to the invoice printer through A4Nyomtatas.
        /// </summary>
        public static void atmozgatastNyomtat(RaktarkoziMozgatas mozgatas, NyomtatasTipus tipus = NyomtatasTipus.A4es)
        {
            // A new PrintDocument per call means only the handler attached below is subscribed to
            // PrintPage; the document passes through Nyomtato.MonoSzoveghelyJavitas before any
            // setting is made.
            nyomtatoDokumentum = Nyomtato.MonoSzoveghelyJavitas(new System.Drawing.Printing.PrintDocument());
            // StandardPrintController prints without the progress dialog that the default print
            // controller shows.
            nyomtatoDokumentum.PrintController = new System.Drawing.Printing.StandardPrintController();
            // The job name starts with the transfer identifier, followed by a text from
            // ElveRo.ImageToken.ChangeDatabase.
            nyomtatoDokumentum.DocumentName = mozgatas.Azon + ElveRo.ImageToken.ChangeDatabase(271139);
            // These alignments are set on shared formats that the page handlers use later: RightAlign
            // right-aligns and CenterAlign centres text.
            FormazasiBeallitasok.RightAlign.Alignment = System.Drawing.StringAlignment.Far;
            FormazasiBeallitasok.CenterAlign.Alignment = System.Drawing.StringAlignment.Center;

            // Ha A4-es van beállítva, akkor számlát nyomtat, egyébként csak bizonylat
            if ((nyomtatasTipus = tipus) != NyomtatasTipus.BlokkNyomtatas)
            {
                // Aktuális számlanyomtatóról indítjuk a nyomtatást
                nyomtatoDokumentum.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
                // A4Nyomtatas is raised once per page until it sets HasMorePages to false.
                nyomtatoDokumentum.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(A4Nyomtatas);
            }
            else
            {
                // Aktuális blokknyomtatóról indítjuk a nyomtatást
                nyomtatoDokumentum.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.BlokkNyomtato;
                // BlokkNyomtatas draws the whole receipt in one call.
                nyomtatoDokumentum.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(BlokkNyomtatas);
            }

            MozgatasRaktarakKozottNyomtatasa.forrasRaktar = mozgatas.Honnan;
            celRaktar = mozgatas.Hova;
            // A new map on each call, so products from a previously printed transfer do not carry
            // over.
            termekek = new Dictionary<Termek, double>();

            // Átmozgatandó termékek listájának létrehozása
            foreach (RaktarkoziMozgatasTetel tetel in mozgatas.Tetelek)
            {
                try
                {
                    // Dictionary.Add throws when the product is already a key; the catch shows the
                    // error text with the exception message and the loop goes on, so the earlier
                    // quantity stays and the later one is left out of the full-page rows.
                    termekek.Add(tetel.Termek, tetel.Mennyiseg);
                }
                catch (Exception ex)
                {
                    MainWindow.HibaUzenet(ElveRo.ImageToken.ChangeDatabase(271176) + ex.Message);
                }
            }

            // Both header methods compare mozgatasAzon with int.MinValue to decide whether the
            // identifier line is drawn.
            mozgatasAzon = mozgatas.Azon;
            aktMozgatas = mozgatas;

            // Paging starts at page 1 with no rows printed; the handlers only ever advance these
            // two, so they must be reset here before Print.
            MozgatasRaktarakKozottNyomtatasa.aktualisOldal = 1;
            kinyomtatottSorok = 0;
            // Rows are built only after termekek and aktMozgatas are set, since
            // SzamlaSorokFeltoltese reads both.
            sorok = SzamlaSorokFeltoltese();

            string megjegyzes = string.Empty;
            // The page count comes from FormazasiBeallitasok.HosszuMegjegyzesekkelElokeszit over
            // the rows with an empty note; its 60 matches the 60 passed to
            // TetelekNyomtatasaHagyomanyos in A4Nyomtatas.
            oldalakSzama = FormazasiBeallitasok.HosszuMegjegyzesekkelElokeszit(60, 0, 0, oldalakSzama, sorok, ref megjegyzes);

            // Nyomtatás indítása
            nyomtatoDokumentum.Print();
            return;
        }

        // Nyomtatás esemény
        private static void A4Nyomtatas(object sender, System.Drawing.Printing.PrintPageEventArgs esemeny)
        {
            // The header is drawn on every page, not only the first, so item rows always start
            // below it.
            FejlecNyomtatas(esemeny);

            System.Drawing.Point kezdetiBurkoloPont = FormazasiBeallitasok.TopMargin;
            System.Drawing.Point maxBurkoloPont = FormazasiBeallitasok.EndMargin;

            // Tétel fejléc
            System.Drawing.Point tetelFejPont = new System.Drawing.Point(kezdetiBurkoloPont.X, 150);

            System.Drawing.Point termekStart = new System.Drawing.Point(kezdetiBurkoloPont.X + 10, tetelFejPont.Y + FormazasiBeallitasok.FizetesiModHeight + 35);
            System.Drawing.Printing.PrintPageEventArgs e = esemeny;

            // Column headers and rows are always printed in Hungarian.
            SzamlaNyelv nyelv = SzamlaNyelv.Magyar;

			// A consignment warehouse on either side selects the raktarkozimozgatas column layout,
			// otherwise the plain invoice layout; the same choice is repeated in
			// tetelNyomtatasiTipus for the rows so headers and rows match.
			Nyomtato.TetelekFejlecSoratNyomtat(e, nyelv, aktMozgatas.Hova.Bizomanyis || aktMozgatas.Honnan.Bizomanyis ? SzamlaTetelNyomtatasiTipus.raktarkozimozgatas : SzamlaTetelNyomtatasiTipus.szamla, false, maxBurkoloPont.X, tetelFejPont, FormazasiBeallitasok.EndMargin.X - FormazasiBeallitasok.TopMargin.X, FormazasiBeallitasok.FizetesiModHeight, keretezesModja.nincsKeret);
            SzamlaTetelNyomtatasiTipus tetelNyomtatasiTipus = aktMozgatas.Hova.Bizomanyis || aktMozgatas.Honnan.Bizomanyis ? SzamlaTetelNyomtatasiTipus.raktarkozimozgatas : SzamlaTetelNyomtatasiTipus.szamla;
            int line;
            int termekSorHeight;
            // kinyomtatottSorok goes in as the count of rows already printed and comes back advanced, so the
            // next page continues from the first row not yet printed.
            Nyomtato.TetelekNyomtatasaHagyomanyos(e, nyelv, tetelNyomtatasiTipus, sorok, Penznem.Forint.Tizedesjegy, ref kinyomtatottSorok, aktualisOldal, kezdetiBurkoloPont.X, FormazasiBeallitasok.FizetesiModHeight, maxBurkoloPont.X, tetelFejPont, 60, out line, out termekSorHeight, out termekStart, false);

            // Example: with oldalakSzama 3, pages 1 and 2 set HasMorePages to true and page 3 sets
            // it to false, which ends the job.
            esemeny.HasMorePages = (aktualisOldal < oldalakSzama ? true : false);
            // The page number is drawn before aktualisOldal is incremented, so it shows the page
            // now being printed.
            OldalszamNyomtatas(esemeny);
            aktualisOldal++;
        }

        private static void FejlecNyomtatas(System.Drawing.Printing.PrintPageEventArgs e)
		{

		    // The source is tested first, so when both warehouses are consignment ones this branch
		    // is taken and only the target name is shown.
		    if (aktMozgatas.Honnan.Bizomanyis)
		    {
		        e.Graphics.DrawString(ElveRo.ImageToken.ChangeDatabase(271225), FormazasiBeallitasok.Bold20, System.Drawing.Brushes.Black, 60, 20);
                e.Graphics.DrawString(ElveRo.ImageToken.ChangeDatabase(271268) + celRaktar.Nev, FormazasiBeallitasok.Bold14, System.Drawing.Brushes.Black, 30, 105);
            }
            else if (aktMozgatas.Hova.Bizomanyis)
		    {
                e.Graphics.DrawString(ElveRo.ImageToken.ChangeDatabase(271285), FormazasiBeallitasok.Bold20, System.Drawing.Brushes.Black, 60, 20);
		        e.Graphics.DrawString(ElveRo.ImageToken.ChangeDatabase(271326) + forrasRaktar.Nev, FormazasiBeallitasok.Bold14, System.Drawing.Brushes.Black, 30, 90);
            }
		    else
		    {
		        // With neither side consignment the title sits further right at x 220, and both
		        // warehouse names appear: source at y 90, target at y 105.
		        e.Graphics.DrawString(ElveRo.ImageToken.ChangeDatabase(271343), FormazasiBeallitasok.Bold20, System.Drawing.Brushes.Black, 220, 20);
		        e.Graphics.DrawString(ElveRo.ImageToken.ChangeDatabase(271326) + forrasRaktar.Nev, FormazasiBeallitasok.Bold14, System.Drawing.Brushes.Black, 30, 90);
                e.Graphics.DrawString(ElveRo.ImageToken.ChangeDatabase(271268) + celRaktar.Nev, FormazasiBeallitasok.Bold14, System.Drawing.Brushes.Black, 30, 105);
            }

		    if (aktMozgatas.Honnan.Bizomanyis || aktMozgatas.Hova.Bizomanyis)
            {
		        // Partner data comes from the consignment side's partner: the target's, or the
		        // source's when only the source is a consignment one. The tax number is
		        // blanked on this object before the partner block is printed.
		        Vevo vevo = (aktMozgatas.Hova.Bizomanyis ? aktMozgatas.Hova : aktMozgatas.Honnan).BizomanyiPartner.Vevo;
                vevo.Adoszam = "";
                Nyomtato.SzamlaVevotNyomtat(e, false, vevo, SzamlaNyelv.Magyar, Szamlatipus.szamla);
            }

		    // The identifier at y 150 and its barcode at y 175 are skipped when mozgatasAzon is
		    // int.MinValue.
		    if (mozgatasAzon != int.MinValue)
		    {
		        e.Graphics.DrawString(ElveRo.ImageToken.ChangeDatabase(271401) + mozgatasAzon, FormazasiBeallitasok.Bold14, System.Drawing.Brushes.Black, 30, 150);

                Barcode.PrintBarcode(ElveRo.ImageToken.ChangeDatabase(271418) + mozgatasAzon.ToString(), Szamlatipus.nullTipus, 30, 175, e, 150, BlokkNyomtatoStatic.LineHeight * 2);
		    }

		    // The user line at y 55 sits between the title and the warehouse names.
		    e.Graphics.DrawString(
		            ElveRo.ImageToken.ChangeDatabase(265238) + (aktMozgatas == null ? MainWindow.CurrentApp.User.Username : aktMozgatas.Felhasznalo.TeljesNev), FormazasiBeallitasok.Bold14,
		            System.Drawing.Brushes.Black, 30, 55);

		    // The date and time shown are those of the transfer's Datum, joined by a separator
		    // text, at y 125.
		    e.Graphics.DrawString(ElveRo.ImageToken.ChangeDatabase(271427) + (aktMozgatas == null
                    ? DateTime.Now.ToShortDateString() + ElveRo.ImageToken.ChangeDatabase(795) + DateTime.Now.ToShortTimeString()
                    : aktMozgatas.Datum.ToShortDateString() + ElveRo.ImageToken.ChangeDatabase(795) + aktMozgatas.Datum.ToShortTimeString()),
		        FormazasiBeallitasok.Bold14, System.Drawing.Brushes.Black, 30, 125);
        }

        private static void OldalszamNyomtatas(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Shows the current and total page numbers near the page bottom at y 1100, with the
            // program text at y 1115 below it.
            e.Graphics.DrawString(aktualisOldal + ElveRo.ImageToken.ChangeDatabase(270070) + oldalakSzama + ElveRo.ImageToken.ChangeDatabase(265124), FormazasiBeallitasok.Normal8, System.Drawing.Brushes.Black, 350, 1100);
            Nyomtato.BelsaviaSzamlazoProgramSzovegetNyomtat(e, 410, 1115);
        }

        // Számlázó dataSet feltöltése a nyomtatáshoz
        private static List<MegjelenitettSzamlaTetel> SzamlaSorokFeltoltese()
        {
            List<MegjelenitettSzamlaTetel> msztk = new List<MegjelenitettSzamlaTetel>();
            // Positions are 1-based and are passed to each row twice.
            int pozicio = 1;

            foreach (KeyValuePair<Termek, double> item in termekek)
            {
                // Without consignment, both the unit price and the own net price are the product's
                // net list price.
                double netto = item.Key.NettoListaar;
                double sajatNetto = item.Key.NettoListaar;

                if (aktMozgatas.Hova.Bizomanyis || aktMozgatas.Honnan.Bizomanyis)
                {
                    // With consignment the price is the product's price for the partner's price
                    // category; the partner is the target's when the target is consignment, else
                    // the source's.
                    netto = item.Key.kategoriasAr((aktMozgatas.Hova.Bizomanyis ? aktMozgatas.Hova : aktMozgatas.Honnan).BizomanyiPartner.Arkategoria);
                    // VAT is stripped from the category price by dividing by (100 + rate) / 100
                    // and rounding to two decimals; this value takes the own net price slot in the
                    // row.
                    sajatNetto = Math.Round(netto / ((100 + item.Key.AfaBesorolas.Mertek) / 100), 2);
                }

                // Line value is unit price times quantity, e.g. 1000 x 3 = 3000, given once
                // unrounded and once rounded to two decimals; the VAT amount is always computed
                // from the net list price, not from netto.
                MegjelenitettSzamlaTetel ujsor = new MegjelenitettSzamlaTetel(
                    pozicio,
                    item.Key.Cikkszam,
                    item.Key.Megnevezes,
                    item.Key.Vtszszj,
                    item.Value,
                    item.Key.MennyisegiEgyseg.Nev,
                    sajatNetto,
                    item.Key.NettoListaar,
                    0,
                    netto * item.Value,
                    item.Key.AfaBesorolas.Nev,
                    item.Key.AfaBesorolas.Mertek,
                    item.Key.AfaBesorolas.AfatSzamol(item.Key.NettoListaar),
                    Math.Round(netto * item.Value, 2),
                    string.Empty,
                    netto,
                    pozicio,
                    item.Key.Termekdij,
                    item.Key.Listaar.Kerekitett,
                    item.Key.GyariKod,
                    item.Key.Vonalkod
                );

                msztk.Add(ujsor);

                pozicio++;
            }

            return msztk;
        }

        private static void BlokkNyomtatas(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The header returns the last row it used, and item rows continue below it.
            int sorSzamolasa = BlokkFejlecNyomtatas(e);

            // sorMagassag and kezdetiPont position only the factory-code line; every other line
            // uses BlokkNyomtatoStatic.LineHeight.
            int sorMagassag = 12;

            System.Drawing.Point kezdetiPont = new System.Drawing.Point(5, 5);

            sorSzamolasa++; // Tételek fejlécének helye

            // Items are read straight from aktMozgatas.Tetelek rather than termekek, so a product
            // appearing in several items is printed for each of them here.
            foreach (RaktarkoziMozgatasTetel item in aktMozgatas.Tetelek)
            {
                // szovegNyomtatasa gets the current row, and its result minus one becomes the
                // current row; the pre-increment in the next call then moves on to the following
                // row.
                sorSzamolasa = BlokkNyomtatoStatic.szovegNyomtatasa(item.Termek.Megnevezes, e, sorSzamolasa, FormazasiBeallitasok.LeftAlign) - 1;

                sorSzamolasa = BlokkNyomtatoStatic.szovegNyomtatasa(item.Megjegyzes, e, ++sorSzamolasa, FormazasiBeallitasok.LeftAlign) - 1;

                // Item number on the left, quantity and unit on the right of one row; the
                // post-increment moves past it.
                BlokkNyomtatoStatic.SorKetSzelereNyomtat(e, sorSzamolasa++, BlokkNyomtatoStatic.BetuKicsiBold, item.Termek.Cikkszam, item.Mennyiseg.ToString() + ElveRo.ImageToken.ChangeDatabase(795) + item.Termek.MennyisegiEgyseg);

                // Factory code and barcode share one row, placed at 5 + 12 x row - 3.
                e.Graphics.DrawString(item.Termek.GyariKod + ElveRo.ImageToken.ChangeDatabase(795) + item.Termek.Vonalkod, BlokkNyomtatoStatic.BetuAtlagBold,
                    System.Drawing.Brushes.Black, 0, kezdetiPont.Y + (sorMagassag * ++sorSzamolasa) - 3);

                e.Graphics.DrawString(BlokkNyomtatoStatic.SorelvalasztoVonal, BlokkNyomtatoStatic.BetuAtlag,
                        System.Drawing.Brushes.Black, 0, BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa - 3);
            }


            // The receipt is always a single page, since every item is drawn in this one call.
            e.HasMorePages = false;
            BlokkZaras(e, sorSzamolasa);
        }

        private static int BlokkFejlecNyomtatas(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Számla fejlécének helye
            int sorSzamolasa = 0;
            // The title depends on which side is consignment, with the source tested first as in
            // the full-page header.
            if (aktMozgatas.Honnan.Bizomanyis)
            {
                e.Graphics.DrawString(BlokkNyomtatoStatic.SorelvalasztoPont, BlokkNyomtatoStatic.BetuAtlag, System.Drawing.Brushes.Black, BlokkNyomtatoStatic.BalFelso.X, BlokkNyomtatoStatic.BalFelso.Y);
                e.Graphics.DrawString(ElveRo.ImageToken.ChangeDatabase(271454), BlokkNyomtatoStatic.Focim, System.Drawing.Brushes.Black, (BlokkNyomtatoStatic.JobbFelso.X - BlokkNyomtatoStatic.BalFelso.X) / 2, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa, FormazasiBeallitasok.CenterAlign);
            }
            else if (aktMozgatas.Hova.Bizomanyis)
            {
                e.Graphics.DrawString(BlokkNyomtatoStatic.SorelvalasztoPont, BlokkNyomtatoStatic.BetuAtlag, System.Drawing.Brushes.Black, BlokkNyomtatoStatic.BalFelso.X, BlokkNyomtatoStatic.BalFelso.Y);
                e.Graphics.DrawString(ElveRo.ImageToken.ChangeDatabase(270460), BlokkNyomtatoStatic.Focim, System.Drawing.Brushes.Black, (BlokkNyomtatoStatic.JobbFelso.X - BlokkNyomtatoStatic.BalFelso.X) / 2, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa, FormazasiBeallitasok.CenterAlign);
            }
            else
            {
                // Only the first item's Ellenorizendo flag decides the inverted header; reading
                // Tetelek[0] needs the transfer to have at least one item.
                bool ellenorizendo = aktMozgatas.Tetelek[0].Ellenorizendo;
                if (ellenorizendo)
                {
                    // A black band 72 units high across the paper; the title and the extra line
                    // below are drawn in white on top of it.
                    e.Graphics.FillRectangle(System.Drawing.Brushes.Black, 0, BlokkNyomtatoStatic.BalFelso.Y, 1000, 72);
                }

                e.Graphics.DrawString(BlokkNyomtatoStatic.SorelvalasztoPont, BlokkNyomtatoStatic.BetuAtlag, System.Drawing.Brushes.Black, BlokkNyomtatoStatic.BalFelso.X, BlokkNyomtatoStatic.BalFelso.Y);
                e.Graphics.DrawString(ElveRo.ImageToken.ChangeDatabase(271493),
                    BlokkNyomtatoStatic.Focim, ellenorizendo ? System.Drawing.Brushes.White : System.Drawing.Brushes.Black, (BlokkNyomtatoStatic.JobbFelso.X - BlokkNyomtatoStatic.BalFelso.X) / 2,
                    BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa, FormazasiBeallitasok.CenterAlign);
                if (ellenorizendo)
                {
                    ++sorSzamolasa;
                    e.Graphics.DrawString(ElveRo.ImageToken.ChangeDatabase(271528),
                        BlokkNyomtatoStatic.Focim, ellenorizendo ? System.Drawing.Brushes.White : System.Drawing.Brushes.Black, (BlokkNyomtatoStatic.JobbFelso.X - BlokkNyomtatoStatic.BalFelso.X) / 2,
                        BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa, FormazasiBeallitasok.CenterAlign);
                }
            }

            // Leaves an empty row before the dotted separator.
            ++sorSzamolasa;
            e.Graphics.DrawString(BlokkNyomtatoStatic.SorelvalasztoPont, BlokkNyomtatoStatic.BetuAtlag, System.Drawing.Brushes.Black, BlokkNyomtatoStatic.BalFelso.X, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa);

            ++sorSzamolasa;
            // Source and target names start at x 10; the target line is pushed 2 units lower.
            e.Graphics.DrawString(ElveRo.ImageToken.ChangeDatabase(271569) + forrasRaktar.Nev, BlokkNyomtatoStatic.BetuNagyNormal, System.Drawing.Brushes.Black, 10, BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa);
            e.Graphics.DrawString(ElveRo.ImageToken.ChangeDatabase(271588) + celRaktar.Nev, BlokkNyomtatoStatic.BetuNagy, System.Drawing.Brushes.Black, 10, BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa + 2);

            ++sorSzamolasa;
            if (mozgatasAzon != int.MinValue)
                e.Graphics.DrawString(ElveRo.ImageToken.ChangeDatabase(271607) + mozgatasAzon, BlokkNyomtatoStatic.BetuKicsiBold, System.Drawing.Brushes.Black, 0, BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa);

            e.Graphics.DrawString(ElveRo.ImageToken.ChangeDatabase(271634) + (aktMozgatas == null ? MainWindow.CurrentApp.User.TeljesNev : aktMozgatas.Felhasznalo.TeljesNev), BlokkNyomtatoStatic.BetuKicsiBold, System.Drawing.Brushes.Black, 0, BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa);

            e.Graphics.DrawString(ElveRo.ImageToken.ChangeDatabase(271427) + (aktMozgatas == null
                    ? DateTime.Now.ToShortDateString() + ElveRo.ImageToken.ChangeDatabase(795) + DateTime.Now.ToShortTimeString()
                    : aktMozgatas.Datum.ToShortDateString() + ElveRo.ImageToken.ChangeDatabase(795) + aktMozgatas.Datum.ToShortTimeString()), BlokkNyomtatoStatic.BetuKicsiBold, System.Drawing.Brushes.Black, 0, BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa);

            // The barcode is placed 120 units right of the left edge, starting two rows above the
            // current one, which is the identifier row when that line is printed, so it stands
            // beside the identifier and user lines.
            Barcode.PrintBarcode(ElveRo.ImageToken.ChangeDatabase(271418) + mozgatasAzon.ToString(), Szamlatipus.nullTipus, BlokkNyomtatoStatic.BalFelso.X + 120, BlokkNyomtatoStatic.BalFelso.Y + BlokkNyomtatoStatic.LineHeight * (sorSzamolasa - 2) - 7, e, 150, BlokkNyomtatoStatic.LineHeight * 2);

            // The closing separator row's number is returned, so the items start right after it.
            e.Graphics.DrawString(BlokkNyomtatoStatic.SorelvalasztoVonal, BlokkNyomtatoStatic.BetuAtlagBold, System.Drawing.Brushes.Black, 0, BlokkNyomtatoStatic.LineHeight * ++sorSzamolasa - 5);
            return sorSzamolasa;
        }

        private static void BlokkZaras(System.Drawing.Printing.PrintPageEventArgs e, int sor)
        {
        }
    }
}
