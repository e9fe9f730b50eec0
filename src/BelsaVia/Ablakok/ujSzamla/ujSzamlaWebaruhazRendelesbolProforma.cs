/*
 * Header step for a proforma made from an incoming webshop order. The constructor fills the
 * partner and the currency from the order, hides the partner search, adds the transfer payment
 * option and tries to select it, and takes the payment-day count from the partner. On Next it
 * closes and opens the proforma product step with the header values, the order, the language, the
 * shop's data and the warehouse.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using BelsaVia.Ablakok.ujSzamla;

namespace BelsaVia.Ablakok.ujSzamla
{
    class UjSzamlaWebaruhazRendelesbolProforma : UjSzamlaAbstractSzamla
    {
        private readonly WebaruhazRendeles _rendeles;

        public UjSzamlaWebaruhazRendelesbolProforma(WebaruhazRendeles rendeles)
            : base(Szamlatipus.proforma)
        {
            _rendeles = rendeles;
            txbSzamlaPartner.Text = _rendeles.Partner.ToString();
            btnClear.Visible = false;
            btnKijeloltekHasznalata.Visible = false;
            gpPartnerekSzurese.Visible = false;
            btnClear.Visible = false;
            btnTovabb.Enabled = true;
            txbSzamlaNap.Enabled = true;
            txbSzamlaPartner.Enabled = true;
            dtpSzamlaFizetesiHatarido.Enabled = true;
            dtpSzamlaKelt.Enabled = true;
            dtpSzamlaTeljesites.Enabled = true;
            cbxSzamlaFizetesiMod.Enabled = true;
            cbxSzamlaPenznem.Enabled = true;
            cbSzamlaNyelve.Visible = true;
            lblSzamlaNyelve.Visible = true;
            cbSzamlaNyelve.Enabled = true;
            lblSzamlaNyelve.Enabled = true;
            this.cbxSzamlaPenznem.SelectedItem = rendeles.penznem;
            this.Size = new Size(400, 300);
            // Transfer is added here for every partner, whatever the partner's transfer
            // permission.
            this.cbxSzamlaFizetesiMod.Items.Add(FizetesiMod.Atutalas);
            // FindString looks for the first item whose text starts with "Atutalas". If no item
            // text matches, it returns -1 and no payment mode is selected.
            this.cbxSzamlaFizetesiMod.SelectedIndex = this.cbxSzamlaFizetesiMod.FindString("Atutalas");
            // The payment-day box starts from the partner's own transfer-day count.
            this.txbSzamlaNap.Text = _rendeles.Partner.AtutalasiNapszam.ToString();
            this.Text = "Beérkező rendelésből proforma";
        }

        internal override void btnTovabb_Click(object sender, EventArgs e)
        {
            this.Close();
            var keltDatum = Kelt;
            var teljesitesDatum = TeljHat;
            var fizetesiDatum = FizHat;
            var fizetesModja = FizetesModja;
            var penznem = Penznem;
            // The arguments follow the parameter order of
            // ujSzamlaWebaruhazRendelesbolProformaTermekek's constructor.
            MainWindow.CurrentApp.MDIShow(typeof(ujSzamlaWebaruhazRendelesbolProformaTermekek), _rendeles.Partner, keltDatum, teljesitesDatum, fizetesiDatum, fizetesModja, penznem, ElozoSzamlaSorszama, _rendeles, Nyelv, Adattar.UzletekAdatai[((KeyValuePair<int, string>)this.cbxUzletKivalasztasa.SelectedItem).Key], (Raktar)this._cbxRaktar.SelectedItem);

        }
    }
}
