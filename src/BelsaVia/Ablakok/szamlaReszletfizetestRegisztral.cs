/*
 * A dialog that records one part-payment against a bill. The constructor reads the amount still
 * owed from the Szamla once and shows it, and sets the date to now. While the user types, the
 * amount box is filtered and capped at that owed amount. Rögzít stores the payment through
 * Adattar. If the payment covers the whole owed amount, it also marks the bill as settled on the
 * same date, then closes the dialog with OK.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok
{
    /// <summary>
    /// Részletfizetés rögzítése egy kimenő számlához. Az összeg legfeljebb a kiegyenlítéshez
    /// hiányzó összeg lehet; ha a részlet a teljes hiányzó összeg, a számla kiegyenlítetté válik.
    /// </summary>
    internal partial class szamlaReszletfizetestRegisztral : Form
    {
        private readonly Szamla _szamla;
        /// <summary>
        /// Read only once, in the constructor. Both the cap on typing and the settle decision
        /// compare against this value.
        /// </summary>
        private readonly double _hianyzoOsszeg;

        public szamlaReszletfizetestRegisztral(Szamla szamla)
        {
            InitializeComponent();
            _szamla = szamla;
            _hianyzoOsszeg = szamla.KiegyenliteshezHianyzoOsszeg;
            lblHianyzoOsszegErtek.Text = _hianyzoOsszeg.ToString();
            dtpDatum.Value = DateTime.Now;
        }

        private void txbOsszeg_TextChanged(object sender, EventArgs e)
        {
            if (txbOsszeg.Text != String.Empty)
            {
                txbOsszeg.Text = MainWindow.JustDoublePositive(txbOsszeg.Text);
                // Caps the input at the owed amount: with 5000 owed, typing 6000 leaves "5000" in
                // the box.
                txbOsszeg.Text = Convert.ToDouble(txbOsszeg.Text) > _hianyzoOsszeg ? _hianyzoOsszeg.ToString() : txbOsszeg.Text;
                // Replacing Text moves the caret to the start, so it is put back at the end to let
                // typing continue.
                txbOsszeg.SelectionStart = txbOsszeg.Text.Length;
            }
        }

        private void btnRogzit_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty box counts as 0, so the user gets the prompt below instead of a
                // conversion error.
                double osszeg = Convert.ToDouble(txbOsszeg.Text == String.Empty ? "0" : txbOsszeg.Text);
                if (osszeg <= 0)
                {
                    MainWindow.HibaUzenet("Adja meg a részlet összegét!");
                    return;
                }
                Adattar.ReszletfizetestRegisztral(_szamla.Azonosito, dtpDatum.Value, osszeg);
                // The cap keeps the amount at or below the owed amount, so this is true only for a
                // full payment, e.g. 5000 of 5000 owed.
                if (osszeg >= _hianyzoOsszeg)
                {
                    Adattar.kiegyenlitve(_szamla.Azonosito, dtpDatum.Value);
                }
                MainWindow.Sikerult("A rögzítés sikerült!");
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // The dialog stays open after an error, so the user can try again.
                MainWindow.HibaUzenet("A részletfizetés rögzítése nem sikerült!\n" + ex.Message);
            }
        }
    }
}
