/*
 * Prints a mailing address block for a partner onto a supplied PrintDocument, and for an invoice
 * also its barcode. Both Nyomtat overloads only store the partner, and the invoice or null, in
 * static fields and attach the page handler. The caller then starts printing, and the handler
 * reads whatever values the most recent call stored.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System.Drawing;
using System.Drawing.Printing;

namespace BelsaVia.Nyomtatas
{
    class levelSablonNyomtatasa
    {
        /// <summary>
        /// Null when the partner overload was used, in which case the handler skips the barcode.
        /// </summary>
        private static AbsztraktSzamla nyomtatandoBizonylat;
        private static Partner Partner;
        public static void Nyomtat(PrintDocument pd, AbsztraktSzamla bizonylat)
        {
            nyomtatandoBizonylat = bizonylat;
            // For an invoice, the address comes from its buyer.
            Partner = bizonylat.Vevo;
            // Nothing is printed here; the caller must call Print on pd afterwards.
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
        }

        public static void Nyomtat(PrintDocument pd, Partner partner)
        {
            nyomtatandoBizonylat = null;
            Partner = partner;
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
        }

        private static void pd_PrintPage(object sender, PrintPageEventArgs ev)
        {
            // Draws two short lines at the left edge (x 10 to 50), at the fixed heights 390 and
            // 795.
            ev.Graphics.DrawLine(new Pen(Color.Black), new Point(10, 390), new Point(50, 390));
            ev.Graphics.DrawLine(new Pen(Color.Black), new Point(10, 795), new Point(50, 795));
            // Top-left corner of the address block; each following row sits 20 units lower.
            var p = new Point(450, 170);
            // The address is chosen in this order: the mailing address if its postcode is
            // non-empty, else the shipping address if that postcode is non-empty, else the
            // partner's main name, city, street and postcode in four rows with no company name.
            if (Partner.LevelezesicimIrszam != "")
            {
                ev.Graphics.DrawString(Partner.LevelezesicimNev, FormazasiBeallitasok.Normal13, Brushes.Black, p.X, p.Y);
                ev.Graphics.DrawString(Partner.LevelezesicimCegnev, FormazasiBeallitasok.Normal13, Brushes.Black, p.X, p.Y+20);
                ev.Graphics.DrawString(Partner.LevelezesicimVaros, FormazasiBeallitasok.Normal13, Brushes.Black, p.X, p.Y+40);
                ev.Graphics.DrawString(Partner.LevelezesicimUtca, FormazasiBeallitasok.Normal13, Brushes.Black, p.X, p.Y+60);
                ev.Graphics.DrawString(Partner.LevelezesicimIrszam, FormazasiBeallitasok.Normal13, Brushes.Black, p.X, p.Y+80);
            }
            else if (Partner.SzallitasicimIrszam != "")
            {
                ev.Graphics.DrawString(Partner.SzallitasicimNev, FormazasiBeallitasok.Normal13, Brushes.Black, p.X, p.Y);
                ev.Graphics.DrawString(Partner.SzallitasicimCegnev, FormazasiBeallitasok.Normal13, Brushes.Black, p.X, p.Y+20);
                ev.Graphics.DrawString(Partner.SzallitasicimVaros, FormazasiBeallitasok.Normal13, Brushes.Black, p.X, p.Y+40);
                ev.Graphics.DrawString(Partner.SzallitasicimUtca, FormazasiBeallitasok.Normal13, Brushes.Black, p.X, p.Y+60);
                ev.Graphics.DrawString(Partner.SzallitasicimIrszam, FormazasiBeallitasok.Normal13, Brushes.Black, p.X, p.Y+80);
            }
            else
            {
                ev.Graphics.DrawString(Partner.Partnernev, FormazasiBeallitasok.Normal13, Brushes.Black, p.X, p.Y);
                ev.Graphics.DrawString(Partner.Varos, FormazasiBeallitasok.Normal13, Brushes.Black, p.X, p.Y+20);
                ev.Graphics.DrawString(Partner.Utca, FormazasiBeallitasok.Normal13, Brushes.Black, p.X, p.Y + 40);
                ev.Graphics.DrawString(Partner.Irszam, FormazasiBeallitasok.Normal13, Brushes.Black, p.X, p.Y + 60);
            }
            
            if (nyomtatandoBizonylat != null)
            {
                // The barcode is drawn 50 units right of and 40 units above the block's corner, at
                // (500, 130), from the invoice's full serial number and type, with the extra
                // arguments 150 and 15.
                BelsaVia.Nyomtatas.Barcode.PrintBarcode(nyomtatandoBizonylat.SorszamTeljes, nyomtatandoBizonylat.Tipus, p.X + 50, p.Y - 40, ev,150,15);
            }
            
                
        }

    }



}
