/*
 * Header form for a new consignment placement. It uses the consignment type, hides the payment,
 * deadline and currency fields, and relabels the fulfilment date as the placement date.
 */
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.BizomanyiKihelyezesek
{
    class szamla : UjSzamlaAbstractSzamla
    {
        public szamla()
            : base(Szamlatipus.bizomanyikihelyezes)
        {
            ckbBizKih.Checked = true;
            dtpSzamlaFizetesiHatarido.Visible = false;
            txbSzamlaNap.Visible = false;
            lblSzamlanap.Visible = false;
            lblFizHatIdo.Visible = false;
            lblTeljesites.Text = "Kihelyezés dátuma";
            cbxSzamlaFizetesiMod.Visible = false;
            lblFizMod.Visible = false;
            lblPenznem.Visible = false;
            cbxSzamlaPenznem.Visible = false;
            btnKijeloltekHasznalata.Visible = true;
            // Tovabb starts disabled, and the button for using selected items is shown.
            btnTovabb.Enabled = false;
            PartnerSzuroFront.autoSetSzuroData(true);
            this.Text = "BIZOMÁNYI KIHELYEZÉS";
        }
    }
}
