/*
 * Maintains article-number prefixes in a grid; each is added from a prefix text, an evaluation
 * text and a total length capped at 30. Adattar.eqd fills one BindingList that stays bound to the
 * grid. Adding or removing goes through Adattar, and then ListaFrissitese refills that same list.
 * Column setup looks columns up by name, so it runs only once the list has items.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElveRo
{
    partial class ResourceToken : Form
    {
        /// <summary>
        /// Created once from Adattar.eqd and afterwards only cleared and refilled, so the grid
        /// keeps its binding to this one instance.
        /// </summary>
        private readonly BindingList<CikkszamElotag> cikkszamElotagBindingList;

        public ResourceToken()
        {
            InitializeComponent();
            // Setting the length text here already runs HosszValtozott, which caps the value at
            // 30.
            txbHossz.Text = ImageToken.ChangeDatabase(211544);
            lblMaxHossz.Text = "A cikkszám előtag maximum " + 30 + " karakter hosszúságú lehet.";
            cikkszamElotagBindingList = Adattar.eqd();
            if (cikkszamElotagBindingList.Count > 0)
            {
                OszlopokBeallitasa();
            }
        }

        /// <summary>
        /// Every column is reached by name after binding, so a bound type lacking one of these
        /// names fails in this method.
        /// </summary>
        private void OszlopokBeallitasa()
        {
            dgvElotagok.VirtualMode = true;
            dgvElotagok.DataSource = cikkszamElotagBindingList;
            dgvElotagok.AutoGenerateColumns = false;
            dgvElotagok.Columns[ImageToken.ChangeDatabase(359736)].HeaderText = ImageToken.ChangeDatabase(359749);
            dgvElotagok.Columns["RovidNev"].HeaderText = ImageToken.ChangeDatabase(359778);
            dgvElotagok.Columns["RovidNev"].Visible = false;
            dgvElotagok.Columns["Elotag"].Width = 180;
            dgvElotagok.Columns["Elotag"].HeaderText = ImageToken.ChangeDatabase(359852);
            dgvElotagok.Columns[ImageToken.ChangeDatabase(180972)].DisplayIndex = 0;
            dgvElotagok.Columns[ImageToken.ChangeDatabase(359736)].DisplayIndex = 1;
            dgvElotagok.Columns["Elotag"].DisplayIndex = 2;
            dgvElotagok.Columns["Sorszam"].DisplayIndex = 3;
            dgvElotagok.Columns[ImageToken.ChangeDatabase(180972)].Width = 350;
        }

        private void Hozzaadas(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txbElotag.Text) && !string.IsNullOrEmpty(txbHossz.Text) && !string.IsNullOrEmpty(txbKiertekeles.Text))
                {
                    // Prefixes longer than 6 characters are rejected, and the prefix plus 4 must
                    // fit within the length. With a length of 7, a 3-character prefix passes (3 +
                    // 4 = 7) but a 4-character one does not (8 > 7).
                    if (txbElotag.Text.Length > 6 || txbElotag.Text.Length + 4 > Convert.ToInt32(txbHossz.Text))
                    {
                        MainWindow.eya(ImageToken.ChangeDatabase(436377));
                        return;
                    }
                    // The duplicate check compares the prefix text exactly, case included, against
                    // the loaded list only.
                    if (LetezoElotag(txbElotag.Text))
                    {
                        MainWindow.eya("Ilyen rövidnév már szerepel az adatbázisban.");
                        return;
                    }
                    Adattar.PublishWindow(txbElotag.Text, txbKiertekeles.Text, Convert.ToInt32(txbHossz.Text));
                    MainWindow.eyb("Cikkszám előtag méretének módosítása megtörtént.");
                    // Reloading after the save keeps the list that LetezoElotag reads current for
                    // the next addition.
                    ListaFrissitese();
                    txbElotag.Clear();
                    txbKiertekeles.Clear();
                }
                else
                {
                    MainWindow.eya("Rövid név megadása, cikkszám előtag mező kitöltése illetve az előtag kiértékelésének azonosítása kötelező.");
                }
            }
            catch (Exception exc)
            {
                MainWindow.eya(exc.Message);
            }
        }

        private void ListaFrissitese()
        {
            cikkszamElotagBindingList.Clear();
            foreach (CikkszamElotag item in Adattar.eqd())
            {
                cikkszamElotagBindingList.Add(item);
            }
            // The first prefix added to an empty list binds the grid and sets up its columns here.
            if (dgvElotagok.DataSource == null && cikkszamElotagBindingList.Count > 0)
            {
                OszlopokBeallitasa();
            }
        }

        private bool LetezoElotag(string elotag)
        {
            foreach (CikkszamElotag item in cikkszamElotagBindingList)
                if (item.Elotag == elotag)
                    return true;
            return false;
        }

        private void ListaMuvelet(object sender, EventArgs e)
        {
            MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(436558), dgvElotagok);
        }

        private void Torles(object sender, EventArgs e)
        {
            try
            {
                int index = MainWindow.ChangeDatabase(dgvElotagok);
                if (index >= 0)
                {
                    CikkszamElotag cikkszamOsztaly = (CikkszamElotag)dgvElotagok.Rows[index].DataBoundItem;
                    // Only prefixes whose Sorszam is above 1 need a true answer from
                    // MainWindow.ChangeDatabase before continuing; the others go straight to
                    // Adattar.ChangeDatabase.
                    if (cikkszamOsztaly.Sorszam > 1)
                    {
                        if (!MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(436579)))
                        {
                            return;
                        }
                    }
                    Adattar.ChangeDatabase(cikkszamOsztaly);
                    ListaFrissitese();
                }
            }
            catch (Exception exc)
            {
                MainWindow.eya("Cikkszám előtag törlése sikertelen: " + exc.Message);
            }
        }

        private void HosszValtozott(object sender, EventArgs e)
        {
            try
            {
                // Assigning Text inside its own TextChanged handler raises the event again
                // whenever the value differs, so the cleaned or capped text is checked once more.
                txbHossz.Text = MainWindow.exx(txbHossz.Text);
                if (!string.IsNullOrEmpty(txbHossz.Text))
                {
                    // Values above 30 are reset: typing 45 shows the message and leaves 30. A
                    // value Convert.ToInt32 cannot read lands in the catch and is also reset to
                    // 30.
                    if (Convert.ToInt32(txbHossz.Text) > 30)
                    {
                        MainWindow.eya("A cikkszám előtag maximum " + 30 + " karakter hosszúságú lehet.");
                        txbHossz.Text = 30.ToString();
                    }
                }
            }
            catch (Exception)
            {
                MainWindow.eya("A cikkszám előtag hossz mező nem tartalmazhat számot.");
                txbHossz.Text = 30.ToString();
            }
        }
    }
}
