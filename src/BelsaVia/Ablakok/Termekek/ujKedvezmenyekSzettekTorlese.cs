/*
 * Deletes a product set picked by name. The constructor loads all sets, lists their names in the
 * combo box and preselects the first if there is one. On Törlés the chosen name is matched back to
 * its TermekSzett in the kept list, which is passed to Adattar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Termekek
{
    partial class ujKedvezmenyekSzettekTorlese : Form
    {
        readonly List<TermekSzett> szettek;

        public ujKedvezmenyekSzettekTorlese()
        {
            InitializeComponent();

            // Kept so that a chosen name can be mapped back to its object.
            szettek = Adattar.GetTermekSzettek(null);

            foreach (var termekSzett in szettek)
            {
                cbSzettek.Items.Add(termekSzett.Nev);
            }

            if (szettek.Count > 0)
            {
                cbSzettek.SelectedIndex = 0;
            }

            cbSzettek.Select();
        }

        /// <summary>
        /// Returns the first set whose name matches exactly, or null; if two sets share a name, the
        /// earlier one in the list is returned.
        /// </summary>
        TermekSzett getAzonFromList(string nev)
        {
            foreach (var termekSzett in szettek)
            {
                if (termekSzett.Nev == nev)
                {
                    return termekSzett;
                }
            }

            return null;
        }

        void btnTorol_Click(object sender, EventArgs e)
        {
            try
            {
                var sz = getAzonFromList(cbSzettek.Text);
                // A null match skips the delete call.
                if (sz != null)
                {
                    Adattar.DeleteSzett(sz);
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A szett törlése nem sikerült!\n" + ex.Message);
                // On failure the form stays open; only the paths without an exception reach the
                // message and Close below.
                return;
            }

            MainWindow.HibaUzenet("A szett törlése sikerült!\n");
            Close();
        }

        void btnMegse_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
