/*
 * Asks whether to handle reservations or saved invoices for a partner who has both.
 * FoglalastKezelMentettSzamlaHelyett starts true and only the saved-invoices button clears it, so
 * closing the dialog any other way counts as choosing reservations.
 */
using System;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal partial class foglalasokVszamlamentesek : Form
    {
        internal Boolean FoglalastKezelMentettSzamlaHelyett = true;
        public foglalasokVszamlamentesek()
        {
            InitializeComponent();
        }

        private void btnFoglalasokatKezel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSzamlaMenteseketKezel_Click(object sender, EventArgs e)
        {
            FoglalastKezelMentettSzamlaHelyett = false;
            Close();
        }
    }
}
