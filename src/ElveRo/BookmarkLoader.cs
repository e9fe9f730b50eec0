/*
 * Prints an invoice, or a delivery note when deliveryNote is true, for an AbsztraktSzamla through
 * a PrintDocument. The public ChangeDatabase stores the document and flags in static fields and
 * resets the page counters. It then gets the page total from LineInvoker and calls Print, which
 * raises PrintPage once per page. Each page event draws the header frame and column titles, then
 * walks every item from the first. It draws only the items that fit the current page's 44-row
 * window, writes the page counter and sets HasMorePages.
 */
using BelsaVia;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;


namespace ElveRo
{
    class BookmarkLoader
    {
        /// <summary>
        /// Document being printed; every page callback reads it.
        /// </summary>
        private static AbsztraktSzamla adat;
        private static PrintDocument printDoc;
        /// <summary>
        /// Used as the left X of both anchor points and subtracted from the page's right edge.
        /// Static initializers run in textual order, so it must stay declared above pontBal and
        /// pontJobb. Assigning it later does not move those points.
        /// </summary>
        private static int SOR_MAGASSAG = 20;
        private static readonly Point fejlecSor = new Point(310, 18);
        /// <summary>
        /// pontBal (20, 60) anchors the outer frame and the seller and buyer boxes; pontJobb (20,
        /// 250) anchors the rows below them.
        /// </summary>
        private static Point pontBal = new Point(SOR_MAGASSAG, 60);
        private static Point pontJobb = new Point(SOR_MAGASSAG, 250);
        /// <summary>
        /// Height of each box in the second and third header rows.
        /// </summary>
        private static int ELLTAR_SZELESSEG = 45;
        /// <summary>
        /// Rebuilt on each page; only its Y of 1050 is read, as the frame height and for the footer
        /// position.
        /// </summary>
        private static Point fejTStartValue;
        private static bool deliveryNote;
        /// <summary>
        /// Page total: compared with lapBL to decide HasMorePages and printed in the footer.
        /// </summary>
        private static int elemSzama;
        /// <summary>
        /// 1-based number of the page being drawn.
        /// </summary>
        private static int lapBL;
        /// <summary>
        /// When true, the page handler forces one extra page and clears the flag.
        /// </summary>
        private static Boolean bejovoANyomtatasra;
        /// <summary>
        /// Count of items drawn so far across all pages; the item walk uses it to find the first
        /// item of a new page.
        /// </summary>
        private static int elemBL;
        private BookmarkLoader() { }
        /// <summary>
        /// Kiszámolja a lapok számát és elindítja a nyomtatást
        /// </summary>
        public static void ChangeDatabase(AbsztraktSzamla _szamla, PrintDocument _printDoc, Boolean deliveryNote)
        {
            printDoc = _printDoc;
            // StandardPrintController prints without the progress dialog that PrintDocument shows
            // by default.
            printDoc.PrintController = new StandardPrintController();
            adat = _szamla;
            string megjegyzes = adat.ExtraMegjegyzes + Translations.megjegyzes + BelsaVia.Adattar.ChangeDatabase.SzamlaMegjegyzes;
            // Far alignment makes text drawn with dn end at the given X, so number and amount
            // columns line up on their right edge.
            LineInvoker.dn.Alignment = System.Drawing.StringAlignment.Far;
            // The static counters are reset for each job so that they do not carry over from the
            // previous print.
            lapBL = 1;
            adat = _szamla;
            BookmarkLoader.deliveryNote = deliveryNote;
            elemBL = 0;
            //ciklus a lapokra
            Dictionary<double, List<SzamlaTetel>> osszesitettTetelek = new Dictionary<double, List<SzamlaTetel>>();
            // The result becomes the page total; 44 is also the lapSorok rows per page in the item
            // walk.
            elemSzama = LineInvoker.ChangeDatabase(44, 0, osszesitettTetelek, elemSzama, adat.Tetelek, ref megjegyzes);
            printDoc = _printDoc;
            // Print runs synchronously and raises PrintPage for each page until a handler leaves
            // HasMorePages false.
            printDoc.PrintPage += new PrintPageEventHandler(ChangeDatabase);
            printDoc.Print();
        }

