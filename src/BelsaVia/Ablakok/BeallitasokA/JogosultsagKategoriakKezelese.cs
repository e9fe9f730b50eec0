/*
 * Builds a dialog for creating a new permission category. Every permission of a fresh
 * JogosultsagKategoria is listed in a grid with a checkbox, each checkbox edit is written straight
 * into that category's permission map, and saving hands the named category to Adattar.
 * JogosultsagKategoriakModositasa reuses the grid layout and the virtual handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.BeallitasokA
{
    public partial class JogosultsagKategoriakKezelese : Form
    {
        /// <summary>
        /// Category being built; its permission map is both the source of the grid rows and the
        /// target of every checkbox change.
        /// </summary>
        private JogosultsagKategoria _kat = new JogosultsagKategoria();
        private readonly SortedDictionary<JogosultsagAltalanos, bool> _jogosultsagok = new SortedDictionary<JogosultsagAltalanos, bool>();

        public JogosultsagKategoriakKezelese()
        {
            InitializeComponent();
            // Column 0 holds the hidden enum value that the handlers read back; column 2, the
            // checkbox column, is the only one they react to.
            _dgwJogosultsagok.Columns.Add("Jogosultsag", "Jogosultsag");
            _dgwJogosultsagok.Columns["Jogosultsag"].Visible = false;
            _dgwJogosultsagok.Columns.Add("Tulajdonsag", "Tulajdonság");
            _dgwJogosultsagok.Columns["Tulajdonsag"].Width = 300;

            DataGridViewCheckBoxColumn tulajdonsag = new DataGridViewCheckBoxColumn();
            tulajdonsag.Name = "KategoriabaTartozik";
            tulajdonsag.HeaderText = "Kategóriába tartozik";
            tulajdonsag.ValueType = typeof(Boolean);
            _dgwJogosultsagok.Columns.Add(tulajdonsag);

            // Rows follow the key order of the new category's map, and each starts unchecked.
            foreach (JogosultsagAltalanos jogosultsag in _kat.GetJogosultsagok().Keys)
            {
                string jogDescription = MainWindow.GetDescription(jogosultsag);
                _dgwJogosultsagok.Rows.Add(jogosultsag,jogDescription,false);
                _jogosultsagok.Add(jogosultsag,false);
            }
            // Attached only after the rows are added. Because the handler is virtual, a subclass's
            // override receives the events.
            _dgwJogosultsagok.CellValueChanged += DGWJogosultsagokCellValueChanged;
        }

        protected virtual void DGWJogosultsagokCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_dgwJogosultsagok.Columns[e.ColumnIndex].Name != "KategoriabaTartozik")
                return;
            JogosultsagAltalanos jogosultsag = (JogosultsagAltalanos) _dgwJogosultsagok.Rows[e.RowIndex].Cells[0].Value;
            // Looks the permission up through the hidden cell, not through the row position.
            _kat.GetJogosultsagok()[jogosultsag] = (bool) _dgwJogosultsagok[e.ColumnIndex, e.RowIndex].Value;
        }

        protected virtual void BtnMentesFelvesz(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(_txbNev.Text))
            {
                MainWindow.HibaUzenet("Adja meg a kategória nevét!");
                return;
            }
            try
            {
                // If adding throws, the name stays set on _kat and the form stays open for another
                // try.
                _kat.Nev = _txbNev.Text;
                Adattar.AddJogosultsagkategoria(_kat);
                MainWindow.Sikerult("A kategóriát felvettük!");
                Close();
            }
            catch (Exception f)
            {
                MainWindow.HibaUzenet("A kategória felvétele nem sikerült!\n" + f.Message);
            }
        }

        private void _btnMindetBejelol_Click(object sender, EventArgs e)
        {
            // Setting each Value raises CellValueChanged, so the category's map is updated as
            // well.
            foreach (DataGridViewRow dgvr in _dgwJogosultsagok.Rows)
            {
                ((DataGridViewCheckBoxCell)dgvr.Cells["KategoriabaTartozik"]).Value = true;
            }
        }
    }
}
