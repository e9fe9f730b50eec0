/*
 * Lists consignment warehouses in a grid and shows the sum and average of the selected cells in
 * the bottom label. The refresh button loads the rows from Adattar, and the manage button opens
 * BizomanyiRaktarKezelese for the warehouse on the first selected cell's row, then closes this
 * list.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.BizomanyiKihelyezesek.BIZK_UJ
{
    public partial class BizomanyiRaktarLista : Form
    {
        BindingList<BizomanyiRaktarListaITEM> lista = new BindingList<BizomanyiRaktarListaITEM>();
        public BizomanyiRaktarLista()
        {
            InitializeComponent();
            _dgv.DataSource = lista;
            // The grid builds its columns from the public properties of BizomanyiRaktarListaITEM,
            // so these names must match property names or the lookup returns null.
            _dgv.Columns["Osszdarab"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            _dgv.Columns["Osszertek"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            _dgv.Columns["Osszertek"].DefaultCellStyle.Format = "n0";
        }

        private void _dgv_SelectionChanged(object sender, EventArgs e)
        {
            if (_dgv.SelectedCells.Count> 0)
            {
                decimal osszeg;
                osszeg=0;
                foreach (DataGridViewCell c in _dgv.SelectedCells)
                {
                    decimal szam;
                    szam= 0;
                    // A cell value that does not parse as a decimal in the current culture counts
                    // as 0. For cells 10, "abc" and 20, the label shows 3 cells, sum 30.00 and
                    // average 10.00.
                    decimal.TryParse(Convert.ToString(c.Value), out szam);
                    osszeg += szam;
                }
                _info.Text = _dgv.SelectedCells.Count + " db kijelölt cella összege: " + string.Format("{0:0,0.00}",osszeg) +"      Átlaga: "+ string.Format("{0:0,0.00}",Math.Round(osszeg / _dgv.SelectedCells.Count, 2));

            }
        }

        private void _frissit_Click(object sender, EventArgs e)
        {
            try
            {
            // Each refresh replaces the data source with a new list, so the grid shows the rows
            // from the latest query.
            _dgv.DataSource = new BindingList<BizomanyiRaktarListaITEM>(Adattar.getBizomanyiRaktarLista());
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A bizományi raktárak lekérdezése nem sikerült: " + ex.Message);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if(_dgv.SelectedCells.Count>0) 
            {
                // The warehouse comes from the row of the first selected cell, even when cells on
                // several rows are selected.
                MainWindow.CurrentApp.MDIShow(typeof(BizomanyiRaktarKezelese), new object[] { ((BizomanyiRaktarListaITEM)_dgv.Rows[_dgv.SelectedCells[0].RowIndex].DataBoundItem).Raktar });
                Close();
            }
        }
    }
}
