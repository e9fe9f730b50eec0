/*
 * Lets the user view and edit each product's minimum and maximum stock levels for one warehouse.
 * The constructor fills the warehouse combo and preselects a placeholder entry. Choosing a real
 * warehouse loads that warehouse's list as the grid's data source, and InitDGV then sets up the
 * display columns. These columns are unbound and are filled on demand by CellValueNeeded from each
 * row's bound item and the selected warehouse. Edits to the min and max columns are written into
 * the product and saved at once, and a right click opens the data window of the selected row's
 * product.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Npgsql;

namespace BelsaVia.Ablakok.Termekek
{
    public partial class MinMaxKeszletFeltöltes : System.Windows.Forms.Form
    {
        /// <summary>
        /// Választható raktárak listája
        /// </summary>
        private readonly BindingList<Raktar> raktarak;

        /// <summary>
        /// Termék lista nézet inicializálva van-e?
        /// </summary>
        public bool DGVinicializalva { get; set; }

        /// <summary>
        /// Ctor osztálypéldányosítása
        /// </summary>
        public MinMaxKeszletFeltöltes()
        {
            InitializeComponent();

            raktarak = new BindingList<Raktar>(Adattar.GetRaktarak(false));
            // Placeholder with id -1. The selection handler treats this id as nothing chosen and
            // loads no data.
            Raktar valassz = new Raktar(-1, "Válasszon raktárat!");
            raktarak = new BindingList<Raktar>(raktarak.ToList());
            raktarak.Add(valassz);

            if (raktarak.Count < 1)
            {
                MainWindow.HibaUzenet("Még nem rendelkezik raktárral! Vegyen fel egyet!");
                Close();
                return;
            }

            _cbxRaktar.DataSource = raktarak;
            _cbxRaktar.SelectedItem = valassz;
            // The handler is attached only after the placeholder is selected, so binding the combo
            // and preselecting here do not trigger a load.
            _cbxRaktar.SelectedIndexChanged += _cbxRaktar_SelectedIndexChanged;
        }

        /// <summary>
        /// GridView inicializálása
        /// </summary>
        void InitDGV()
        {
            // Columns are added once per form. Picking another warehouse only replaces the data
            // source, whose regenerated bound columns are hidden again here.
            if (DGVinicializalva)
            {
                // On later calls only the columns regenerated from the new bound list need hiding,
                // because the unbound columns added below are still in place.
                foreach (System.Windows.Forms.DataGridViewColumn column in _dgvTermekLista.Columns)
                {
                    if (column.IsDataBound)
                    {
                        column.Visible = false;
                    }
                }
                return;
            }
            // Virtual mode makes the grid ask CellValueNeeded for each unbound cell's value,
            // because the columns added below hold no data of their own.
            _dgvTermekLista.VirtualMode = true;
            //Oszlopnevek kellenek
            Dictionary<string, string> columnNames = new Dictionary<string, string>();

            columnNames.Add("Cikkszam", "Cikkszám");
            columnNames.Add("GyariKod", "Gyárikód");
            columnNames.Add("Megnevezes", "Megnevezés");
            columnNames.Add("keszlet", "Készlet");
            columnNames.Add("rminkeszlet", "Minimum készlet");
            columnNames.Add("rmaxkeszlet", "Maximum készlet");
            columnNames.Add("fogyas", "Fogyás");
            columnNames.Add("szuksegesmennyiseg", "Szükséges mennyiség");
            columnNames.Add("utolsobeszallito", "Utolsó beszállító");

            // The two purchase price columns are added only for users with the right to see
            // purchase prices. Without them, the matching cases in CellValueNeeded are never
            // reached.
            if (JogosultsagKezelo.HasRight(JogosultsagAltalanos.BeszerzesiArakatLathat))
            {
                columnNames.Add("utolsobeszar", "Utolsó bruttó beszerzési ár");
            }
            if (JogosultsagKezelo.HasRight(JogosultsagAltalanos.BeszerzesiArakatLathat))
            {
                columnNames.Add("varhatokoltseg", "Várható bruttó költség");
            }
            

            //Nem látszó oszlopok a gridviewban
            foreach (System.Windows.Forms.DataGridViewColumn column in _dgvTermekLista.Columns)
            {
                // Hides every column generated from the bound list, so that only the unbound
                // columns added below are shown.
                _dgvTermekLista.Columns[column.Name].Visible = false;
            }

            // Counter for DisplayIndex, so the columns are shown in the order the dictionary
            // enumerates them.
            int i = 0;
            //látszó oszlopok a gridviewba
            foreach (var nev in columnNames)
            {
                _dgvTermekLista.Columns.Add(nev.Key, nev.Value);
                _dgvTermekLista.Columns[nev.Key].ReadOnly = true;
                _dgvTermekLista.Columns[nev.Key].DisplayIndex = i++;
                _dgvTermekLista.Columns[nev.Key].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            }

            // Only the min and max columns are editable. The format "# ###" groups thousands with
            // a space, so 1500 displays as 1 500.
            _dgvTermekLista.Columns["rminkeszlet"].DefaultCellStyle.Format = "# ###";
            _dgvTermekLista.Columns["rminkeszlet"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            _dgvTermekLista.Columns["rminkeszlet"].DefaultCellStyle.Font = new System.Drawing.Font(_dgvTermekLista.Font, System.Drawing.FontStyle.Bold);
            _dgvTermekLista.Columns["rminkeszlet"].ReadOnly = false;

            _dgvTermekLista.Columns["rmaxkeszlet"].DefaultCellStyle.Format = "# ###";
            _dgvTermekLista.Columns["rmaxkeszlet"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            _dgvTermekLista.Columns["rmaxkeszlet"].DefaultCellStyle.Font = new System.Drawing.Font(_dgvTermekLista.Font, System.Drawing.FontStyle.Bold);
            _dgvTermekLista.Columns["rmaxkeszlet"].ReadOnly = false;
            
            _dgvTermekLista.AllowUserToResizeColumns = true;
            // Auto-sizing is switched off once the columns exist, so column widths are no longer
            // recomputed by the grid.
            _dgvTermekLista.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            // Set last, so that later warehouse changes take the early branch at the top.
            DGVinicializalva = true;
        }


        /// <summary>
        /// Hiányzó termékek listájának lekérdezése raktárra
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _cbxRaktar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing the placeholder returns early and leaves any previously loaded list in the
            // grid.
            if (((Raktar)_cbxRaktar.SelectedItem).Azonosito == -1)
            {
                return;
            }
            // A new data source regenerates the bound columns. InitDGV must run after this
            // assignment to hide them again.
            _dgvTermekLista.DataSource = Adattar.GetMinMaxListaRaktarra((Raktar)_cbxRaktar.SelectedItem).ToList();
            InitDGV();
        }

        /// <summary>
        /// Hiányzó termékek listájának kitöltése adattal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _dgvHianyzoTermekekLista_CellValueNeeded(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Each value comes from the row's bound product. Stock and the min/max limits are
            // looked up by the warehouse currently selected in the combo.
            HianyzoTermek termek = (HianyzoTermek)_dgvTermekLista.Rows[e.RowIndex].DataBoundItem;
            Raktar raktar = (Raktar)_cbxRaktar.SelectedItem;
            if (termek == null)
            {
                // Rows without a bound item are left empty.
                return;
            }

            switch (_dgvTermekLista.Columns[e.ColumnIndex].Name)
            {
                case "Cikkszam":
                    e.Value = termek.t.Cikkszam;
                    break;
                case "GyariKod":
                    e.Value = termek.t.GyariKod;
                    break;
                case "Megnevezes":
                    e.Value = termek.t.Megnevezes;
                    break;
                case "keszlet":
                    e.Value = termek.t.Keszletek[raktar];
                    break;
                case "fogyas":
                    e.Value = termek.t.Fogyas;
                    break;
                case "rminkeszlet":
                    e.Value = termek.t.minMaxKeszletek[raktar].min;
                    break;
                case "rmaxkeszlet":
                    e.Value = termek.t.minMaxKeszletek[raktar].max;
                    break;
                case "szuksegesmennyiseg":
                    e.Value = termek.HianyzoMennyiseg;
                    break;
                case "utolsobeszallito":
                    e.Value = termek.UtolsoBeszallito;
                    break;
                case "utolsobeszar":
                    // The net last purchase price is raised by the VAT rate given in percent. For
                    // example, a net 1000 at a rate of 27 gives 1000 × 1.27 = 1270.
                    e.Value = termek.UtolsoBeszar * (decimal)(1d + termek.t.AfaBesorolas.Mertek / 100d);
                    break;
                case "varhatokoltseg":
                    // Missing quantity times the gross price: 5 missing at a gross 1270 gives
                    // 6350.
                    e.Value = termek.HianyzoMennyiseg * termek.UtolsoBeszar * (decimal)(1d + termek.t.AfaBesorolas.Mertek / 100d);
                    break;
            }
        }

        /// <summary>
        /// Jobb klikkel cikkadatok megjelenítése
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _dgvTermekLista_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Right)
            {
                return;
            }

            if (_dgvTermekLista.SelectedCells.Count <= 0)
            {
                return;
            }
            // The row comes from the first selected cell, not from the position clicked. Its
            // Cikkszam cell value is used to fetch the product.
            Termek termek = Adattar.GetTermekByCikkszam(_dgvTermekLista.Rows[_dgvTermekLista.SelectedCells[0].RowIndex].Cells["Cikkszam"].Value.ToString(), true);
            if (termek != null)
            {
                termekAdatai ablak = new termekAdatai(termek, null);
                // Shown modeless, so this form stays usable while the product window is open.
                ablak.Show();
            }
        }

        void _dgvTermekLista_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            var cella = _dgvTermekLista.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // EditedFormattedValue is the text as entered in the cell, which is parsed below with
            // decimal.Parse.
            var ertek = cella.EditedFormattedValue;

            var termek = (HianyzoTermek)_dgvTermekLista.Rows[e.RowIndex].DataBoundItem;
            var raktar = (Raktar)_cbxRaktar.SelectedItem;

            try
            {

                switch (_dgvTermekLista.Columns[e.ColumnIndex].Name)
                {
                    case "rminkeszlet":
                        // The new value goes into the product's limits for the selected warehouse.
                        // After the switch, the product's stock data is saved as a whole.
                        termek.t.minMaxKeszletek[raktar].min = decimal.Parse(ertek.ToString());
                        break;
                    case "rmaxkeszlet":
                        termek.t.minMaxKeszletek[raktar].max = decimal.Parse(ertek.ToString());
                        break;
                }
                Adattar.saveTermekKeszletei(termek.t);
            }
            catch
            {
                // A parse failure leaves the in-memory limit unchanged. Any failure, in parsing or
                // in saving, shows the same invalid-quantity message.
                MainWindow.HibaUzenet("Érvénytelen mennyiség!");
            }
        }

    }
}