        private static void ChangeDatabase(object CurrentYear, PrintPageEventArgs ev)
        {
            // Right edge of the frame is the page's right edge minus 55, e.g. 850 - 55 = 795.
            float width = ev.PageBounds.Right - SOR_MAGASSAG - 35;
            fejTStartValue = new Point(Convert.ToInt32(width), 1050);
            ChangeDatabase(ev, width);

            ChangeDatabase(ev);
        }

        /// <summary>
        /// Draws what repeats on every page: the title, the frame, the seller and buyer data, the
        /// date and number row, and the column titles.
        /// </summary>
        private static void ChangeDatabase(PrintPageEventArgs ev, float MAX_SZEL)
        {
            //fejrész
            if (deliveryNote)
            {
                ev.Graphics.DrawString(Translations.szallitolevelTranslate, LineInvoker.variablePosition, Brushes.Black, fejlecSor);
            }
            else
            {
                ev.Graphics.DrawString(Translations.szamlakivonat, LineInvoker.variablePosition, Brushes.Black, fejlecSor);
            }
            //első sor keretei
            ev.Graphics.DrawRectangle(LineInvoker.dt, pontBal.X, pontBal.Y, MAX_SZEL - pontBal.X, fejTStartValue.Y);
            // Buyer box, starting 387 units right of the seller's left edge and 190 high; the
            // second row below splits at the same offset.
            ev.Graphics.DrawRectangle(LineInvoker.ds, pontBal.X + 387, pontBal.Y, MAX_SZEL - 387 - pontBal.X, 190);

            //második sor keretei
            ev.Graphics.DrawRectangle(LineInvoker.ds, pontJobb.X, pontJobb.Y, 387, ELLTAR_SZELESSEG);
            ev.Graphics.DrawRectangle(LineInvoker.ds, pontJobb.X + 387, pontJobb.Y, MAX_SZEL - pontBal.X - 387, ELLTAR_SZELESSEG);
            ev.Graphics.DrawRectangle(LineInvoker.ds, pontJobb.X, pontJobb.Y + ELLTAR_SZELESSEG, MAX_SZEL - pontBal.X, ELLTAR_SZELESSEG);

            //első sor
            ev.Graphics.DrawString(Translations.eladorTranslate, LineInvoker.valuesID, Brushes.Black, pontBal.X + 10, pontBal.Y + 5);
            ev.Graphics.DrawString(Translations.vevoTranslate, LineInvoker.valuesID, Brushes.Black, pontBal.X + 395, pontBal.Y + 5);
            ev.Graphics.DrawString(BelsaVia.Adattar.ChangeDatabase.CegNev, LineInvoker.activeData, Brushes.Black, pontBal.X + 10, pontBal.Y + 25);
            ev.Graphics.DrawString(BelsaVia.Adattar.ChangeDatabase.CegIrszam, LineInvoker.pathHeader, Brushes.Black, pontBal.X + 15, pontBal.Y + 50);
            ev.Graphics.DrawString(BelsaVia.Adattar.ChangeDatabase.CegVaros, LineInvoker.pathHeader, Brushes.Black, pontBal.X + 15, pontBal.Y + 75);
            ev.Graphics.DrawString(BelsaVia.Adattar.ChangeDatabase.CegUtca, LineInvoker.pathHeader, Brushes.Black, pontBal.X + 15, pontBal.Y + 100);
            ev.Graphics.DrawString(Translations.adoszamTranslate, LineInvoker.valuesID, Brushes.Black, pontBal.X + 10, pontBal.Y + 125 + 12);
            ev.Graphics.DrawString(BelsaVia.Adattar.ChangeDatabase.CegAdoszam, LineInvoker.valuesID, Brushes.Black, pontBal.X + 115, pontBal.Y + 125 + 12);
            ev.Graphics.DrawString(Translations.szamlavezetoTranslate, LineInvoker.valuesID, Brushes.Black, pontBal.X + 10, pontBal.Y + 125 + 24);
            ev.Graphics.DrawString(BelsaVia.Adattar.ChangeDatabase.CegSzamlavezeto, LineInvoker.valuesID, Brushes.Black, pontBal.X + 115, pontBal.Y + 125 + 24);
            ev.Graphics.DrawString(Translations.szamlaszamTranslate, LineInvoker.valuesID, Brushes.Black, pontBal.X + 10, pontBal.Y + 125 + 36);
            ev.Graphics.DrawString(BelsaVia.Adattar.ChangeDatabase.CegSzamlaszam, LineInvoker.valuesID, Brushes.Black, pontBal.X + 115, pontBal.Y + 125 + 36);
            ev.Graphics.DrawString(adat.Vevo.Partnernev, LineInvoker.activeData, Brushes.Black, pontBal.X + 395, pontBal.Y + 25);
            ev.Graphics.DrawString(adat.Vevo.Varos, LineInvoker.pathHeader, Brushes.Black, pontBal.X + 400, pontBal.Y + 50);
            ev.Graphics.DrawString(adat.Vevo.Utca, LineInvoker.pathHeader, Brushes.Black, pontBal.X + 400, pontBal.Y + 75);
            ev.Graphics.DrawString(adat.Vevo.Irszam, LineInvoker.pathHeader, Brushes.Black, pontBal.X + 400, pontBal.Y + 100);

            //második sor
            ev.Graphics.DrawString(Translations.ftTranslate, LineInvoker.pathHeader, Brushes.Black, pontJobb.X + 25, pontJobb.Y + 3);
            ev.Graphics.DrawString(Translations.letrehozasIdopont, LineInvoker.pathHeader, Brushes.Black, pontJobb.X + 603, pontJobb.Y + 3);
            ev.Graphics.DrawString(BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase.TeljesNev, LineInvoker.pathHeader, Brushes.Black, pontJobb.X + 225, pontJobb.Y + 3);
            string sorszam = adat.SorszamTeljes;

            // The date is printed in the culture's short date format.
            ev.Graphics.DrawString(DateTime.Now.Date.ToShortDateString(), LineInvoker.valuesID, Brushes.Black, pontJobb.X + 25, pontJobb.Y + 3 + 25); //dátum kiírása
            ev.Graphics.DrawString(sorszam, LineInvoker.activeData, Brushes.Black, MAX_SZEL - 160, pontJobb.Y + 25, LineInvoker.dn);//fejléc sorszám
            ev.Graphics.DrawString(Translations.megnevezesTranslate, LineInvoker.filterDisposed, Brushes.Black, pontJobb.X + 40, pontJobb.Y + ELLTAR_SZELESSEG + 10);
            // For invoices nemTranslate is inserted between the two parts; for delivery notes it
            // is left out.
            ev.Graphics.DrawString(Translations.megjegyzesTranslate + (!deliveryNote ? Translations.nemTranslate : string.Empty) + Translations.szallitolevelElotag, LineInvoker.filterDisposed, Brushes.Black, pontJobb.X + 45, pontJobb.Y + ELLTAR_SZELESSEG + 25);
            // Delivery notes get no net column, so this title, like the per-item value below, is
            // drawn only for invoices.
            if (!deliveryNote)
            {
                ev.Graphics.DrawString(Translations.nettoTranslateNegyzetes, LineInvoker.filterDisposed, Brushes.Black, pontJobb.X + 450, pontJobb.Y + ELLTAR_SZELESSEG + 10);
            }
            ev.Graphics.DrawString(Translations.mennyisegTranslateKulonbseg, LineInvoker.filterDisposed, Brushes.Black, pontJobb.X + 515, pontJobb.Y + ELLTAR_SZELESSEG + 10);
            ev.Graphics.DrawString(Translations.EggTranslate, LineInvoker.filterDisposed, Brushes.Black, pontJobb.X + 560, pontJobb.Y + ELLTAR_SZELESSEG + 10);
            ev.Graphics.DrawString(Translations.osszegTranslate, LineInvoker.filterDisposed, Brushes.Black, MAX_SZEL - 70, pontJobb.Y + ELLTAR_SZELESSEG + 10, LineInvoker.dp);
            ev.Graphics.DrawString(Translations.osszegNetto, LineInvoker.filterDisposed, Brushes.Black, MAX_SZEL - 70, pontJobb.Y + ELLTAR_SZELESSEG + 27, LineInvoker.dp);

        }

