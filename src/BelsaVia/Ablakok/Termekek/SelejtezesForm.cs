/*
 * Closes a scrap list. It checks for items and asks for confirmation, then builds a Selejtezes
 * from the current items and saves it. It copies back the identifier and serial number that the
 * save returned, prints when requested, then clears and closes the form.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Nyomtatas;
using System;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Termekek
{
    class SelejtezesForm : KeszletCsokkentes
    {
        protected override void btnLezar_Click(object sender, EventArgs e)
        {
            try
            {
                if (Tetelek.Count < 1)
                    throw new Exception("Adjon tételt a selejtezéshez!");
                
                if (!MainWindow.Biztosan("Biztosan lezárja a listát?"))
                    return;

                // The record is given a new list holding the current items, not Tetelek itself.
                Selejtezes selejtezes = new Selejtezes(MainWindow.CurrentApp.User, Datum, new System.Collections.Generic.List<TermekKeszletCsokkentesTetel>(Tetelek), Raktar);
                TermekKeszletCsokkentes keszletcsokkentes = Adattar.SaveTermekKeszletCsokkentes(selejtezes);

                // These are copied before printing, so the object passed to the print call carries
                // the values the save assigned.
                selejtezes.Azon = keszletcsokkentes.Azon;
                selejtezes.Sorszam = keszletcsokkentes.Sorszam;

                // A copy count of zero skips printing, but the list has already been saved.
                if (nudPeldanyszam.Value > 0)
                {
                   SelejtezesNyomtatasa.SelejtezesNyomtatas(selejtezes, Convert.ToInt32(nudPeldanyszam.Value));
                }

                selejtezendoOsszmennyisegekClear();
                tetelekListClear();

                MainWindow.Sikerult("A termékek selejtezése befejeződött!");
                cbRaktarakEnabled(true);
                this.Close();
            }
            catch (Exception xcp)
            {
                MainWindow.HibaUzenet("A selejtezés sikertelen!\n" + xcp.Message);
            }
        }
    }
}
