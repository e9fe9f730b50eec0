/*
 * First step of turning an incoming webshop order into a stock reservation. The constructor fills
 * the partner from the order, shows the document-language choice and hides the partner search and
 * the payment, due-date and fulfilment fields, so the user sets little more than the issue date,
 * currency, language, shop and warehouse. The Next handler closes this form and opens the
 * reservation product step. It passes the header values, the order, the chosen shop's data and the
 * chosen warehouse, in the order that product constructor takes them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Szamlak;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.ujSzamla;

namespace BelsaVia.Ablakok.ujSzamla
{
    class UjSzamlaWebaruhazRendelesbolFoglalas : UjSzamlaAbstractSzamla
    {
        private readonly WebaruhazRendeles _rendeles;

        public UjSzamlaWebaruhazRendelesbolFoglalas(WebaruhazRendeles rendeles)
            : base(Szamlatipus.szamla)
        {
            _rendeles = rendeles;
            txbSzamlaPartner.Text = _rendeles.Partner.ToString();
            btnTovabb.Enabled = true;
            txbSzamlaPartner.Enabled = true;
            dtpSzamlaKelt.Enabled = true;
            cbxSzamlaPenznem.Enabled = true;
            cbSzamlaNyelve.Visible = true;
            lblSzamlaNyelve.Visible = true;
            cbSzamlaNyelve.Enabled = true;
            lblSzamlaNyelve.Enabled = true;
            gpSzamlaAdatai.Location = new Point(10, 10);
            this.Size = new Size(400, 300);

            // The transfer option is added only for partners allowed to pay by transfer. The
            // payment-mode combo is hidden further down, so the user cannot change that choice on
            // this form.
            if (_rendeles.Partner.AtutalassalFizethet)
            {
                cbxSzamlaFizetesiMod.Items.Add(FizetesiMod.Atutalas);
            }

            _lblEddigiOsszesVasarlas.Visible = false;
            _lblEddigiOsszesVasarlasErtek.Visible = false;
            btnClear.Visible = false;
            btnKijeloltekHasznalata.Visible = false;
            gpPartnerekSzurese.Visible = false;
            btnClear.Visible = false;
            txbSzamlaNap.Visible = false;
            dtpSzamlaFizetesiHatarido.Visible = false;
            dtpSzamlaTeljesites.Visible = false;
            cbxSzamlaFizetesiMod.Visible = false;
            lblTeljesites.Visible = false;
            lblFizHatIdo.Visible = false;
            lblFizMod.Visible = false;
            lblSzamlanap.Visible = false;
            this.Text = "Beérkező rendelésből számlát nyomtat";
        }

        internal override void btnTovabb_Click(object sender, EventArgs e)
        {
            this.Close();
            // The header values are copied into locals first and then passed on in the same
            // positions as the parameters of UjSzamlaWebaruhazRendelesbolFoglalasTermekek.
            var keltDatum = Kelt;
            var teljesitesDatum = TeljHat;
            var fizetesiDatum = FizHat;
            var fizetesModja = FizetesModja;
            var penznem = Penznem;
            // The shop is looked up in Adattar.UzletekAdatai by the key of the selected
            // KeyValuePair. With nothing selected in the shop combo, unboxing the null
            // SelectedItem throws before the next form opens.
            MainWindow.CurrentApp.MDIShow(typeof(UjSzamlaWebaruhazRendelesbolFoglalasTermekek), _rendeles.Partner, keltDatum, teljesitesDatum, fizetesiDatum, fizetesModja, penznem, ElozoSzamlaSorszama, _rendeles, Nyelv, Adattar.UzletekAdatai[((KeyValuePair<int, string>)this.cbxUzletKivalasztasa.SelectedItem).Key], (Raktar)_cbxRaktar.SelectedItem);
        }
    }
}
