/*
 * A header form for an Arajanlat. It builds the proforma header and relabels the due-date field as
 * the validity date, keeping the day-count box visible. Fulfillment and payment-method controls
 * are hidden, and Tovább starts disabled.
 */
#region

using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

#endregion

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class ujSzamlaArajanlatSzamla : UjSzamlaAbstractSzamla
    {
        /// <summary>
        /// The base is built with Szamlatipus.proforma even though the form title is set to
        /// Árajánlat.
        /// </summary>
        public ujSzamlaArajanlatSzamla() : base(Szamlatipus.proforma)
        {
            lblFizHatIdo.Visible = true;
            // The due-date picker stays visible but is relabeled as the validity date.
            lblFizHatIdo.Text = "Érvényes";
            dtpSzamlaFizetesiHatarido.Visible = true;
            txbSzamlaNap.Visible = true;
            lblTeljesites.Visible = false;
            dtpSzamlaTeljesites.Visible = false;
            cbxSzamlaFizetesiMod.Visible = false;
            lblFizMod.Visible = false;
            lblSzamlanap.Visible = false;
            btnKijeloltekHasznalata.Visible = true;
            btnTovabb.Enabled = false;
            Text = "Árajánlat";
        }
    }
}
