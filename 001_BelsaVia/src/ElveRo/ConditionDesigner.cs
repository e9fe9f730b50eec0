using System;
using System.Collections.Generic;

namespace ElveRo
{
    using BelsaVia;
    using BelsaVia.Alaposztalyok;
    using BelsaVia.Szamlak;

    class ConditionDesigner
    {
        /// <summary>
        /// All printing state lives in static fields, so only one transfer document can be printed
        /// at a time; ChangeDatabase resets every field before calling Print, and a second call
        /// while printing would overwrite the state the page handlers read.
        /// </summary>
        private static int aktualisOldal, kinyomtatottSorok, mozgatasAzon;
        private static Raktar celRaktar;
        private static Raktar forrasRaktar;
        private static Dictionary<Termek, double> termekek;
        private static int oldalakSzama;
        private static NyomtatasTipus nyomtatasTipus;
        private static System.Drawing.Printing.PrintDocument nyomtatoDokumentum;
        private static List<ContextSerializer> sorok;
        private static RaktarkoziMozgatas aktMozgatas;

        static ConditionDesigner()
        {
        }

        public ConditionDesigner()
        {
        }
        

        /// <summary>
        /// Builds a fresh PrintDocument for the given transfer, fills the line list and page count,
        /// then prints synchronously. A4 output goes to the invoice printer through A4Nyomtatas;
        /// any other type goes to the receipt printer through BlokkNyomtatas.
        /// </summary>
        public static void ChangeDatabase(RaktarkoziMozgatas mozgatas, NyomtatasTipus tipus = NyomtatasTipus.A4es)
        {
            nyomtatoDokumentum = new System.Drawing.Printing.PrintDocument();
            // StandardPrintController prints without the progress dialog that the default
            // controller would show.
            nyomtatoDokumentum.PrintController = new System.Drawing.Printing.StandardPrintController();
            nyomtatoDokumentum.DocumentName = mozgatas.Azon + ImageToken.ChangeDatabase(271139);
            // These alignments are set on shared formats that the page handlers use later: dn
            // right-aligns and dp centres text.
            LineInvoker.dn.Alignment = System.Drawing.StringAlignment.Far;
            LineInvoker.dp.Alignment = System.Drawing.StringAlignment.Center;

            // Ha A4-es van beállítva, akkor számlát nyomtat, egyébként csak bizonylat
            if ((nyomtatasTipus = tipus) == NyomtatasTipus.A4es)
            {
                // Aktuális számlanyomtatóról indítjuk a nyomtatást
                nyomtatoDokumentum.PrinterSettings.PrinterName = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtato;
                // Each call creates a new PrintDocument, so exactly one PrintPage handler is
                // attached and handlers never pile up between prints.
                nyomtatoDokumentum.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(A4Nyomtatas);
            }
            else
            {
                // Aktuális blokknyomtatóról indítjuk a nyomtatást
                nyomtatoDokumentum.PrinterSettings.PrinterName = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.BlokkNyomtato;
                nyomtatoDokumentum.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(BlokkNyomtatas);
            }

            ConditionDesigner.forrasRaktar = mozgatas.Honnan;
            celRaktar = mozgatas.Hova;
            termekek = new Dictionary<Termek, double>();

            // Átmozgatandó termékek listájának létrehozása
            foreach (RaktarkoziMozgatasTetel element in mozgatas.Tetelek)
            {
                // The dictionary is keyed by product, so a second line for the same product throws
                // on Add. That line is reported and skipped, and its quantity is not added to the
                // first one.
                try
                {
                    termekek.Add(element.Termek, element.Mennyiseg);
                }
                catch (Exception ex)
                {
                    MainWindow.eya(ImageToken.ChangeDatabase(271176) + ex.Message);
                }
            }

            mozgatasAzon = mozgatas.Azon;
            aktMozgatas = mozgatas;

            // The page counter starts at 1 and the printed-row cursor at 0 before Print, because
            // the page handler reads both on the first page and advances them on each later page.
            ConditionDesigner.aktualisOldal = 1;
            kinyomtatottSorok = 0;
            sorok = SzamlaSorokFeltoltese();

            string akkor = string.Empty;
            // The page count is worked out from the prepared lines before printing; A4Nyomtatas
            // compares against it to decide HasMorePages.
            oldalakSzama = LineInvoker.ChangeDatabase(60, 0, 0, oldalakSzama, sorok, ref akkor);

            // Nyomtatás indítása
            nyomtatoDokumentum.Print();
            return;
        }

