/*
 * Shows an inventory-correction grid where each product row carries, for every warehouse, the
 * stock on record, an editable new count and the resulting difference, and turns those differences
 * into saved or finalized stock adjustments. The Leltar button loads the DataTable dt from the
 * database and binds it, and prepareDGV then hides, labels and orders the per-warehouse columns;
 * the other actions read dt, so it must be loaded first. Editing a new-stock cell recomputes its
 * difference and, with autosave on, saves that one value at once. GetKulonbeseg rebuilds the
 * shared _kulonbsegek list from dt for bulk saving and finalizing, and both it and printing are
 * limited by the warehouse checklist and the selection checkbox.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Nyomtatas;
using Npgsql;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
    public partial class LeltariKorrekcio1 : Form
    {
        /// <summary>
        /// Grid rows are read and written back through dt.Rows using the grid's row index, and
        /// every handler that touches it expects the Leltar button to have filled it first.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Each entry is a one-item dictionary of warehouse id to a one-item dictionary of product
        /// to difference. GetKulonbeseg rebuilds the list, reloading the grid clears it, and an
        /// autosave replaces it with the single edited cell.
        /// </summary>
        private readonly List<Dictionary<int, Dictionary<Termek, double>>> _kulonbsegek = new List<Dictionary<int, Dictionary<Termek, double>>>();

        /// <summary>
        /// Only _nullazas_Click assigns this field; the other methods work with local lists of the
        /// same name.
        /// </summary>
        private List<Raktar> raktarak;
        public LeltariKorrekcio1()
        {
            InitializeComponent();

            // Filled with GetRaktarak's default arguments, while the column loops use
            // csakHaJogaVanHozza:false, so a warehouse missing from this list is treated as
            // unchecked in prepareDGV, GetKulonbeseg and printing.
            _cblRaktarak.Items.AddRange(Adattar.GetRaktarak().ToArray());
            for(int i = 0; i < _cblRaktarak.Items.Count; i++)
            {
                _cblRaktarak.SetItemChecked(i, true);
            }

            // The panel starts collapsed to its first row of controls, and _btnBovites_Click
            // switches it between 65 and the designer's 210.
            _panelTop.Height = 65;

            // Index 0 becomes sort order 1 (by article number) when _btnLeltar_Click passes
            // SelectedIndex + 1 to GetLeltar1.
            cbxRendezes.SelectedIndex = 0;

            ToolTip helptip = new ToolTip();
            helptip.IsBalloon = true;
            helptip.AutoPopDelay = 32000;
            helptip.ReshowDelay = 0;
            helptip.SetToolTip(lblGyorskereso, "Ennek a mezőnek a használatával egyszerűen és gyorsan kereshet a Leltári korrekció" + Environment.NewLine +
                "listájában szótöredékekre, a cikkszám és a megnevezés mezőben");

            // The search box turns light green while it has focus and goes back to the window
            // colour when it loses it.
            txtKereso.GotFocus += OnFocus;
            txtKereso.LostFocus += OnDefocus;

            // Replaces the designer's gold with the colour from the user's settings.
            btnKiegyenlites.BackColor = MainWindow.CurrentApp.FelhasznaloiBeallitasok.LezargombSzine;
        }

        private void OnFocus(object sender, EventArgs e)
        {
            txtKereso.BackColor = System.Drawing.Color.LightGreen;
        }
        private void OnDefocus(object sender, EventArgs e)
        {
            txtKereso.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);
        }

        /// <summary>
        /// Must run after the grid is bound to dt, because it looks columns up by name: check,
        /// azon, cikkszam, megnevezes, utolsoleltar, the sum_ columns, osszesen, and for each
        /// warehouse id N the trio rN, rN_ujkeszlet and rN_kulonbseg. A name that does not exist
        /// returns null and the next property access throws.
        /// </summary>
        public void prepareDGV(DataGridView dataGridView1)
        {
            //set column properties
            dataGridView1.Columns["check"].HeaderText = "";
            dataGridView1.Columns["check"].ReadOnly = false;
            dataGridView1.Columns["check"].SortMode = DataGridViewColumnSortMode.Programmatic;
            dataGridView1.Columns["check"].Visible = true;
            dataGridView1.Columns["check"].Width = 25;

            // Kept hidden, but GetKulonbeseg, printing and autosave read it as the product id.
            dataGridView1.Columns["azon"].HeaderText = "Azonosító";
            dataGridView1.Columns["azon"].ReadOnly = true;
            dataGridView1.Columns["azon"].SortMode = DataGridViewColumnSortMode.Programmatic;
            dataGridView1.Columns["azon"].Visible = false;

            dataGridView1.Columns["cikkszam"].HeaderText = "Cikkszám";
            dataGridView1.Columns["cikkszam"].ReadOnly = true;
            dataGridView1.Columns["cikkszam"].SortMode = DataGridViewColumnSortMode.Programmatic;
            dataGridView1.Columns["cikkszam"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;

            dataGridView1.Columns["megnevezes"].HeaderText = "Megnevezés";
            dataGridView1.Columns["megnevezes"].ReadOnly = true;
            dataGridView1.Columns["megnevezes"].SortMode = DataGridViewColumnSortMode.Programmatic;
            dataGridView1.Columns["megnevezes"].Width = 300;

            dataGridView1.Columns["utolsoleltar"].HeaderText = "Utoljára leltározva";
            dataGridView1.Columns["utolsoleltar"].ReadOnly = true;
            dataGridView1.Columns["utolsoleltar"].SortMode = DataGridViewColumnSortMode.Programmatic;
            dataGridView1.Columns["utolsoleltar"].Width = 300;
            dataGridView1.Columns["utolsoleltar"].Visible = false;

            dataGridView1.Columns["sum_szallitolevel1"].Visible = false; 
            dataGridView1.Columns["sum_gyujtoszamla1"].Visible = false;
            dataGridView1.Columns["sum_foglalas1"].Visible = false; 
            dataGridView1.Columns["sum_bizomanyikihelyezes1"].Visible = false; 
            dataGridView1.Columns["sum_keszletcsokkentesek1"].Visible = false; 

            // Includes warehouses the user has no right to, so every trio in the table is
            // configured, either hidden or shown.
            List<Raktar> raktarak = Adattar.GetRaktarak(csakHaJogaVanHozza:false);
            DataGridViewColumn column;
            
            column = dataGridView1.Columns["osszesen"];
            column.HeaderText = "Összesen";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.Programmatic;

            foreach (Raktar raktar in raktarak)
            {
                bool visible = false;
                // A column is shown when the user may count in any warehouse or the warehouse is
                // the one the application currently uses; for example, without that right only the
                // current warehouse's trio can become visible.
                if(JogosultsagKezelo.HasRight(JogosultsagAltalanos.BarmelyRaktarbanLeltarozhat) || MainWindow.CurrentApp.Raktar.Azonosito == raktar.Azonosito)
                {
                    visible = true;
                }

                column = dataGridView1.Columns["r" + raktar.Azonosito.ToString()];
                // Unchecked warehouses have all three columns hidden, whatever the user's rights.
                if(!_cblRaktarak.CheckedItems.Contains(raktar))
                {
                    column = dataGridView1.Columns["r" + raktar.Azonosito.ToString()];
                    column.Visible = false;
                    column = dataGridView1.Columns["r" + raktar.Azonosito.ToString() + "_ujkeszlet"];
                    column.Visible = false;
                    column = dataGridView1.Columns["r" + raktar.Azonosito.ToString() + "_kulonbseg"];
                    column.Visible = false;

                }
                else
                {
                    column = dataGridView1.Columns["r" + raktar.Azonosito.ToString()];
                    column.HeaderText = raktar.Nev;
                    column.ReadOnly = true;
                    column.SortMode = DataGridViewColumnSortMode.Programmatic;
                    column.Width = 50;
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column.Visible = visible;
                    // Display indexes 13, 14 and 15 put the current warehouse's stock, new stock
                    // and difference columns side by side.
                    if (raktar.Azonosito == MainWindow.CurrentApp.Raktar.Azonosito) { column.DisplayIndex = 13; }

                    column = dataGridView1.Columns["r" + raktar.Azonosito.ToString() + "_ujkeszlet"];
                    column.HeaderText = "Új készlet " + raktar.Nev;
                    column.DefaultCellStyle.Font = FormazasiBeallitasok.Bold10;
                    column.ValueType = typeof(double);
                    column.SortMode = DataGridViewColumnSortMode.Programmatic;
                    column.Width = 50;
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column.Visible = visible;
                    // A new-stock column is editable exactly when it is visible.
                    column.ReadOnly = !visible;
                    if (raktar.Azonosito == MainWindow.CurrentApp.Raktar.Azonosito) { column.DisplayIndex = 14; }

                    column = dataGridView1.Columns["r" + raktar.Azonosito.ToString() + "_kulonbseg"];
                    column.HeaderText = "Különbség " + raktar.Nev;
                    column.ValueType = typeof(double);
                    column.ReadOnly = true;
                    column.SortMode = DataGridViewColumnSortMode.Programmatic;
                    column.Width = 50;
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column.Visible = visible;
                    if (raktar.Azonosito == MainWindow.CurrentApp.Raktar.Azonosito) { column.DisplayIndex = 15; }
                }
            }
        }
        #region Events

        public void _btnLeltar_Click(object sender, EventArgs e)
        {
            // The warning is skipped when autosave is on, since every typed value has then already
            // been saved.
            if(dataGridView1.RowCount > 0 && !_autosave.Checked) {
                if (!MainWindow.Biztosan("A lista nem üres. Ha újból lekéri a listát az el nem mentett értékek elvesznek. Biztosan folytatja a műveletet?")) { return; }
            }
            _btnkereses.Enabled = true;
            // Ending and restarting the wait indicator resets it, and the sleep then blocks the UI
            // thread for half a second before the query.
            Varakoztatas.end();
            Varakoztatas.start();
            System.Threading.Thread.Sleep(500);
            int sorrend = cbxRendezes.SelectedIndex + 1;
            try
            {
                // The two checkboxes limit the list to products marked for counting and to rows
                // with entered values.
                dt = Adattar.GetLeltar1(sorrend, _csakkorrekciozando.Checked, _csakertekek.Checked);
                BindingSource bindingSource = new BindingSource();
                bindingSource.DataSource = dt;
                dataGridView1.DataSource = bindingSource;
                prepareDGV(dataGridView1);
            }
            catch (Exception ex)
            {
                Varakoztatas.end();
                MainWindow.HibaUzenet(ex.Message);
            }
            finally
            {
                Varakoztatas.end();
            }
            // Runs whether the load succeeded or not, so differences gathered for the old table
            // are dropped.
            _kulonbsegek.Clear();
        }
        void DataGridView1CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

        }

        /// <summary>
        /// Finalizes the correction: checks the closing right, asks for confirmation, pauses
        /// Adatlekeresek, rebuilds the differences, passes each one to Kiegyenlites, commits, runs
        /// the stock correction and offers to print. Adatlekeresek.START in the finally block is
        /// paired with the STOP before the transaction.
        /// </summary>
        void BtnKiegyenlitesClick(object sender, EventArgs e)
        {
            if (!JogosultsagKezelo.HasRight(JogosultsagAltalanos.LeltariKorrekcioLezarasa))
            {
                MainWindow.HibaUzenet("Ön nem rendelkezik megfelelő jogosultsággal a leltár lezárásához!");
                return;
            }
            if (!MainWindow.Biztosan("Biztosan végrehajtja a leltárkorrekciót?"))
            {
                return;
            }

            Adatlekeresek.STOP();
            // The transaction is begun on the connection ConnectionHandler returns, and the
            // committed flag below records whether Commit was reached.
            NpgsqlTransaction transaction = ConnectionHandler.getConnection().BeginTransaction();
            bool committed = false;
            Varakoztatas.start();
            try
            {
                bool csakKijeloltet = _csakkijeloltet.Checked;
                GetKulonbeseg(csakKijeloltet);
                foreach(var kulonbseg in _kulonbsegek)
                {
                    Adattar.Kiegyenlites(kulonbseg);
                }
                transaction.Commit();
                committed = true;
                // Runs after the commit, so a failure here does not roll back the committed
                // entries and leads to the "already done" message.
                Adattar.KeszletKorrekcioLeltarAlapjan();
                Varakoztatas.end();
                if (MainWindow.Biztosan("A leltári korrekció befejeződött!" + Environment.NewLine + "Szeretne korrekciós listát nyomtatni?"))
                {
                    Nyomtatas(csakKijeloltet: csakKijeloltet);
                }
                Varakoztatas.end();
            }
            catch(Exception ex)
            {
                // Rollback is attempted only before the commit; the message also depends on the
                // flag, telling whether the balancing itself went through.
                if (!committed) { transaction.Rollback(); }
                Varakoztatas.end();
                MainWindow.HibaUzenet((committed ? "A kiegyenlítés megtörtént, de az azt követő lépés sikertelen! \n" : "Kiegyenlítés sikertelen! Az elvégzett műveletek visszavonásra kerültek. \n") + ex.Message);
            }
            finally
            {
                Varakoztatas.end();
                Adatlekeresek.START();
            }
        }
        /// <summary>
        /// Rebuilds _kulonbsegek from dt, walking warehouses in the outer loop and rows in the
        /// inner one. A row counts when the selection checkbox is off or its check cell reads true,
        /// and the warehouse is ticked in the checklist. Difference cells that do not parse as a
        /// number, such as empty ones, are skipped, while zero differences are kept. For example, 2
        /// ticked warehouses and 3 rows with numeric differences give 6 entries.
        /// </summary>
        private void GetKulonbeseg(bool csakKijeloltet=false)
        {
            _kulonbsegek.Clear();
            List<Raktar> raktarak = Adattar.GetRaktarak(csakHaJogaVanHozza: false);
            foreach (Raktar raktar in raktarak)
            {
                if (_cblRaktarak.CheckedItems.Contains(raktar))
                {
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        bool check = false;
                        // Column 0 is the check column, and an empty or DBNull value fails
                        // TryParse, which leaves the row unchecked.
                        Boolean.TryParse(dr.ItemArray[0].ToString(), out check);

                        if (!_csakkijeloltet.Checked || check)
                        {
                            double diff;
                            if (double.TryParse(dr["r" + raktar.Azonosito.ToString() + "_kulonbseg"].ToString(), out diff))
                            {
                                // The product carries only its id here, read from the hidden azon
                                // column.
                                Termek termek = new Termek { Azonosito = Int32.Parse(dr["azon"].ToString()) };
                                Dictionary<Termek, double> kulonbsegek = new Dictionary<Termek, double>();
                                kulonbsegek.Add(termek, diff);

                                Dictionary<int, Dictionary<Termek, double>> kiegyenlitesek = new Dictionary<int, Dictionary<Termek, double>>();
                                kiegyenlitesek.Add(raktar.Azonosito, kulonbsegek);

                                _kulonbsegek.Add(kiegyenlitesek);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Saves the entered differences without closing the correction, after a Yes/No question
        /// that warns about overwriting stored values.
        /// </summary>
        void BtnMentesClick(object sender, EventArgs e)
        {
            DialogResult r = MessageBox.Show("Biztosan elmenti a bevitt adatokat és felülírja a már adatbázisban lévő értékeket?", "Figyelem!", MessageBoxButtons.YesNo);
            if (r == DialogResult.Yes)
            {
                Varakoztatas.end();
                Varakoztatas.start();
                System.Threading.Thread.Sleep(500);
                try
                {
                    // Called without an argument, so the saved set follows the warehouse checklist
                    // and the selection checkbox as read inside GetKulonbeseg.
                    GetKulonbeseg();
                    Adattar.SaveKeszletKiegyenlitesek(_kulonbsegek);
                }
                catch (Exception ex)
                {
                    Varakoztatas.end();
                    MainWindow.HibaUzenet("A leltári adatok mentése sikertelen!\n" + ex.Message);
                    // Returning from the catch skips the success message, and the finally block
                    // still ends the wait indicator.
                    return;
                }
                finally
                {
                    Varakoztatas.end();
                }
                MainWindow.Sikerult("A leltári adatok mentése befejeződött!");
            }
           
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The file name includes the current short time string.
            MainWindow.ListaExportalasa("leltar_korrekcio" + DateTime.Now.ToShortTimeString() + ".txt", dataGridView1);
        }

        
        /// <summary>
        /// Runs the stock correction from the saved inventory without finalizing it, and reports
        /// how many products differed before and after; for example, 12 before and 0 after.
        /// </summary>
        private void btnKeszletKorrekcio_Click(object sender, EventArgs e)
        {
            DialogResult r = MessageBox.Show("Biztosan készletkorrekciót szeretne végezni a leltár alapján?", "Figyelem!", MessageBoxButtons.YesNo);
            if (r == DialogResult.Yes)
            {
                int count = 0;
                int countAfter = 0;
                Varakoztatas.start();
                try
                {
                    count = Adattar.KeszletKorrekcioMennyisegetLekerdez();
                    Adattar.KeszletKorrekcioLeltarAlapjan();
                    countAfter = Adattar.KeszletKorrekcioMennyisegetLekerdez();
                }
                catch (Exception)
                {
                    Varakoztatas.end();
                    MainWindow.HibaUzenet("A készletkorrekció nem sikerült!");
                    return;
                }
                finally
                {
                    Varakoztatas.end();
                }
                MainWindow.Informacio("A művelet befejeződött", "A készletfrissítés befejeződött!\n" +
            "A frissítés előtt " + count + " termék készlete tért el, a befejezés után " + countAfter + "");
            }
        }

        /// <summary>
        /// Deletes stored, not yet closed correction rows for every warehouse the user may count
        /// in, taken from all warehouses and not only the ticked ones.
        /// </summary>
        void button1_Click(object sender, EventArgs e)
        {
            if (MainWindow.Biztosan("Biztosan törli a mentett leltári adatokat?" + Environment.NewLine + "Az ÖSSZES bevitt, még le nem zárt adat törlődni fog."))
            {
                string raktarak = "";
                foreach (Raktar raktar in Adattar.GetRaktarak(csakHaJogaVanHozza:false))
                {
                    if(JogosultsagKezelo.HasRight(JogosultsagAltalanos.BarmelyRaktarbanLeltarozhat) || JogosultsagKezelo.HasRight(MainWindow.CurrentApp.User, raktar))
                    {
                        // Builds a comma-separated id list with a trailing comma; for ids 1 and 3
                        // this gives "1,3,", and the Substring below trims it to "1,3".
                        raktarak += raktar.Azonosito.ToString() + ",";
                    }
                }
                // With no permitted warehouse the list stays empty and nothing is deleted.
                if (raktarak == "") { return; }
                DBCore.Order("DELETE FROM leltarikorrekcio WHERE raktarazon IN (" + raktarak.Substring(0, raktarak.Length - 1) + ") ");
            }
        }
        #endregion

        /// <summary>
        /// Quick search: finds the first row whose article number or factory code contains the
        /// text, or whose barcode equals it, comparing in lower case. If nothing matches, it stays
        /// on the current row, or row 0 when there is none. The gyarikod and vonalkod columns are
        /// read from dt even though prepareDGV does not configure them.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            // Returns on empty text or an empty grid, so the Rows[index] access below always has a
            // row.
            if (txtKereso.Text == "") { return; }
            if (dataGridView1.Rows.Count == 0) { return; }
            int index = dataGridView1.CurrentRow == null ? 0 : dataGridView1.CurrentRow.Index;
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["cikkszam"].Value.ToString().ToLower().Contains(txtKereso.Text.ToLower()) ||
                   row.Cells["gyarikod"].Value.ToString().ToLower().Contains(txtKereso.Text.ToLower()) ||
                   row.Cells["vonalkod"].Value.ToString().ToLower() == txtKereso.Text.ToLower())
                {
                    index = row.Index;
                    break;
                }
            }
            dataGridView1.Rows[index].Selected = true;
            // When shown, jumps to the current warehouse's new-stock cell so the counted amount can
            // be typed at once.
            if (dataGridView1.Columns["r" + MainWindow.CurrentApp.Raktar.Azonosito.ToString() + "_ujkeszlet"].Visible) { dataGridView1.CurrentCell = dataGridView1["r" + MainWindow.CurrentApp.Raktar.Azonosito.ToString() + "_ujkeszlet", index]; }
            dataGridView1.Focus();

            // An exact barcode hit clears the box so the next scan starts empty, while a text
            // match keeps the text for another search.
            if (dataGridView1.Rows[index].Cells["vonalkod"].Value.ToString().ToLower() == txtKereso.Text.ToLower())
            {
                txtKereso.Text = "";
            }
        }

        private void txtKereso_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the button.
            if (e.KeyCode == Keys.Return) { button2_Click(sender, e); }
        }

        /// <summary>
        /// Double-clicking a difference cell that holds zero or is empty sets its value to null; a
        /// non-numeric value shows an error instead. Cells outside _kulonbseg columns are ignored.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if(e.RowIndex < 0) { return; }
            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            object value = cell.Value;
            string column = dataGridView1.Columns[e.ColumnIndex].Name;
            if(!column.Contains("_kulonbseg"))
            {
                return;
            }
            double v = 0;

            if(cell.Value != null && !double.TryParse(value.ToString(), out v))
            {
                MainWindow.HibaUzenet("A beírt érték nem konvertálható számma!");
                return;
            }

            if (v == 0) { cell.Value = null; }
        }


        /// <summary>
        /// A right click opens the product window for the current row, looking the product up by
        /// the value in cell index 2, which is expected to be the cikkszam column after check and
        /// azon.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (dataGridView1.SelectedCells.Count > 0)
                {
                    Termek termek = Adattar.GetTermekByCikkszam(dataGridView1.CurrentRow.Cells[2].Value.ToString());
                    if (termek != null) { MainWindow.CurrentApp.MDIShow(typeof(Ablakok.Termekek.termekAdatai), new object[] { termek, null }); }
                }
            }
        }

        /// <summary>
        /// Wired to CellEndEdit in the designer. It handles only new-stock cells: it works out the
        /// new value, writes it and its difference into dt, and with autosave on saves that single
        /// difference at once.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            object value = cell.Value;
            string column = dataGridView1.Columns[e.ColumnIndex].Name;
            if(!column.Contains("_ujkeszlet"))
            {
                return;
            }
            if (value == null || value.ToString() == "") { return; }
            double valueModifier = 0d;

            // A leading + or - marks a relative entry. The sign is stripped, and the number is
            // added to or subtracted from the value the cell held before editing.
            if(value.ToString().Substring(0,1) == "+")
            {
                valueModifier = 1d;
                value = value.ToString().Substring(1);
            }
            else if(value.ToString().Substring(0,1) == "-")
            {
                valueModifier = -1d;
                value = value.ToString().Substring(1);
            }

            double v = 0;
            
            if(!double.TryParse(value.ToString(),out v))
            {
                MainWindow.HibaUzenet("A beírt érték nem konvertálható számma!");
                return;
            }
            try
            {
                // The warehouse id comes from the column name: "r5_ujkeszlet" splits on '_' to
                // "r5", and removing "r" leaves 5.
                int raktarazon = Convert.ToInt32(column.Split('_')[0].Replace("r",""));
                double keszlet = Convert.ToDouble(dt.Rows[e.RowIndex]["r" + raktarazon.ToString()]);
                if (v<0 && v<keszlet)
                {
                    MainWindow.HibaUzenet("A beírt szám nem engedélyezett irányba módosítaná a készletet!");
                    v = keszlet;
                }

                if(valueModifier != 0d)
                {
                    // Tag holds the pre-edit value stored by CellBeginEdit. With 10 before the
                    // edit, "+3" gives 13 and "-4" gives 6. If Tag does not parse, the exception
                    // lands in the catch below and is shown.
                    v = double.Parse(dataGridView1.Tag.ToString()) + (v * valueModifier);
                }
               
                dt.Rows[e.RowIndex]["r" + raktarazon.ToString() + "_ujkeszlet"] = v;

                // The difference is the new count minus the recorded stock; for stock 8 and new
                // count 13 it is 5, and for new count 6 it is -2.
                double diff = v - keszlet;

                dt.Rows[e.RowIndex]["r" + raktarazon.ToString() + "_kulonbseg"] = diff;

                if(_autosave.Checked)
                {
                    // Autosave replaces the shared list with just this cell, so a bulk action
                    // afterwards has to rebuild it, which GetKulonbeseg does.
                    _kulonbsegek.Clear();
                    var currentrow = dt.Rows[e.RowIndex];
                    double diffa = 0;
                    if (!double.TryParse(currentrow["r" + raktarazon.ToString() + "_kulonbseg"].ToString(), out diffa))
                    {
                        throw new Exception("Érvénytelen szám!");
                    }

                    TermekSzuro szuro = new TermekSzuro();
                    szuro.Rejtett = true;
                    szuro.Azonosito = Int32.Parse(currentrow["azon"].ToString());

                    // Rejtett is set on the filter, and [0] throws when no product matches; that
                    // exception is shown by the catch below.
                    Termek termek = Adattar.GetTermekek(szuro)[0];
                    Dictionary<Termek, double> kulonbsegek = new Dictionary<Termek, double>();
                    kulonbsegek.Add(termek, diffa);

                    Dictionary<int, Dictionary<Termek, double>> kiegyenlitesek = new Dictionary<int, Dictionary<Termek, double>>();
                    kiegyenlitesek.Add(raktarazon, kulonbsegek);

                    _kulonbsegek.Add(kiegyenlitesek);
                    Adattar.SaveKeszletKiegyenlitesek(_kulonbsegek);
                }
            }
            catch(Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// Groups the non-zero differences by warehouse for ticked warehouses the user may count
        /// in, filtering rows with the selection checkbox, and prints only when at least one entry
        /// exists. With elonezet true it asks LeltariKorrekciotNyomtat for a preview.
        /// </summary>
        private void Nyomtatas(bool elonezet = false, bool csakKijeloltet = false)
        {
            List<Raktar> raktarak = Adattar.GetRaktarak(csakHaJogaVanHozza: false);
            try
            {
                GetKulonbeseg();
                Dictionary<Raktar, List<LeltariKorrekcio>> korrekcios = new Dictionary<Raktar, List<LeltariKorrekcio>>();
                foreach (DataRow item in dt.Rows)
                {
                    bool check = false;
                    Boolean.TryParse(item.ItemArray[0].ToString(), out check);
                    if (!_csakkijeloltet.Checked || check)
                    {
                        Termek termek = new Termek { Azonosito = Int32.Parse(item["azon"].ToString()) };
                        // The average purchase price is fetched once per row and shared by all of
                        // that row's warehouses.
                        double atlagar = Adattar.GetBeszerzesiAtlagAr(termek);
                        foreach (var raktar in raktarak)
                        {
                            if (_cblRaktarak.CheckedItems.Contains(raktar))
                            {
                                if (JogosultsagKezelo.HasRight(JogosultsagAltalanos.BarmelyRaktarbanLeltarozhat) || MainWindow.CurrentApp.Raktar.Azonosito == raktar.Azonosito)
                                {
                                    double diff;
                                    // A difference that does not parse leaves diff at 0, so empty
                                    // cells are skipped just like zero ones.
                                    double.TryParse(item["r" + raktar.Azonosito.ToString() + "_kulonbseg"].ToString(), out diff);
                                    if (diff != Convert.ToDouble(0))
                                    {
                                        LeltariKorrekcio egy = new LeltariKorrekcio();
                                        egy.Kulonbozet = Convert.ToDouble(item["r" + raktar.Azonosito.ToString() + "_kulonbseg"]);
                                        egy.Megnevezes = item["cikkszam"]?.ToString() + " " + item["megnevezes"]?.ToString();
                                        egy.Raktar = raktar;
                                        egy.RegiMennyiseg = Convert.ToDouble(item["r" + raktar.Azonosito.ToString()]);
                                        egy.atlagar = atlagar;
                                        if (!korrekcios.ContainsKey(raktar)) { korrekcios.Add(raktar, new List<LeltariKorrekcio>()); }
                                        korrekcios[raktar].Add(egy);
                                    }
                                }
                            }
                        }
                    }
                }
                if (korrekcios.Count > 0) { LeltariKorrekcioNyomtatasa.LeltariKorrekciotNyomtat(korrekcios, elonezet); }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A korrekciós listát nem sikerült kinyomtatni: \n" + ex.Message);
            }
        }

        /// <summary>
        /// Colours difference cells by sign: green for a surplus, red for a shortage, pale yellow
        /// for exactly zero. Values that do not parse keep the default style.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            string column = dataGridView1.Columns[e.ColumnIndex].Name;
            if (!column.Contains("_kulonbseg")) { return; }
            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            object value = cell.Value;
            double v;
            if (double.TryParse(value.ToString(), out v))
            {
                if (v > 0)
                {
                    e.CellStyle.BackColor = Color.FromArgb(188, 222, 180);
                }
                else if (v < 0)
                {
                    e.CellStyle.BackColor = Color.FromArgb(255, 188, 188);
                }
                else
                {
                    e.CellStyle.BackColor = Color.FromArgb(255, 255, 200);
                }
            }
        }

        /// <summary>
        /// Tab inside the grid sends focus back to the search box with its text selected, ready for
        /// the next product.
        /// </summary>
        private void dataGridView1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                txtKereso.Focus();
                txtKereso.SelectAll();
                e.Handled = true;
            }
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Suppresses Tab and Enter in the grid so they do not move the current cell; the KeyUp
            // handler above then handles Tab.
            if(e.KeyCode== Keys.Tab || e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
            }
        }


        private void lblGyorskereso_Click(object sender, EventArgs e)
        {
        }

        private void txtKereso_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// For every row and every warehouse the user may count in, an empty difference is filled
        /// as if the count were zero. For example, stock 7 gets difference -7 and new stock 0. The
        /// warehouse checklist is not consulted here.
        /// </summary>
        private void _nullazas_Click(object sender, EventArgs e)
        {
            if(!MainWindow.Biztosan("Biztosan nullázza azokat az értékeket, amik jelenleg üresek?\nNullázáskor az automatikus mentés nem működik."))
            {
                return;
            }

            raktarak = Adattar.GetRaktarak(csakHaJogaVanHozza: false);

            try
            {
                Varakoztatas.start();
                foreach(DataRow sor in dt.Rows)
                {
                    foreach (Raktar raktar in raktarak)
                    {
                        if (JogosultsagKezelo.HasRight(JogosultsagAltalanos.BarmelyRaktarbanLeltarozhat) || MainWindow.CurrentApp.Raktar.Azonosito == raktar.Azonosito)
                        {
                            // Values are written straight into dt, so CellEndEdit does not fire
                            // and nothing is autosaved, as the confirmation text says.
                            if (sor["r" + raktar.Azonosito.ToString() + "_kulonbseg"].ToString() == "")
                            {
                                // If the stock cell does not parse, Double.Parse throws; rows
                                // already changed stay changed and the error is shown.
                                sor["r" + raktar.Azonosito.ToString() + "_kulonbseg"] = (Double.Parse(sor["r" + raktar.Azonosito].ToString())*-1);
                                sor["r" + raktar.Azonosito.ToString() + "_ujkeszlet"] = 0;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                MainWindow.HibaUzenet("Hiba a nullázás során: " + ex.Message);
                return;
            }
            finally
            {
                Varakoztatas.end();
            }
            MainWindow.Informacio("A nullázás befejeződött", "Az értékek nullázása befejeződött, szükség esetén zárja le a korrekciót, vagy mentse a beírt értékeket!");
        }

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Stores the pre-edit value for the relative + and - entry in
            // dataGridView1_CellValueChanged.
            dataGridView1.Tag = dataGridView1.CurrentCell.Value;
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            // Opens a print preview of the current differences.
            Nyomtatas(true, false);
        }

        private void _kivalasztas_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void _btnBovites_Click(object sender, EventArgs e)
        {
            // Switches between the collapsed first row and the full panel, which holds the zeroing
            // button, the filter checkboxes and the warehouse list.
            _panelTop.Height = _panelTop.Height==65?210:65;
        }

        private void _adatgyujto_Click(object sender, EventArgs e)
        {
            MainWindow.CurrentApp.MDIShow(typeof(LeltarAdatgyujtorol));
        }

        /// <summary>
        /// Sets every warehouse in the list to the checkbox's state. Column visibility follows on
        /// the next list load through prepareDGV, while GetKulonbeseg and printing read the ticks
        /// directly.
        /// </summary>
        private void _cbRaktarSelect_CheckedChanged(object sender, EventArgs e)
        {
            for(int i = 0; i < _cblRaktarak.Items.Count; i++)
            {
                _cblRaktarak.SetItemChecked(i, ((CheckBox)sender).Checked);
            }
        }
    }
}
