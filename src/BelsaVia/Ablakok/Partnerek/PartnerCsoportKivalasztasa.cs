/*
 * Lets the user pick a partner group from a drop-down, and provides two variants of the partner
 * entry form that turn a webshop order's customer into a store partner or match it to one. The
 * picker fills its combo box from Adattar in its constructor and exposes the choice through
 * PartnerCsoport once the dialog ends with OK. Both webshop variants keep the order and its
 * webshop partner, and override Felvesz to build a Partner with PartnerElkeszit, check the
 * price-category permission, write through Adattar, then set KrealtPartner and call
 * PartnertCsoportokhozAd. Each also adds a button that links the order to the existing partner
 * named by HasonloPartnerId instead.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Partnerek {
    public partial class PartnerCsoportKivalasztasa : Form {
        /// <summary>
        /// Stays null unless Kiválaszt is pressed, so it carries a choice only after the dialog
        /// ends with DialogResult OK.
        /// </summary>
        public PartnerCsoport PartnerCsoport { get; private set; }
        public PartnerCsoportKivalasztasa() {
            InitializeComponent();
            _cbPartnercsoportok.Fill(Adattar.getPartnerCsoportok(false));
            // With at least one group the constructor ends here. With none, an error is shown and
            // closing is tied to Shown because the form is not yet displayed, so the dialog closes
            // as soon as it appears and PartnerCsoport stays null.
            if (_cbPartnercsoportok.Items.Count >= 1) return;
            MainWindow.HibaUzenet("Nincs partnercsoport felvéve!");
            Shown += (s, e) => Close();
        }

        private void BtnKivalasztClick(object sender, EventArgs e) {
            // Stored before DialogResult is set, so the value is in place by the time ShowDialog
            // returns to the caller.
            PartnerCsoport = (PartnerCsoport)_cbPartnercsoportok.SelectedItem;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnMegseClick(object sender, EventArgs e) {
            Close();
        }
    }

    class WebaruhazLetezoPartnerHasznalata : partnerFelvetele {
        readonly WebaruhazRendeles _rendeles;
        readonly WebaruhazPartner _webaruhazPartner;

        public WebaruhazLetezoPartnerHasznalata(WebaruhazRendeles rendeles, WebaruhazPartner webaruhazPartner) :
            base(webaruhazPartner, false) {
                _rendeles = rendeles;
                _webaruhazPartner = webaruhazPartner;
                var btnUjReg = new Button();
                Controls.Add(btnUjReg);
                btnUjReg.Location = new System.Drawing.Point(255 + 35, 430 + 37);
                btnUjReg.Text = @"Már létező partnert használ";
                btnUjReg.Click += BtnRegitHasznalClick;
                btnUjReg.Width = 145;
                btnUjReg.Height = 30;
        }

        private void BtnRegitHasznalClick(object sender, EventArgs e) {
            try {
                // Looks up the partner whose id is HasonloPartnerId and has Adattar put it in the
                // webshop partner's place on the order; on an exception the message is shown and
                // the form stays open.
                Adattar.WebaruhazPartnertLecserelBelsaViara(Adattar.getPartnerByAzonosito(_webaruhazPartner.HasonloPartnerId), _rendeles, _webaruhazPartner, false);
                Close();
            }
            catch (Exception exc) {
                MainWindow.HibaUzenet(exc.Message);
            }
        }

        protected override bool Felvesz() {
            try {
                Partner newPartner = PartnerElkeszit();
                if (newPartner == null) return false;

                // A price category above the customer's own needs the ArkatModosithat permission. It
                // is checked before any store call, so nothing is written when refused.
                if (newPartner.Arkategoria > _webaruhazPartner.Arkategoria && !MainWindow.CurrentApp.User.ArkatModosithat) {
                    MainWindow.HibaUzenet("Ön nem állíthat be árkategóriát, mert nincs hozzá jogosultsága!");
                    return false;
                }
 
                // Runs only after both checks pass, and KrealtPartner and group membership are set
                // after it, so if this store call throws neither is set and the catch returns
                // false.
                Adattar.ChangeWebaruhazPartnerToBelsaViaPartner(_rendeles, _webaruhazPartner, newPartner);

                KrealtPartner = newPartner;

                PartnertCsoportokhozAd();

                return true;
            }
            catch (Exception ex) {
                MainWindow.HibaUzenet("A partner felvétele nem sikerült:\n" + ex.Message);
                return false;
            }
        }
    }

    class WebaruhazLetezoPartnerModositasa : partnerFelvetele {
        readonly WebaruhazRendeles _rendeles;
        readonly WebaruhazPartner _webaruhazPartner;

        public WebaruhazLetezoPartnerModositasa(WebaruhazRendeles rendeles, WebaruhazPartner webaruhazPartner) :
            base(webaruhazPartner, false) {
                _rendeles = rendeles;
                _webaruhazPartner = webaruhazPartner;
                // Relabels the inherited OK button and hides the inherited similar-partners grid
                // and its button; the button added here at (576, 527) leads to the same
                // existing-partner path.
                btnOk.Text = @"Módosít";
                var btnUjReg = new Button();
                Controls.Add(btnUjReg);
                btnUjReg.Location = new System.Drawing.Point(576, 487 + 40);
                btnUjReg.Text = @"Már létező partnert használ";
                btnUjReg.Click += BtnRegitHasznalClick;
                btnUjReg.Width = 172;
                btnUjReg.Height = 42;
                _letezotHasznal.Visible = false;
                _dgvHasonloPartnerek.Visible = false;
        }

        private void BtnRegitHasznalClick(object sender, EventArgs e) {
            try {
                Adattar.WebaruhazPartnertLecserelBelsaViara(Adattar.getPartnerByAzonosito(_webaruhazPartner.HasonloPartnerId), _rendeles, _webaruhazPartner, false);
                // This variant reports OK to its caller before closing, both here and at the end
                // of Felvesz.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exc) {
                MainWindow.HibaUzenet(exc.Message);
            }
        }

        protected override bool Felvesz() {
            try {
                Partner newPartner = PartnerElkeszit();
                if (newPartner == null) {
                    return false;
                }
                // Same rule as in the entry variant: with a webshop category of 2, choosing 3
                // without ArkatModosithat is refused, while 1 or 2 pass.
                if (newPartner.Arkategoria > _webaruhazPartner.Arkategoria && !MainWindow.CurrentApp.User.ArkatModosithat) {
                    MainWindow.HibaUzenet("Ön nem állíthat be árkategóriát, mert nincs hozzá jogosultsága!");
                    return false;
                }
                // The built partner takes the id of the order's current partner before it is
                // handed to UpdatePartnerAndChangeWebaruhazPartner.
                newPartner.Azonosito = _rendeles.Partner.Azonosito;
                Adattar.UpdatePartnerAndChangeWebaruhazPartner(_rendeles, _webaruhazPartner, newPartner);

                KrealtPartner = newPartner;

                PartnertCsoportokhozAd();

                // OK is set only after the store call and group step succeed; the catch path
                // returns false and leaves DialogResult unchanged.
                DialogResult = DialogResult.OK;
                return true;
            }
            catch (Exception ex) {
                MainWindow.HibaUzenet("A partner módosítása nem sikerült:\n" + ex.Message);
                return false;
            }
        }
    }
}
