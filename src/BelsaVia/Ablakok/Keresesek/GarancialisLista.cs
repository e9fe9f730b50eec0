/*
 * Builds a warranty list on top of the supplier-return form. Items can be added only once a
 * supplier is chosen, are added without stock checking and are each tagged with their factory
 * code. Closing the list saves a GyartoiGarancia record, optionally prints it and resets the form.
 * Nothing is cleared when saving fails, so the entry can be retried.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.Termekek;
using BelsaVia.Nyomtatas;
using System;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Keresesek
{
    class GarancialisLista : SzallitoiVisszaruForm
    {
        public GarancialisLista()
        {
            bizonylatszamokkal.Checked = true;
            this.Text = "Garanciális lista készítése";
        }
        protected override void addTetelToTheList(TermekKeszletCsokkentesTetel tetel, bool keszletetfigyel = true)
        {
            if (atvevo == null)
            {
                MainWindow.HibaUzenet("A lista lezárása előtt válasszon beszállítót!");
                return;
            }
            // Appends rather than replaces, so any existing note stays ahead of "Gyárikód: <code>,
            // ".
            tetel.Megjegyzes = tetel.Megjegyzes + "Gyárikód: " + tetel.Termek.GyariKod + ", ";
            // Passes false for keszletetfigyel instead of its default of true.
            base.addTetelToTheList(tetel, false);
        }

        protected override void dgwTetelek_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string headerText = dgwTetelek.Columns[e.ColumnIndex].Name;
            if (headerText == "Mennyiseg")
            {
                // Only the quantity column is checked. A non-numeric value, a row without a bound
                // item or a failed stock lookup in the selected warehouse throws and cancels the
                // edit.
                try
                {
                    double mennyiseg = Convert.ToDouble(e.FormattedValue);
                    TermekKeszletCsokkentesTetel tetel = (TermekKeszletCsokkentesTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem;
                    var jelenlegi_keszlet = tetel.Termek.Keszletek[(Raktar)cbRaktar.SelectedItem];
                }
                catch (Exception)
                {
                    e.Cancel = true;
                }
            }
        }

        protected override void btnLezar_Click(object sender, EventArgs e)
        {
            try
            {
                if (Tetelek.Count < 1)
                    throw new Exception("Adjon tételt a Garanciális listához!");

                if (atvevo == null)
                {
                    throw new Exception("A lista lezárása előtt válasszon beszállítót!");
                }

                GyartoiGarancia garancianyilvantartas = new GyartoiGarancia(MainWindow.CurrentApp.User, Datum, Tetelek, Raktar, atvevo, 0);

                TermekKeszletCsokkentes raktarcsokkentes = Adattar.SaveGaranciaLista(garancianyilvantartas);

                // Printing is skipped at zero copies, but the save above has already happened
                // either way.
                if (nudPeldanyszam.Value > 0)
                {
                    SelejtezesNyomtatasa.SelejtezesNyomtatas(garancianyilvantartas, Convert.ToInt32(nudPeldanyszam.Value));
                }

                // The lists are cleared and the warehouse combo re-enabled only after a successful
                // save.
                selejtezendoOsszmennyisegekClear();
                tetelekListClear();
                MainWindow.Sikerult("A Garanciális lista készítése sikerült!");
                cbRaktarakEnabled(true);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A Garanciális lista készítése sikertelen!" + "\n" + ex.Message);
            }
        }

    }
}
