/*
 * Builds the item window for an invoice made from a proforma, starting with the proforma's items
 * in the invoice's currency. On close, the handler checks the whole-invoice discount and builds
 * the invoice from the fields held by the base class. It then puts the proforma's full number at
 * the top of the extra note and passes both to BtnLezarSzamlaElkeszitese. Only after the window
 * has closed does it handle the cash register for the finished invoice.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok
{
    /// <summary>
    /// Proformából készülő számla tételei: a proforma tételeivel indul, a lezárás a proformát is
    /// lezárja.
    /// </summary>
    class ujSzamlaProformabolSzamlatNyomtatTermekek : UjSzamlaAbstractTermekek
    {
        /// <summary>
        /// Kept from construction so that closing can both quote its full number and pass it on to
        /// be finalised with the invoice.
        /// </summary>
        private readonly Proforma proforma;

        public ujSzamlaProformabolSzamlatNyomtatTermekek(Partner partner, DateTime kelt, DateTime teljhat, DateTime fizhat, FizetesiMod fizmod,
            Penznem penznem, Szamlatipus SzamlaType, string[] megjegyzes, string elozoSzamlaSorszama, Proforma proforma, SzamlaNyelv nyelv,
            UzletAdatok uzletAdatok, Raktar raktar)
            : base(partner, kelt, teljhat, fizhat, fizmod, penznem, SzamlaType, elozoSzamlaSorszama, nyelv, uzletAdatok, raktar)
        {
            // The net/gross print choice is shown here because closing reads
            // RbSzamlatetelSzamlaNyomtatas to pick the print type.
            RbSzamlatetelSzamlaNyomtatas.Visible = true;
            RbSzamlatetelSzamlaNyomtatas2.Visible = true;
            this.proforma = proforma;
            // Items are added according to the invoice currency given here, so the list reflects
            // that currency from the start.
            TeteleketPenznemAlapjanHozzaad(penznem, proforma.Tetelek);
        }

        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            if (lstSzamlaTetelek.Count > 0)
            {
                // Az üres vagy nem egész kedvezmény hibaüzenet, az ablak nyitva marad.
                int kedvezmenyTeljesSzamlara;
                if (!int.TryParse(txbSzKedvezmenyTeljesSzamlara.Text, out kedvezmenyTeljesSzamlara))
                {
                    MainWindow.HibaUzenet("Érvénytelen kedvezmény érték!");
                    return;
                }
                // Disabled only after the discount parsed, so an invalid value leaves the button
                // usable for another try.
                btnSzLezar.Enabled = false;
                int peldanyszam = Convert.ToInt32(nudPeldanyszam.Value);
                // Gross when the first radio button is checked, net in every other case.
                SzamlaTetelNyomtatasiTipus nyomtatasiTipus = RbSzamlatetelSzamlaNyomtatas.Checked ? SzamlaTetelNyomtatasiTipus.Brutto : SzamlaTetelNyomtatasiTipus.Netto;

                Szamla szamla = szamlaFelepiteseAdatokbol(lstSzamlaTetelek, kedvezmenyTeljesSzamlara, partner, kelt, TeljHat, fizHat, fizetesModja, penznem,
                    extraMegjegyzes, nyelv, ckbForditottAfa.Checked, true, nyomtatasiTipus, _egyeniSzamlaTulajdonsagok, _uzletAdatok, _raktar, false, false, null);
                // The order reference becomes the first line, e.g. "Rendelés azonosító: " followed
                // by the proforma number, then a line break and the note built so far.
                szamla.ExtraMegjegyzes = "Rendelés azonosító: " + proforma.SorszamTeljes + Environment.NewLine + szamla.ExtraMegjegyzes;

                AbsztraktSzamla lezartSzamla = BtnLezarSzamlaElkeszitese(szamla, proforma, peldanyszam, ckbRaktarjegyNyomtatasa.Checked, _rbPDFNyomtatas.Checked);

                closereason = CloseReason.None;
                Close();
                // Runs after Close() with the invoice returned by BtnLezarSzamlaElkeszitese.
                SzamlahozPenztarKezelese(lezartSzamla);
            }
            else
            {
                MainWindow.HibaUzenet("Nincs tétel felvéve");
            }
        }
    }
}
