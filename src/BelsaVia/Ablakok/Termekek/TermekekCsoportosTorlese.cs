/*
 * Deletes the products of one chosen product group in a single pass. The constructor fills the
 * group list. The delete button asks for confirmation, collects the group's products through a
 * TermekSzuro filter and deletes them one by one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Termekek
{
    public partial class TermekekCsoportosTorlese : Form
    {
        public TermekekCsoportosTorlese()
        {
            InitializeComponent();
            var csoportok = Adattar.getTermekCsoportok();
            _cbCsoportok.DataSource = csoportok;
            if (csoportok.Count > 0)
            {
                _cbCsoportok.SelectedItem = 0;
            }
        }

        void BtnTorolClick(object sender, EventArgs e)
        {
            if (_cbCsoportok.SelectedItem == null) { MainWindow.HibaUzenet("Nincs kiválasztva csoport!"); return; }
            if (!MainWindow.Biztosan("Biztosan törli a csoporthoz tartozó termékeket?")) return;
            TermekSzuro ts = new TermekSzuro();
            ts.TermekCsoportok = new List<TermekCsoport> {(TermekCsoport)_cbCsoportok.SelectedItem };
            List<Termek> termekek = ts.getTermekek(false);
            int sikeresTorlesek = 0;
            // Each deletion is tried on its own, so a failure adds a row with code, name and
            // reason to the grid and the loop continues; e.g. 10 products with 2 failures report 8
            // successes and list 2 rows.
            foreach (var t in termekek)
            {
                try
                {
                    Adattar.DeleteTermek(t.Azonosito);                    
                    sikeresTorlesek++;
                }
                catch (Exception ex)
                {
                    this._dgvHiba.Rows.Add(t.Cikkszam,t.Megnevezes,ex.Message);

                }
                
            }
            MainWindow.Sikerult(sikeresTorlesek.ToString() + " db termék törlése sikerült!");
        }
    }
}
