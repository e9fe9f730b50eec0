/*
 * Shows an invoice's lines in a virtual-mode grid so the user can choose among them, with a shop
 * picker bound to Adattar.uzletnevek. The constructor fills the shop list, stores the invoice and
 * calls DGWInit. DGWInit filters the lines into a binding list, hides the generated columns and
 * adds its own named columns. DataGridView1CellValueNeeded then fills each of those cells from the
 * bound SzamlaTetel, chosen by column name.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal partial class SzamlatetelKivalasztasaSzamlabol : Form
    {
        /// <summary>
        /// Set by the second constructor before DGWInit reads it; the parameterless constructor
        /// leaves it null.
        /// </summary>
        protected Szamla KezelendoSzamla;
        
        public SzamlatetelKivalasztasaSzamlabol()
        {
            InitializeComponent();
        }
        public SzamlatetelKivalasztasaSzamlabol(Szamla kezelendoSzamla, bool eloleggel = true)
        {
            InitializeComponent();
            _buttonKivalaszt.BackColor = MainWindow.CurrentApp.FelhasznaloiBeallitasok.LezargombSzine;
            cbxUzletKivalasztasa.DataSource = new BindingSource(Adattar.uzletnevek, null);
            cbxUzletKivalasztasa.DisplayMember = "Value";
            cbxUzletKivalasztasa.ValueMember = "Key";
            // FindString returns the first item whose text starts with the user's default shop, or
            // -1, which leaves nothing selected.
            cbxUzletKivalasztasa.SelectedIndex = cbxUzletKivalasztasa.FindString(MainWindow.CurrentApp.User.AlapUzlet.ToString());

            this.KezelendoSzamla = kezelendoSzamla;
            DGWInit(eloleggel);
        }
        /// <summary>
        /// Finds the cell's value by column name; a name not listed leaves e.Value unset, so that
        /// cell shows empty.
        /// </summary>
        private void DataGridView1CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            SzamlaTetel attekintendoTetel = (SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem;
            switch (dgwTetelek.Columns[e.ColumnIndex].Name)
            {
                case "Cikkszam1":
                    e.Value = attekintendoTetel.Tetel.Cikkszam;
                    break;
                case "Megnevezes1":
                    e.Value = attekintendoTetel.Tetel.Megnevezes;
                    break;
                case "BruttoErtek1":
                    e.Value = attekintendoTetel.BruttoErtek;
                    break;
                case "BruttoErtekOsszesen1":
                    e.Value = attekintendoTetel.BruttoErtekOsszesen;
                    break;
                case "Mennyiseg1":
                    e.Value = attekintendoTetel.Mennyiseg;
                    break;
                default:
                    break;
            }

        }

        private void DGWInit(bool eloleggel)
        {
            dgwTetelek.VirtualMode = true;
            // Keeps lines with zero warranty years; lines of the advance product are kept only
            // when eloleggel is true.
            BindingList<SzamlaTetel> szamlaTetelekGarancia = new BindingList<SzamlaTetel>(KezelendoSzamla.Tetelek.Where(szt => (szt.GarancialisEvekSzama == 0) && (eloleggel || szt.Tetel.Azonosito != Alaposztalyok.Termek.Eloleg.Azonosito)).ToList());
            // When no line is left, an error is shown and Close is called from inside the
            // constructor.
            if(szamlaTetelekGarancia.Count == 0)
            {
                MainWindow.HibaUzenet("A visszárun nem szerepel garancia kiterjesztés nélküli tétel!");
                Close();
                return;
            }
            dgwTetelek.DataSource = szamlaTetelekGarancia;
            foreach (DataGridViewColumn oszlop in dgwTetelek.Columns)
            {
                oszlop.Visible = false;
            }
            dgwTetelek.Columns.Add("Cikkszam1", "Cikkszám");
            dgwTetelek.Columns.Add("Megnevezes1", "Megnevezés");
            dgwTetelek.Columns.Add("BruttoErtek1", "Bruttó érték");
            dgwTetelek.Columns.Add("BruttoErtekOsszesen1", "Bruttó összes");
            dgwTetelek.Columns["Megnevezes1"].Width = 200;
            dgwTetelek.CellValueNeeded += new DataGridViewCellValueEventHandler(DataGridView1CellValueNeeded);
        }
    }
}
