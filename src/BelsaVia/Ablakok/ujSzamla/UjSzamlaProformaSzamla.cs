/*
 * Sets up the header form of the invoice wizard for a pro forma. The constructor that takes a type
 * hides the fulfilment date and the day label, and shows the currency, language, payment deadline
 * and payment method fields, with the method fixed to transfer.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class UjSzamlaProformaSzamla : UjSzamlaAbstractSzamla
    {
        public UjSzamlaProformaSzamla() : base() { }

        public UjSzamlaProformaSzamla(Szamlatipus type) : base(type)
        {
            lblTeljesites.Visible = false;
            dtpSzamlaTeljesites.Visible = false;
            cbxSzamlaPenznem.Visible = true;
            lblPenznem.Visible = true;
            lblSzamlanap.Visible = false;
            btnKijeloltekHasznalata.Visible = true;
            // Next starts disabled.
            btnTovabb.Enabled = false;
            cbSzamlaNyelve.Visible = true;
            lblSzamlaNyelve.Visible = true;
            lblSzamlaNyelve.Enabled = true;
            dtpSzamlaFizetesiHatarido.Visible = true;
            lblFizHatIdo.Visible = true;
            lblFizMod.Visible = true;
            cbxSzamlaFizetesiMod.Visible = true;
            txbSzamlaNap.Visible = true;
            txbSzamlaNap.Enabled = false;
            // Transfer is added and preselected, so the form opens with it chosen.
            cbxSzamlaFizetesiMod.Items.Add(FizetesiMod.Atutalas);
            cbxSzamlaFizetesiMod.SelectedItem = FizetesiMod.Atutalas;

            // Only the proforma type changes the title; other types keep the title set by the base
            // form.
            if (type == Szamlatipus.proforma)
            {
                Text = "Proforma készítése";
            }
        }
    }
}