        /// <summary>
        /// Draws the items of page lapBL. It counts rows in height, starting from the first item
        /// each time. An item takes one row for its number, code and amounts plus one per line of
        /// its text. Item rows start at y 330 and are 15 units apart.
        /// </summary>
        private static void ChangeDatabase(PrintPageEventArgs ev)
        {
            float right = ev.PageBounds.Right - SOR_MAGASSAG - 35;
            int tetelekDB = 0;
            int height = 0;
            int sorMagassaga = 15;
            int lapSorok = 44;
            Boolean elseS = true;
            Point kezdoX = new Point(SOR_MAGASSAG + 10, pontJobb.Y + ELLTAR_SZELESSEG + 35);
            int sor = 0;
            int sorok = 50;
            int i = 0;

            foreach (SzamlaTetel tetel in adat.Tetelek)
            {
                // Delivery notes take the text from the item itself; invoices join GyariSzamokList
                // with the helper below.
                string gyariszamok = "";
                if (deliveryNote)
                {
                    gyariszamok = tetel.ChangeDatabase();
                }
                else
                {
                    gyariszamok = ChangeDatabase(tetel);
                }
                tetelekDB++;
                // On a later page, the first item not yet drawn moves height to that page's first
                // row, once, as guarded by elseS. Example: page 1 drew 10 items. On page 2, item
                // 11 sets height to 44, the +1 below makes it 45, and sor becomes 1. Items 1 to 10
                // stay below row 44 and are skipped.
                if (tetelekDB == (elemBL + 1) && lapBL > 1 && elseS)
                {
                    elseS = false;
                    height = (lapBL - 1) * lapSorok;
                }
                //szám
                height += 1; //a számmal kezdődik
                            //tartomány meghatározása
                gyariszamok = LineInvoker.ChangeDatabase(gyariszamok, 90);
                // Line count is the number of newlines plus one, so a text with one newline gives
                // 2.
                int sormagsorok = 1;
                for (int k = 0; k < gyariszamok.Length; k++)
                {
                    if (gyariszamok[k] == '\n')
                    {
                        sormagsorok++;
                    }
                }
                // Example on page 1 with a 2-line text: height 1 passes 1 + 2 + 1 <= 44 and 1 >=
                // 0, so the item is drawn at row 1.
                if (height + sormagsorok + 1 <= lapBL * lapSorok && height >= (lapBL - 1) * lapSorok)
                {
                    elemBL++;
                    sor = height - lapSorok * (lapBL - 1);
                    ev.Graphics.DrawString(tetelekDB + Translations.kettospontTranslate, LineInvoker.valuesID, Brushes.Black, kezdoX.X, kezdoX.Y + sor * sorMagassaga);
                    ev.Graphics.DrawString(tetel.Tetel.Cikkszam, LineInvoker.valuesID, Brushes.Black, kezdoX.X + 25, kezdoX.Y + sor * sorMagassaga);
                    if (!deliveryNote)
                    {
                        ev.Graphics.DrawString(tetel.GaranciaOsszesen, LineInvoker.valuesID, Brushes.Black, kezdoX.X + 485, kezdoX.Y + sor * sorMagassaga, LineInvoker.dn);
                    }
                    ev.Graphics.DrawString(Convert.ToString(string.Format(Translations.formatTranslate, tetel.Mennyiseg)), LineInvoker.valuesID, Brushes.Black, kezdoX.X + 550, kezdoX.Y + sor * sorMagassaga, LineInvoker.dn);
                    ev.Graphics.DrawString(tetel.Tetel.MennyisegiEgyseg.ToString(), LineInvoker.valuesID, Brushes.Black, kezdoX.X + 560, kezdoX.Y + sor * sorMagassaga);
                    // Math.Round uses banker's rounding by default, so at zero decimals 7.5 gives
                    // 8 but 6.5 gives 6.
                    ev.Graphics.DrawString(Convert.ToString(string.Format(Translations.euroTranslate, Math.Round(tetel.BruttoErtek * tetel.Mennyiseg, tetel.Penznem.Tizedesjegy))), LineInvoker.valuesID, Brushes.Black, right - 20, kezdoX.Y + sor * sorMagassaga, LineInvoker.dn);
                    ev.Graphics.DrawString(tetel.Tetel.Megnevezes + Translations.Semicolon + gyariszamok, LineInvoker.valuesID, Brushes.Black, kezdoX.X + 25, kezdoX.Y + sor * sorMagassaga + sorMagassaga);
                }
                // height also advances for skipped items, so rows on later pages match the earlier
                // pass.
                height += sormagsorok;
            }
            EditForm(ev);
            // While the page total exceeds lapBL another page is requested, and lapBL then names
            // the next page.
            if (elemSzama > lapBL)
            {
                ev.HasMorePages = true;
                height++;
                lapBL += 1;
            }
            else
            {
                ev.HasMorePages = false;
            }
            // On the last page the secondary numbers go below the last drawn item. If
            // bejovoANyomtatasra is set, one more page is forced instead and the flag cleared.
            if (!ev.HasMorePages && !bejovoANyomtatasra)
            {
                ChangeDatabase(ev, sor, sorMagassaga, kezdoX.Y);
            }
            else
            {
                bejovoANyomtatasra = false;
                ev.HasMorePages = true;
            }
        }