        // Nyomtatás esemény
        private static void A4Nyomtatas(object sender, System.Drawing.Printing.PrintPageEventArgs esemeny)
        {
            // The header is drawn again on every page, not only on the first.
            FejlecNyomtatas(esemeny);

            System.Drawing.Point kezdetiBurkoloPont = LineInvoker.dy;
            System.Drawing.Point maxBurkoloPont = LineInvoker.dz;

            // Tétel fejléc
            System.Drawing.Point tetelFejPont = new System.Drawing.Point(kezdetiBurkoloPont.X, 150);

            System.Drawing.Point szlapontPoint = new System.Drawing.Point(kezdetiBurkoloPont.X + 10, tetelFejPont.Y + LineInvoker.dw + 35);
            System.Drawing.Printing.PrintPageEventArgs e = esemeny;

            SzamlaNyelv nyelv = SzamlaNyelv.Magyar;

			// The item header is printed as a consignment movement when either warehouse is a
			// consignment one, and as a normal invoice layout otherwise.
			EmulatorSite.ChangeDatabase(e, nyelv, aktMozgatas.Hova.Bizomanyis || aktMozgatas.Honnan.Bizomanyis ? SzamlaTetelNyomtatasiTipus.bizomanyosMozgatas : SzamlaTetelNyomtatasiTipus.szamla, false, maxBurkoloPont.X, tetelFejPont, LineInvoker.dz.X - LineInvoker.dy.X, LineInvoker.dw, keretezesModja.nincsKeret);
            System.Drawing.Printing.PrintPageEventArgs e1 = esemeny;
            SzamlaNyelv nyelv1 = SzamlaNyelv.Magyar;
            SzamlaTetelNyomtatasiTipus szamlaTetelNyomtatasiTipus1 = aktMozgatas.Hova.Bizomanyis || aktMozgatas.Honnan.Bizomanyis ? SzamlaTetelNyomtatasiTipus.bizomanyosMozgatas : SzamlaTetelNyomtatasiTipus.szamla;
            System.Collections.Generic.List<ContextSerializer> tetelek = sorok;
            int tizedesjegyek = Penznem.Forint.Tizedesjegy;
            int pad = kinyomtatottSorok;
            int oldal = aktualisOldal;
            int tetelXPozicio = kezdetiBurkoloPont.X;
            int tetelYPozicio = LineInvoker.dw;
            float maxBurkoloPontX1 = (float)maxBurkoloPont.X;
            System.Drawing.Point pont1 = tetelFejPont;
            int afa = 60;
            int maxhosszOszlop;
            int maxhosszOszlop1;
            // pad goes in as the count of rows already printed and comes back advanced, so the
            // next page continues from the first row not yet printed.
            System.Drawing.Point pont2 = EmulatorSite.ChangeDatabase(e1, nyelv1, szamlaTetelNyomtatasiTipus1, tetelek, tizedesjegyek, ref pad, oldal, tetelXPozicio, tetelYPozicio, maxBurkoloPontX1, pont1, afa, out maxhosszOszlop, out maxhosszOszlop1, out szlapontPoint, false);

            kinyomtatottSorok = pad;
            // More pages are requested while the current page number is below the precomputed
            // total. With 3 pages, pages 1 and 2 set true and page 3 sets false.
            esemeny.HasMorePages = (aktualisOldal < oldalakSzama ? true : false);
            OldalszamNyomtatas(esemeny);
            // This must come after the page-number footer, which prints the current page number.
            aktualisOldal++;
        }

