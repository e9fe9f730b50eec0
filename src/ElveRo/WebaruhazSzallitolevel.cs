/*
 * Turns a downloaded web-shop order into a delivery note. The constructor loads the order's lines
 * in the given currency. ChangeDatabase runs the base save and then closes the order with bba.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;

namespace ElveRo
{
    //a weboldalról letöltött rendelésből szállítólevél
    class WebaruhazSzallitolevel : DirectoryType
    {
        WebaruhazRendeles rendeles;
        public WebaruhazSzallitolevel(Partner partner, DateTime honapElsoNapja, DateTime teljesitesDatuma, DateTime fizHatarido, FizetesiMod fizMod,
            Penznem penznem, string megjegyzes, WebaruhazRendeles rendeles, SzamlaNyelv nyelv, UzletAdatok capacity, Raktar raktar)
            : base(partner, honapElsoNapja, teljesitesDatuma, fizHatarido, fizMod, penznem, Szamlatipus.szallitolevel, null, "", null, null, 0, capacity, raktar)
        {
            this.Text = ImageToken.ChangeDatabase(333354);
            this.rendeles = rendeles;
            this.UpdateMenuItem(penznem, rendeles.Tetelek);
        }

        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            base.ChangeDatabase(sender, e);
            // Runs after the base handler, so the order is closed only when that call has returned
            // without throwing.
            Adattar.WebaruhazRendelesLezarasa(rendeles, bba);
        }
    }
}
