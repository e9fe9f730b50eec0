/*
 * Sets up a ComponentInfo form for the given Szamlatipus by hiding eight of its controls, showing
 * aph and disabling aoz. The window title uses one text for szallitolevel and another for every
 * other type.
 */
using BelsaVia;
using BelsaVia.Szamlak;
using ElveRo;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    internal class BuilderConverter : ComponentInfo
    {
        public BuilderConverter(Szamlatipus szlatip) : base(szlatip)
        {
            this.apq.Visible = false;
            this.apb.Visible = false;
            this.apn.Visible = false;
            this.apc.Visible = false;
            this.app.Visible = false;
            this.apf.Visible = false;
            this.ape.Visible = false;
            this.apo.Visible = false;

            this.aph.Visible = true;

            this.aoz.Enabled = false;

            this.Text = szlatip == Szamlatipus.szallitolevel ? ImageToken.ChangeDatabase(330236) : ImageToken.ChangeDatabase(270974);
        }
    }
}