        private static void FejlecNyomtatas(System.Drawing.Printing.PrintPageEventArgs e)
		{

		    // The title and the warehouse lines depend on direction. From consignment shows only
		    // the target, to consignment shows only the source, and a normal transfer shows both.
		    if (aktMozgatas.Honnan.Bizomanyis)
		    {
		        e.Graphics.DrawString(ImageToken.ChangeDatabase(271225), LineInvoker.variablePosition, System.Drawing.Brushes.Black, 60, 20);
                e.Graphics.DrawString(ImageToken.ChangeDatabase(271268) + celRaktar.Nev, LineInvoker.parentValues, System.Drawing.Brushes.Black, 30, 105);
            }
            else if (aktMozgatas.Hova.Bizomanyis)
		    {
                e.Graphics.DrawString(ImageToken.ChangeDatabase(271285), LineInvoker.variablePosition, System.Drawing.Brushes.Black, 60, 20);
		        e.Graphics.DrawString(ImageToken.ChangeDatabase(271326) + forrasRaktar.Nev, LineInvoker.parentValues, System.Drawing.Brushes.Black, 30, 90);
            }
		    else
		    {
		        e.Graphics.DrawString(ImageToken.ChangeDatabase(271343), LineInvoker.variablePosition, System.Drawing.Brushes.Black, 220, 20);
		        e.Graphics.DrawString(ImageToken.ChangeDatabase(271326) + forrasRaktar.Nev, LineInvoker.parentValues, System.Drawing.Brushes.Black, 30, 90);
                e.Graphics.DrawString(ImageToken.ChangeDatabase(271268) + celRaktar.Nev, LineInvoker.parentValues, System.Drawing.Brushes.Black, 30, 105);
            }

		    if (aktMozgatas.Honnan.Bizomanyis || aktMozgatas.Hova.Bizomanyis)
            {
		        // Partner data always comes from the target warehouse's consignment partner,
		        // including transfers where the source is the consignment side. The tax number is
		        // blanked on this object before the partner block is printed.
		        EmulatorEditor vevo = aktMozgatas.Hova.BizomanyiPartner.ChangeDatabase;
                vevo.Adoszam = "";
                EmulatorSite.ChangeDatabase(e, false, vevo, SzamlaNyelv.Magyar, Szamlatipus.szamla);
            }

		    // int.MinValue is the marker for a transfer without an identifier; in that case
		    // neither the ID line nor the barcode is drawn.
		    if (mozgatasAzon != int.MinValue)
		    {
		        e.Graphics.DrawString(ImageToken.ChangeDatabase(271401) + mozgatasAzon, LineInvoker.parentValues, System.Drawing.Brushes.Black, 30, 150);

                Aspect.EditForm(ImageToken.ChangeDatabase(271418) + mozgatasAzon.ToString(), Szamlatipus.nullTipus, 30, 175, e, 150, BuilderTree.mp * 2);
		    }

		    // When there is no transfer, the current user's name and the current time are printed
		    // instead.
		    e.Graphics.DrawString(
		            ImageToken.ChangeDatabase(265238) + (aktMozgatas == null ? MainWindow.ChangeDatabase.ChangeDatabase.Username : aktMozgatas.Felhasznalo.TeljesNev), LineInvoker.parentValues,
		            System.Drawing.Brushes.Black, 30, 55);

		    e.Graphics.DrawString(ImageToken.ChangeDatabase(271427) + (aktMozgatas == null
                    ? DateTime.Now.ToShortDateString() + ImageToken.ChangeDatabase(795) + DateTime.Now.ToShortTimeString()
                    : aktMozgatas.Datum.ToShortDateString() + ImageToken.ChangeDatabase(795) + aktMozgatas.Datum.ToShortTimeString()),
		        LineInvoker.parentValues, System.Drawing.Brushes.Black, 30, 125);
        }

        private static void OldalszamNyomtatas(System.Drawing.Printing.PrintPageEventArgs e)
        {
            e.Graphics.DrawString(aktualisOldal + ImageToken.ChangeDatabase(270070) + oldalakSzama + ImageToken.ChangeDatabase(265124), LineInvoker.valuesID, System.Drawing.Brushes.Black, 350, 1100);
            EmulatorSite.ChangeDatabase(e, 410, 1115);
        }

