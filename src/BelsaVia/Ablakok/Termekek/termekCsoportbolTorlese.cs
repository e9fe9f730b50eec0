/*
 * A form for taking products out of a product group. The constructor maps the filter text boxes
 * and check boxes to key strings and passes those maps, with the overflow label and search button,
 * to a TermekSzuroFront, whose grid is then moved into the lower panel. The group combo box is
 * filled from Adattar. Changing its selection updates actCsoport and the hidden group-name box,
 * which is one of the mapped filter fields. The removal button collects the checked grid rows
 * first and then calls Adattar.removeTermekFromCsoport on the current group for each product.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Termekek
{
    partial class termekCsoportbolTorlese : Form
    {
        /// <summary>
        /// Loaded once in the constructor, in the same order as the combo box items. Lookups
        /// compare by Nev, so if two groups share a name the first one wins.
        /// </summary>
        private readonly List<TermekCsoport> csoportok;
        private readonly TermekSzuroFront termekSzuroFront;
        /// <summary>
        /// Null when the list is empty or no name matches. It is refreshed on every combo selection
        /// change.
        /// </summary>
        private TermekCsoport actCsoport;

        /// <summary>
        /// Each control is paired with the key string it is registered under when passed to
        /// TermekSzuroFront.
        /// </summary>
        private readonly Dictionary<CheckBox, string> ckbes = new Dictionary<CheckBox, string>();
        private readonly Label[] lblEgyeniTulajdonsagok = new Label[12];
        private readonly TextBox[] txbEgyeniTulajdonsagok = new TextBox[12];
        private readonly Dictionary<TextBox, string> txbes = new Dictionary<TextBox, string>();
        private string[] egyeniTulajdonsagok = new string[12];

        public termekCsoportbolTorlese()
        {
            try
            {
                // Must run first, because the maps below store the control instances it creates.
                this.InitializeComponent();

                txbes.Add(txbVonalkod, "vonalkod");
                txbes.Add(txbCikkszam, "cikkszam");
                txbes.Add(txbGyariKod, "gyariKod");
                txbes.Add(txbGarancia, "garancia");
                txbes.Add(txbMegnevezes, "megnevezes");
                txbes.Add(txbEgyeni1, "egyeni1");
                txbes.Add(txbEgyeni2, "egyeni2");
                txbes.Add(txbEgyeni3, "egyeni3");
                txbes.Add(txbEgyeni4, "egyeni4");
                txbes.Add(txbEgyeni5, "egyeni5");
                txbes.Add(txbEgyeni6, "egyeni6");
                txbes.Add(txbEgyeni7, "egyeni7");
                txbes.Add(txbEgyeni8, "egyeni8");
                txbes.Add(txbEgyeni9, "egyeni9");
                txbes.Add(txbEgyeni10, "egyeni10");
                txbes.Add(txbEgyeni11, "egyeni11");
                txbes.Add(txbEgyeni12, "egyeni12");
                txbes.Add(txbSzabadSzavasKereso, "szabadszavas");
                // The hidden group-name box is registered like the visible filters, so its text is
                // handed over with them.
                txbes.Add(txbCsoportnev, "csoportok");
                ckbes.Add(ckbAkcios, "akcios");
                ckbes.Add(ckbCsakhaSzettbenSzerepel, "csakszett");

                setEgyeniTulajdonsagokGUI();

                this.termekSzuroFront = new TermekSzuroFront(this, new System.Drawing.Point(10, 299),
                    new System.Drawing.Size(892, 275), txbes, ckbes, lblTulcsordulas, true, btnKeres);
                // Docking to Fill inside panelFill means the panel's layout decides the grid's
                // size, not the point and size passed above.
                this.termekSzuroFront.DGW.Dock = DockStyle.Fill;
                this.termekSzuroFront.DGW.Parent = panelFill;

                csoportok = Adattar.getTermekCsoportok();
                foreach (TermekCsoport csoport in csoportok)
                    cbxCsoport.Items.Add(csoport.Nev);
                // Selecting index 0 raises SelectedIndexChanged, which fills txbCsoportnev and
                // actCsoport. With no groups, nothing is selected and actCsoport stays null.
                if (cbxCsoport.Items.Count > 0)
                    cbxCsoport.SelectedIndex = 0;
                actCsoport = getSelectedCsoport();
                txbSzabadSzavasKereso.Select();
            }
            catch (ArtException ex)
            {
                // Only ArtException is caught here. Any other exception escapes the constructor.
                MainWindow.HibaUzenet("Hiba az adatok betöltése közben:\n" + ex.Message);
            }
        }

        /// <summary>
        /// Matches by the combo box's current text and returns null when nothing matches.
        /// </summary>
        private TermekCsoport getSelectedCsoport()
        {
            foreach (TermekCsoport csoport in csoportok)
            {
                if (csoport.Nev == cbxCsoport.Text) return csoport;
            }
            return null;
        }

        private void setEgyeniTulajdonsagokGUI()
        {
            txbEgyeniTulajdonsagok[0] = this.txbEgyeni1;
            txbEgyeniTulajdonsagok[1] = this.txbEgyeni2;
            txbEgyeniTulajdonsagok[2] = this.txbEgyeni3;
            txbEgyeniTulajdonsagok[3] = this.txbEgyeni4;
            txbEgyeniTulajdonsagok[4] = this.txbEgyeni5;
            txbEgyeniTulajdonsagok[5] = this.txbEgyeni6;
            txbEgyeniTulajdonsagok[6] = this.txbEgyeni7;
            txbEgyeniTulajdonsagok[7] = this.txbEgyeni8;
            txbEgyeniTulajdonsagok[8] = this.txbEgyeni9;
            txbEgyeniTulajdonsagok[9] = this.txbEgyeni10;
            txbEgyeniTulajdonsagok[10] = this.txbEgyeni11;
            txbEgyeniTulajdonsagok[11] = this.txbEgyeni12;

            this.lblEgyeniTulajdonsagok[0] = this.lblEgyeni1;
            this.lblEgyeniTulajdonsagok[1] = this.lblEgyeni2;
            this.lblEgyeniTulajdonsagok[2] = this.lblEgyeni3;
            this.lblEgyeniTulajdonsagok[3] = this.lblEgyeni4;
            this.lblEgyeniTulajdonsagok[4] = this.lblEgyeni5;
            this.lblEgyeniTulajdonsagok[5] = this.lblEgyeni6;
            this.lblEgyeniTulajdonsagok[6] = this.lblEgyeni7;
            this.lblEgyeniTulajdonsagok[7] = this.lblEgyeni8;
            this.lblEgyeniTulajdonsagok[8] = this.lblEgyeni9;
            this.lblEgyeniTulajdonsagok[9] = this.lblEgyeni10;
            this.lblEgyeniTulajdonsagok[10] = this.lblEgyeni11;
            this.lblEgyeniTulajdonsagok[11] = this.lblEgyeni12;

            MainWindow.CurrentApp.SetEgyeniTulajdonsagokGUI(txbEgyeniTulajdonsagok, lblEgyeniTulajdonsagok);
        }

        /// <summary>
        /// Returns grid row indices, not product ids. A cell whose value is null or not a bool
        /// makes the cast throw, and the empty catch counts that row as unchecked.
        /// </summary>
        private List<int> getCheckedIds()
        {
            List<int> ids = new List<int>();
            for (int i = 0; i < termekSzuroFront.DGW.Rows.Count; i++)
            {
                try
                {
                    if ((bool)termekSzuroFront.DGW.Rows[i].Cells["kivalasztott"].Value == true)
                        ids.Add(i);
                }
                catch (Exception) { }
            }
            return ids;
        }

        private void DGW_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A result of -1 means no row is selected, so nothing is toggled.
            int currentRow = MainWindow.GetSelectedRowId(termekSzuroFront.DGW);
            if (currentRow != -1)
            {
                try
                {
                    if ((bool)termekSzuroFront.DGW.Rows[currentRow].Cells["kivalasztott"].Value == true)
                        termekSzuroFront.DGW.Rows[currentRow].Cells["kivalasztott"].Value = false;
                    else
                        termekSzuroFront.DGW.Rows[currentRow].Cells["kivalasztott"].Value = true;
                }
                catch (Exception)
                {
                    // A cell that has never been set holds no bool, so the cast fails and the
                    // first click marks it as checked.
                    termekSzuroFront.DGW.Rows[currentRow].Cells["kivalasztott"].Value = true;
                }
            }
        }

        private TermekCsoport getTermekCsoportFromList(string nev)
        {
            foreach (TermekCsoport csoport in csoportok)
            {
                if (csoport.Nev == nev) return csoport;
            }
            return null;
        }

        /// <summary>
        /// Spaces in the group name are replaced by a fixed marker string before the name is put
        /// into the hidden filter box. For example, a two-word name becomes the two words joined by
        /// that marker.
        /// </summary>
        private void cbxCsoport_SelectedIndexChanged(object sender, EventArgs e)
        {
            string moddifedName = cbxCsoport.Text;
            moddifedName = moddifedName.Replace(" ", "KIM'S_AND_LEO'S_OWN_SEPARATOR");
            txbCsoportnev.Text = moddifedName;
            actCsoport = getTermekCsoportFromList(cbxCsoport.Text);
        }

        private void btnKijeloltKivalasztasa_Click(object sender, EventArgs e)
        {
            // The indices are turned into bound products before the loop, because each removal
            // refreshes the grid and could change what the row indices point to.
            var ids = getCheckedIds();
            List<Termek> termekek = new List<Termek>();
            foreach (int index in ids)
                termekek.Add((Termek)termekSzuroFront.DGW.Rows[index].DataBoundItem);
            foreach (Termek termek in termekek)
            {
                try
                {
                    // The products are taken from the checked rows once, before any removal. The
                    // grid is cleared and refreshed after each removal. A failure shows an error,
                    // and the loop goes on with the next product.
                    Adattar.removeTermekFromCsoport(actCsoport, termek);
                    termekSzuroFront.DGW.KijelolesekMegszuntetese();
                    termekSzuroFront.updateDgw(true);
                }
                catch (Exception ex)
                {
                    MainWindow.HibaUzenet("Hiba történt!\n" + ex.Message);
                }
            }

            // This runs even when no row was checked, so the button always ends with a refresh.
            termekSzuroFront.updateDgw(false);
        }

        private void btnMinndentKijelol_Click(object sender, EventArgs e)
        {
            termekSzuroFront.DGW.MindetKijeloli();
        }

        private void btnKijelolestMegszuntet_Click(object sender, EventArgs e)
        {
            termekSzuroFront.DGW.KijelolesekMegszuntetese();
        }
   

        private void txbGarancia_TextChanged(object sender, System.EventArgs e)
        {
            // Each edit replaces the text with whatever MainWindow.JustNumber returns for it.
            this.txbGarancia.Text = MainWindow.JustNumber(this.txbGarancia.Text);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports whatever rows the grid currently shows, under the name "termekek".
            MainWindow.ListaExportalasa("termekek", termekSzuroFront.DGW);
        }
    }
}
