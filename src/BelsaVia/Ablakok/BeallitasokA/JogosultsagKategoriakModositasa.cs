/*
 * Reuses the category dialog to edit or delete stored permission categories. A drop-down replaces
 * the name box and lists cloned categories, choosing one copies its flags into the checkbox
 * column, and checkbox edits change the selected entry. Saving writes that entry through Adattar,
 * deleting removes it, and both then reload the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.BeallitasokA
{
    class JogosultsagKategoriakModositasa : JogosultsagKategoriakKezelese
    {
        /// <summary>
        /// Clones of the stored categories, rebuilt on every refresh; the drop-down binds to this
        /// list.
        /// </summary>
        private List<JogosultsagKategoria> _kategoriak;
        private readonly ComboBox _cbKategoriak = new ComboBox();

        public JogosultsagKategoriakModositasa()
        {
            _txbNev.Visible = false;
            _cbKategoriak.Location = _txbNev.Location;
            _cbKategoriak.Width = _txbNev.Width;
            _cbKategoriak.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbKategoriak.SelectedIndexChanged += CbKategoriakSelectedIndexChanged;
            _panelTop.Controls.Add(_cbKategoriak);
            // Must run after the drop-down is added, since it fills and selects from it; with no
            // stored category it shows an error and closes.
            RefreshKategoriak();

            Button _btnTorol = new Button();
            _btnTorol.Text = "Töröl";
            // Placed 120 pixels right of the save button on the same row, e.g. an X of 396 gives
            // 516.
            _btnTorol.Location = new Point(_btnMentes.Location.X + 120, _btnMentes.Location.Y);
            _btnTorol.Click += BtnTorolClick;
            _panelTop.Controls.Add(_btnTorol);
        }

        void CbKategoriakSelectedIndexChanged(object sender, EventArgs e)
        {
            JogosultsagKategoria kat = (JogosultsagKategoria)_cbKategoriak.SelectedItem;

            for (int i = 0; i < _dgwJogosultsagok.Rows.Count;i++ )
            {
                // A missing key or a null selection throws here and is swallowed, which leaves
                // that row's checkbox as it was.
                try
                {
                    JogosultsagAltalanos alt = (JogosultsagAltalanos)_dgwJogosultsagok[0, i].Value;
                    // Writing column 2 fires CellValueChanged, which stores the same value back
                    // into the selected category.
                    _dgwJogosultsagok[2, i].Value = kat.GetJogosultsagok()[alt];   
                }
                catch (Exception)
                {
                    // ignored
                }
                
            }
        }

        protected override void DGWJogosultsagokCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Unlike the base handler, this one maps the row to a permission by position
            // (ElementAt). It relies on the grid rows being in the key order of the selected
            // category's map, matching how they were added from a fresh category's map.
            if (_dgwJogosultsagok.Columns[e.ColumnIndex].Name != "KategoriabaTartozik")
                return;
            ((JogosultsagKategoria)_cbKategoriak.SelectedItem).GetJogosultsagok()[((JogosultsagKategoria)_cbKategoriak.SelectedItem).GetJogosultsagok().ElementAt(e.RowIndex).Key] =(bool) _dgwJogosultsagok[e.ColumnIndex, e.RowIndex].Value;
        }

        protected override void BtnMentesFelvesz(object sender, EventArgs e)
        {
            try
            {
                JogosultsagKategoria kat = (JogosultsagKategoria) _cbKategoriak.SelectedItem;
                Adattar.SaveJogosultsagkategoria(kat);
                MainWindow.Sikerult("A kategóriát módosítottuk!");
                // Rebuilds the list, reselects the first category and redraws the grid from it.
                RefreshKategoriak();
            }
            catch (Exception f)
            {
                MainWindow.HibaUzenet("A módosítás nem sikerült!\n" + f.Message);
            }
        }

        void RefreshKategoriak()
        {
            if (Adattar.GetJogosultsagKategoriak().Count<1)
            {
                MainWindow.HibaUzenet("Még nincs jogosultságkategóriája! Vegyen fel módosítás előtt egyet!");
                Close();
                return;
            }
            _kategoriak = new List<JogosultsagKategoria>();
            foreach (var jogosultsagKategoria in Adattar.GetJogosultsagKategoriak())
            {
                // Each entry is the result of Clone, and the grid edits act on these entries.
                _kategoriak.Add((JogosultsagKategoria)jogosultsagKategoria.Clone());
            }
            _cbKategoriak.DataSource = _kategoriak;
            _cbKategoriak.SelectedItem = _kategoriak[0];
            CbKategoriakSelectedIndexChanged(this, new EventArgs());

        }

        private void BtnTorolClick(object sender, EventArgs e)
        {
            try
            {
                Adattar.DeleteJogosultsagKategoria((JogosultsagKategoria)_cbKategoriak.SelectedItem);
                MainWindow.HibaUzenet("A kategóriát töröltük!");
                RefreshKategoriak();
            }
            catch (Exception f)
            {
                MainWindow.HibaUzenet(f.Message);
            }
        }
    }
}
