/*
 * Turns the inherited permission-category editor into a picker: the name box is hidden and a
 * drop-down list of cloned stored categories takes its place. Choosing a category fills the grid's
 * third column from its UserLevels, and grid edits write back into that clone. Saving sends the
 * selected clone to BelsaVia.Adattar.FelhasznaloAllomanybaMment, the added button sends it to
 * BelsaVia.Adattar.AdattarbaBetolt, and both then reload the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Ablakok.BeallitasokA;
using BelsaVia;

namespace ElveRo
{
    class EditorService : JogosultsagKategoriakKezelese
    {
        /// <summary>
        /// Rebuilt by each reload, and the combo box is bound to it.
        /// </summary>
        List<DiskOptions> kategoriak;
        readonly ComboBox cmbKategoriak = new ComboBox();

        public EditorService()
        {
            _txbNev.Visible = false;
            cmbKategoriak.Location = _txbNev.Location;
            cmbKategoriak.Width = _txbNev.Width;
            cmbKategoriak.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbKategoriak.SelectedIndexChanged += CmbKategoriak_SelectedIndexChanged;

            _panelTop.Controls.Add(cmbKategoriak);

            // If nothing is stored, this reports it, calls Close and returns, but the constructor
            // still goes on to add the assign button.
            OsszesKategoriaMegjelenitese();

            Button btnAssign = new Button
            {
                Text = "Mindenkit erre állít",
                Location = new System.Drawing.Point(_btnMentes.Location.X + 120, _btnMentes.Location.Y),
            };
            btnAssign.Click += BtnAssignClick;

            _panelTop.Controls.Add(btnAssign);
        }

        private void CmbKategoriak_SelectedIndexChanged(object sender, EventArgs e)
        {
            DiskOptions kat = (DiskOptions)cmbKategoriak.SelectedItem;
            // A row whose first cell is not a JogosultsagAltalanos key of the selected category's
            // UserLevels throws inside the try and is skipped, keeping its old third-column value.
            for (int i = 0; i < _dgwJogosultsagok.Rows.Count; i++)
            {
                try
                {
                    JogosultsagAltalanos jog = (JogosultsagAltalanos)_dgwJogosultsagok[0, i].Value;
                    _dgwJogosultsagok[2, i].Value = kat.UserLevels()[jog];
                }
                catch (Exception){}
                
            }
        }

        /// <summary>
        /// Finds the key by position: row e.RowIndex updates the e.RowIndex-th entry of UserLevels,
        /// so the grid rows must follow that collection's enumeration order.
        /// </summary>
        protected override void DGWJogosultsagokCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            ((DiskOptions)cmbKategoriak.SelectedItem).UserLevels()[((DiskOptions)cmbKategoriak.SelectedItem).UserLevels().ElementAt(e.RowIndex).Key] =
                (bool)_dgwJogosultsagok[e.ColumnIndex, e.RowIndex].Value;
        }

        /// <summary>
        /// A mentés gomb eseménykezelőjének felülírása: a kiválasztott kategória mentése.
        /// </summary>
        protected override void BtnMentesFelvesz(object sender, EventArgs e)
        {
            try
            {
                DiskOptions kat = (DiskOptions)cmbKategoriak.SelectedItem;
                BelsaVia.Adattar.FelhasznaloAllomanybaMment(kat);
                BelsaVia.MainWindow.KazettaFrissites("Kategória sikeresen mentve.");
                OsszesKategoriaMegjelenitese();
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.AddResourceType("Hiba történt a kategória mentése közben: "+ ex.Message);
            }

        }

        /// <summary>
        /// A tárolt kategóriák megjelenítése.
        /// </summary>
        private void OsszesKategoriaMegjelenitese()
        {
            if (BelsaVia.Adattar.DolgozokAdatai().Count < 1)
            {
                BelsaVia.MainWindow.AddResourceType("Hiba történt: A program nem tud engedélyezéseket beolvasni.");
                Close();
                return;
            }
            kategoriak = new List<DiskOptions>();
            foreach(DiskOptions item in BelsaVia.Adattar.DolgozokAdatai())
            {
                kategoriak.Add((DiskOptions)item.Clone());
            }
            cmbKategoriak.DataSource = kategoriak;
            cmbKategoriak.SelectedItem = kategoriak[0];
            // Called directly so the grid is filled for kategoriak[0] whether or not the binding
            // above raised SelectedIndexChanged.
            CmbKategoriak_SelectedIndexChanged(this, new EventArgs());
        }

        private void BtnAssignClick(object sender, EventArgs e)
        {
            try
            {
                DiskOptions kat = (DiskOptions)cmbKategoriak.SelectedItem;
                BelsaVia.Adattar.AdattarbaBetolt(kat);
                BelsaVia.MainWindow.AddResourceType("Engedélyek ráállítása különbözőkre sikeres.");
                // Reloading makes fresh clones, so unsaved grid edits on the other categories are
                // dropped.
                OsszesKategoriaMegjelenitese();
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.AddResourceType(ex.Message);
            }
        }
    }
}
