/*
 * Shows a window that begins a delivery note from a webshop order, built on the shared proforma
 * invoice form. The constructor fills the partner, hides the payment, currency and day fields, and
 * disables the continue button. It throws if the order asks for bank transfer but the partner may
 * not pay that way. Closing through the continue button is all the override does.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class UjSzamlaWebaruhazRendelesbolSzallitolevel : UjSzamlaAbstractSzamla
    {
        private readonly WebaruhazRendeles _rendeles;

        public UjSzamlaWebaruhazRendelesbolSzallitolevel(WebaruhazRendeles rendeles) : base(Szamlatipus.proforma)
        {
            _rendeles = rendeles;
            txbSzamlaPartner.Text = _rendeles.Partner.ToString();
            lblFizMod.Visible = false;
            cbxSzamlaFizetesiMod.Visible = false;
            lblFizHatIdo.Visible = false;
            dtpSzamlaFizetesiHatarido.Visible = false;
            lblPenznem.Visible = false;
            cbxSzamlaPenznem.Visible = false;
            txbSzamlaNap.Visible = false;
            lblSzamlanap.Visible = false;
            btnKijeloltekHasznalata.Visible = true;
            btnTovabb.Enabled = false;

            // The payment combo gets the transfer option only for partners allowed to pay by
            // transfer.
            if (_rendeles.Partner.AtutalassalFizethet) cbxSzamlaFizetesiMod.Items.Add(FizetesiMod.Atutalas);
            if (_rendeles.Partner.AtutalassalFizethet==false)
            {
                if (rendeles.FizetesiMod.ToString() == "Atutalas")
                {
                    // Because this is thrown from the constructor, the window is never created and
                    // the caller must handle the exception.
                    throw new ArtException("A rendelés átutalásos fizetési móddal lett leadva, de a partner nem fizethet átutalással! Módosítsa a partnert, vagy törölje a rendelést!");
                }
            }
            // FindString gives -1 when no item matches the order's payment mode, which leaves the
            // combo with no selection.
            cbxSzamlaFizetesiMod.SelectedIndex = cbxSzamlaFizetesiMod.FindString(rendeles.FizetesiMod.ToString());
            // The field is hidden above but still receives the partner's transfer day count.
            txbSzamlaNap.Text = _rendeles.Partner.AtutalasiNapszam.ToString();
            this.Text = "Rendelésből szállítólevél";
        }

        /// <summary>
        /// Replaces the base continue action, so pressing it only closes this window.
        /// </summary>
        internal override void btnTovabb_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
