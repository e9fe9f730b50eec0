/*
 * Shows an incoming invoice through the inherited BejovoSzamla form and, only while the invoice is
 * not settled (Teljesitett false), builds a payment panel in code: an installment grid, an amount
 * box and buttons for paying the whole balance, paying the typed amount and exporting. Both pay
 * buttons go through ReszletfizetestRegisztral, which records the amount in Adattar, reloads the
 * invoice by its serial number and refills the form. _szamla holds the current copy of the invoice
 * that every handler reads.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class BejovoSzamlaAdataiReszeltfizetestRegisztral : BejovoSzamla
    {
        private readonly DataGridView _dgw;
        private readonly TextBox _txb;

        /// <summary>
        /// Replaced by a freshly loaded copy after each successful payment, so the remaining
        /// balance in later clicks includes the payments already made.
        /// </summary>
        private SzamlaBejovo _szamla;

        public BejovoSzamlaAdataiReszeltfizetestRegisztral()
        {
        }

        public BejovoSzamlaAdataiReszeltfizetestRegisztral(SzamlaBejovo szamla)
        {
            // For a settled invoice no payment controls are made, so _dgw and _txb stay null and
            // the form only displays data.
            if (!szamla.Teljesitett)
            {
                Size = new System.Drawing.Size(450, 384);
                var pnlreszletfizetes = new Panel();
                Controls.Add(pnlreszletfizetes);
                pnlreszletfizetes.Dock = DockStyle.Fill;
                // BringToFront raises the filled panel to the top of the z-order so it covers the
                // inherited display controls.
                pnlreszletfizetes.BringToFront();
                _dgw = new DataGridView();
                _dgw.Size = new System.Drawing.Size(100, 300);
                pnlreszletfizetes.Controls.Add(_dgw);
                _dgw.Dock = DockStyle.Top;

                _txb = new TextBox();
                pnlreszletfizetes.Controls.Add(_txb);
                _txb.Location = new System.Drawing.Point(190, 332);
                _txb.TextChanged += TxbTextChanged;

                var btnkiegyenlit = new Button();
                btnkiegyenlit.Text = "Kiegyenlít";
                btnkiegyenlit.BackColor = System.Drawing.Color.DarkSeaGreen;
                pnlreszletfizetes.Controls.Add(btnkiegyenlit);
                btnkiegyenlit.Location = new System.Drawing.Point(0, 330);
                btnkiegyenlit.Click += KiegyenlitClick;

                var lbKiegyenlites = new Label();
                lbKiegyenlites.AutoSize = true;
                lbKiegyenlites.Text = "Bruttó részletösszeg";
                pnlreszletfizetes.Controls.Add(lbKiegyenlites);
                lbKiegyenlites.Location = new System.Drawing.Point(80, 335);

                var btn = new Button();
                btn.Text = "Rögzít";
                pnlreszletfizetes.Controls.Add(btn);
                btn.Location = new System.Drawing.Point(300, 330);
                btn.Click += BtnClick;

                var btnexport = new Button();
                btnexport.Text = "Export";
                pnlreszletfizetes.Controls.Add(btnexport);
                btnexport.Location = new System.Drawing.Point(440, 330);
                btnexport.Click += BtnExportClick;
            }

            AdatokkalFeltolt(szamla);
            _szamla = szamla;
            if (!szamla.Teljesitett)
            {
                // The installment items must expose properties named Azon and Felhasznalo;
                // otherwise Columns[...] yields null and setting Width throws.
                _dgw.DataSource = szamla.Reszletfizetesek;
                _dgw.Columns["Azon"].Width = 50;
                _dgw.Columns["Felhasznalo"].Width = 150;
            }
        }

        private void KiegyenlitClick(object sender, EventArgs e)
        {
            // Pays the full remaining balance: with a gross total of 10000 and 4000 already paid,
            // 6000 is registered.
            ReszletfizetestRegisztral(_szamla.BruttoOsszeg - _szamla.EddigiTorlesztesek);
        }

        private void BtnExportClick(object sender, EventArgs e)
        {
            MainWindow.ListaExportalasa("bejovoszamlareszletfizetes", _dgw);
        }

        private void TxbTextChanged(object sender, EventArgs e)
        {
            if (_txb.Text != String.Empty)
            {
                _txb.Text = MainWindow.JustDoublePositive(_txb.Text);

                double hianyzoOsszeg = _szamla.BruttoOsszeg - _szamla.EddigiTorlesztesek;
                // Clamps the entry to the remaining balance: with 6000 outstanding, typing 7500
                // turns the text into 6000.
                _txb.Text = Convert.ToDouble(_txb.Text) > hianyzoOsszeg ? hianyzoOsszeg.ToString() : _txb.Text;
            }
        }

        private void BtnClick(object sender, EventArgs e)
        {
            // An empty box is registered as 0.
            ReszletfizetestRegisztral(Convert.ToDouble(_txb.Text == String.Empty ? "0" : _txb.Text));
        }

        /// <summary>
        /// Any exception from saving, reloading or refilling is shown as an error message; if
        /// saving fails, _szamla keeps its previous copy.
        /// </summary>
        private void ReszletfizetestRegisztral(double osszeg)
        {
            try
            {
                Adattar.ReszletfizetestRegisztralBejovoSzamla(_szamla, osszeg);

                MainWindow.Sikerult("A rögzítés sikerült!");

                var frissitettetszamla = Adattar.GetSzamla(_szamla.Szamlasorszam);

                AdatokkalFeltolt(frissitettetszamla);
                _szamla = frissitettetszamla;
                // The grid is rebound only while the reloaded invoice is still unsettled.
                if (!frissitettetszamla.Teljesitett)
                {
                    _dgw.DataSource = frissitettetszamla.Reszletfizetesek;
                    _dgw.Columns["Azon"].Width = 50;
                    _dgw.Columns["Felhasznalo"].Width = 150;
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }
    }
}