        // Számlázó dataSet feltöltése a nyomtatáshoz
        private static List<ContextSerializer> SzamlaSorokFeltoltese()
        {
            List<ContextSerializer> hvt = new List<ContextSerializer>();
            int pozicio = 1;

            foreach (KeyValuePair<Termek, double> item in termekek)
            {
                // Outside consignment, both prices are the net list price.
                double netto = item.Key.NettoListaar;
                double sajatNetto = item.Key.NettoListaar;

                if (aktMozgatas.Hova.Bizomanyis || aktMozgatas.Honnan.Bizomanyis)
                {
                    netto = item.Key.kategoriasAr(aktMozgatas.Hova.BizomanyiPartner.Arkategoria);
                    // The category price is treated as gross and VAT is removed. For example, 1270
                    // at 27% gives 1270 / 1.27 = 1000.00. The division is by 100, so this is exact
                    // only if Mertek is a floating type.
                    sajatNetto = Math.Round(netto / ((100 + item.Key.AfaBesorolas.Mertek) / 100), 2);
                }

                ContextSerializer ujsor = new ContextSerializer(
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
                    item.Key.AfaBesorolas.QuoteNode(item.Key.NettoListaar),
                    Math.Round(netto * item.Value, 2),
                    string.Empty,
                    netto,
                    pozicio,
                    item.Key.Termekdij,
                    item.Key.Listaar.Kerekitett,
                    item.Key.GyariKod,
                    item.Key.Vonalkod
                );

                hvt.Add(ujsor);

                pozicio++;
            }

            return hvt;
        }

        private static void BlokkNyomtatas(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int akkor = BlokkFejlecNyomtatas(e);

            // Fixed 12-unit row height, used for the factory-code / barcode line.
            int maxHossz = 12;

            System.Drawing.Point kezdetiPont = new System.Drawing.Point(5, 5);

            // Skips one row where the item header sits.
            akkor++; // Tételek fejlécének helye

            foreach (RaktarkoziMozgatasTetel item in aktMozgatas.Tetelek)
            {
                // The wrap helper returns the next free row; subtracting 1 puts the cursor back on
                // the last row it used.
                akkor = BuilderTree.ChangeDatabase(item.Termek.Megnevezes, e, akkor, LineInvoker.dq) - 1;

                akkor = BuilderTree.ChangeDatabase(item.Megjegyzes, e, ++akkor, LineInvoker.dq) - 1;

                BuilderTree.ChangeDatabase(e, akkor++, BuilderTree.activeData, item.Termek.Cikkszam, item.Mennyiseg.ToString() + ImageToken.ChangeDatabase(795) + item.Termek.MennyisegiEgyseg);

                e.Graphics.DrawString(item.Termek.GyariKod + ImageToken.ChangeDatabase(795) + item.Termek.Vonalkod, BuilderTree.activeId,
                    System.Drawing.Brushes.Black, 0, kezdetiPont.Y + (maxHossz * ++akkor) - 3);

                e.Graphics.DrawString(BuilderTree.mt, BuilderTree.parentValues,
                        System.Drawing.Brushes.Black, 0, BuilderTree.mp * ++akkor - 3);
            }


            // The receipt is always one page, however many items it has.
            e.HasMorePages = false;
            BlokkZaras(e, akkor);
        }

