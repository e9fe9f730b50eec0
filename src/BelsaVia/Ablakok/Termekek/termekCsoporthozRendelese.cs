/*
 * A window for assigning filtered products to product groups. The text boxes and check boxes are
 * mapped to filter keys and handed, with the overflow label and search button, to a
 * TermekSzuroFront, whose grid is then docked into panelFill. The user checks groups in
 * clbCsoportok, selects grid rows and adds each selected product to every checked group through
 * Adattar. Other buttons select or clear the grid's rows, export the grid, or open a separate
 * window for removal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Termekek
{
    partial class termekCsoporthozRendelese : Form
    {
        private List<TermekCsoport> csoportok;
        /// <summary>
        /// Maps each filter check box to the key string TermekSzuroFront uses for it; txbes does
        /// the same for the text boxes.
        /// </summary>
        private Dictionary<CheckBox, string> ckbes = new Dictionary<CheckBox, string>();
        private Dictionary<TextBox, string> txbes = new Dictionary<TextBox, string>();
        private TermekSzuroFront termekSzuroFront;
        private BindingSource bsCsoportbeliek = new BindingSource();

        private string[] egyeniTulajdonsagok = new string[12];
        private Label[] lblEgyeniTulajdonsagok = new Label[12];
        private TextBox[] txbEgyeniTulajdonsagok = new TextBox[12];

        public termekCsoporthozRendelese()
        {
            try
            {
                this.InitializeComponent();

                txbes.Add(txbVonalkod, "vonalkod");
                txbes.Add(txbCikkszam, "cikkszam");
                txbes.Add(txbGyariKod, "gyariKod");
                txbes.Add(txbMegnevezes, "megnevezes");
                txbes.Add(txbSzabadSzavasKereso, "szabadszavas");

                ckbes.Add(ckbAkcios, "akcios");
                ckbes.Add(ckbCsakhaSzettbenSzerepel, "csakszett");

                // Docking the grid with Fill right after this makes the given point and size
                // irrelevant to its final layout.
                termekSzuroFront = new TermekSzuroFront(this, new Point(10, 299), new Size(892, 275), txbes, ckbes, lblTulcsordulas, true, btnKeres);
                termekSzuroFront.DGW.Parent = panelFill;
                termekSzuroFront.DGW.Dock = DockStyle.Fill;

                // Groups are loaded once here, and the TermekCsoport objects themselves become the
                // list items, which lets getSelectedCsoportok cast them back.
                csoportok = Adattar.getTermekCsoportok();
                foreach (TermekCsoport tc in csoportok)
                {
                    clbCsoportok.Items.Add(tc);
                }
                txbSzabadSzavasKereso.Select();
            }
            catch (ArtException hiba)
            {
                MainWindow.HibaUzenet("Hiba az adatok betöltése közben:\n" + hiba.Message);
            }
        }

        /// <summary>
        /// Walks the items by index and keeps the checked ones in list order; returns an empty list
        /// when nothing is checked.
        /// </summary>
        private List<TermekCsoport> getSelectedCsoportok()
        {
            List<TermekCsoport> list = new List<TermekCsoport>();
            for (int i = 0; i < clbCsoportok.Items.Count; i++)
            {
                if (clbCsoportok.GetItemChecked(i))
                {
                    list.Add((TermekCsoport)clbCsoportok.Items[i]);
                }
            }
            return list;
        }

        private void btnKijeloltKivalasztasa_Click(object sender, EventArgs e)
        {
            // Row indices into DGW.Rows, read before the try, so each index is resolved to its
            // bound Termek below.
            List<int> kijeloltSorok = termekSzuroFront.DGW.KijeloltSorok;
            try
            {
                if (getSelectedCsoportok().Count == 0)
                {
                    MainWindow.HibaUzenet("Nincs kiválasztott csoport!");
                    return;
                }
                foreach (var row in kijeloltSorok)
                {
                    foreach (TermekCsoport csop in getSelectedCsoportok())
                    {
                        // Each selected row is added to every checked group. With no group checked
                        // the method returns earlier, before any row is processed.
                        Adattar.addTermekToCsoport(csop, (Termek)termekSzuroFront.DGW.Rows[row].DataBoundItem);
                    }
                }
                // Reached only if every addition succeeded; if one throws, earlier additions stay
                // and the selection is kept.
                termekSzuroFront.DGW.KijelolesekMegszuntetese();
                MainWindow.Sikerult("A termékek csoporthoz rendelése megtörtént!");
            }
            catch (Exception hiba)
            {
                MainWindow.HibaUzenet("Hiba történt\n" + hiba.Message);
            }
        }

        private void btnMinndentKijelol_Click(object sender, EventArgs e)
        {
            termekSzuroFront.DGW.MindetKijeloli();
        }

        private void btnKijelolestMegszuntet_Click(object sender, EventArgs e)
        {
            termekSzuroFront.DGW.KijelolesekMegszuntetese();
        }

        private void btnTorles_Click(object sender, EventArgs e)
        {
            // Removal happens in the termekCsoportbolTorlese window opened here, not in this form.
            MainWindow.CurrentApp.MDIShow(typeof(termekCsoportbolTorlese));
        }

        private void btnLegyenAkcios_Click(object sender, EventArgs e)
        {
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the grid's current contents under the name "termekek".
            MainWindow.ListaExportalasa("termekek", termekSzuroFront.DGW);
        }
    }
}
