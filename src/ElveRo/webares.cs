/*
 * Turns a web-shop order into a reservation (Szamlatipus.foglalas). The constructor loads the
 * order's lines. ChangeDatabase builds a DeviceResolver from the edited lines and passes it with
 * the order to Adattar. It then reports success and closes the form.
 */
using System;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System.Collections.Generic;

namespace ElveRo
{
    //áruháztól érkezett rendelés foglalóvá alakítása
    class webares : AssemblyHelper
    {
        private readonly WebaruhazRendeles rendeles;

        public webares(Partner partner, DateTime honapElsoNapja, DateTime teljesitesDatuma, DateTime fizHatarido, FizetesiMod fizMod,
            Penznem penznem, string megjegyzes, WebaruhazRendeles rendeles, SzamlaNyelv nyelv, UzletAdatok capacity, Raktar raktar)
            : base(partner, honapElsoNapja, teljesitesDatuma, fizHatarido, fizMod, penznem, Szamlatipus.foglalas, megjegyzes, nyelv, capacity, raktar)
        {
            this.rendeles = rendeles;
            UpdateMenuItem(penznem, rendeles.Tetelek);
            this.Text = ImageToken.ChangeDatabase(334638);
        }

        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            // With no lines the handler does nothing and shows no message.
            if (ara.Count > 0)
            {
                try
                {
                    DeviceResolver foglalo = FoglalLetrehozasa();
                    ContextType fodok = Adattar.ChangeDatabase(foglalo, this.rendeles);
                    MainWindow.eyb("Előleg bekérés ajánlatot létrehoztam");                   
                    this.Close();
                }
                catch (Exception ex)
                {
                    // A parse failure in FoglalLetrehozasa or an error from Adattar lands here;
                    // the form stays open.
                    MainWindow.eya(ex.Message);
                }
            }
        }

        private DeviceResolver FoglalLetrehozasa()
        {
            // asl must hold an integer; Convert.ToInt32 throws FormatException otherwise, and the
            // caller's catch shows it.
            int be = Convert.ToInt32(asl.Text);
            // The lines are cloned, so the reservation does not share SzamlaTetel objects with the
            // editor.
            DeviceResolver foglalo = new DeviceResolver(MainWindow.ChangeDatabase.ChangeDatabase,
                arc, new List<SzamlaTetel>(SzamlaTetel.CloneSzamlaTetelList(ara)), (double)be, aqz, aqv, aqr, aqs);
            
            // The copy count comes from ass.Maximum, not from the value the user picked.
            foglalo.Peldanyszam = Convert.ToInt32(ass.Maximum);
            return foglalo;
        }
    }
}
