/*
 * Runs stored queries chosen from a list over a date range and a free-text filter, and shows the
 * result in a read-only grid. The list holds id and name pairs loaded from Adattar, and running a
 * query first fetches its SQL by id, then executes it with the two dates and the filter text.
 * Pressing Enter also runs the query, because the query button is the form's accept button. The
 * result grid can be exported, and a new query can be added from a file, after which the list is
 * reloaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using Npgsql;

namespace BelsaVia.Ablakok.StatisztikakListak
{
    /// <summary>
    /// Egyedi kimutatások: az adatbázisban tárolt lekérdezések (statisztikak_egyedi) futtatása a
    /// megadott időszakra és szabadszavas feltételre; az eredmény táblázatban jelenik meg és
    /// exportálható. Új kimutatás SQL fájlból vehető fel.
    /// </summary>
    public partial class EgyediStatisztika : Form
    {
        public EgyediStatisztika()
        {
            InitializeComponent();
            // The default range runs from midnight on the first day of the current month to the
            // current moment, time of day included.
            _dtpTol.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            _dtpIg.Value = DateTime.Now;
            StatisztikakBetoltese();
        }

        private void StatisztikakBetoltese()
        {
            try
            {
                // Clearing the data source first forces the combo box to rebind, so a query added
                // from a file shows up in the list.
                _cbStatisztikak.DataSource = null;
                List<KeyValuePair<int, string>> lista = new List<KeyValuePair<int, string>>(Adattar.getStatisztikak());
                _cbStatisztikak.DataSource = lista;
                // The combo box shows the query name, while the selected item's Key holds the id
                // used to fetch its SQL.
                _cbStatisztikak.DisplayMember = "Value";
                _cbStatisztikak.ValueMember = "Key";
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        private void BtnLekerdezesClick(object sender, EventArgs e)
        {
            if (_cbStatisztikak.SelectedItem == null)
            {
                MainWindow.HibaUzenet("Válasszon ki egy kimutatást!");
                return;
            }
            try
            {
                // The wait indicator is always ended in the finally block, even when fetching or
                // running the query throws.
                Varakoztatas.start();
                int azon = ((KeyValuePair<int, string>)_cbStatisztikak.SelectedItem).Key;
                string tartalom = Adattar.getStatisztikaSQL(azon);
                DataTable dt = new DataTable();
                // The reader is disposed once DataTable.Load has copied all rows, so the grid is
                // bound to the in-memory table, not to the open reader.
                using (NpgsqlDataReader reader = Adattar.runStatisztika(tartalom, _dtpTol.Value, _dtpIg.Value, _txbSzabadszavas.Text))
                {
                    dt.Load(reader);
                }
                _dgw.DataSource = dt;
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A kimutatás futtatása nem sikerült!" + Environment.NewLine + ex.Message);
            }
            finally
            {
                Varakoztatas.end();
            }
        }

        private void BtnExportClick(object sender, EventArgs e)
        {
            // Exports whatever rows the grid currently shows, under the name "egyedikimutatas".
            MainWindow.ListaExportalasa("egyedikimutatas", _dgw);
        }

        private void BtnHozzaadasClick(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "SQL fájlok (*.sql)|*.sql|Minden fájl (*.*)|*.*";
                // If the dialog is cancelled, nothing is added and the list is left unchanged.
                if (ofd.ShowDialog() != DialogResult.OK)
                    return;
                try
                {
                    // On success the list is reloaded and a confirmation is shown; any exception
                    // from adding or reloading is shown as an error message.
                    Adattar.addStatisztika(ofd.FileName);
                    StatisztikakBetoltese();
                    MainWindow.Sikerult("A kimutatás rögzítése sikerült!");
                }
                catch (Exception ex)
                {
                    MainWindow.HibaUzenet(ex.Message);
                }
            }
        }
    }
}
