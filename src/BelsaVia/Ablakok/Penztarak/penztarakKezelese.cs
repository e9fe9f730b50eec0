/*
 * Lists the cash desks in a read-only grid and opens the penztar window to create or edit one, or
 * deletes the selected desk. refreshPenztarak reloads the list from Adattar and binds it to the
 * grid. The constructor calls it, and the penztar window calls it after saving. The edit and
 * delete buttons share SelectedRowModositVagyTorol, which finds the selected row.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Penztarak
{
    /// <summary>
    /// Pénztárak kezelése
    /// </summary>
    internal partial class penztarakKezelese : Form
    {

        #region Változók

        /// <summary>
        /// The list bound to the grid. It stays null if the first load fails.
        /// </summary>
        private List<Penztar> penztarak;

        #endregion

        #region Initialize

        public penztarakKezelese()
        {
            InitializeComponent();
            refreshPenztarak();
            if (this.penztarak != null)
            {
                dgwPenztarak.Columns["Azonosito"].Visible = false;
                dgwPenztarak.Columns["Nev"].Visible = false;
                dgwPenztarak.Columns["NevPenznem"].Width = 200;
            }
        }

        internal void refreshPenztarak()
        {
            try
            {
                // The grid gets a fresh list on each call. On failure the previous list and
                // binding stay in place.
                this.penztarak = Adattar.GetPenztarak();
                this.dgwPenztarak.DataSource = this.penztarak;
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet($"A pénztárak lekérése közben hiba lépett fel!\n{ex.Message}");
            }
        }

        #endregion

        #region Események

        private void BtnUjPenztarClick(object sender, EventArgs e)
        {
            // The arguments match the penztar constructor. Passing null selects create mode, and
            // passing this lets that window refresh this list.
            MainWindow.CurrentApp.MDIShow(typeof(penztar), new object[] { null, this });
        }

        private void BtnModositClick(object sender, EventArgs e)
        {
            SelectedRowModositVagyTorol(false);
        }

        private void BtnTorolClick(object sender, EventArgs e)
        {
            if (!MainWindow.Biztosan("Biztosan törli a kijelölt pénztárat?")) return;
            SelectedRowModositVagyTorol(true);
            // The grid reloads even after a failed deletion or an invalid selection.
            refreshPenztarak();
        }

        private void SelectedRowModositVagyTorol(bool torol)
        {
            try
            {
                // A negative value means there is no usable selected row. Otherwise it is used as
                // an index into Rows.
                int i = MainWindow.GetSelectedRowId(this.dgwPenztarak);
                if (i >= 0)
                {
                    if (torol)
                    {
                        Adattar.deletePenztar((Penztar)this.dgwPenztarak.Rows[i].DataBoundItem);
                        MainWindow.Sikerult("A pénztárt töröltük!");
                    }
                    else
                    {
                        // The bound desk object itself is passed, so the edit window changes this
                        // same instance.
                        MainWindow.CurrentApp.MDIShow(typeof(penztar), new object[] { this.dgwPenztarak.Rows[i].DataBoundItem, this });
                    }
                }
                else
                {
                    MainWindow.HibaUzenet("Válasszon ki érvényesen egy sort!");
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        #endregion

    }
}
