/*
 * Collects a name and a discount percentage for each price category, then saves them as a new
 * KedvezmenyKategoria through Adattar. The constructor relabels the designer's 1-based fields with
 * price category names from Adattar. On save, the handler checks the name, then each percentage,
 * then whether the name is already taken. Only after all three checks does it save and close with
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Termekek
{
    /// <summary>
    /// Új kedvezménykategória felvétele: név és a tíz árkategória kedvezményszázaléka.
    /// </summary>
    public partial class ujKedvezmenyeKategoria : Form
    {
        public ujKedvezmenyeKategoria()
        {
            InitializeComponent();
            try
            {
                // Az árkategóriák nevei 1-től 10-ig; a lista első eleme az 1. árkategória.
                List<Arkategoria> arkategoriak = Adattar.GetTermekArkategoriaElnevezesek();
                // List item i-1 names field i. A shorter list leaves the remaining labels at their
                // designer text.
                for (int i = 1; i <= KedvezmenyKategoria.KATEGORIAK_SZAMA && i <= arkategoriak.Count; i++)
                {
                    lblKategoriak[i].Text = arkategoriak[i - 1].Nev;
                }
            }
            catch (Exception ex)
            {
                // The dialog still opens, with the default labels.
                MainWindow.HibaUzenet("Az árkategóriák neveinek lekérése nem sikerült!\n" + ex.Message);
            }
            txbNev.Select();
        }

        private void btnMent_Click(object sender, EventArgs e)
        {
            if (txbNev.Text.Trim() == string.Empty)
            {
                MainWindow.HibaUzenet("Adja meg a kedvezménykategória nevét!");
                return;
            }
            // Slot 0 stays unused so indexes match the fields. A blank field keeps 0; for example,
            // leaving field 3 empty saves 0 for category 3.
            double[] szazalekok = new double[KedvezmenyKategoria.KATEGORIAK_SZAMA + 1];
            for (int i = 1; i <= KedvezmenyKategoria.KATEGORIAK_SZAMA; i++)
            {
                if (txbKategoriak[i].Text == string.Empty)
                {
                    continue;
                }
                // Parsing follows the current culture. Bounds are inclusive, so 100 passes, while
                // 100.5 fails and moves focus to that field.
                if (!double.TryParse(txbKategoriak[i].Text, out szazalekok[i]) || szazalekok[i] < 0 || szazalekok[i] > 100)
                {
                    MainWindow.HibaUzenet("A kedvezmény 0 és 100 közötti szám lehet! (" + lblKategoriak[i].Text + ")");
                    txbKategoriak[i].Select();
                    return;
                }
            }
            // The lookup key is the trimmed name.
            if (Adattar.GetKedvezmenyKategoriaByAzon(txbNev.Text.Trim()) != null)
            {
                MainWindow.HibaUzenet("Ilyen nevű kedvezménykategória már létezik!");
                return;
            }
            try
            {
                Adattar.SaveKedvezmenyKategoria(new KedvezmenyKategoria(txbNev.Text.Trim(), false, szazalekok[1], szazalekok[2], szazalekok[3],
                    szazalekok[4], szazalekok[5], szazalekok[6], szazalekok[7], szazalekok[8], szazalekok[9], szazalekok[10]));
                MainWindow.Sikerult("A kedvezménykategóriát felvettük!");
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // The dialog stays open, so the user can retry.
                MainWindow.HibaUzenet(ex.Message);
            }
        }
    }
}