        /// <summary>
        /// Gyári számokat átalakítja 1 string-é, hogy könnyebb legyen kiiratni
        /// </summary>
        private static string ChangeDatabase(SzamlaTetel item)
        {
            // Joins the serial numbers with the Semicolon text between them, e.g. A and B give A,
            // separator, B; a null or empty list gives an empty string.
            string gyariszamok = "";
            if (item.GyariSzamokList != null)
            {
                foreach (string gyariszam in item.GyariSzamokList)
                {
                    if (gyariszamok == "")
                    {
                        gyariszamok += gyariszam;
                        continue;
                    }
                    gyariszamok += Translations.Semicolon + gyariszam;
                }
            }
            return gyariszamok;
        }

        /// <summary>
        /// Gyüjtő szamla másodlagos számainak meghatározása
        /// </summary>
        private static void ChangeDatabase(PrintPageEventArgs ev, int counter, int sorMagassaga, int fejLecY)
        {
            // Comparing GetType with typeof matches Gyujtoszamla itself, not types derived from
            // it.
            if (adat.GetType() == typeof(Gyujtoszamla))
            {
                counter += 2;
                Gyujtoszamla gyujtoadat = (Gyujtoszamla)adat;
                // With counter 10 it becomes 12, so y = 330 + 12 * 15 + 15 = 525.
                ev.Graphics.DrawString(Translations.secondaryNbr, LineInvoker.valuesID, Brushes.Black, 40, fejLecY + counter * sorMagassaga + sorMagassaga);
                counter++;
            }
        }

        /// <summary>
        /// Szet szedett kis PrintPage-s rész
        /// </summary>
        private static void EditForm(PrintPageEventArgs ev)
        {
            // The page counter sits 10 units below the frame's bottom edge (60 + 1050).
            ev.Graphics.DrawString(elemSzama + Translations.darabTranslate + lapBL + Translations.lapbol, LineInvoker.valuesID, Brushes.Black, 80, fejTStartValue.Y + pontBal.Y + 10);
            EmulatorSite.ChangeDatabase(ev, 410f, 1115f);
        }
    }
}
