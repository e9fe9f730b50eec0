/*
 * Opens the document search preset to one partner, with date filtering turned off and the partner
 * name filled in.
 */
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Keresesek
{
    class kivalasztottPartnerSzamlai : BizonylatokKeresese
    {
        public kivalasztottPartnerSzamlai(Partner partner)
            : base("Kiválasztott partner számlái", true)
        {
            this.partner = partner;
            rbNincsDatumraSzures.Checked = true;
            txbPartner.Text = partner.Partnernev;
        }
    }
}
