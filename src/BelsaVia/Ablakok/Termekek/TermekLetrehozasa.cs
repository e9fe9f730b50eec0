/*
 * Product creation form on the shared creation base. It attaches input filters and a fee
 * calculation to several price fields, defines the full product field set, and on submit builds a
 * Termek from the field texts. Optional numeric fields are parsed only when they are non-empty,
 * and the minimum and maximum stock fields also switch their watch flags. The parameterless
 * constructor makes the form save the product and close. A form built through the Type constructor
 * only builds the product and hands it over through letrehozottTermek and an OK dialog result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Termekek
{
    class TermekLetrehozasa : TermekLetrehozasaAbstract
    {
        protected static List<List<tulajdonsagMezok>> adatmezokk = new List<List<tulajdonsagMezok>>();
        /// <summary>
        /// True only when the parameterless constructor ran. It is assigned after the chained
        /// constructor has finished, and it decides whether TermeketFelvesz saves the product
        /// itself.
        /// </summary>
        private readonly bool megvalositottOsztaly;

        /// <summary>
        /// Set to the built product on every successful submit, whether or not it was saved here. A
        /// failed attempt leaves the previous value in place.
        /// </summary>
        public Termek letrehozottTermek;

        public TermekLetrehozasa() : this(typeof(TermekLetrehozasa))
        {
            this.megvalositottOsztaly = true;
        }

        public TermekLetrehozasa(Type type)
            : base()
        {
            this.Text = "Termék létrehozása";

            // Each hooked field filters its own text through JustDoublePositive, and the fee
            // percentage field also recomputes the gross fee.
            this.GetControlByName(tulajdonsagMezok.txbInternetesAr).TextChanged += new EventHandler(this.TxbInternetesAr_TextChanged);
            this.GetControlByName(tulajdonsagMezok.txbAkciosAr).TextChanged += new EventHandler(this.TxbAkciosAr_TextChanged);

            this.GetControlByName(tulajdonsagMezok.txbTermekdijSzazalek).TextChanged += new EventHandler(this.TxbTermekdijSzazalek_TextChanged);
            this.GetControlByName(tulajdonsagMezok.txbBruttoTermekdij).TextChanged += new EventHandler(this.TxbTermekDij_TextChanged);

        }

        /// <summary>
        /// Compared with the service form, this adds item number, factory code, internet and sale
        /// prices, fee percentage and gross fee, photos, and minimum and maximum stock.
        /// </summary>
        internal override List<List<tulajdonsagMezok>> oszlopokatLeker()
        {
            List<List<tulajdonsagMezok>> lehetosegek = new List<List<tulajdonsagMezok>>();

            List<tulajdonsagMezok> oszlopElsoFelele = new List<tulajdonsagMezok>();
            oszlopElsoFelele.Add(tulajdonsagMezok.txbCikkszam);
            oszlopElsoFelele.Add(tulajdonsagMezok.txbVonalkod);
            oszlopElsoFelele.Add(tulajdonsagMezok.txbGyariKod);
            oszlopElsoFelele.Add(tulajdonsagMezok.txbVtszszj);
            oszlopElsoFelele.Add(tulajdonsagMezok.cbxMennyisegiEgyseg);
            oszlopElsoFelele.Add(tulajdonsagMezok.txbMegnevezes);
            oszlopElsoFelele.Add(tulajdonsagMezok.cbxAfa);
            oszlopElsoFelele.Add(tulajdonsagMezok.cbxKedvezmeny);
            oszlopElsoFelele.Add(tulajdonsagMezok.txbBruttoListaar);
            oszlopElsoFelele.Add(tulajdonsagMezok.txbNettoListaar);
            oszlopElsoFelele.Add(tulajdonsagMezok.txbInternetesAr);
            oszlopElsoFelele.Add(tulajdonsagMezok.txbAkciosAr);
            oszlopElsoFelele.Add(tulajdonsagMezok.txbTermekdijSzazalek);
            oszlopElsoFelele.Add(tulajdonsagMezok.txbBruttoTermekdij);
            oszlopElsoFelele.Add(tulajdonsagMezok.ckbWebaruhazbaMehet);

            List<tulajdonsagMezok> oszlopMasodikFele = new List<tulajdonsagMezok>();
            oszlopMasodikFele.Add(tulajdonsagMezok.txbGarancia);
            oszlopMasodikFele.Add(tulajdonsagMezok.txbFenykep);
            oszlopMasodikFele.Add(tulajdonsagMezok.txbFenykep2);
            oszlopMasodikFele.Add(tulajdonsagMezok.txbMinimumMennyiseg);
            oszlopMasodikFele.Add(tulajdonsagMezok.txbMaximumMennyiseg);
            oszlopMasodikFele.Add(tulajdonsagMezok.txbEgyeni);

            lehetosegek.Add(oszlopElsoFelele);
            lehetosegek.Add(oszlopMasodikFele);

            return lehetosegek;
        }

        private void TxbTermekdijSzazalek_TextChanged(object sender, EventArgs e)
        {
            TextBox txbTermekdijSzazalek = (TextBox)this.GetControlByName(tulajdonsagMezok.txbTermekdijSzazalek);
            TextBox txbBruttoListaar = (TextBox)this.GetControlByName(tulajdonsagMezok.txbBruttoListaar);
            TextBox txbBruttoTermekDij = (TextBox)this.GetControlByName(tulajdonsagMezok.txbBruttoTermekdij);

            // Emptying the percentage field leaves the gross fee as it was.
            if (txbTermekdijSzazalek.Text != string.Empty)
            {
                // The fee is a share of the list price, so without a list price the user is told
                // and nothing is computed.
                if (txbBruttoListaar.Text == string.Empty)
                {
                    MainWindow.HibaUzenet("Először adja meg a tétel listaárát!");
                    return;
                }
                try
                {
                    // The filtered text is written back before parsing, so the value used is the
                    // filtered one.
                    txbTermekdijSzazalek.Text = MainWindow.JustDoublePositive(txbTermekdijSzazalek.Text);
                    double listaAr = Convert.ToDouble(txbBruttoListaar.Text);
                    double terDij = Convert.ToDouble(txbTermekdijSzazalek.Text);
                    // Example: a list price of 2500 and 4 percent give 2500 * 4 / 100 = 100.
                    double bruttoTermekDij = listaAr * terDij / 100;

                    // Writing this box raises its TextChanged event, so TxbTermekDij_TextChanged
                    // filters the computed value as well.
                    txbBruttoTermekDij.Text = bruttoTermekDij.ToString();
                }
                catch (Exception xcp)
                {
                    MainWindow.HibaUzenet("Hiba történt az adatok felvétele során!\n" + xcp.Message);
                }
            }
        }
        /// <summary>
        /// Also runs when the fee is typed directly, and typing here does not update the percentage
        /// field.
        /// </summary>
        private void TxbTermekDij_TextChanged(object sender, EventArgs e)
        {
            this.GetControlByName(tulajdonsagMezok.txbBruttoTermekdij).Text =
                MainWindow.JustDoublePositive(this.GetControlByName(tulajdonsagMezok.txbBruttoTermekdij).Text);
        }
        private void TxbAkciosAr_TextChanged(object sender, EventArgs e)
        {
            this.GetControlByName(tulajdonsagMezok.txbAkciosAr).Text =
                MainWindow.JustDoublePositive(this.GetControlByName(tulajdonsagMezok.txbAkciosAr).Text);
        }
        private void TxbInternetesAr_TextChanged(object sender, EventArgs e)
        {
            this.GetControlByName(tulajdonsagMezok.txbInternetesAr).Text =
                MainWindow.JustDoublePositive(this.GetControlByName(tulajdonsagMezok.txbInternetesAr).Text);
        }

        protected override Termek TermeketFelvesz()
        {
            try
            {
                if (!termekAdatokKitolteseHelyes())
                {
                    return null;
                }

                Termek aktualisTermek;
                double termekdij = 0;

                if (cbxAfa.SelectedIndex < 0)
                {
                    throw new Exception("Válasszon ki Áfa kulcsot!");
                }



                Afakulcs afa = getSelectedAfakulcs();
                MennyisegiEgyseg selectedMEgy = (MennyisegiEgyseg)cbxMennyisegiEgyseg.SelectedItem;
                KedvezmenyKategoria selectedKK = this.getSelectedKK();

                TextBox txbBruttoTermekDij = (TextBox)this.GetControlByName(tulajdonsagMezok.txbBruttoTermekdij);

                // An empty fee field means a fee of 0 rather than a conversion error.
                if (txbBruttoTermekDij.Text != string.Empty)
                {
                    termekdij = Convert.ToDouble(txbBruttoTermekDij.Text);
                }
                else
                {
                    termekdij = 0;
                }

                // Item number, name, list price, discount category and VAT go in through the
                // constructor, and every other field is set afterwards.
                aktualisTermek = new Termek(
                    GetControlByName(tulajdonsagMezok.txbCikkszam).Text,
                    GetControlByName(tulajdonsagMezok.txbMegnevezes).Text,
                    Convert.ToDouble(GetControlByName(tulajdonsagMezok.txbBruttoListaar).Text),
                    selectedKK, afa
                    );

                // A filled minimum stores the limit and turns watching on. An empty one turns
                // watching off and leaves MinKeszlet as the constructor set it.
                if (GetControlByName(tulajdonsagMezok.txbMinimumMennyiseg).Text != string.Empty)
                {
                    aktualisTermek.MinKeszlet = Convert.ToDouble(GetControlByName(tulajdonsagMezok.txbMinimumMennyiseg).Text);
                    aktualisTermek.WatchMin = true;
                }
                else
                {
                    aktualisTermek.WatchMin = false;
                }

                // Same rule for the maximum and WatchMax.
                if (GetControlByName(tulajdonsagMezok.txbMaximumMennyiseg).Text != string.Empty)
                {
                    aktualisTermek.MaxKeszlet = Convert.ToDouble(GetControlByName(tulajdonsagMezok.txbMaximumMennyiseg).Text);
                    aktualisTermek.WatchMax = true;
                }
                else
                {
                    aktualisTermek.WatchMax = false;
                }

                // Copies the first 12 custom property boxes. Fewer boxes make the indexing throw,
                // and the creation is then reported as failed.
                for (int i = 0; i < 12; i++)
                {
                    aktualisTermek.EgyeniTulajdonsagok[i] = txbEgyeniTulajdonsagok[i].Text;
                }

                aktualisTermek.Termekdij = termekdij;
                aktualisTermek.MennyisegiEgyseg = selectedMEgy;
                aktualisTermek.Garancia = GetControlByName(tulajdonsagMezok.txbGarancia).Text;
                aktualisTermek.Fenykep = GetControlByName(tulajdonsagMezok.txbFenykep).Text;
                aktualisTermek.Fenykep2 = GetControlByName(tulajdonsagMezok.txbFenykep2).Text;
                aktualisTermek.GyariKod = GetControlByName(tulajdonsagMezok.txbGyariKod).Text;
                aktualisTermek.Vonalkod = GetControlByName(tulajdonsagMezok.txbVonalkod).Text;
                aktualisTermek.Vtszszj = GetControlByName(tulajdonsagMezok.txbVtszszj).Text;

                aktualisTermek.WebaruhazbaMehet = ((CheckBox)GetControlByName(tulajdonsagMezok.ckbWebaruhazbaMehet)).Checked;

                // Internet and sale prices are set only when filled; otherwise the values the
                // constructor gave stay in place.
                if (GetControlByName(tulajdonsagMezok.txbInternetesAr).Text != string.Empty)
                {
                    aktualisTermek.InternetesAr = Convert.ToDouble(GetControlByName(tulajdonsagMezok.txbInternetesAr).Text);
                }

                if (GetControlByName(tulajdonsagMezok.txbAkciosAr).Text != string.Empty)
                {
                    aktualisTermek.AkciosAr = Convert.ToDouble(GetControlByName(tulajdonsagMezok.txbAkciosAr).Text);
                }


                // Only a form built with the parameterless constructor saves and closes here.
                // Otherwise the product is only returned and stored in letrehozottTermek.
                if (megvalositottOsztaly)
                {

                    Adattar.TermeketFelvesz(aktualisTermek, false);

                    MainWindow.Sikerult("A tétel bevételezése sikerült!");

                    this.Close();
                }

                letrehozottTermek = aktualisTermek;

                // OK is set on both paths, even after Close has run in the saving path. A failed
                // attempt returns null without setting it.
                DialogResult = DialogResult.OK;

                return aktualisTermek;

            }
            catch (Exception xcp)
            {
                // Any parse failure ends here, for example "12,5x" entered as the list price, and
                // the method returns null with letrehozottTermek unchanged.
                MainWindow.HibaUzenet("A termék létrehozása nem sikerült!\n" + xcp.Message);

                return null;
            }
        }
    }
}
