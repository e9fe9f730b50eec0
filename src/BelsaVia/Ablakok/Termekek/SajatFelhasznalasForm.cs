/*
 * Own-use variant of the stock-reduction form. Closing the list builds a SajatFelhasznalas from
 * the inherited items, date and store, saves it and takes back the assigned id and serial number.
 * It then optionally prints, clears the form and closes.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Linq;

namespace BelsaVia.Ablakok.Termekek
{
    internal class SajatFelhasznalasForm : KeszletCsokkentes
    {
        public SajatFelhasznalasForm()
        {
            Text = "Saját felhasználás";
        }

        protected override void btnLezar_Click(object sender, EventArgs e)
        {
            // An empty list returns without a message, and the user must confirm before anything
            // is saved.
            if (Tetelek.Count <= 0 || !MainWindow.Biztosan("Biztosan lezárja a listát?")) return;

            try
            {
                if (Tetelek.Count < 1)
                {
                    throw new Exception("A lista üres, előbb adjon tételt a listához!");
                }

                SajatFelhasznalas saj = new SajatFelhasznalas(MainWindow.CurrentApp.User, Datum, Tetelek.ToList(), Raktar);

                TermekKeszletCsokkentes keszletcsokkentes = Adattar.SaveTermekKeszletCsokkentes(saj);

                // Copies the identifiers from the saved record onto saj before it is printed.
                saj.Azon = keszletcsokkentes.Azon;
                saj.Sorszam = keszletcsokkentes.Sorszam;

                if (nudPeldanyszam.Value > 0)
                {
                    Nyomtatas.SelejtezesNyomtatasa.SelejtezesNyomtatas(saj, Convert.ToInt32(nudPeldanyszam.Value));
                }
                selejtezendoOsszmennyisegekClear();
                tetelekListClear();
                MainWindow.Sikerult("A lista lezárása befejeződött!");
                cbRaktarakEnabled(true);
                // Any exception from saving or printing lands in the catch; if printing throws,
                // the items are not cleared and the form stays open.
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A lista lezárása sikertelen!\n" + ex.Message);
            }
        }
    }
}
