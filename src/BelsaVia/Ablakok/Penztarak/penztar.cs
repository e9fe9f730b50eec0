/*
 * Lets the user create a cash desk or edit an existing one, and can book its opening amount. The
 * constructor fills the currency list, then switches to edit mode when it gets a desk and to
 * create mode when it gets null. BtnOkClick checks the fields, adds or saves the desk and may book
 * an opening voucher. It then asks the owning list window to reload through refreshPenztarak
 * before closing. The two TextChanged handlers rewrite their boxes so that only numeric text
 * remains.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Penztarak
{
    /// <summary>
    /// Pénztár felvétele illetve módosítása
    /// </summary>
    internal partial class penztar : Form
    {

        #region Váltózók

        /// <summary>
        /// The list window that opened this one; after a successful save it is told to reload its
        /// grid.
        /// </summary>
        private readonly penztarakKezelese _kezelese;
        /// <summary>
        /// Set once in the constructor: true when it was given no desk. It decides between adding
        /// and saving.
        /// </summary>
        private readonly bool _ujPenztar;
        /// <summary>
        /// The desk being edited. In create mode it stays null until BtnOkClick builds the new
        /// desk.
        /// </summary>
        private Penztar _aktPenztar;

        #endregion

        #region Initialize

        public penztar(Penztar penztar, penztarakKezelese kezelese)
        {
            InitializeComponent();
            // The currencies must be loaded before an existing desk's currency can be selected
            // below.
            PenznemeketFeltolt();
            _aktPenztar = penztar;
            _kezelese = kezelese;
            if (penztar != null)
            {
                txbNev.Text = _aktPenztar.Nev;
                cbPenznem.SelectedItem = _aktPenztar.Penznem;
                _ujPenztar = false;

                // The opening amount fields are made visible only for a desk whose balance is
                // zero.
                if (penztar.AktualisOsszeg==0)
                {
                    txbNyitoOsszeg.Visible=true;
                    lblNyitoOsszeg.Visible=true;
                }
            }
            else
            {
                _ujPenztar = true;
            }
            // This runs in both modes, so an edited desk also starts with an opening amount of
            // "0". It fires TxbNyitoOsszegTextChanged.
            txbNyitoOsszeg.Text = "0";
        }

        #endregion

        #region Metodusok

        /// <summary>
        /// Pénznemek feltöltése
        /// </summary>
        private void PenznemeketFeltolt()
        {
            foreach (Penznem penz in Adattar.GetPenznemek())
            {
                cbPenznem.Items.Add(penz);
            }
            // With no currencies, the form closes while it is still being built. No item gets
            // selected, so SelectedIndex is never set.
            if (cbPenznem.Items.Count <= 0)
            {
                MainWindow.HibaUzenet("Jelenleg nem rendelkezik még pénztárral!\nKérjük vegyen fel egyet!");
                this.Close();
                return;
            }
            cbPenznem.SelectedIndex = 0;
        }

        #endregion

        #region Események

        private void BtnOkClick(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txbNev.Text))
                {
                    MainWindow.HibaUzenet("Adja meg a raktár nevét!");
                    return;
                }
                if (string.IsNullOrEmpty(_txbTizedesjegy.Text))
                {
                    MainWindow.HibaUzenet("Adja meg a tizedesjegyek számát!");
                    return;
                }

                // Read before the desk is saved, so an empty or unreadable amount stores nothing.
                double nyito = Convert.ToDouble(txbNyitoOsszeg.Text);
                if (_ujPenztar)
                {
                    // The id -1 is replaced by the one addPenztar returns. The decimal count is
                    // read only here, so editing does not apply it.
                    _aktPenztar = new Penztar(-1, txbNev.Text, (Penznem)cbPenznem.SelectedItem, Convert.ToInt32(_txbTizedesjegy.Text));
                    _aktPenztar.Azonosito = Adattar.addPenztar(_aktPenztar);
                    MainWindow.Sikerult("A pénztárt felvettük!");
                }
                else
                {
                    // Only the name and the currency are copied back onto the shared instance
                    // before it is saved.
                    _aktPenztar.Nev = txbNev.Text;
                    _aktPenztar.Penznem = (Penznem)cbPenznem.SelectedItem;
                    Adattar.savePenztar(_aktPenztar);
                    MainWindow.Sikerult("A pénztárt módosítottuk!");
                }

                // The opening amount is booked only for a new desk or one without money (the
                // desks the window asks it for), when it differs from the desk's balance.
                if ((_ujPenztar || _aktPenztar.AktualisOsszeg == 0) && _aktPenztar.AktualisOsszeg != nyito)
                {
                    // For example, an opening amount of 5000 on a desk with a zero balance gives
                    // one voucher with one 5000 line and serial number 0. An amount equal to the
                    // balance books nothing.
                    var tetelek = new List<PenztarbizonylatTetel>() { new PenztarbizonylatTetel("nyitó pénzkészlet", "nyitó pénzkészlet", "nyitó pénzkészlet", nyito) };
                    Penztarbizonylat bizonylat = new Penztarbizonylat(true, _aktPenztar, "Zárás", "BelsaVia", string.Empty, DateTime.Now, nyito, tetelek);
                    bizonylat.Sorszam = 0;
                    Adattar.savePenztaribizonylat(bizonylat,true,true);

                    MainWindow.Sikerult("Nyitóösszeget rögzítettük!");
                }
                // Any exception above skips this and the Close call, so the window stays open with
                // its input.
                _kezelese.refreshPenztarak();
                this.Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        #endregion

        private void TxbNyitoOsszegTextChanged(object sender, EventArgs e)
        {
            try
            {
                // The text is replaced with what JustDoublePositive returns, so the value read in
                // BtnOkClick has already been through it.
                txbNyitoOsszeg.Text = MainWindow.JustDoublePositive(txbNyitoOsszeg.Text);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet($"Az érték módosítása nem sikerült!\n{ex.Message}");
            }
        }

        private void TxbTizedesjegyTextChanged(object sender, EventArgs e)
        {
            _txbTizedesjegy.Text = MainWindow.JustNumber(_txbTizedesjegy.Text);
        }
    }
}
