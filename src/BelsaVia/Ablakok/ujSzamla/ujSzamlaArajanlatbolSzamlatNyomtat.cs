/*
 * A header form that starts an invoice from an existing Arajanlat. The constructor fills the
 * partner name from the buyer, hides partner selection, enables the date, payment, currency and
 * language fields, and moves the controls into a smaller window. Tovább reads the header values,
 * closes this form and opens ujSzamlaArajanlatbolSzamlatNyomtatTermekek with the Arajanlat, so its
 * items carry over.
 */
using System;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.ujSzamla
{
    class ujSzamlaArajanlatbolSzamlatNyomtat : UjSzamlaAbstractSzamla
    {
        private readonly Arajanlat arajanlat;
        public ujSzamlaArajanlatbolSzamlatNyomtat(Arajanlat arajanlat) : base(Szamlatipus.szamla)
        {
            this.arajanlat = arajanlat;
            // The partner is taken from the Arajanlat. Partner search is hidden below, so it
            // cannot be changed here.
            txbSzamlaPartner.Text = arajanlat.Vevo.Partnernev;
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
            gpSzamlaAdatai.Location = new System.Drawing.Point(10,10);
            btnTovabb.Location = new System.Drawing.Point(300, 110);
            btnCancel.Location = new System.Drawing.Point(300, 140);
            this.Size = new System.Drawing.Size(400, 300);
            // Transfer is offered as a payment method only when the buyer's AtutalassalFizethet
            // flag is set.
            if (arajanlat.Vevo.AtutalassalFizethet)
            {
                cbxSzamlaFizetesiMod.Items.Add(FizetesiMod.Atutalas);
            }
        }

        internal override void btnTovabb_Click(object sender, EventArgs e)
        {
            
            Close();
            var kelt = Kelt;
            var teljhat = TeljHat;
            var fizhat = FizHat;
            var fizmod = FizetesModja;
            var penznem = Penznem;
            // The array is positional and matches the items form's constructor parameters in
            // order, 13 values from partner to store. An empty four-element note array fills the
            // megjegyzes slot.
            MainWindow.CurrentApp.MDIShow(typeof(ujSzamlaArajanlatbolSzamlatNyomtatTermekek), new object[]
            {
                arajanlat.Vevo,
                kelt, teljhat, fizhat,
                fizmod,
                penznem, Szamlatipus.szamla, new string[4], ElozoSzamlaSorszama, arajanlat, Nyelv, Adattar.UzletekAdatai[((System.Collections.Generic.KeyValuePair<int, string>)cbxUzletKivalasztasa.SelectedItem).Key],
                (Raktar)_cbxRaktar.SelectedItem
            });
        }
    }
}