        /// <summary>
        /// Draws the receipt header and returns the row index after it, which is where the item
        /// rows start.
        /// </summary>
        private static int BlokkFejlecNyomtatas(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Számla fejlécének helye
            int akkor = 0;
            if (aktMozgatas.Honnan.Bizomanyis)
            {
                e.Graphics.DrawString(BuilderTree.ms, BuilderTree.parentValues, System.Drawing.Brushes.Black, BuilderTree.mq.X, BuilderTree.mq.Y);
                e.Graphics.DrawString(ImageToken.ChangeDatabase(271454), BuilderTree.mo, System.Drawing.Brushes.Black, (BuilderTree.mr.X - BuilderTree.mq.X) / 2, BuilderTree.mq.Y + BuilderTree.mp * ++akkor, LineInvoker.dp);
            }
            else if (aktMozgatas.Hova.Bizomanyis)
            {
                e.Graphics.DrawString(BuilderTree.ms, BuilderTree.parentValues, System.Drawing.Brushes.Black, BuilderTree.mq.X, BuilderTree.mq.Y);
                e.Graphics.DrawString(ImageToken.ChangeDatabase(270460), BuilderTree.mo, System.Drawing.Brushes.Black, (BuilderTree.mr.X - BuilderTree.mq.X) / 2, BuilderTree.mq.Y + BuilderTree.mp * ++akkor, LineInvoker.dp);
            }
            else
            {
                // Only the first item's flag is checked, so it marks the whole receipt; a transfer
                // with no items would throw here.
                bool ellenorizendo = aktMozgatas.Tetelek[0].Ellenorizendo;
                if (ellenorizendo)
                {
                    // A black band with white title text highlights transfers that need checking,
                    // and the extra warning line fits inside the band.
                    e.Graphics.FillRectangle(System.Drawing.Brushes.Black, 0, BuilderTree.mq.Y, 1000, 72);
                }

                e.Graphics.DrawString(BuilderTree.ms, BuilderTree.parentValues, System.Drawing.Brushes.Black, BuilderTree.mq.X, BuilderTree.mq.Y);
                e.Graphics.DrawString(ImageToken.ChangeDatabase(271493),
                    BuilderTree.mo, ellenorizendo ? System.Drawing.Brushes.White : System.Drawing.Brushes.Black, (BuilderTree.mr.X - BuilderTree.mq.X) / 2,
                    BuilderTree.mq.Y + BuilderTree.mp * ++akkor, LineInvoker.dp);
                if (ellenorizendo)
                {
                    ++akkor;
                    e.Graphics.DrawString(ImageToken.ChangeDatabase(271528),
                        BuilderTree.mo, ellenorizendo ? System.Drawing.Brushes.White : System.Drawing.Brushes.Black, (BuilderTree.mr.X - BuilderTree.mq.X) / 2,
                        BuilderTree.mq.Y + BuilderTree.mp * ++akkor, LineInvoker.dp);
                }
            }

            ++akkor;
            e.Graphics.DrawString(BuilderTree.ms, BuilderTree.parentValues, System.Drawing.Brushes.Black, BuilderTree.mq.X, BuilderTree.mq.Y + BuilderTree.mp * ++akkor);

            ++akkor;
            e.Graphics.DrawString(ImageToken.ChangeDatabase(271569) + forrasRaktar.Nev, BuilderTree.variablePosition, System.Drawing.Brushes.Black, 10, BuilderTree.mp * ++akkor);
            e.Graphics.DrawString(ImageToken.ChangeDatabase(271588) + celRaktar.Nev, BuilderTree.valuesCache, System.Drawing.Brushes.Black, 10, BuilderTree.mp * ++akkor + 2);

            ++akkor;
            if (mozgatasAzon != int.MinValue)
                e.Graphics.DrawString(ImageToken.ChangeDatabase(271607) + mozgatasAzon, BuilderTree.activeData, System.Drawing.Brushes.Black, 0, BuilderTree.mp * ++akkor);

            e.Graphics.DrawString(ImageToken.ChangeDatabase(271634) + (aktMozgatas == null ? MainWindow.ChangeDatabase.ChangeDatabase.TeljesNev : aktMozgatas.Felhasznalo.TeljesNev), BuilderTree.activeData, System.Drawing.Brushes.Black, 0, BuilderTree.mp * ++akkor);

            e.Graphics.DrawString(ImageToken.ChangeDatabase(271427) + (aktMozgatas == null
                    ? DateTime.Now.ToShortDateString() + ImageToken.ChangeDatabase(795) + DateTime.Now.ToShortTimeString()
                    : aktMozgatas.Datum.ToShortDateString() + ImageToken.ChangeDatabase(795) + aktMozgatas.Datum.ToShortTimeString()), BuilderTree.activeData, System.Drawing.Brushes.Black, 0, BuilderTree.mp * ++akkor);

            // The barcode goes two rows above the current cursor, next to the ID, user and date
            // lines. It is printed even when the ID is int.MinValue.
            Aspect.EditForm(ImageToken.ChangeDatabase(271418) + mozgatasAzon.ToString(), Szamlatipus.nullTipus, BuilderTree.mq.X + 120, BuilderTree.mq.Y + BuilderTree.mp * (akkor - 2) - 7, e, 150, BuilderTree.mp * 2);

            e.Graphics.DrawString(BuilderTree.mt, BuilderTree.activeId, System.Drawing.Brushes.Black, 0, BuilderTree.mp * ++akkor - 5);
            return akkor;
        }

        private static void BlokkZaras(System.Drawing.Printing.PrintPageEventArgs e, int sor)
        {
        }
    }
}
