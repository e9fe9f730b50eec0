/*
 * Lists saved sync definitions in a grid and lets the user edit, add, delete and run them.
 * Selecting a row copies its fields into the text boxes, and both saving and running read those
 * boxes, so a run uses whatever is typed there even if it has not been saved. A run passes the
 * path and mapping text to `URLServices.ProcessExcelFile` and applies each returned row to the
 * table named in `_tbxTabla` through `DBCore.ExecuteUpdate`. It then stamps the selected record's
 * last-run time.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Adatbázis_műveletek
{
    public partial class FrissitesURLbol : Form
    {
        public FrissitesURLbol()
        {
            InitializeComponent();
            // Each grid row carries an `UrlSync` as its `DataBoundItem`, and the handlers below
            // cast it back.
            _dgv.DataSource = Adattar.GetURLsyncs();
        }

        private void syncButton_Click(object sender, EventArgs e)
        {
            URLServices urlServices = new URLServices();
            List<TermekUpdateClass> updatedData = new List<TermekUpdateClass>();
            int modositva = 0;
            try
            {
                Varakoztatas.start();
                updatedData = urlServices.ProcessExcelFile(_tbxurl.Text, _tbxMappings.Text);
                foreach (var item in updatedData)
                {
                    // Each row is updated by its own key column and value, and the return values
                    // are summed: for three rows returning 1, 0 and 1 the message reports 3
                    // processed and 2 modified.
                    modositva += DBCore.ExecuteUpdate(_tbxTabla.Text, item.ertekek, new Ertekek(item.primaryKey, item.pkValue));

                }
                Varakoztatas.end();
                ((UrlSync)_dgv.SelectedRows[0].DataBoundItem).UtolsoFuttatas = DateTime.Now;
                _lblUtoljaraFuttatva.Text= DateTime.Now.ToString();
                // A failure while saving the timestamp only shows a message, and the summary of
                // the update is still reported.
                try
                {
                    Adattar.updURLsyncTime(DateTime.Now, ((UrlSync)_dgv.SelectedRows[0].DataBoundItem).Azon);
                }
                catch (Exception err)
                {
                    MainWindow.HibaUzenet("Az időpont nem frissíthető: "+err.Message);
                }
                MainWindow.Informacio("Szinnkronizálás", updatedData.Count+" db sor feldolgozva, ebből "+modositva+" db módosítva!");
            }
            catch (Exception ex)
            {
                Varakoztatas.end();
                MainWindow.HibaUzenet("Hiba történt a fájl feldolgozása során: " + ex.Message);
            }
            finally
            {
                // `finally` runs after both the success and the error path.
                Varakoztatas.end();
            }
        }

        private void _dgv_SelectionChanged(object sender, EventArgs e)
        {
            if (_dgv.SelectedRows.Count > 0)
            {
                UrlSync us = _dgv.SelectedRows[0].DataBoundItem as UrlSync;
                if(us!=null)
                {
                    // `_txbAzon` is read-only, so the id used by `_btnModosit_Click` changes only
                    // through selection.
                    _txbAzon.Text = us.Azon.ToString();
                    _tbxNev.Text = us.Megnevezes;
                    _tbxurl.Text = us.Url;
                    _tbxTabla.Text = us.Tabla;
                    _tbxMappings.Text = us.Mappings;
                    _lblUtoljaraFuttatva.Text = us.UtolsoFuttatas.ToString();
                }
            }
        }

        private void _btnModosit_Click(object sender, EventArgs e)
        {
            // `Int32.Parse` runs before the `try`, so an empty or non-numeric id box throws here,
            // outside this handler's catch.
            UrlSync us=new UrlSync
            {
                Azon=Int32.Parse(_txbAzon.Text),
                Megnevezes= _tbxNev.Text,
                Url=_tbxurl.Text,
                Mappings=_tbxMappings.Text,
                Tabla=_tbxTabla.Text
            };
            try
            {
                Adattar.updURLsync(us);
                MainWindow.Sikerult("Módosítás elmentve!");
            }
            catch (Exception err)
            {
                MainWindow.HibaUzenet("Nem sikerült a módosítás: " + err.Message);
            }
            finally
            {
                // The grid is reloaded whether or not the save succeeded, so it shows what the
                // database holds.
                _dgv.DataSource = Adattar.GetURLsyncs();
            }
        }

        private void _dgv_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void _dgv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The Delete key goes through the same handler, confirmation included, and
                // `Handled` keeps the grid from acting on the key itself.
                _btnTorles.PerformClick();
                e.Handled = true;
            }
        }

        private void _btnTorles_Click(object sender, EventArgs e)
        {
            // Deletion runs only when exactly one row is selected and the user confirms.
            if (_dgv.SelectedRows.Count == 1 && MainWindow.Biztosan("Biztosan törli a kijelölt sort?"))
            {
                foreach (DataGridViewRow item in _dgv.SelectedRows)
                {
                    if (!item.IsNewRow)
                    {
                        var us = item.DataBoundItem as UrlSync;

                        Adattar.delURLsync(us.Azon);
                        // The row is removed from the grid directly after the database delete,
                        // without reloading the list.
                        _dgv.Rows.Remove(item);
                    }

                }
            }
        }

        private void _btnUjelem_Click(object sender, EventArgs e)
        {
            // `Azon` is left unset here, and the new record appears with its id once the grid is
            // reloaded in `finally`.
            UrlSync us = new UrlSync
            {
                Megnevezes = "Új szikronizálás",
                Url = "https://teszt.url/",
                Mappings = "{Cikkszam:id}",
                Tabla = "termekek"
            };
            try
            {
                Adattar.insURLsync(us);
                MainWindow.Sikerult("Az új elem beszúrásra került, módosítás és mentés után kezdőthet a szinkronizálás!");
            }
            catch (Exception err)
            {
                MainWindow.HibaUzenet("Nem sikerült az új elem beszúrása: " + err.Message);
            }
            finally
            {
                _dgv.DataSource = Adattar.GetURLsyncs();
            }
        }
    }
}
