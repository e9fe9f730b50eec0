/*
 * Shows Folozesibizonylat records in a grid, prints the selected one, and takes one over when its
 * scanned code is entered. Each query replaces the grid's data source with a fresh list from the
 * data store. A query runs once at construction and again after every scan attempt, so the grid
 * shows the result of the takeover.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Penztarak.Folozes {
    public partial class FolozesLista : Form {
        public FolozesLista() {
            InitializeComponent();
            _dgv.DataSource = new BindingList<Alaposztalyok.Folozesibizonylat>();
            _lekerdezes_Click(this, EventArgs.Empty);
        }

        private void _lekerdezes_Click(object sender, EventArgs e) {
            _dgv.DataSource = new BindingList<Alaposztalyok.Folozesibizonylat>(Adattar.getFolozesek());
        }
        private void _dgv_SelectionChanged(object sender, EventArgs e) {
            // Printing reads SelectedRows[0], so the button is enabled only while at least one row
            // is selected.
            _nyomtatas.Enabled = _dgv.SelectedRows.Count >= 1;
        }

        private void _nyomtatas_Click(object sender, EventArgs e) {
            if(_dgv.SelectedRows.Count >= 1) {
                Adattar.FolozesNyomtatasa((Alaposztalyok.Folozesibizonylat)_dgv.SelectedRows[0].DataBoundItem);
            }
        }

        private void txbAzonosito_KeyDown(object sender, KeyEventArgs e) {
            int folozesAzon;
            if((e.KeyCode != Keys.Return)) {
                return;
            }
            // Only text longer than four characters that starts with FLZS, in any letter case, is
            // handled. For example, "flzs123" gives id 123. Any other text is left in the box as
            // typed.
            if ((txbAzonosito.Text.Length > 4) && (txbAzonosito.Text.Substring(0, 4).ToUpper() == "FLZS"))
            {
                try
                {
                    folozesAzon = int.Parse(txbAzonosito.Text.Substring(4));
                    Adattar.folozesAtvetele(folozesAzon);
                    MainWindow.Sikerult("A fölözés átvétele sikerült!");
                }
                catch (System.Exception ex)
                {
                    MainWindow.HibaUzenet("A fölözés átvétele nem sikerült: " + ex.Message);
                }
                // The box is cleared and the grid queried again whether the takeover worked or
                // failed, including when int.Parse rejects a non-numeric suffix.
                txbAzonosito.Text = "";
                _lekerdezes.PerformClick();
                return;
            }
        }
    }
}
