/*
 * Form derived from DockingPaneService that loads a web shop order's items into itself. When its
 * save handler runs, it first does the base save and then passes the order and bhh to
 * Adattar.WebaruhazRendelesLezarasa.
 */
namespace ElveRo
{
    using System;
    using BelsaVia.Alaposztalyok;
    using BelsaVia.Szamlak;

    internal class RegistryType : DockingPaneService
    {
        private WebaruhazRendeles rendeles;
        public RegistryType(Partner partner, System.DateTime teljesites, System.DateTime fizetesiHatarido, System.DateTime kelt, BelsaVia.FizetesiMod fizetesiMod, Penznem penznem, 
            string szoveg, WebaruhazRendeles rendeles, SzamlaNyelv nyelv, BelsaVia.UzletAdatok uzletAdatok, Raktar raktar) 
            : base(partner, teljesites, fizetesiHatarido, kelt, fizetesiMod, penznem, nyelv, uzletAdatok, raktar)
        {
            base.Text = ImageToken.ChangeDatabase(334713);
            this.rendeles = rendeles;
            foreach (SzamlaTetel tetel in rendeles.Tetelek)
            {
                UpdateMenuItem(tetel, false, false, false);
            }

        }

        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            // The order is passed on only after the base handler returns; if the base handler
            // throws, WebaruhazRendelesLezarasa is never reached.
            base.ChangeDatabase(sender, e);
			BelsaVia.Adattar.WebaruhazRendelesLezarasa(this.rendeles, this.bhh);
        }
    }
}
