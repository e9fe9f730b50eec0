/*
 * The first step of making a bill from a proforma. The constructor hides partner filtering and
 * selection and enables the bill fields. It then fills in the partner name, payment method and due
 * date from the proforma, and the day count from the due date minus the issue date. Tovább closes
 * this form and opens the product step. That step gets the proforma's buyer, the captured field
 * values, the proforma itself, the selected shop's data and the selected warehouse.
 */
using System;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok
{
    /// <summary>
    /// Proformából számla készítésének első lépése. A partner, a fizetési mód és a fizetési
    /// határidő a proformából jön.
    /// </summary>
    class ujSzamlaProformabolSzamlatNyomtat : UjSzamlaAbstractSzamla
    {
        /// <summary>
        /// Kept so that Tovább can pass the proforma and its buyer to the next step.
        /// </summary>
        private readonly Proforma proforma;
        public ujSzamlaProformabolSzamlatNyomtat(Proforma proforma) : base(Szamlatipus.szamla)
        {
            // A partner a proformából jön, ezért a partner szűrése és kiválasztása rejtett.
            btnClear.Visible = false;
            btnKijeloltekHasznalata.Visible = false;
            gpPartnerekSzurese.Visible = false;

            // Tovább is usable at once, since no partner has to be picked here.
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

            gpSzamlaAdatai.Location = new System.Drawing.Point(10, 10);
            this.Size = new System.Drawing.Size(400, 300);

            // Transfer is added to the items before the proforma's payment method is selected on
            // it below.
            cbxSzamlaFizetesiMod.Items.Add(FizetesiMod.Atutalas);
            this.proforma = proforma;
            txbSzamlaPartner.Text = this.proforma.Vevo.Partnernev;
            cbxSzamlaFizetesiMod.SelectedItem = this.proforma.FizetesiMod;
            dtpSzamlaFizetesiHatarido.Value = this.proforma.FizetesiHatarido;
            // Includes time of day. If the due date is 10 days ahead at midnight and the issue
            // date is today at noon, this gives 9.5, which rounds away from zero to 10.
            double napok = (this.proforma.FizetesiHatarido - dtpSzamlaKelt.Value).TotalDays;
            txbSzamlaNap.Text = Math.Round(napok, 0, MidpointRounding.AwayFromZero).ToString();
        }

        internal override void btnTovabb_Click(object sender, EventArgs e)
        {
            Close();
            // The entered values are copied into locals before the next form is opened with them.
            var kelt = Kelt;
            var teljhat = TeljHat;
            var fizhat = FizHat;
            var fizmod = FizetesModja;
            var penznem = Penznem;
            // A tömb sorrendje az ujSzamlaProformabolSzamlatNyomtatTermekek konstruktoráé.
            MainWindow.CurrentApp.MDIShow(typeof(ujSzamlaProformabolSzamlatNyomtatTermekek), new object[]
            {
                proforma.Vevo,
                kelt, teljhat, fizhat,
                fizmod,
                penznem, Szamlatipus.szamla, new string[4], ElozoSzamlaSorszama, proforma, Nyelv,
                Adattar.UzletekAdatai[((System.Collections.Generic.KeyValuePair<int, string>)cbxUzletKivalasztasa.SelectedItem).Key],
                (Raktar)_cbxRaktar.SelectedItem
            });
        }
    }
}
