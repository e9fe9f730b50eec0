/*
 * Collects the data for a manufactured product and the list of component products and quantities
 * that make it up. The dictionary gyartottTermekOsszetevoi holds the components, and the add and
 * remove buttons change it and then call dgwtBeallit, which rebinds the grid to it. On save,
 * TermeketFelvesz checks the inputs, builds the product from the field texts, wraps it in a
 * TermekGyartott with the components and passes it to Adattar, then closes the form.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace BelsaVia.Ablakok.Termekek
{
    class GyartottTermekLetrehozasa : TermekLetrehozasaAbstract
    {
        DataGridView dgwGyartottTermek = new DataGridView();
        /// <summary>
        /// Holds one entry per component product with its summed quantity. Adding the same product
        /// twice adds the amounts, so 2 and then 1.5 gives 3.5.
        /// </summary>
        Dictionary<Termek, double> gyartottTermekOsszetevoi = new Dictionary<Termek, double>();

        public GyartottTermekLetrehozasa()
        {
            Text = "Gyártott termék létrehozása";

            // The prefix picker button is built by kivalasztGombLetrehozasa from the cikkszam
            // field and handled by btnCikkszamKivalaszt_Click.
            Button btnCikkszamKivalaszt = kivalasztGombLetrehozasa(GetControlByName(TermekLetrehozasaAbstract.tulajdonsagMezok.txbCikkszam));
            this.Controls.Add(btnCikkszamKivalaszt);
            btnCikkszamKivalaszt.Click += btnCikkszamKivalaszt_Click;

            //dinamikusan létrehozom a gombot, dgw-t
            this.Controls.Add(dgwGyartottTermek);
            // The grid sits below the field columns at y = 300, and the buttons stack to its right
            // at x = 470, 30 pixels apart.
            dgwGyartottTermek.Location = new System.Drawing.Point(10, 300);
            dgwGyartottTermek.Size = new System.Drawing.Size(450, 280);
            // The grid is read-only, so quantities change only through the add and remove buttons,
            // and the grid and the dictionary stay in step.
            dgwGyartottTermek.ReadOnly = true;

            Button btnGyartottTermekhezFelvesz = new Button();
            this.Controls.Add(btnGyartottTermekhezFelvesz);
            btnGyartottTermekhezFelvesz.Text = "Terméket hozzáad";
            btnGyartottTermekhezFelvesz.Click += btnGyartottTermekhezFelvesz_Click;

            Button btnTermeketEltavolit = new Button();
            this.Controls.Add(btnTermeketEltavolit);
            btnTermeketEltavolit.Text = "Terméket eltávolít";
            btnTermeketEltavolit.Click += btnTermeketEltavolit_Click;

            //itt állítom be, hogy hova, mekkora legyen.
            btnGyartottTermekhezFelvesz.Location = new System.Drawing.Point(470, 300);
            btnTermeketEltavolit.Location = new System.Drawing.Point(470, 330);
            // btnVegeztem and btnFelvesz come from the base form and are moved here so they
            // continue the button stack.
            btnVegeztem.Location = new System.Drawing.Point(470, 360);
            btnFelvesz.Location = new System.Drawing.Point(470, 390);

            System.Drawing.Size siz = new System.Drawing.Size(150, 22);
            btnGyartottTermekhezFelvesz.Size = siz;
            btnTermeketEltavolit.Size = siz;
            btnVegeztem.Size = siz;
            btnFelvesz.Size = siz;
        }

        /// <summary>
        /// Returns two columns of field identifiers, in the order they are listed: the main product
        /// data on the left and the warranty and custom fields on the right.
        /// </summary>
        internal override List<List<tulajdonsagMezok>> oszlopokatLeker()
        {
            List<List<tulajdonsagMezok>> osszesOszlop = new List<List<tulajdonsagMezok>>();
            List<tulajdonsagMezok> bal = new List<tulajdonsagMezok>();
            bal.Add(tulajdonsagMezok.txbCikkszam);
            bal.Add(tulajdonsagMezok.txbVonalkod);
            bal.Add(tulajdonsagMezok.txbVtszszj);
            bal.Add(tulajdonsagMezok.cbxMennyisegiEgyseg);
            bal.Add(tulajdonsagMezok.txbMegnevezes);
            bal.Add(tulajdonsagMezok.cbxAfa);
            bal.Add(tulajdonsagMezok.cbxKedvezmeny);
            bal.Add(tulajdonsagMezok.txbBruttoListaar);
            bal.Add(tulajdonsagMezok.txbNettoListaar);
            bal.Add(tulajdonsagMezok.txbAkciosAr);
            bal.Add(tulajdonsagMezok.ckbWebaruhazbaMehet);
            
            List<tulajdonsagMezok> jobb = new List<tulajdonsagMezok>();
            jobb.Add(tulajdonsagMezok.txbGarancia);
            jobb.Add(tulajdonsagMezok.txbEgyeni);

            osszesOszlop.Add(bal);
            osszesOszlop.Add(jobb);
            
            return osszesOszlop;
        }

        protected override Termek TermeketFelvesz()
        {
            try
            {
                // If termekAdatokKitolteseHelyes fails, the method returns null without reaching
                // the catch block.
                if (!termekAdatokKitolteseHelyes()) { return null; }

                // Exceptions thrown here end in the catch block, which shows their message after a
                // general failure line.
                if (gyartottTermekOsszetevoi.Count == 0)
                {
                    throw new Exception("Vegyen fel összetevőt a termékhez!");
                }

                if (cbxAfa.SelectedIndex < 0)
                {
                    throw new Exception("Válasszon ki Áfa kulcsot!");
                }

                Termek ujTermek;
                Afakulcs afa = getSelectedAfakulcs();
                MennyisegiEgyseg mennyisegiEgyseg = (MennyisegiEgyseg)cbxMennyisegiEgyseg.SelectedItem;
                KedvezmenyKategoria kedvKat = getSelectedKK();

                ujTermek = new Szolgaltatas(GetControlByName(tulajdonsagMezok.txbVonalkod).Text,
                                            GetControlByName(tulajdonsagMezok.txbCikkszam).Text,
                                            GetControlByName(tulajdonsagMezok.txbMegnevezes).Text,
                                            Convert.ToDouble(GetControlByName(tulajdonsagMezok.txbBruttoListaar).Text),
                                            0, afa, kedvKat, mennyisegiEgyseg,
                                            GetControlByName(tulajdonsagMezok.txbVtszszj).Text);

                //egyéni tulajdonsagok
                for (int i = 0; i < 12; i++)
                {
                    // Copies the texts of twelve custom property boxes by index, so both arrays
                    // must have at least twelve elements.
                    ujTermek.EgyeniTulajdonsagok[i] = txbEgyeniTulajdonsagok[i].Text;
                }

                ujTermek.MennyisegiEgyseg = mennyisegiEgyseg;
                ujTermek.Garancia = GetControlByName(tulajdonsagMezok.txbGarancia).Text;
                ujTermek.Fenykep = string.Empty;
                ujTermek.Fenykep2 = string.Empty;
                ujTermek.GyariKod = string.Empty;
                ujTermek.WebaruhazbaMehet = ((CheckBox)GetControlByName(tulajdonsagMezok.ckbWebaruhazbaMehet)).Checked;

                // The sale price is set only when its field is not empty, and any other text that
                // is not a number throws.
                if (GetControlByName(tulajdonsagMezok.txbAkciosAr).Text != string.Empty) { ujTermek.AkciosAr = Convert.ToDouble(GetControlByName(tulajdonsagMezok.txbAkciosAr).Text); }
                // The wrapper gets the form's component dictionary, and Adattar stores the
                // wrapper.
                TermekGyartott ujTermekGyartott = new TermekGyartott(ujTermek);
                ujTermekGyartott.Osszetevok = gyartottTermekOsszetevoi;

                Adattar.TermeketFelvesz(ujTermekGyartott);
                MainWindow.Sikerult("A tétel bevételezése sikerült!");

                Close();
                // The caller gets the inner Termek, not the TermekGyartott wrapper.
                return ujTermek;
            }
            catch (Exception e)
            {
                // On any failure the form stays open with its inputs and components, so the user
                // can correct them and try again.
                MainWindow.HibaUzenet("A gyártott termék felvétele nem sikerült!\n" + e.Message);
                return null;
            }

        }

        private void btnCikkszamKivalaszt_Click(object sender, EventArgs e)
        {
            cikkszamElotagKivalasztasa frmCikkszamElotagKivalasztasa = new cikkszamElotagKivalasztasa();
            frmCikkszamElotagKivalasztasa.ShowDialog();

            // The text is changed only when the dialog returns OK and a prefix was chosen. The
            // number is the prefix followed by SorszamStr, so "AB" and "0012" give "AB0012".
            if (frmCikkszamElotagKivalasztasa.DialogResult == DialogResult.OK && frmCikkszamElotagKivalasztasa.kivalasztottCikkszamElotag != null)
            {
                GetControlByName(tulajdonsagMezok.txbCikkszam).Text = frmCikkszamElotagKivalasztasa.kivalasztottCikkszamElotag.Elotag + frmCikkszamElotagKivalasztasa.kivalasztottCikkszamElotag.SorszamStr;
            }
        }

        private void btnGyartottTermekhezFelvesz_Click(object sender, EventArgs e)
        {
            Termek termek = null;

            termekekKivalasztasa frmTermekekKivalasztasa = new termekekKivalasztasa(true);
            frmTermekekKivalasztasa.ShowDialog();

            // If either dialog is cancelled, the components are left as they are.
            if (frmTermekekKivalasztasa.DialogResult == DialogResult.OK)
            {
                termek = frmTermekekKivalasztasa.selectedTermek;
                mennyisegMegadasa frmMennyisegMegadas = new mennyisegMegadasa(null);
                frmMennyisegMegadas.ShowDialog();

                if (frmMennyisegMegadas.DialogResult == DialogResult.OK)
                {
                    if (!gyartottTermekOsszetevoi.ContainsKey(termek))
                    {
                        gyartottTermekOsszetevoi.Add(termek, Convert.ToDouble(frmMennyisegMegadas.textBox1.Text));
                    }
                    else
                    {
                        gyartottTermekOsszetevoi[termek] += Convert.ToDouble(frmMennyisegMegadas.textBox1.Text);
                    }
                    // The grid is rebound after every change because it shows a list built from
                    // the dictionary, not the dictionary itself.
                    dgwtBeallit();
                }
            }
        }

        void dgwtBeallit()
        {
            // Builds a new binding list from the dictionary each time, whose Key and Value columns
            // are then renamed and sized.
            dgwGyartottTermek.DataSource = DictionaryBindingLis.ToBindingList(gyartottTermekOsszetevoi);
            dgwGyartottTermek.Columns["Key"].HeaderText = "Termék";
            dgwGyartottTermek.Columns["Key"].Width = 300;
            dgwGyartottTermek.Columns["Value"].HeaderText = "Mennyiség";
            // The format drops trailing zeros and shows many decimal places, so 3.5 appears as
            // "3.5" and 2 as "2".
            dgwGyartottTermek.Columns["Value"].DefaultCellStyle.Format = "0.#####################################";
        }

        private void btnTermeketEltavolit_Click(object sender, EventArgs e)
        {
            int id = MainWindow.GetSelectedRowId(dgwGyartottTermek);
            // A negative id means no valid row is selected, and the user gets an error message
            // instead.
            if (id >= 0)
            {
                // Cell 0 is the Key column, which holds the Termek object, so it can be used
                // directly as the dictionary key to remove.
                Termek torlendo = (Termek)dgwGyartottTermek.Rows[id].Cells[0].Value;
                gyartottTermekOsszetevoi.Remove(torlendo);
                dgwtBeallit();
                return;
            }
            MainWindow.HibaUzenet("Válasszon ki érvényesen sort!");
        }
    }
}
