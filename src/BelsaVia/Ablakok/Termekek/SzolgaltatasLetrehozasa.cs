/*
 * Service creation form on the shared product-creation base. It adds a "variable value" check box,
 * narrows the field set to what a service uses, and on submit builds a Szolgaltatas from the field
 * texts, saves it through Adattar and closes. Checks run in order: first the base's field check,
 * then the VAT selection. Any exception, including a failed number conversion, is shown as an
 * error and makes the method return null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Termekek
{
    class SzolgaltatasLetrehozasa : TermekLetrehozasaAbstract
    {
        /// <summary>
        /// This box is not part of the tulajdonsagMezok field set, so it is created and placed here
        /// and read directly when the service is built.
        /// </summary>
        private readonly CheckBox ckbValtozoErteku = new CheckBox();

        public SzolgaltatasLetrehozasa()
            : base()
        {
            this.Text = "Szolgáltatás létrehozása";

            this.ckbValtozoErteku.Text = "Változó értékű szolgáltatás";
            this.Controls.Add(ckbValtozoErteku);
            // Placed at x 10, 22 pixels below the webshop check box. For example, if that box sits
            // at y 300, this one lands at y 322.
            ckbValtozoErteku.Location = new System.Drawing.Point(10, this.GetControlByName(tulajdonsagMezok.ckbWebaruhazbaMehet).Location.Y + 22);
        }

        /// <summary>
        /// Returns the service field set as two groups. Compared with the product form, it drops
        /// item number, factory code, internet and sale prices, fee fields, photos and stock
        /// limits.
        /// </summary>
        internal override List<List<tulajdonsagMezok>> oszlopokatLeker()
        {
            List<List<tulajdonsagMezok>> lehetosegek = new List<List<tulajdonsagMezok>>();

            List<tulajdonsagMezok> oszlopElsoFelele = new List<tulajdonsagMezok>();
            oszlopElsoFelele.Add(tulajdonsagMezok.txbMegnevezes);
            oszlopElsoFelele.Add(tulajdonsagMezok.txbVonalkod);
            oszlopElsoFelele.Add(tulajdonsagMezok.txbVtszszj);
            oszlopElsoFelele.Add(tulajdonsagMezok.cbxMennyisegiEgyseg);
            oszlopElsoFelele.Add(tulajdonsagMezok.cbxAfa);
            oszlopElsoFelele.Add(tulajdonsagMezok.cbxKedvezmeny);
            oszlopElsoFelele.Add(tulajdonsagMezok.txbBruttoListaar);
            oszlopElsoFelele.Add(tulajdonsagMezok.txbNettoListaar);
            oszlopElsoFelele.Add(tulajdonsagMezok.ckbWebaruhazbaMehet);

            List<tulajdonsagMezok> oszlopMasodikFele = new List<tulajdonsagMezok>();
            oszlopMasodikFele.Add(tulajdonsagMezok.txbGarancia);
            oszlopMasodikFele.Add(tulajdonsagMezok.txbEgyeni);

            lehetosegek.Add(oszlopElsoFelele);
            lehetosegek.Add(oszlopMasodikFele);

            return lehetosegek;
        }

        protected override Termek TermeketFelvesz()
        {
            try
            {
                if (!termekAdatokKitolteseHelyes())
                {
                    return null;
                }

                // Checked before getSelectedAfakulcs is called, so a missing VAT choice is
                // reported with its own message.
                if (cbxAfa.SelectedIndex < 0)
                {
                    throw new Exception("Válasszon ki Áfa kulcsot!");
                }

                Termek aktualisTermek;

                Afakulcs afa = this.getSelectedAfakulcs();
                MennyisegiEgyseg selectedMEgy = (MennyisegiEgyseg)cbxMennyisegiEgyseg.SelectedItem;
                KedvezmenyKategoria selectedKK = this.getSelectedKK();

                aktualisTermek = new Szolgaltatas(
                    GetControlByName(tulajdonsagMezok.txbVonalkod).Text,
                    string.Empty,
                    GetControlByName(tulajdonsagMezok.txbMegnevezes).Text,
                    Convert.ToDouble(GetControlByName(tulajdonsagMezok.txbBruttoListaar).Text),
                    0.0,
                    afa,
                    selectedKK,
                    selectedMEgy,
                    GetControlByName(tulajdonsagMezok.txbVtszszj).Text);
                ((Szolgaltatas)aktualisTermek).ValtozoErteku = ckbValtozoErteku.Checked;
                // Copies the first 12 custom property boxes. txbEgyeniTulajdonsagok must hold at
                // least 12, or the indexing throws and the save is reported as failed.
                for (int i = 0; i < 12; i++)
                {
                    aktualisTermek.EgyeniTulajdonsagok[i] = txbEgyeniTulajdonsagok[i].Text;
                }
                aktualisTermek.MennyisegiEgyseg = selectedMEgy;
                aktualisTermek.Garancia = GetControlByName(tulajdonsagMezok.txbGarancia).Text;
                // Photos and factory code have no field in the service set, so they are stored as
                // empty strings.
                aktualisTermek.Fenykep = string.Empty;
                aktualisTermek.Fenykep2 = string.Empty;
                aktualisTermek.GyariKod = string.Empty;
                aktualisTermek.WebaruhazbaMehet = ((CheckBox)GetControlByName(tulajdonsagMezok.ckbWebaruhazbaMehet)).Checked;

                Adattar.TermeketFelvesz(aktualisTermek, false);

                MainWindow.Sikerult("A szolgáltatás felvétele sikerült!");
                this.Close();

                return aktualisTermek;
            }
            catch (Exception xcp)
            {
                MainWindow.HibaUzenet("A szolgáltatás felvétele nem sikerült!\n" + xcp.Message);

                return null;
            }
        }
    }
}
