/*
 * Configures the ComponentInfo form for a given invoice type: it changes which of its controls are
 * visible, disables aoz and ape, adds FizetesiMod.Atutalas to apb and preselects it. Only the
 * proforma type also replaces the window title.
 */
using System.Web;
using BelsaVia.Alaposztalyok;
using BelsaVia.Papirfajtak;
using BelsaVia.Vonalkod;
using BelsaVia;
using BelsaVia.Szamlak;
using BelsaVia.Fooldal;


using System.Windows.Forms;
using System.Drawing.Printing;

using BelsaVia.Ablakok.ujSzamla;

namespace ElveRo
{
    class IconQueue : ComponentInfo
    {
        public IconQueue()
            : base()
        {
        }
        public IconQueue(Szamlatipus tipus)
            : base(tipus)
        {

            apr.Visible =
            apd.Visible = false;
            apf.Visible =
            app.Visible = true;
            apo.Visible = false;
            aph.Visible = true;
            aoz.Enabled = false;

            apu.Visible =
            nextUrl.Visible =
                nextUrl.Enabled =
                apc.Visible =
                apn.Visible =
                apq.Visible =
                apb.Visible =
                ape.Visible = true;
            ape.Enabled = false;

            // The value is added to apb's items first, and then the same value is selected.
            int item = apb.Items.Add(FizetesiMod.Atutalas);
            apb.SelectedItem = FizetesiMod.Atutalas;

            if (tipus == Szamlatipus.proforma)
            {
                this.Text = ImageToken.ChangeDatabase(342112);
            }

        }
    }
}
