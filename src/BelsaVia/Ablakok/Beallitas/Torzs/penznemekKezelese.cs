/*
 * Lists the currencies from Adattar in a read-only grid. From there the user can add, modify or
 * delete a currency, refresh rates through Adattar.getValutaarfolyamok and toggle the start-up
 * refresh setting. After each add, modify or delete, the grid and both combo boxes are reloaded
 * from Adattar. A cross-rate panel converts an amount between two chosen currencies: each text
 * box's TextChanged handler parses its value into arfolyam1 or arfolyam2, and
 * keresztArfolyamSzamolasa writes the converted value into the other box. The modositott flag
 * stops the resulting TextChanged from recalculating back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Beallitas.Torzs
{
    /// <summary>
    /// Pénznemek, árfolyamok kezelése
    /// </summary>
    internal partial class penznemekKezelese : Form
    {
        #region privates
        /// <summary>
        /// Reassigned by every DGWRefresh and CbxRefresh call; getArfolyamFromList reads whichever
        /// list it holds last.
        /// </summary>
        private BindingList<Penznem> lstPenznem;
        /// <summary>
        /// Amount in the first cross-rate currency; it starts at 1 to match the "1" in its box.
        /// </summary>
        private double arfolyam1 = 1;
        /// <summary>
        /// Converted amount in the second cross-rate currency.
        /// </summary>
        private double arfolyam2;
        /// <summary>
        /// Set when code, not the user, is about to change a cross-rate box, so that box's
        /// TextChanged only clears the flag instead of recomputing.
        /// </summary>
        bool modositott;
        #endregion //privates

        #region general
        /// <summary>
        /// Nezetkezelo konstruktor
        /// </summary>
        public penznemekKezelese()
        {
            this.InitializeComponent();
            lstPenznem = new BindingList<Penznem>(Adattar.GetPenznemek());
            modositott = false;
            this.DGWInit();
            this.CbxRefresh(cbxKeresztArfolyam1);
            this.CbxRefresh(cbxKeresztArfolyam2);
            if (cbxKeresztArfolyam1.Items.Count > 0)
                cbxKeresztArfolyam1.SelectedIndex = 0;
            if (cbxKeresztArfolyam2.Items.Count > 0)
                cbxKeresztArfolyam2.SelectedIndex = 0;
            txbKeresztArfolyam1.Text = "1";
            txbKeresztArfolyam2.Text = "1";
            // Fills the second box from one unit of the first currency; with rates 400 and 1 it
            // shows 400 with two decimals.
            keresztArfolyamSzamolasa(2);
            // Assigning true raises CheckedChanged, which saves the settings again with the same
            // value.
            this.ckbInditaskoriFrissites.Checked =
                MainWindow.CurrentApp.FelhasznaloiBeallitasok.AutomatikusInditaskoriValutaarfolyamFrissites;
        }

        /// <summary>
        /// Pénznemek dgw betoltese.
        /// </summary>
        private void DGWInit()
        {
            // Binding creates the columns from Penznem's properties; the lookups below by name
            // rely on those property names.
            dgwArfolyamok.DataSource = lstPenznem;
            dgwArfolyamok.Columns["Jel"].DisplayIndex = 0;
            dgwArfolyamok.Columns["Jel"].HeaderText = "Pénznem jele";
            dgwArfolyamok.Columns["Jel"].Width = 70;
            dgwArfolyamok.Columns["Nev"].DisplayIndex = 1;
            dgwArfolyamok.Columns["Nev"].HeaderText = "Megnevezés";
            dgwArfolyamok.Columns["Nev"].Width = 100;
            dgwArfolyamok.Columns["Arfolyam"].DisplayIndex = 2;
            dgwArfolyamok.Columns["Arfolyam"].HeaderText = "Árfolyam(1 db hány Ft)";
            dgwArfolyamok.Columns["Arfolyam"].Width = 100;
            dgwArfolyamok.Columns["Tizedesjegy"].DisplayIndex = 3;
            dgwArfolyamok.Columns["Tizedesjegy"].HeaderText = "Tizedesjegyek száma";
            dgwArfolyamok.Columns["Tizedesjegy"].Width = 80;

            // Azonosito is hidden from view, but BtnModifyClick and btnDelete_Click still read it
            // from the cells.
            dgwArfolyamok.Columns["Azonosito"].Visible = false;
            dgwArfolyamok.Columns["IsForint"].Visible = false;
        }

        /// <summary>
        /// CbxRefresh mt, 
        /// Minden pénznem hozzáadása
        /// </summary>
        /// <param name="cbx"></param>
        private void CbxRefresh(ComboBox cbx)
        {
            try
            {

                // Each call fetches a fresh list from Adattar, so refreshing both combo boxes
                // queries it twice.
                this.lstPenznem = new BindingList<Penznem>(Adattar.GetPenznemek());
                cbx.Items.Clear();
                foreach (Penznem item in lstPenznem)
                {
                    // Only the currency sign goes into the combo; getArfolyamFromList later finds
                    // the rate by matching that sign.
                    cbx.Items.Add(item.Jel);
                }
                // Selecting index 0 raises SelectedIndexChanged, which recomputes the cross rate.
                if (cbx.Items.Count > 0)
                    cbx.SelectedIndex = 0;
            }
            catch (Exception z)
            { MainWindow.HibaUzenet("A pénznemek betöltése nem sikerült!\n" + z.Message); }
        }

        /// <summary>
        /// DGW frissites
        /// </summary>
        private void DGWRefresh()
        {
            try
            {
                this.lstPenznem = new BindingList<Penznem>(Adattar.GetPenznemek());
                this.dgwArfolyamok.DataSource = this.lstPenznem;
            }
            catch (Exception z)
            { MainWindow.HibaUzenet("A pénznemek betöltése nem sikerült!\n" + z.Message); }
        }

        /// <summary>
        /// frissites kiváltó esemény
        /// </summary>
        internal delegate void frissit();

        #endregion //general

        #region events
        /// <summary>
        /// BtnAddPenznemClick mt, 
        /// Új pénznem hozzáadása
        /// </summary>
        private void BtnAddPenznemClick(object sender, EventArgs e)
        {
            // The add dialog is modal; once it closes, whether or not anything was added, the grid
            // and both combos are reloaded.
            var z = new penzenemFelvetele();
            z.ShowDialog();
            this.DGWRefresh();
            this.CbxRefresh(cbxKeresztArfolyam1);
            this.CbxRefresh(cbxKeresztArfolyam2);
        }

        /// <summary>
        /// BtnModifyClick mt, 
        /// Pénznemek módosítása
        /// </summary>
        private void BtnModifyClick(object sender, EventArgs e)
        {
            // -1 means no row is selected, and the button then does nothing.
            int Kivalasztott = MainWindow.GetSelectedRowId(this.dgwArfolyamok);
            if (Kivalasztott == -1)
                return;
            // The record is rebuilt from the row's cell values, so the edit dialog works on a new
            // Penznem rather than an object in lstPenznem.
            int azon = (int)this.dgwArfolyamok.Rows[Kivalasztott].Cells["azonosito"].Value;
            string nev = this.dgwArfolyamok.Rows[Kivalasztott].Cells["nev"].Value.ToString();
            string jel = this.dgwArfolyamok.Rows[Kivalasztott].Cells["jel"].Value.ToString();
            int tizedesJegy = Convert.ToInt32(this.dgwArfolyamok.Rows[Kivalasztott].Cells["tizedesjegy"].Value);
            double arf = System.Convert.ToDouble(dgwArfolyamok.Rows[Kivalasztott].Cells["Arfolyam"].Value.ToString());
            var x = new Penznem(azon, jel, nev, arf, tizedesJegy);
            penznemModosit z = new penznemModosit(x);

            // After the modal dialog closes, saved or cancelled, everything is reloaded from
            // Adattar so the stored values are shown.
            z.ShowDialog();
            this.DGWRefresh();
            this.CbxRefresh(cbxKeresztArfolyam1);
            this.CbxRefresh(cbxKeresztArfolyam2);
        }

        /// <summary>
        /// getArfolyamFromList mt
        /// Arfolyamok visszaadása
        /// </summary>
        /// <param name="azon"></param>
        /// <returns></returns>
        private double getArfolyamFromList(string azon)
        {
            // Linear search by currency sign; the first match wins.
            foreach (Penznem item in lstPenznem)
            {
                if (item.Jel == azon)
                    return item.Arfolyam;
            }
            // 0 is returned for a sign not in the list, including empty combo text when nothing is
            // selected.
            return 0;
        }

        /// <summary>
        /// 0: txbArfolyam2 változott
        /// 2: txbArfolyam1 változott
        /// </summary>
        /// <param name="Modositando"></param>
        private void keresztArfolyamSzamolasa(int Modositando)
        {
            // Modositando names the box the user changed, and the other box receives the result;
            // the rates are forint per unit, so the amount converts through forints.
            switch (Modositando)
            {
                case 0:   // txbArfolyam2
                    double Kulso = this.getArfolyamFromList(this.cbxKeresztArfolyam1.Text);
                    double Cell = this.getArfolyamFromList(this.cbxKeresztArfolyam2.Text);
                    // Example: first rate 400, second rate 1 and 800 in the second box give
                    // arfolyam1 = 800 * 1 / 400 = 2.
                    this.arfolyam1 = this.arfolyam2 * Cell / Kulso;
                    // The flag is raised only if the text will change; an unchanged Text raises no
                    // TextChanged that could clear it.
                    this.modositott = this.txbKeresztArfolyam1.Text != string.Format("{0:0.00}", this.arfolyam1);
                    this.txbKeresztArfolyam1.Text = System.Convert.ToString(string.Format("{0:0.00}", this.arfolyam1));
                    break;
                case 2:   // txbArfolyam1
                    double Kulso2 = this.getArfolyamFromList(this.cbxKeresztArfolyam1.Text);
                    double Cell2 = this.getArfolyamFromList(this.cbxKeresztArfolyam2.Text);
                    // Example: arfolyam1 = 2, first rate 400 and second rate 1 give arfolyam2 = 2
                    // * 400 / 1 = 800, shown with two decimals.
                    this.arfolyam2 = this.arfolyam1 * Kulso2 / Cell2;
                    this.modositott = this.txbKeresztArfolyam2.Text != string.Format("{0:0.00}", this.arfolyam2);
                    this.txbKeresztArfolyam2.Text = System.Convert.ToString(string.Format("{0:0.00}", this.arfolyam2));
                    break;
                // Any other value, including 1, changes nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// txbKeresztArfolyamTextChange
        /// Ha változott a keresztárfolyam1 értéke
        /// </summary>
        private void txbKeresztArfolyam1_TextChanged(object sender, EventArgs e)
        {
            // An empty box, such as while the user clears it before typing, is ignored and keeps
            // the previous arfolyam1.
            if (this.txbKeresztArfolyam1.Text != "")
            {
                // When the flag is set, this change came from keresztArfolyamSzamolasa writing
                // into this box, so it is only consumed.
                if (!this.modositott)
                {
                    try
                    {
                        // If parsing fails, the flag stays set, so the reset to "1" in the catch
                        // is consumed by the nested TextChanged instead of recomputing.
                        this.modositott = true;
                        this.arfolyam1 = System.Convert.ToDouble(this.txbKeresztArfolyam1.Text);
                        this.keresztArfolyamSzamolasa(2);
                    }
                    catch (System.FormatException)
                    {
                        MainWindow.HibaUzenet("Hibás input!");
                        // Resets this side to 1 without recalculating the other box.
                        this.arfolyam1 = 1;
                        this.txbKeresztArfolyam1.Text = "1";
                    }
                }
                else
                    this.modositott = false;
            }
        }

        /// <summary>
        /// Ha változott a keresztárfolyam1 pénznemtípus
        /// </summary>
        private void cbxKeresztArfolyam1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new first currency keeps arfolyam1 and recomputes the second box.
            this.keresztArfolyamSzamolasa(2);
        }

        /// <summary>
        /// Ha változott a keresztárfolyam2 értéke
        /// </summary>
        private void txbKeresztArfolyam2_TextChanged(object sender, EventArgs e)
        {
            if (this.txbKeresztArfolyam2.Text != "")
            {
                if (!this.modositott)
                {
                    try
                    {
                        this.modositott = true;
                        this.arfolyam2 = System.Convert.ToDouble(this.txbKeresztArfolyam2.Text);
                        // Case 0 derives arfolyam1 back from the amount typed in this box.
                        this.keresztArfolyamSzamolasa(0);
                    }
                    catch (System.FormatException)
                    {
                        MainWindow.HibaUzenet("Hibás input!");
                        this.arfolyam2 = 1;
                        this.txbKeresztArfolyam2.Text = "1";
                    }
                }
                else
                    this.modositott = false;
            }
        }

        /// <summary>
        /// Ha változott a keresztárfolyam2 pénznemtípus
        /// </summary>
        private void cbxKeresztArfolyam2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This uses case 2 as well: a new second currency keeps arfolyam1 and recomputes the
            // second box, overwriting what was typed there.
            this.keresztArfolyamSzamolasa(2);
        }
        #endregion //events

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // At least one currency must remain; the count comes from the list loaded last.
            if (lstPenznem.Count > 1)
            {
                int index = MainWindow.GetSelectedRowId(dgwArfolyamok);    //melyik sor van kiválasztva?
                // The "HUF" row is refused, and short-circuit evaluation calls
                // MainWindow.Biztosan() only once a deletable row is selected.
                if ((index != -1) && (dgwArfolyamok.Rows[index].Cells["jel"].Value.ToString() != "HUF") &&
                MainWindow.Biztosan())
                {
                    try
                    {
                        // ArtException is reported; other exceptions are not caught here.
                        Adattar.DeletePenznem((int)dgwArfolyamok.Rows[index].Cells["azonosito"].Value);
                    }
                    catch (ArtException x)
                    {
                        MainWindow.HibaUzenet("A törlés nem sikerült:\n" + x.Message);
                    }
                    // The reload runs whether the delete succeeded or raised ArtException.
                    DGWRefresh();
                    this.CbxRefresh(cbxKeresztArfolyam1);
                    this.CbxRefresh(cbxKeresztArfolyam2);
                }
                else
                    if ((index != -1) && (dgwArfolyamok.Rows[index].Cells["jel"].Value.ToString() == "HUF"))
                        MainWindow.HibaUzenet("Ez a tétel nem törölhető!");
            }
            else
                MainWindow.HibaUzenet("Nem lehet az összes pénznemet törölni!");
        }

        private void btnFrissites_Click(object sender, EventArgs e)
        {
            // DGWRefresh is handed to Adattar as a frissit callback, so Adattar decides when the
            // grid reloads.
            frissit delegateToFrissit = new frissit(DGWRefresh);
            Adattar.getValutaarfolyamok(delegateToFrissit);
            // The success message is shown as soon as getValutaarfolyamok returns, without
            // checking any outcome.
            MainWindow.Sikerult("A valuta árfolyamak frissítése megtörtént!");
        }

        private void ckbInditaskoriFrissites_CheckedChanged(object sender, EventArgs e)
        {
            // Every toggle writes the setting and saves all user settings through Adattar
            // immediately.
            MainWindow.CurrentApp.FelhasznaloiBeallitasok.AutomatikusInditaskoriValutaarfolyamFrissites = this.ckbInditaskoriFrissites.Checked;
            Adattar.SaveFelhasznaloiBeallitasok(MainWindow.CurrentApp.FelhasznaloiBeallitasok);
        }

    }
}
