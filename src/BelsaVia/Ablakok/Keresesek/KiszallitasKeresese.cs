/*
 * Searches deliveries (Kiszallitas) and opens one for editing. The constructor fills the warehouse
 * and user filters, each starting with an "all" entry. It then binds the grid once to an empty
 * List<Kiszallitas> and adjusts the generated columns. It also adds an unbound address column that
 * virtual mode fills from each row's Partner. BtnKeresesClick passes the filter values to
 * Adattar.GetKiszallitasok and refills that same list in place. A right-click or the edit button
 * sends the selected row's object to KiszallitasModositasa through MDIShow.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Ablakok.EgyebMuveletek;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;

namespace BelsaVia.Ablakok.Keresesek
{
    public partial class KiszallitasKeresese : Form
    {
        public KiszallitasKeresese()
        {
            InitializeComponent();
            // Index 1 is "Nem teljesített", so unfulfilled is the default; BtnKeresesClick sends
            // SelectedIndex == 0 as the fulfilled flag.
            _cbTeljesites.SelectedIndex = 1;
            RaktarakatFeltolt();
            FelhasznalokatFeltolt();
            
            // The name lookups below fail if a Kiszallitas property is renamed.
            // Mono: the handle is made before binding (its creation rebinds and drops the generated
            // columns), and a search refills this list (a new binding would drop them as well)
            IntPtr fogantyu = _dgwKiszallitasok.Handle;
            // The grid keeps this list instance for its whole life: BtnKeresesClick casts
            // DataSource back to List<Kiszallitas> and refills it.
            _dgwKiszallitasok.DataSource = new List<Kiszallitas>();
            _dgwKiszallitasok.Columns["Datum"].Width = 100;
            _dgwKiszallitasok.Columns["Datum"].HeaderText = "Kiszállítás dátuma";
            _dgwKiszallitasok.Columns["TeljesitesDatuma"].HeaderText = "Teljesítés dátuma";
            _dgwKiszallitasok.Columns["Raktar"].Width = 80;
            _dgwKiszallitasok.Columns["Raktar"].HeaderText = "Raktár";
            _dgwKiszallitasok.Columns["Felhasznalo"].Width = 80;
            _dgwKiszallitasok.Columns["Felhasznalo"].HeaderText = "Felhasználó";
            _dgwKiszallitasok.Columns["Leiras"].Width = 250;
            _dgwKiszallitasok.Columns["Leiras"].HeaderText = "Megjegyzés";
            _dgwKiszallitasok.Columns["Termekek"].Width = 350;
            _dgwKiszallitasok.Columns["Termekek"].HeaderText = "Termékek";
            // This column has no data property behind it; its cells get values only from
            // _dgwKiszallitasok_CellValueNeeded.
            _dgwKiszallitasok.Columns.Add("SzallitasiCim", "Szállítási cím");
            _dgwKiszallitasok.Columns["SzallitasiCim"].Width = 250;
            _dgwKiszallitasok.Columns["Partner"].Visible = false;
            _dgwKiszallitasok.Columns["AutomatikusTeljesites"].Width = 40;
            _dgwKiszallitasok.Columns["AutomatikusTeljesites"].HeaderText = "Automatikus teljesítés";
            _dgwKiszallitasok.Columns["Teljesitve"].Width = 40;
            _dgwKiszallitasok.Columns["Teljesitve"].HeaderText = "Teljesítve";
            _dgwKiszallitasok.Columns["Azon"].Width = 40;
            // Mono makes no column of the dictionary property; where there is one, it is hidden.
            if (_dgwKiszallitasok.Columns.Contains("Tetelek"))
                _dgwKiszallitasok.Columns["Tetelek"].Visible = false;
            // Turned off only after the columns are set, so later binding changes don't regenerate
            // them and lose the widths and headers.
            _dgwKiszallitasok.AutoGenerateColumns = false;
            // DisplayIndex changes only the on-screen order; the column names and Columns indexes
            // stay the same.
            _dgwKiszallitasok.Columns["Termekek"].DisplayIndex = 3;
            _dgwKiszallitasok.Columns["SzallitasiCim"].DisplayIndex = 4;
            _dgwKiszallitasok.Columns["Teljesitve"].DisplayIndex = 5;
            _dgwKiszallitasok.Columns["AutomatikusTeljesites"].DisplayIndex = 6;
            _dgwKiszallitasok.ReadOnly = true;
            // Virtual mode makes the grid raise CellValueNeeded for the unbound SzallitasiCim
            // column.
            _dgwKiszallitasok.VirtualMode = true;
            _dgwKiszallitasok.CellValueNeeded+=_dgwKiszallitasok_CellValueNeeded;
           _dgwKiszallitasok.CellMouseClick += DGWKiszallitasokCellClick;
            // The button is enabled only when HasRight reports the KiszallitasSzerkesztese right.
            _btnSzerkesztes.Enabled = JogosultsagKezelo.HasRight(JogosultsagAltalanos.KiszallitasSzerkesztese);
        }

        /// <summary>
        /// Bound columns take their values from the data, so only the SzallitasiCim column is
        /// filled here. Its value is built from the row's Partner on every request and isn't
        /// cached.
        /// </summary>
        private void _dgwKiszallitasok_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            string oszlop = _dgwKiszallitasok.Columns[e.ColumnIndex].Name;
            var kisz = (Kiszallitas)_dgwKiszallitasok.Rows[e.RowIndex].DataBoundItem;
            if (oszlop == "SzallitasiCim")
            {
                e.Value=kisz.Partner.CimetKonkatenal();
            }

        }

        /// <summary>
        /// Only right-clicks count. A row-header click (ColumnIndex -1) selects the row without
        /// moving the current cell. A column-header click (RowIndex -1) leaves the selection alone
        /// but still opens whatever row is selected.
        /// </summary>
        private void DGWKiszallitasokCellClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right )
            {
                if (e.RowIndex >= 0)
                {
                    if (e.ColumnIndex >= 0)
                    {
                        _dgwKiszallitasok.CurrentCell = _dgwKiszallitasok.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    }
                    // Clearing first and then selecting the clicked row leaves that one row
                    // selected for KiszallitastMegnyit.
                    _dgwKiszallitasok.ClearSelection();
                    _dgwKiszallitasok.Rows[e.RowIndex].Selected = true;
                }
                KiszallitastMegnyit();
            }
        }

        private void KiszallitastMegnyit()
        {
            int selectedIndex = MainWindow.GetSelectedRowId(_dgwKiszallitasok);
            // A negative id means no selected row, and the method returns without any message.
            if (selectedIndex < 0)
            {
                return;
            }
            
            var kisz = (Kiszallitas)_dgwKiszallitasok.Rows[selectedIndex].DataBoundItem;
            // The list's own element is passed, not the one shown by the current sort.
            MainWindow.CurrentApp.MDIShow(typeof (KiszallitasModositasa), kisz);
        }
        private void FelhasznalokatFeltolt()
        {
            // The "all" entry takes index 0 and is selected before the real users are added. It
            // goes to GetKiszallitasok like any other item.
            _cbFelhasznalo.Items.Add(Felhasznalo.Osszes);
            _cbFelhasznalo.SelectedIndex = 0;
            foreach (var felhasznalo in Adattar.GetFelhasznalok())
            {
                _cbFelhasznalo.Items.Add(felhasznalo);
            }
        }

        private void RaktarakatFeltolt()
        {
            _cbRaktar.Items.Add(Raktar.OsszesRaktar);
            _cbRaktar.SelectedIndex = 0;
            foreach (var raktar in Adattar.GetRaktarak(false))
            {
                _cbRaktar.Items.Add(raktar);
            }
        }
        /// <summary>
        /// Az űrlapon megadott keresési feltételeket összegyűjti és azoknak megf. kiszállításokat betölti.
        /// </summary>
        private void BtnKeresesClick(object sender, EventArgs e)
        {
            try
            {
                // An unchecked date filter becomes MinValue..MaxValue, so it sets no bound. For
                // example, with Kelt checked and Datum unchecked, only the issue-date pickers
                // narrow the search.
                var kiszallitasok = Adattar.GetKiszallitasok(
                _ckbKeltreSzures.Checked ? _dtpKeltTol.Value : DateTime.MinValue,
                _ckbKeltreSzures.Checked ? _dtpKeltIg.Value : DateTime.MaxValue,
                _ckbDatumraSzures.Checked ? _dtpDatumTol.Value : DateTime.MinValue,
                _ckbDatumraSzures.Checked ? _dtpDatumIg.Value : DateTime.MaxValue,
                              _cbTeljesites.SelectedIndex == 0,
                (Raktar)_cbRaktar.SelectedItem,
                (Felhasznalo)_cbFelhasznalo.SelectedItem);
                List<Kiszallitas> lista = (List<Kiszallitas>)_dgwKiszallitasok.DataSource;
                // List<T> raises no change events, so after Clear and AddRange only the
                // CurrencyManager refresh below makes the grid show the new rows.
                lista.Clear();
                lista.AddRange(kiszallitasok);
                ((CurrencyManager)_dgwKiszallitasok.BindingContext[lista]).Refresh();
            }
            catch (Exception exception)
            {
                // An exception from the query call itself comes before Clear, so the earlier
                // results stay on screen.
                MainWindow.HibaUzenet("A keresés nem sikerült!\n" + exception.Message);
            }
        }

        private void BtnSzerkesztesClick(object sender, EventArgs e)
        {
            // Uses the same open path as a right-click.
            KiszallitastMegnyit();
        }
    }
}
