/*
 * Sets up the header form for ordinary invoices: on top of the base setup for the given type, it
 * shows the selected-items button and the invoice language picker, and leaves Next disabled.
 */
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class ujSzamlaSzamla : UjSzamlaAbstractSzamla
    {
        public ujSzamlaSzamla() : base() { }

        public ujSzamlaSzamla(Szamlatipus szamlatipus) : base(szamlatipus)
        {
            this.btnKijeloltekHasznalata.Visible = true;
            this.lblSzamlaNyelve.Visible = true;
            this.cbSzamlaNyelve.Visible = true;
            this.lblSzamlaNyelve.Enabled = true;
            this.btnTovabb.Enabled = false;
        }
    }
}
