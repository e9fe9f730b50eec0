/*
 * Records a cash receipt, income or expense, with up to four item rows, and saves it through
 * Adattar, optionally printing it. The constructor fills the register combo with a placeholder
 * entry followed by the stored registers, maps the four rows of text boxes into dictionaries keyed
 * 1 to 4, and disables all entry until a register is picked. Choosing a register locks the combo
 * and enables editing. Leaving any amount box reformats and totals every amount using that
 * register's currency decimals. Closing validates the rows, builds the receipt and its items,
 * saves it and stores the returned serial number.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Penztarak
{
    /// <summary>
    /// Bevételi pénztárbizonylat nyomtatás
    /// </summary>
    internal partial class penztarbizonylat : Form
    {
        /// <summary>
        /// The designer texts describe an income receipt; false relabels the form for an expense
        /// and shows the own-use checkbox. Order matters: the registers must be loaded before
        /// SetPenztarKivalsztva(false) reads cbPenztar.SelectedItem into _selectedPenztar, and the
        /// row dictionaries must be filled before any amount box can raise Validating.
        /// </summary>
        public penztarbizonylat(bool befizetes)
        {
            InitializeComponent();

            _befizetes = befizetes;
            txbKiallito.Text = Adattar.UzletAdatok.CegNev;

            if (!befizetes)
            {
                Text = "Kiadási pénztári bizonylat";
                lblBefizeto.Text = "Átvevő";
                lblBefizetoAzonosito.Text = "Átvevő azonosító";
                gpBizonylat.Text = "Kiadási pénztári bizonylat";
                ckbSajatFelhasznalasra.Visible = true;
            }

            PenztarakatBetolt();

            TetelekGUISet();
            SetPenztarKivalsztva(false);
            txbBefizeto.Select();
        }

        /// <summary>
        /// Runs the plain constructor first, then prefills row 1 and the total from the invoice.
        /// The total is the unformatted ToString of TeljesOsszeg, and these boxes stay disabled
        /// until a register is chosen.
        /// </summary>
        public penztarbizonylat(bool befizetes, AbsztraktSzamla szamla) : this(befizetes)
        {
            txbBefizeto.Text = szamla.Vevo.Partnernev;
            txbKiallito.Text = Adattar.UzletAdatok.CegNev;

            txbOsszeg1.Text = szamla.TeljesOsszeg.ToString();
            txbTeljesOsszeg.Text = szamla.TeljesOsszeg.ToString();
            txbHivatkozas1.Text = szamla.SorszamTeljes;
            txbJogcim1.Text = "Számla";
            txbSzoveg1.Text = "Bevétel";
        }

        /// <summary>
        /// The keys 1 to 4 are the row numbers that ValidForValues and Lezar index with.
        /// Dictionary.Add throws on a duplicate key, so this must run only once per form.
        /// </summary>
        private void TetelekGUISet()
        {
            _hivatkozasok.Add(1, txbHivatkozas1);
            _hivatkozasok.Add(2, txbHivatkozas2);
            _hivatkozasok.Add(3, txbHivatkozas3);
            _hivatkozasok.Add(4, txbHivatkozas4);
            _jogcimek.Add(1, txbJogcim1);
            _jogcimek.Add(2, txbJogcim2);
            _jogcimek.Add(3, txbJogcim3);
            _jogcimek.Add(4, txbJogcim4);
            _szovegek.Add(1, txbSzoveg1);
            _szovegek.Add(2, txbSzoveg2);
            _szovegek.Add(3, txbSzoveg3);
            _szovegek.Add(4, txbSzoveg4);
            _osszegek.Add(1, txbOsszeg1);
            _osszegek.Add(2, txbOsszeg2);
            _osszegek.Add(3, txbOsszeg3);
            _osszegek.Add(4, txbOsszeg4);
        }

        /// <summary>
        /// Setting SelectedItem raises SelectedIndexChanged, and CbPenztarSelectedIndexChanged
        /// enables the form only for an item whose Azonosito is not -1.
        /// </summary>
        private void PenztarakatBetolt()
        {
            _penztarak = Adattar.GetPenztarak();
            if (_penztarak.Count <= 0)
            {
                MainWindow.HibaUzenet("Vegyen fel legalább egy pénztárat!");
                Close();
            }
            cbPenztar.Items.Add(Penztar.NincsKivalasztva);
            foreach (Penztar penztar in _penztarak)
            {
                cbPenztar.Items.Add(penztar);
            }
            cbPenztar.SelectedItem = Penztar.NincsKivalasztva;
        }

        private void BtnMegseClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// On OK, the chosen partner's name and Adoszam go into the payer boxes. A null selection
        /// shows an error and leaves both boxes unchanged.
        /// </summary>
        private void BtnPartnerClick(object sender, EventArgs e)
        {
            Partnerek.partnerekKeresese partnerekKeresese = new Partnerek.partnerekKeresese("szamlakimutatas");
            partnerekKeresese.ShowDialog();
            if (partnerekKeresese.DialogResult == DialogResult.OK)
            {

                _selectedPartner = partnerekKeresese.getSelectedPartner();
                if (_selectedPartner == null)
                {
                    MainWindow.HibaUzenet("Nem sikerült partnert kiválasztani!");
                    return;
                }
                txbBefizeto.Text = _selectedPartner.Partnernev;
                txbBefizetoAzonosito.Text = _selectedPartner.Adoszam;
            }
        }

        /// <summary>
        /// Throws an ArtException, which the callers show as a message. A row counts as used when
        /// any of its four boxes has text, and every used row needs an amount. For example, a row
        /// with only a Jogcim filled and an empty amount fails. A row with only an amount passes.
        /// </summary>
        private void ValidForValues()
        {
            if (txbBefizeto.Text == string.Empty)
            {
                throw new ArtException("Írja be a befizető nevét!");
            }

            if (txbKiallito.Text == string.Empty)
            {
                throw new ArtException("Írja be a kiállító nevét!");
            }

            var hasznalt = new Dictionary<int, bool>();
            for (int i = 1; i < 5; i++)
            {
                if (_hivatkozasok[i].Text != string.Empty)
                    hasznalt.Add(i, true);
                else
                    hasznalt.Add(i, false);

                if (_jogcimek[i].Text != string.Empty || _szovegek[i].Text != string.Empty || _osszegek[i].Text != string.Empty)
                    hasznalt[i] = true;
            }

            for (int i = 1; i < 5; i++)
                if (hasznalt[i] && _osszegek[i].Text == string.Empty)
                    throw new ArtException("Töltse ki a tételekhez tartozó összes adatot!");
        }

        /// <summary>
        /// Only the partner reference and the payer name box are cleared.
        /// </summary>
        private void BtnPartnertTorolClick(object sender, EventArgs e)
        {
            _selectedPartner = null;
            txbBefizeto.Text = string.Empty;
        }

        /// <summary>
        /// All four amount boxes share this handler, so every row is reprocessed, not only the one
        /// being left. Each non-empty box is cleaned, reformatted with the selected register's
        /// decimal count, parsed back and added to the sum. For example, "1500" in row 1 with rows
        /// 2 to 4 empty sets the total from 1500. Any exception, including a failed parse, is only
        /// reported. e.Cancel stays false, so focus can still move on.
        /// </summary>
        private void TxbOsszeg1Validating(object sender, CancelEventArgs e)
        {
            try
            {
                double sum = 0;
                foreach (var item in _osszegek)
                {
                    if (String.IsNullOrEmpty(item.Value.Text))
                        continue;
                    item.Value.Text = MainWindow.JustDoublePositiveAndNegative(item.Value.Text);
                    if (item.Value.Text != string.Empty)
                    {
                        item.Value.Text = FormazasiBeallitasok.PenzOsszegetFormaz(Convert.ToDouble(item.Value.Text), _selectedPenztar.Penznem.Tizedesjegy);
                        sum += Convert.ToDouble(item.Value.Text);
                    }
                }
                txbTeljesOsszeg.Text = FormazasiBeallitasok.PenzOsszegetFormaz(sum, _selectedPenztar.Penznem.Tizedesjegy);
            }
            catch (Exception)
            {
                MainWindow.HibaUzenet("Konverziós hiba, az összegek nem jó formában vannak megadva!");
            
            }
        }

        /// <summary>
        /// Validation or save errors from Lezar reach the outer catch and leave the form open. The
        /// printer name comes from the user settings. The inner catch closes the form and rethrows
        /// as ArtException with the same message, which the outer catch then displays.
        /// </summary>
        private void BtnLezarEsNyomtatClick(object sender, EventArgs e)
        {
            try
            {
                // Lezar has already saved the receipt before the printer is checked. A print
                // failure leaves the saved receipt and closes the form.
                Penztarbizonylat penztarbizonylat = Lezar();

                try
                {
                    var printDocument = new PrintDocument();
                    printDocument.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;

                    if (!printDocument.PrinterSettings.IsValid)
                    {
                        throw new ArtException("A nyomtató nem érhető el, kérjük válasszon másikat!");
                    }

                    penztarbizonylat.nyomtat();
                    Close();
                }
                catch (Exception ex)
                {
                    Close();
                    throw new ArtException(ex.Message);
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }
        /// <summary>
        /// Saves without printing. On any exception the message is shown and the form stays open
        /// for correction.
        /// </summary>
        private void LezarClick(object sender, EventArgs e)
        {
            try
            {
                Lezar();
                MainWindow.Sikerult("A bizonylatot felvettük!");
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// Only rows whose amount text is non-empty become items, parsed from the text the
        /// Validating handler reformatted. The total is parsed from the total box rather than
        /// recomputed from the items. _befizetes chooses the income base type or
        /// PenztarbizonylatKiadasi, which also receives the own-use flag. The value returned by
        /// savePenztaribizonylat becomes the receipt's Sorszam.
        /// </summary>
        private Penztarbizonylat Lezar()
        {
            ValidForValues();
            var tetelek = new List<PenztarbizonylatTetel>();

            foreach (var item in _osszegek)
            {
                if (item.Value.Text != string.Empty)
                {
                    tetelek.Add(new PenztarbizonylatTetel(_jogcimek[item.Key].Text, _hivatkozasok[item.Key].Text,
                                                          _szovegek[item.Key].Text, Convert.ToDouble(_osszegek[item.Key].Text)));
                }
            }

            Penztarbizonylat penztarbizonylat;
            if (_befizetes)
            {

                penztarbizonylat = new Penztarbizonylat(_befizetes, (Penztar)cbPenztar.SelectedItem, txbKiallito.Text,
                                                   txbBefizeto.Text, txbBefizetoAzonosito.Text, dtpDatum.Value, Convert.ToDouble(txbTeljesOsszeg.Text),
                                                   tetelek);
            }
            else
            {
                penztarbizonylat = new PenztarbizonylatKiadasi((Penztar)cbPenztar.SelectedItem, txbKiallito.Text,
                                                                   txbBefizeto.Text, txbBefizetoAzonosito.Text, dtpDatum.Value, Convert.ToDouble(txbTeljesOsszeg.Text),
                                                                   tetelek, ckbSajatFelhasznalasra.Checked);
            }

            penztarbizonylat.Sorszam = Adattar.savePenztaribizonylat(penztarbizonylat);
            return penztarbizonylat;
        }

        /// <summary>
        /// Because SetPenztarKivalsztva(true) disables the combo, the first real register chosen
        /// stays fixed, and no shown path enables the combo again.
        /// </summary>
        private void CbPenztarSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((Penztar)cbPenztar.SelectedItem).Azonosito != -1)
                SetPenztarKivalsztva(true);
        }

        /// <summary>
        /// Besides toggling controls, this captures _selectedPenztar, whose Penznem.Tizedesjegy the
        /// amount formatting depends on. The combo is always in the opposite state to the entry
        /// fields.
        /// </summary>
        private void SetPenztarKivalsztva(bool kivalasztva)
        {
            _penztarKivalsztva = kivalasztva;
            _selectedPenztar = (Penztar)cbPenztar.SelectedItem;
            cbPenztar.Enabled = !_penztarKivalsztva;
            dtpDatum.Enabled = _penztarKivalsztva;
            txbTeljesOsszeg.Enabled = _penztarKivalsztva;
            txbSzoveg1.Enabled = _penztarKivalsztva;
            txbSzoveg2.Enabled = _penztarKivalsztva;
            txbSzoveg3.Enabled = _penztarKivalsztva;
            txbSzoveg4.Enabled = _penztarKivalsztva;
            txbSorszam.Enabled = _penztarKivalsztva;
            txbOsszeg1.Enabled = _penztarKivalsztva;
            txbOsszeg2.Enabled = _penztarKivalsztva;
            txbOsszeg3.Enabled = _penztarKivalsztva;
            txbOsszeg4.Enabled = _penztarKivalsztva;
            txbKiallito.Enabled = _penztarKivalsztva;
            txbJogcim1.Enabled = _penztarKivalsztva;
            txbJogcim2.Enabled = _penztarKivalsztva;
            txbJogcim3.Enabled = _penztarKivalsztva;
            txbJogcim4.Enabled = _penztarKivalsztva;
            txbHivatkozas1.Enabled = _penztarKivalsztva;
            txbHivatkozas2.Enabled = _penztarKivalsztva;
            txbHivatkozas3.Enabled = _penztarKivalsztva;
            txbHivatkozas4.Enabled = _penztarKivalsztva;
            txbBefizeto.Enabled = _penztarKivalsztva;
            txbBefizetoAzonosito.Enabled = _penztarKivalsztva;
            btnPartner.Enabled = _penztarKivalsztva;
            btnPartnertTorol.Enabled = _penztarKivalsztva;
            btnLezarEsNyomtat.Enabled = _penztarKivalsztva;
            btnRendben.Enabled = _penztarKivalsztva;
        }
    }
}
