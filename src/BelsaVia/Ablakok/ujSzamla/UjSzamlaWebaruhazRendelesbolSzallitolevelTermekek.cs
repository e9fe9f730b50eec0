/*
 * Builds a delivery note whose items come from a webshop order and marks that order closed once
 * the note is finalised. The base form gets the delivery note type and fixed empty values for the
 * fields it is not given. The order's items are added in the chosen currency.
 */
using BelsaVia.Ablakok.Gyujtoszamlak;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class UjSzamlaWebaruhazRendelesbolSzallitolevelTermekek : szallitolevelTermekek
    {
        private WebaruhazRendeles rendeles;

        public UjSzamlaWebaruhazRendelesbolSzallitolevelTermekek(Partner partner, DateTime kelt, DateTime teljhat, DateTime fizhat, FizetesiMod fizmod, Penznem penznem, string elozoSzamlaSorszama, WebaruhazRendeles rendeles, SzamlaNyelv nyelv, UzletAdatok uzletAdatok, Raktar raktar)
            : base(partner, kelt, teljhat, fizhat, fizmod, penznem, Szamlatipus.szallitolevel, null, "", null, null, 0, uzletAdatok, raktar)
        {
            this.Text = "Rendelésből Szállítólevél";
            this.rendeles = rendeles;

            // The currency passed in decides how the order items are added.
            TeteleketPenznemAlapjanHozzaad(penznem, rendeles.Tetelek);
        }

        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            // The base close runs first, and the order is then closed together with the base
            // class's delivery note.
            base.BtnLezarClick(sender, e);
            Adattar.WebaruhazRendelesLezarasa(rendeles, szallitolevel);
        }
    }
}
