/*
 * Edits one currency record in a modal dialog. The constructor copies the passed Penznem into the
 * text boxes. The modify button writes the boxes back onto that same object and hands it to
 * Adattar.ModifyPenznem. For a record whose IsForint is true, only the decimal-places box stays
 * editable.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;


namespace BelsaVia.Ablakok.Beallitas.Torzs
{
    /// <summary>
    /// Pénznem, árfolyam módosítása
    /// </summary>
    internal partial class penznemModosit : Form
    {
        /// <summary>
        /// The caller's object; edits are applied to it in place.
        /// </summary>
        readonly Penznem _penznem;

        public penznemModosit(Penznem inPenznem)
        {
            this.InitializeComponent();
            _penznem = inPenznem;
            txbArfolyama.Text = _penznem.Arfolyam.ToString();
            txbJele.Text = _penznem.Jel;
            txbNeve.Text = _penznem.Nev;
            _txbTizedesjegyek.Text = _penznem.Tizedesjegy.ToString();
            if (inPenznem.IsForint)
            {
                this.txbArfolyama.Enabled = false;
                this.txbJele.Enabled = false;
                this.txbNeve.Enabled = false;
            }
            this.txbNeve.Select();
        }

        private void BtnModifyClick(object sender, EventArgs e)
        {
            try
            {
                // Jel and Nev are assigned before the numbers are parsed, so a FormatException
                // leaves those two already changed on the object.
                _penznem.Jel = txbJele.Text;
                _penznem.Nev = txbNeve.Text;
                _penznem.Tizedesjegy = System.Convert.ToInt32(_txbTizedesjegyek.Text);
                _penznem.Arfolyam = System.Convert.ToDouble(txbArfolyama.Text);
                Adattar.ModifyPenznem(_penznem);
                // Close runs only after a successful save; on either caught error the dialog stays
                // open so the input can be corrected.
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
            // The assignment raises this handler again only when the returned text differs from
            // the current text.
            _txbTizedesjegyek.Text = MainWindow.JustNumber(_txbTizedesjegyek.Text);
        }
    }
}
