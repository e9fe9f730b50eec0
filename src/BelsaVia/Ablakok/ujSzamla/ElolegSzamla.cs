/*
 * Screen for issuing an advance-payment invoice, built on the shared invoice form with the regular
 * invoice type. The constructor limits payment methods to three and keeps the continue button and
 * the payment deadline disabled. The continue handler opens ElolegLezarasa and turns its answers
 * into a single advance item. It then builds the advance invoice, finalises it through
 * UjSzamlaAbstractTermekek with the chosen copies, print type and PDF flag, runs cash-register
 * handling and closes.
 */
using BelsaVia.Ablakok.Termekek;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class ElolegSzamla : UjSzamlaAbstractSzamla
    {
        /// <summary>
        /// Invoice-level note. A newline is appended to it when the invoice is built.
        /// </summary>
        private String _megjegyzes = string.Empty;

        public ElolegSzamla()
        : base(Szamlatipus.szamla)
        {
            btnKijeloltekHasznalata.Visible = true;
            
            lblSzamlaNyelve.Visible = true;
            cbSzamlaNyelve.Visible = true;
            lblSzamlaNyelve.Enabled = true;
            // Starts disabled. This class itself never re-enables it.
            btnTovabb.Enabled = false;

            cbxSzamlaFizetesiMod.Items.Clear();
            cbxSzamlaFizetesiMod.Items.Add(FizetesiMod.Keszpenz);
            cbxSzamlaFizetesiMod.Items.Add(FizetesiMod.Online);
            cbxSzamlaFizetesiMod.Items.Add(FizetesiMod.Bankkartya);
            cbxSzamlaFizetesiMod.SelectedItem = FizetesiMod.Keszpenz;
            dtpSzamlaFizetesiHatarido.Enabled = false;
            Text = "Előleg számla";
        }
        /// <summary>
        /// this() runs first, so the controls are configured before the partner is applied.
        /// </summary>
        public ElolegSzamla(Partner partner) : this()
        {
            this.partnertKivalaszt(partner);
        }
        protected override void partnertKivalaszt(Partner partner)
        {
            base.partnertKivalaszt(partner);
            dtpSzamlaTeljesites.Enabled = true;
            cbxSzamlaPenznem.Enabled = true;
            txbSzamlaNap.Enabled = true;
            // Enables the deadline picker after a partner is chosen, but any later payment-method
            // change disables it again.
            dtpSzamlaFizetesiHatarido.Enabled = true;
        }

        protected override void cbxSzamlaFizetesiMod_SelectedIndexChanged(object sender, EventArgs e)
        {
            base.cbxSzamlaFizetesiMod_SelectedIndexChanged(sender, e);
            // Runs after the base handler, so the deadline stays disabled whatever the base
            // handler set.
            dtpSzamlaFizetesiHatarido.Enabled = false;
        }
        internal override void btnTovabb_Click(object sender, EventArgs e)
        {
            try
            {
                var eloleg = new BelsaVia.Ablakok.ujSzamla.ElolegLezarasa();
                eloleg.ShowDialog();
                if (eloleg.DialogResult != DialogResult.OK)
                    return;

                // The currency is looked up by the selected entry's display name.
                Penznem penznem = getPenznemFromListByNev(cbxSzamlaPenznem.SelectedItem.ToString());

                Termek termek = Termek.Eloleg;
                // An advance invoice always has one item, the Termek.Eloleg product, with quantity
                // 1 and position 1.
                var tetel = new SzamlaTetel(termek, 1, penznem)
                {
                    TetelMegjegyzes = eloleg.GetMegjegyzes(),
                    Afa = eloleg.GetAfakulcs(),
                    Sorszam = 1,
                };

                // The dialog's amount is applied as a gross price, after the item and its VAT rate
                // are set.
                tetel.SetBruttoAr(eloleg.GetEloleg());

                var tetelek = new List<SzamlaTetel> { tetel };
                // The store is resolved by casting the selected combo entry to KeyValuePair<int,
                // string> and using its Key to index UzletekAdatai.
                var szamla = new BelsaVia.Szamlak.ElolegSzamla(MainWindow.CurrentApp.User,
                                                              Partner, 
                                                              tetelek,
                                                              DateTime.Now,
                                                              DateTime.Now,
                                                              (FizetesiMod)cbxSzamlaFizetesiMod.SelectedItem,
                                                              penznem,
                                                              _megjegyzes + "\n",
                                                              Nyelv,
                                                              Adattar.UzletekAdatai[((KeyValuePair<int, string>)cbxUzletKivalasztasa.SelectedItem).Key], (Raktar)_cbxRaktar.SelectedItem)
                {SzamlatetelNyotmatasiTipus = eloleg.GetSzamlatetelNyomtatasiTipus()};
                // The completion date and payment deadline are taken from the pickers after
                // construction.
                szamla.TeljesitesDatuma = dtpSzamlaTeljesites.Value;
                szamla.FizetesiHatarido = dtpSzamlaFizetesiHatarido.Value;
                var absztraktSzamla = UjSzamlaAbstractTermekek.BtnLezarSzamlaElkeszitese(szamla, null,eloleg.GetPeldanyszam(), 
                                                                                         EldobandoFoglalasok, FelhasznalandoFoglalasok, null,
                                                                                         Adattar.LezarTipusok.szamla, null, null, tetelek, null,
                                                                                         false, false, false, false,
                                                                                         eloleg.GetNyomtatasiTipus(), null, eloleg.GetPdfNyomtatas(),
                                                                                         null, null, false);
                // Cash-register handling runs only once finalisation has returned without
                // throwing.
                UjSzamlaAbstractTermekek.SzamlahozPenztarKezelese(absztraktSzamla);
                Close();
            }
            catch (Exception ex)
            {
                // Any failure, such as an unparsable amount or no selected currency, shows its
                // message and leaves the form open.
                MainWindow.HibaUzenet(ex.Message);
            }
        }
    }
}
