/*
 * Sets up the header form for a product sample: the base form is started with the sample type, the
 * selected-items button is shown, Next stays disabled and the currency selector is hidden.
 */
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.ujSzamla
{
    class ujSzamlaTermekmintaSzamla : UjSzamlaAbstractSzamla
    {
        public ujSzamlaTermekmintaSzamla() : base(Szamlatipus.termekminta)
        {
            this.btnKijeloltekHasznalata.Visible = true;

            this.btnTovabb.Enabled = false;
            this.lblPenznem.Visible = false;
            this.cbxSzamlaPenznem.Visible = false;

            this.Text = "Termékminta";
        }
    }
}
