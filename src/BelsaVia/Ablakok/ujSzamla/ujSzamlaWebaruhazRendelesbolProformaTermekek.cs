/*
 * Proforma product step for an incoming webshop order. It loads each order line into the editor
 * and, after the base closing logic has run, marks the order as closed through
 * Adattar.WebaruhazRendelesLezarasa.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using BelsaVia.Ablakok.ujSzamla;

namespace BelsaVia.Ablakok.ujSzamla
{
    class ujSzamlaWebaruhazRendelesbolProformaTermekek : UjSzamlaProformaTermekek
    {
        private WebaruhazRendeles rendeles;
        public ujSzamlaWebaruhazRendelesbolProformaTermekek(Partner partner, DateTime kelt, DateTime teljhat, DateTime fizhat, FizetesiMod fizmod, Penznem penznem, string elozoSzamlaSorszama, WebaruhazRendeles rendeles, SzamlaNyelv nyelv, UzletAdatok uzletAdatok, Raktar raktar)
     : base(partner, kelt, teljhat, fizhat, fizmod, penznem, nyelv, uzletAdatok, raktar)
        {
            this.Text = "Beérkező rendelésből proforma";
            this.rendeles = rendeles;
            // Each line is added as it stands, with all three flags of hozzaad set to false.
            foreach (var item in rendeles.Tetelek)
            {
                hozzaad(item, false, false, false);
            }
        }

        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            base.BtnLezarClick(sender, e);
            // This call runs whenever the base closing returns without throwing, whatever that
            // closing did.
            Adattar.WebaruhazRendelesLezarasa(rendeles, proforma);
        }
    }
}
