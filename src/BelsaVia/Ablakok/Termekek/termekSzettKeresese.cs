/*
 * A search window for product sets. A name fragment and an optional single product are passed to
 * Adattar.GetTermekSzettek, and the results fill the grid through the bound szettek list. The
 * product is chosen in a modal termekekKivalasztasa dialog and can be cleared again; it only takes
 * effect at the next search. Double clicking a set opens it in termekSzettekModositasa through
 * MDIShow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Termekek {
    internal partial class termekSzettKeresese : Form {
        /// <summary>
        /// Bound once in the constructor and afterwards only cleared and refilled, so the grid
        /// stays bound to this same list.
        /// </summary>
        private readonly BindingList<TermekSzett> szettek = new BindingList<TermekSzett>();
        /// <summary>
        /// Null means no product filter; it is set only when the product dialog returns OK.
        /// </summary>
        private Termek kivalasztottTermek;

        #region konstruktor

        public termekSzettKeresese() {
            this.InitializeComponent();
            this.dgwSzettek.DataSource = this.szettek;
            // These column names come from the TermekSzett properties and exist only after
            // DataSource is set, so this has to follow the binding.
            // Mono looks a column up by its name case-sensitively: the property is Azon.
            this.dgwSzettek.Columns["Azon"].Visible = false;                    // azonositot nem mutatjuk a felhasznalonak
            this.dgwSzettek.Columns["TermekekMegnevezeseiMennyiseggelString"].Width = 550;
            this.dgwSzettek.DoubleClick += this.dgwSzettek_DoubleClick;
            this.dgwSzettek.Columns["Fixar"].HeaderText = "Fix ár(bruttó)";
        }

        #endregion

        #region esezmenykezeles

        #region kattintas

        private void dgwSzettek_DoubleClick(object sender, EventArgs e) {
            // Any exception raised while opening the set is swallowed, so the user sees no
            // message.
            try {
                int rowId = MainWindow.GetSelectedRowId(this.dgwSzettek);       // lekerdezzuk hogy melyik sora lett kivalasztva a dgw-nek
                // Only a non-negative row id opens the set for editing.
                if (rowId >= 0) {
                    TermekSzett szett = (TermekSzett)this.dgwSzettek.Rows[rowId].DataBoundItem;     // kiszedjuk az adott elemut
                    MainWindow.CurrentApp.MDIShow(typeof(termekSzettekModositasa), szett);
                }
            }
            catch {
            }
        }

        #endregion

        #region Szett keresese

        private void btnKeres_Click(object sender, EventArgs e) {
            try {
                // Cleared before the query, so if the query throws, the grid stays empty and only
                // the error message shows.
                this.szettek.Clear();
                // Holds zero or one product: the chosen one, if any.
                List<Termek> lstTermek = new List<Termek>();
                if (this.kivalasztottTermek != null) {
                    lstTermek.Add(this.kivalasztottTermek);
                }
                List<TermekSzett> szettek = Adattar.GetTermekSzettek(this.txbSzettNeve.Text, lstTermek);
                foreach (TermekSzett szett in szettek) {
                    this.szettek.Add(szett);
                }
            }
            catch (Exception ex) {
                MainWindow.HibaUzenet("A szettek keresése nem sikerült!\n" + ex.Message);
            }
        }

        private void btnTermekKivalasztasa_Click(object sender, EventArgs e) {
            try {
                termekekKivalasztasa ablak = new termekekKivalasztasa();
                ablak.ShowDialog();
                Termek _termek = null;
                // If the dialog closes without OK, the previous product and its text are kept.
                if (ablak.DialogResult == DialogResult.OK) {
                    _termek = ablak.selectedTermek;
                    this.txbTermek.Text = _termek.Megnevezes;
                    this.kivalasztottTermek = _termek;
                }
            }
            catch (Exception ex) {
                MainWindow.HibaUzenet("Hiba történt a termék kiválasztása közben!\n" + ex.Message);
            }
        }

        private void btnTorolTermekKivalasztast_Click(object sender, EventArgs e) {
            // Only the filter is cleared; the grid keeps its rows until the next search.
            this.kivalasztottTermek = null;
            this.txbTermek.Text = string.Empty;
        }

        #endregion

        #endregion
    }
}
