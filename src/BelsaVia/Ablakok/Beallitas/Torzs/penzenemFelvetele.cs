using System;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;


namespace BelsaVia.Ablakok.Beallitas.Torzs
{
    /// <summary>
    /// Új pénznem felvétele (jel, név, árfolyam, tizedesjegyek); az Adattar.AddPenznem minden
    /// felhasználóhoz hozzárendeli.
    /// </summary>
    internal partial class penzenemFelvetele : Form
    {
        public penzenemFelvetele()
        {
            this.InitializeComponent();
            // Defaults to "0" so that Convert.ToInt32 has a number to parse if the field is never
            // edited.
            _txbTizedesjegyek.Text = "0";
            this.txbJele.Select();
        }

        private void BtnAddClick(object sender, EventArgs e)
        {
            try
            {
                Penznem penznem = new Penznem(txbJele.Text.Trim(), txbNeve.Text.Trim(), System.Convert.ToDouble(txbArfolyama.Text));
                penznem.Tizedesjegy = System.Convert.ToInt32(_txbTizedesjegyek.Text);
                Adattar.AddPenznem(penznem);
                // Reached only after AddPenznem succeeds; on error the dialog stays open so the
                // input can be corrected.
                Close();
            }
            catch (ArtException x)
            {
                MainWindow.HibaUzenet("A felvétel nem sikerült:\n" + x.Message);
            }
            catch (FormatException)
            {
                MainWindow.HibaUzenet("Hibás input formátum!\n");
            }
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        private void TxbTizedesjegyekTextChanged(object sender, EventArgs e)
        {
            // Assigning Text raises TextChanged again. The loop settles once JustNumber returns
            // the text unchanged.
            _txbTizedesjegyek.Text = MainWindow.JustNumber(_txbTizedesjegyek.Text);
        }
    }
}
