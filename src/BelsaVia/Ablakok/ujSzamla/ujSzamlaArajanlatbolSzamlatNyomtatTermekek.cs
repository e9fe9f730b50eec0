/*
 * An item form that completes an invoice from an Arajanlat. The constructor loads the Arajanlat
 * items through TeteleketPenznemAlapjanHozzaad using the currency chosen in the header. Closing
 * first checks the discount text, then builds the invoice with szamlaFelepiteseAdatokbol and
 * finalizes and prints it with BtnLezarSzamlaElkeszitese. After the form closes, the finalized
 * invoice goes on to SzamlahozPenztarKezelese.
 */
using System;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    class ujSzamlaArajanlatbolSzamlatNyomtatTermekek : UjSzamlaAbstractTermekek
    {
        private readonly Arajanlat arajanlat;
        public ujSzamlaArajanlatbolSzamlatNyomtatTermekek(Partner partner, 
            DateTime kelt, DateTime teljhat, DateTime fizhat,
            FizetesiMod fizmod,
            Penznem penznem, Szamlatipus SzamlaType, string[] megjegyzes, string elozoSzamlaSorszama, Arajanlat arajanlat, SzamlaNyelv nyelv, UzletAdatok uzletAdatok, Raktar raktar)
            : base(partner, kelt, teljhat, fizhat, fizmod, penznem, SzamlaType, elozoSzamlaSorszama, nyelv, uzletAdatok, raktar)
        {
            this.arajanlat = arajanlat;
            // The items are passed together with the chosen currency, so the same Arajanlat can
            // open in a different currency.
            TeteleketPenznemAlapjanHozzaad(penznem, arajanlat.Tetelek);
        }        

        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            // An empty item list is reported, and nothing is built.
            if (lstSzamlaTetelek.Count > 0)
            {
                // Discount text that is not an integer is reported and the form stays open.
                int kedvezmenyTeljeszamlara;
                if (!int.TryParse(txbSzKedvezmenyTeljesSzamlara.Text, out kedvezmenyTeljeszamlara))
                {
                    MainWindow.HibaUzenet("Érvénytelen kedvezmény érték!");
                    return;
                }
                // The close button is disabled once validation passes, before the invoice is
                // built.
                btnSzLezar.Enabled = false;
                int peldanyszam = Convert.ToInt32(nudPeldanyszam.Value);
                // The line-print type is SzamlaTetelNyomtatasiTipus.arajanlat, and the reverse-VAT
                // flag comes from ckbForditottAfa.
                var szamla = UjSzamlaAbstractTermekek.szamlaFelepiteseAdatokbol(lstSzamlaTetelek, kedvezmenyTeljeszamlara, partner,
                   kelt, TeljHat, fizHat, fizetesModja, penznem, extraMegjegyzes, nyelv, ckbForditottAfa.Checked, true, SzamlaTetelNyomtatasiTipus.arajanlat, _egyeniSzamlaTulajdonsagok, _uzletAdatok, _raktar, false, false ,null);
                             
                // The built invoice and the source Arajanlat go in together. The copy count and
                // the stock-slip and PDF checkboxes are read here.
                var lezartSzamla = UjSzamlaAbstractTermekek.BtnLezarSzamlaElkeszitese(szamla, arajanlat, peldanyszam,
                    ckbRaktarjegyNyomtatasa.Checked,
                    _rbPDFNyomtatas.Checked);
                // closereason is set before Close, so the closing logic sees this as a normal
                // completion.
                closereason = CloseReason.None;
                Close();
                // Runs after Close, using the invoice returned by finalization rather than the one
                // built above.
                SzamlahozPenztarKezelese(lezartSzamla);
            }
            else
            {
                MainWindow.HibaUzenet("Üres listával nem lehet lezárni a számlát!");
            }
        }
    }
}
