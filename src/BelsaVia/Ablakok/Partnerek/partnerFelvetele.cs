/*
 * Shows a window where a partner's data is entered, checked and saved as a new partner, or where
 * an existing partner is picked instead. The constructor fills the lists and, when given a
 * partner, copies its fields into the boxes. btnOk_Click runs its own checks and then Felvesz,
 * which builds the object through PartnerElkeszit and getDataFromInput, saves it, adds it to the
 * checked groups and records a contact. Each key pressed in the name box searches for similar
 * partners and shows them in a grid; dgvInit adds its visible columns once and
 * _dgvHasonloPartnerek_CellValueNeeded fills them on demand. Two lookups, one by name from a
 * company registry and one by tax number from the NAV online service, can overwrite the name,
 * address and tax fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Ablakok.Partnerek;
using BelsaVia.Alaposztalyok;
using BelsaVia.NAV;
using Belsavia.NAVInvoiceExport30;

namespace BelsaVia.Ablakok.Partnerek
{
    /// <summary>
    /// Window that registers a new partner. After closing, KrealtPartner holds either the newly
    /// saved partner or an existing one picked from the similar-partners list. It stays null when
    /// the window closes any other way.
    /// </summary>
    internal class partnerFelvetele : Form
    {
        /// <summary>
        /// Set in two places: by Felvesz right after partnertFelvesz succeeds, and by
        /// _letezotHasznal_Click from the selected grid row. PartnertCsoportokhozAd reads it, so it
        /// must already hold the saved partner when that method runs.
        /// </summary>
        internal Partner KrealtPartner;
        /// <summary>
        /// Loaded once in the constructor, and its order is the order of the cklbCsoportok items. A
        /// checked item holds only the group name, so getPartnercsoportByNev searches this list to
        /// get back the group object that is modified and saved.
        /// </summary>
        private readonly List<PartnerCsoport> _partnerCsoportok;

        /// <summary>
        /// Set only in the constructor. It stays false when the window is opened without a partner,
        /// so PartnerElkeszit then builds a plain Partner.
        /// </summary>
        private readonly bool _webaruhazPartner;

        private System.ComponentModel.IContainer components;
        private CheckBox cbCimlistabanSzerepel;
        private CheckBox cbBizomanyi;
        private CheckBox cbGyarto;
        private Button bnMegse;
        private Label label15;
        private CheckBox ckbAtutalassalFizethet;
        private CheckedListBox cklbCsoportok;
        private Label lblPartnercsoportok;
        private CheckBox ckbAkciosArakraJogosult;
        private TextBox txbInternetesFelhasznaloNev;
        private Label label8;
        private TextBox txbInternetesJelszo;
        private Label label16;
        private TextBox txbSzallitasiNev;
        private Label label19;
        private TextBox txbSzallitasiCegnev;
        private Label label20;
        private TextBox txbSzallitasiVaros;
        private Label label21;
        private TextBox txbSzallitasiUtca;
        private Label label22;
        private Label label23;
        private TextBox txbSzallitasiIrszam;
        private TextBox txbMobil;
        private Label label18;
        private TextBox txbFax;
        private Label label17;
        private Label label24;
        private TextBox txbMegye;
        private TextBox txbAdoszam;
        private Label label25;
        private TextBox txbEmail;
        private Label label26;
        private Label lblArkategoria;
        private TextBox txbTelefonszam;
        private Label label28;
        private ComboBox cbArkategoria;
        private TextBox txbMegjegyzes;
        private Label label29;
        private Label label30;
        private TextBox txbVaros;
        private Label label31;
        private TextBox txbIrszam;
        private Label label32;
        private TextBox txbPartnerazonosito;
        private TextBox txbOrszag;
        private Label label33;
        private Label label34;
        private TextBox txbUtcaHazszam;
        private Label label35;
        private Label lblAtutalasiNapszam;
        private NumericUpDown nudAtutalasiNapszam;
        private TextBox txbLevelezesiNev;
        private Label label1;
        private TextBox txbLevelezesiCegnev;
        private Label label2;
        private TextBox txbLevelezesiVaros;
        private Label label3;
        private TextBox txbLevelezesiUtca;
        private Label label4;
        private Label label5;
        private TextBox txbLevelezesiIrszam;
        private Label lblKeszpenzesKedvezmenySzazalek;
        private ComboBox cbKeszpenzesKedvezmeny;
        private Label lblKeszpenzesKedvezmeny;
        private Label _lblBankszamlaszam;
        private TextBox _txbBankszamlaszam;
        private Label _lblWeboldal;
        private TextBox _txbWeboldal;
        private TextBox txbKapcsolattartoEgyeb;
        private TextBox txbKapcsolattartoBeosztas;
        private Label lblEgyeb;
        private Label lblBeosztas;
        private TextBox txbKapcsolattartoEmailcim;
        private TextBox txbKapcsolattartoTelefonszam;
        private TextBox txbKapcsolattartoNev;
        private Label label6;
        private Label label7;
        private Label label9;
        protected Button btnOk;
        private CheckBox cbAam;
        private Panel panel1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        protected Button _letezotHasznal;
        protected DataGridView _dgvHasonloPartnerek;
        private Button getCegInfo;
        public TextBox txbPartnerNeve;
        private Button btnAdoszamLekeres;
        private ComboBox AFAalanytipus;
        private Label label10;

        /// <summary>
        /// Passes null, so every box starts empty or at its designer default, and the
        /// similar-partner search starts only after the first key press in the name box.
        /// </summary>
        public partnerFelvetele()
            : this(null)
        {
        }

        /// <summary>Ha a "partner" nem null, akkor a partnerrel kitöltve jelennek meg a mezők (pl.: módosításkor), egyébként üresen.</summary>
        public partnerFelvetele(Partner partner, bool kotelezoadoszam = false)
        {
            // Must run first, because it creates every control used below and wires their event
            // handlers. Because the handlers are already attached, the Text assignments in
            // SetPartnerAdatai fire the postcode, city and tax-number TextChanged handlers.
            InitializeComponent();
            // The position of each item in this list is the price category value. PartnerElkeszit
            // stores SelectedIndex, and SetPartnerAdatai selects by that same index.
            Listaar.fillList(cbArkategoria.Items);
            // If fillList adds nothing, no item is selected. The combo box text then stays empty,
            // and PartnerElkeszit rejects the input with the price-category message.
            if (cbArkategoria.Items.Count > 0)
                cbArkategoria.SelectedIndex = 0;
            if (partner != null)
            {
                // Remembers the subtype so that PartnerElkeszit builds a WebaruhazPartner again.
                _webaruhazPartner = partner is WebaruhazPartner;
                SetPartnerAdatai(partner);
            }

            // The group boxes start unchecked even when a partner is passed in. SetPartnerAdatai
            // does not mark existing memberships, so only the groups checked here are added later.
            _partnerCsoportok = Adattar.getPartnerCsoportok(false);
            foreach (PartnerCsoport pcs in _partnerCsoportok)
            {
                // Only the name string is stored as the item, not the PartnerCsoport object, which
                // is why checked items have to be matched back by name.
                cklbCsoportok.Items.Add(pcs.Nev, CheckState.Unchecked);
            }

            // Each discount is added as a boxed double. getDataFromInput unboxes it with a
            // (double) cast, which works only because the items are doubles.
            foreach (double kedv in Adattar.getKeszpenzesKedvezmenyek())
            {
                cbKeszpenzesKedvezmeny.Items.Add(kedv);
            }
            // Throws ArgumentOutOfRangeException if getKeszpenzesKedvezmenyek returns no values.
            // getDataFromInput relies on an item being selected and unboxes it with a (double)
            // cast.
            cbKeszpenzesKedvezmeny.SelectedIndex = 0;
            if (partner != null)
                cbKeszpenzesKedvezmeny.SelectedItem = partner.KeszpenzesKedvezmenyKategoria;


            // Puts the focus in the name box, so the first keys typed there start the
            // similar-partner search.
            txbPartnerNeve.Select();

            //AFA ADÓ tipus beallítása
            AFAalanytipus.DataSource = EnumHelper<AdoalanyAFATipus>.ToList();
            // With these members, SelectedValue returns the Key member of each list item.
            // btnOk_Click and getDataFromInput cast that value to AdoalanyAFATipus, so the keys
            // must be of that enum type.
            AFAalanytipus.DisplayMember = "Value";
            AFAalanytipus.ValueMember = "Key";

            // ismeretlen counts as not chosen, so btnOk_Click then requires a tax number.
            AFAalanytipus.SelectedValue = AdoalanyAFATipus.ismeretlen;
        }

        /// <summary>
        /// The VAT type, groups and contact fields are not filled from the partner; the cash
        /// discount is selected by the constructor once its list is filled.
        /// </summary>
        private void SetPartnerAdatai(Partner partner)
        {
            _txbWeboldal.Text = partner.Weboldal;
            // An index outside the list leaves the selection that the constructor made, which is
            // index 0 when the list is not empty.
            if (partner.Arkategoria >= 0 && partner.Arkategoria < cbArkategoria.Items.Count)
                cbArkategoria.SelectedIndex = partner.Arkategoria;
            cbBizomanyi.Checked = partner.Bizomanyi;
            cbCimlistabanSzerepel.Checked = partner.CimlistabanSzerepel;
            cbGyarto.Checked = partner.Gyarto;
            ckbAtutalassalFizethet.Checked = partner.AtutalassalFizethet;
            ckbAkciosArakraJogosult.Checked = partner.Akciosarakrajogosult;
            cbAam.Checked = partner.alanyiAdoMentes;
            txbInternetesFelhasznaloNev.Text = partner.InternetesFelhasznalonev;
            txbInternetesJelszo.Text = partner.InternetesJelszo;
            txbPartnerazonosito.Text = partner.Partnerazonosito;
            txbMegjegyzes.Text = partner.Megjegyzes;
            txbOrszag.Text = partner.Orszag;
            // The city is written before the postcode here, the reverse of the order used by the
            // two lookup handlers. As a result, the postcode handler is the last of the two to run
            // while the boxes are filled.
            txbVaros.Text = partner.Varos;
            txbUtcaHazszam.Text = partner.Utca;
            txbIrszam.Text = partner.Irszam;
            txbTelefonszam.Text = partner.Telefon;
            txbEmail.Text = partner.Email;
            // This assignment fires txbAdoszam_TextChanged before AFAalanytipus has a DataSource.
            // The constructor then sets the type to ismeretlen in any case.
            txbAdoszam.Text = partner.Adoszam;
            txbMobil.Text = partner.Mobil;
            txbFax.Text = partner.Fax;
            txbMegye.Text = partner.Megye;
            txbSzallitasiCegnev.Text = partner.SzallitasicimCegnev;
            txbSzallitasiIrszam.Text = partner.SzallitasicimIrszam;
            txbSzallitasiNev.Text = partner.SzallitasicimNev;
            txbSzallitasiUtca.Text = partner.SzallitasicimUtca;
            txbSzallitasiVaros.Text = partner.SzallitasicimVaros;
            txbLevelezesiCegnev.Text = partner.LevelezesicimCegnev;
            txbLevelezesiIrszam.Text = partner.LevelezesicimIrszam;
            txbLevelezesiNev.Text = partner.LevelezesicimNev;
            txbLevelezesiUtca.Text = partner.LevelezesicimUtca;
            txbLevelezesiVaros.Text = partner.LevelezesicimVaros;
            // Assigning Text does not raise KeyDown, so loading a partner runs no similar-partner
            // search and the grid stays empty.
            txbPartnerNeve.Text = partner.Partnernev;
            // The NumericUpDown keeps its default 0–100 range, so a larger day count throws
            // ArgumentOutOfRangeException.
            nudAtutalasiNapszam.Value = partner.AtutalasiNapszam;
            _txbBankszamlaszam.Text = partner.Bankszamlaszam;
        }

        #region felvevés


        /// <summary>Visszaad false értéket, ha nem sikerült a felvétel, vagy argumentum nem volt jó.
        /// Ha sikerült a felvétel akkor true és kitöltésre kerül a KrealtPartner.</summary>
        protected virtual bool Felvesz()
        {
            // PartnerElkeszit shows its own error message, so a null result only needs to return
            // false here.
            Partner partner = PartnerElkeszit();
            if (partner == null)
                return false;

            // Index 0 is the default category. Picking any other category needs ArkatModosithat.
            if (partner.Arkategoria > 0 && !MainWindow.CurrentApp.User.ArkatModosithat)
            {
                MainWindow.HibaUzenet("Ön nem állíthat be árkategóriát, mert nincs hozzá jogosultsága!");
                return false;
            }

            // The partner is saved first. KrealtPartner is set before PartnertCsoportokhozAd
            // because that method adds KrealtPartner to the groups. An ArtException from the group
            // or contact step still returns false, with the partner already stored and
            // KrealtPartner set. Other exception types leave the method.
            try
            {
                Adattar.partnertFelvesz(partner);
                KrealtPartner = partner;
                PartnertCsoportokhozAd();
                // The contact refers to the same partner object that was just passed to
                // partnertFelvesz.
                Adattar.addKapcsolattarto(KapcsolattartotElkeszit(partner));
                return true;
            }
            catch (ArtException ex)
            {
                MainWindow.HibaUzenet("A partner felvétele nem sikerült:\n" + ex.Message);
                return false;
            }
        }

        private Kapcsolattarto KapcsolattartotElkeszit(Partner partner)
        {
            // A contact record is always created, even when all contact fields are empty.
            return new Kapcsolattarto(-1, txbKapcsolattartoNev.Text, txbKapcsolattartoTelefonszam.Text,
                txbKapcsolattartoEmailcim.Text, partner, txbKapcsolattartoBeosztas.Text, txbKapcsolattartoEgyeb.Text);
        }

        protected void PartnertCsoportokhozAd()
        {
            // Goes through CheckedItems, which are the ticked boxes, not the highlighted list
            // selection.
            foreach (Object o in cklbCsoportok.CheckedItems)
            {
                String str = o.ToString();
                // Items were added by name in the constructor. With two groups of the same name,
                // the first one is always used, and a name without a match gives null.
                PartnerCsoport pcs = getPartnercsoportByNev(str);
                // Tagja keeps a partner from being added twice, and only the groups that changed
                // are written back.
                if (!pcs.Tagja(KrealtPartner))
                {
                    pcs.AddPartner(KrealtPartner);
                    // Each changed group is saved in its own call. An ArtException partway through
                    // leaves the groups saved before it in place.
                    Adattar.modifyPartnerCsoport(pcs);
                }
            }
        }

        /// <summary>Null értékkel tér vissza, ha hibás bemeneti adatokat talál. </summary>
        protected Partner PartnerElkeszit()
        {
            // Fields are compared with String.Empty only, so text made only of whitespace passes
            // these checks.
            if (txbPartnerNeve.Text == String.Empty)
            {
                // The checks run in this order and stop at the first failure, so each click shows
                // at most one message.
                MainWindow.HibaUzenet("A partnernév megadása kötelező!");
                return null;
            }
            if (txbVaros.Text == String.Empty)
            {
                MainWindow.HibaUzenet("A város megadása kötelező!");
                return null;
            }
            if (txbIrszam.Text == String.Empty)
            {
                MainWindow.HibaUzenet("Az irányítószám megadása kötelező!");
                return null;
            }
            if (txbUtcaHazszam.Text == String.Empty)
            {
                MainWindow.HibaUzenet("Az utca, házszám megadása kötelező!");
                return null;
            }
            // cbArkategoria is a DropDownList, so its text is the text of the selected item. It is
            // empty only when nothing is selected, for example when fillList added no items.
            if (cbArkategoria.Text == String.Empty)
            {
                MainWindow.HibaUzenet("Az árkategória megadása kötelező!");
                return null;
            }

            // A category text of a single character is also rejected.
            if (cbArkategoria.Text.Length <= 1)
            {
                MainWindow.HibaUzenet("Nincs minden szükséges mező kitöltve, vagy valamelyik mező nem megfelelő formátumú!");
                return null;
            }
            // The subtype follows the partner passed to the constructor; without one, a plain
            // Partner is always built.
            Partner partner = _webaruhazPartner ? new WebaruhazPartner() : new Partner();
            // The text boxes are copied as typed, without trimming, so leading and trailing spaces
            // are stored too.
            partner.Partnernev = txbPartnerNeve.Text;
            partner.Varos = txbVaros.Text;
            partner.Irszam = txbIrszam.Text;
            partner.Utca = txbUtcaHazszam.Text;
            // Stores the list position, not the item; 0 is the first entry filled by
            // Listaar.fillList.
            partner.Arkategoria = Convert.ToInt32(cbArkategoria.SelectedIndex);
            partner.Email = txbEmail.Text;
            partner.InternetesFelhasznalonev = txbInternetesFelhasznaloNev.Text;
            partner.InternetesJelszo = txbInternetesJelszo.Text;
            // Fills all remaining properties before IsValid runs, so the validation sees the
            // complete object.
            getDataFromInput(partner);

            if (!partner.IsValid())
            {
                MainWindow.HibaUzenet("Nincs minden szükséges mező kitöltve!");
                return null;
            }
            return partner;
        }

        /// <summary>
        /// Compares names with the C# == operator, which is an exact, case-sensitive match on the
        /// whole string.
        /// </summary>
        private PartnerCsoport getPartnercsoportByNev(String str)
        {
            foreach (PartnerCsoport pcs in _partnerCsoportok)
            {
                if (pcs.Nev == str)
                    return pcs;
            }
            return null;
        }

        #endregion

        #region GUI-interakciók

        /// <summary>
        /// The checks run in this order: the tax number or VAT type, then confirmation when similar
        /// partners are shown, then the save. Returning at any step keeps the window open with the
        /// input unchanged.
        /// </summary>
        void btnOk_Click(object sender, EventArgs e)
        {
            // The tax number may stay empty only if a VAT type other than ismeretlen is chosen.
            // Because of the Trim, a number made only of whitespace counts as empty.
            if (txbAdoszam.Text.Trim() == "" && (AdoalanyAFATipus)this.AFAalanytipus.SelectedValue == AdoalanyAFATipus.ismeretlen)
            {
                MainWindow.HibaUzenet("Adószám megadása kötelező! Ha a partner nem rendelkezik adószámmal, válassza a \"Magányszemély\" opciót az Adóalany jellegénél!");
                return;
            }

            // Any row left in the similar-partners grid by the last search requires confirmation.
            if (_dgvHasonloPartnerek.Rows.Count > 0 && !MainWindow.Biztosan("Már szerepel a rendszerben egy hasonló partner. Biztosan rögzíti az új partnert?"))
                return;

            // The window stays open after a failed save so the input can be corrected.
            if (Felvesz())
                this.Close();
        }

        /// <summary>
        /// Escape runs this button too, because it is the form's CancelButton. KrealtPartner is not
        /// touched here, so it stays null unless it was set earlier.
        /// </summary>
        private void bnMegse_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies every field that PartnerElkeszit does not set directly onto the given partner.
        /// The Email assignment here repeats the one in PartnerElkeszit with the same text.
        /// </summary>
        private void getDataFromInput(Partner partner)
        {
            partner.Bizomanyi = cbBizomanyi.Checked;
            partner.CimlistabanSzerepel = cbCimlistabanSzerepel.Checked;
            partner.Partnerazonosito = txbPartnerazonosito.Text;
            partner.Gyarto = cbGyarto.Checked;
            // The contact is stored as a separate Kapcsolattarto record in Felvesz, so this text
            // field stays empty.
            partner.Kapcsolattarto = String.Empty;
            partner.Megjegyzes = txbMegjegyzes.Text;
            partner.Orszag = txbOrszag.Text;
            partner.Telefon = txbTelefonszam.Text;
            partner.AtutalassalFizethet = ckbAtutalassalFizethet.Checked;
            partner.Akciosarakrajogosult = ckbAkciosArakraJogosult.Checked;
            partner.alanyiAdoMentes = cbAam.Checked;
            partner.Email = txbEmail.Text;
            partner.Adoszam = txbAdoszam.Text;
            // The cast unboxes SelectedValue directly, so the value must be an AdoalanyAFATipus.
            // The constructor guarantees this by binding the enum list and selecting ismeretlen.
            partner.AFAtipus = (AdoalanyAFATipus)this.AFAalanytipus.SelectedValue;
            partner.Mobil = txbMobil.Text;
            partner.Fax = txbFax.Text;
            partner.Megye = txbMegye.Text;
            partner.SzallitasicimCegnev = txbSzallitasiCegnev.Text;
            partner.SzallitasicimIrszam = txbSzallitasiIrszam.Text;
            partner.SzallitasicimNev = txbSzallitasiNev.Text;
            partner.SzallitasicimUtca = txbSzallitasiUtca.Text;
            partner.SzallitasicimVaros = txbSzallitasiVaros.Text;
            partner.LevelezesicimCegnev = txbLevelezesiCegnev.Text;
            partner.LevelezesicimIrszam = txbLevelezesiIrszam.Text;
            partner.LevelezesicimNev = txbLevelezesiNev.Text;
            partner.LevelezesicimUtca = txbLevelezesiUtca.Text;
            partner.LevelezesicimVaros = txbLevelezesiVaros.Text;
            partner.AtutalasiNapszam = Convert.ToInt32(nudAtutalasiNapszam.Value);
            partner.KeszpenzesKedvezmenyKategoria = (double)cbKeszpenzesKedvezmeny.SelectedItem;
            partner.Bankszamlaszam = _txbBankszamlaszam.Text;
            partner.Weboldal = _txbWeboldal.Text;
        }

        /// <summary>
        /// Clearing the postcode and city boxes fires their TextChanged handlers as well. The
        /// mailing address, contact, internet login, partner ID, transfer days, cash discount, VAT
        /// type and cbAam keep their current values.
        /// </summary>
        private void cleanInput()
        {
            txbEmail.Text = String.Empty;
            txbFax.Text = String.Empty;
            txbIrszam.Text = String.Empty;
            txbMegjegyzes.Text = String.Empty;
            txbAdoszam.Text = String.Empty;
            txbOrszag.Text = String.Empty;
            txbPartnerNeve.Text = String.Empty;
            txbTelefonszam.Text = String.Empty;
            txbUtcaHazszam.Text = String.Empty;
            txbVaros.Text = String.Empty;
            txbMobil.Text = String.Empty;
            txbFax.Text = String.Empty;
            txbMegye.Text = String.Empty;
            txbSzallitasiCegnev.Text = String.Empty;
            txbSzallitasiIrszam.Text = String.Empty;
            txbSzallitasiNev.Text = String.Empty;
            txbSzallitasiUtca.Text = String.Empty;
            txbSzallitasiVaros.Text = String.Empty;
            _txbBankszamlaszam.Text = String.Empty;
            _txbWeboldal.Text = String.Empty;

            // ClearSelected removes the list highlight. Ticked boxes are a separate state from
            // this highlight.
            cklbCsoportok.ClearSelected();
            if (cbArkategoria.Items.Count > 0)
                cbArkategoria.SelectedIndex = 0;

            cbBizomanyi.Checked = false;
            cbCimlistabanSzerepel.Checked = false;
            cbGyarto.Checked = false;
            ckbAtutalassalFizethet.Checked = false;
            ckbAkciosArakraJogosult.Checked = false;
        }

        /// <summary>
        /// Each of the three addresses wires its postcode box and its city box to a partnerAdatai
        /// helper, one for each direction of change. In both directions the postcode box is passed
        /// first and the city box second.
        /// </summary>
        private void txbIrszam_TextChanged(object sender, EventArgs e)
        {
            partnerAdatai.VarostIranyitoszamAlapjanBeallit(txbIrszam, txbVaros);
        }

        private void txbSzallitasiIrszam_TextChanged(object sender, EventArgs e)
        {
            partnerAdatai.VarostIranyitoszamAlapjanBeallit(txbSzallitasiIrszam, txbSzallitasiVaros);
        }

        private void txbLevelezesiIrszam_TextChanged(object sender, EventArgs e)
        {
            partnerAdatai.VarostIranyitoszamAlapjanBeallit(txbLevelezesiIrszam, txbLevelezesiVaros);
        }

        private void txbVaros_TextChanged(object sender, EventArgs e)
        {
            partnerAdatai.IranyitoszamotVarosAlapjanBeallit(txbIrszam, txbVaros);
        }

        private void txbSzallitasiVaros_TextChanged(object sender, EventArgs e)
        {
            partnerAdatai.IranyitoszamotVarosAlapjanBeallit(txbSzallitasiIrszam, txbSzallitasiVaros);
        }

        private void txbLevelezesiVaros_TextChanged(object sender, EventArgs e)
        {
            partnerAdatai.IranyitoszamotVarosAlapjanBeallit(txbLevelezesiIrszam, txbLevelezesiVaros);
        }

        /// <summary>Enter lenyomására cégtárból kér le adatokat, egyébként a beírt névtöredék alapján
        /// listázza a hasonló partnereket.</summary>
        private void txbPartnerNeve_KeyUp(object sender, KeyEventArgs e)
        {
            // Despite its name this handler is attached to KeyDown, so the Text read below does
            // not yet contain the character of the key being pressed. On Enter, SuppressKeyPress
            // keeps the key from reaching the box after the registry lookup.
            if (e.KeyCode == Keys.Return)
            {
                // Passes the KeyEventArgs on as plain EventArgs. getCegInfo_Click does not use its
                // arguments, so this is the same as clicking the button.
                getCegInfo_Click(sender, e);
                e.SuppressKeyPress = true;
                return;
            }

            // Every key other than Enter, arrows and modifiers included, runs a new search on the
            // current text.
            List<Partner> partnerek = Adattar.getPartnerekbySzotoredek(((TextBox)sender).Text, "", "");
            // Setting a new DataSource creates the bound columns again from the Partner
            // properties. This is why every call to dgvInit after the first one hides the bound
            // columns again.
            _dgvHasonloPartnerek.DataSource = partnerek;
            dgvInit();
        }

        #endregion

        private void _letezotHasznal_Click(object sender, EventArgs e)
        {
            // The grid uses FullRowSelect, so clicking any cell selects its whole row. The check
            // only fails when no row is selected at all.
            if (_dgvHasonloPartnerek.SelectedRows.Count <= 0)
            {
                MainWindow.HibaUzenet("Előbb válasszon ki egy már létező partnert a fenti listából!");
                return;
            }

            // MultiSelect is off, so SelectedRows[0] is the only selected row. The existing
            // partner is returned as it is, and nothing is saved.
            KrealtPartner = (Partner)_dgvHasonloPartnerek.Rows[_dgvHasonloPartnerek.SelectedRows[0].Index].DataBoundItem;
            Close();
        }

        /// <summary>
        /// Looks up the company by the text currently in the name box. On success, after
        /// confirmation, it overwrites the name, address and tax number boxes.
        /// </summary>
        private void getCegInfo_Click(object sender, EventArgs e)
        {
            Ceg adatok;
            try
            {
                // Any exception from the lookup or from the confirmation ends in the same message.
                // Only the name, address and tax number are filled.
                adatok = Ceg.GetCegContent(txbPartnerNeve.Text);
                // A result marked ismeretlen gets the same message as a thrown exception, and the
                // boxes stay unchanged.
                if (adatok.ismeretlen == true)
                {
                    MainWindow.HibaUzenet("A név alapján nem sikerül beazonosítani a vállalkozást!");
                    return;
                }
                if (!MainWindow.Biztosan("Kitölti a mezőket az alábbi cégadatokkal?" + Environment.NewLine + adatok.ToString()))
                    return;
            }
            catch
            {
                MainWindow.HibaUzenet("A név alapján nem sikerül beazonosítani a vállalkozást!");
                return;
            }
            // The registry's short name replaces the typed name. Assigning Text raises no KeyDown,
            // so the similar-partner grid still shows the results for the previously typed text.
            this.txbPartnerNeve.Text = adatok.roviditett_nev;
            // The postcode is set before the city because each assignment fires its TextChanged
            // handler. Writing the city last keeps the registry's city in the box, whatever the
            // postcode handler did to it.
            this.txbIrszam.Text = adatok.szekhely_irsz;
            this.txbVaros.Text = adatok.szekhely_varos;
            this.txbUtcaHazszam.Text = adatok.szekhely_utcahazszam;
            // Assigning the tax number fires txbAdoszam_TextChanged, which may switch the VAT
            // type.
            this.txbAdoszam.Text = adatok.adoszam;


        }

        /// <summary>
        /// Starts false for each new window, so the first search of a window builds the columns.
        /// </summary>
        public bool DGVinicializalva { get; set; }

        private void dgvInit()
        {
            // Runs once per window, and later searches only replace the DataSource. Setting
            // DGVinicializalva from outside skips the column setup.
            if (DGVinicializalva)
            {
                // Only bound columns are hidden here. The unbound columns added on the first call
                // have IsDataBound false and so stay visible.
                foreach (DataGridViewColumn col in _dgvHasonloPartnerek.Columns)
                {
                    if (col.IsDataBound)
                        col.Visible = false;
                }
                return;
            }

            // Virtual mode combined with a DataSource: the bound columns are hidden below, and the
            // added unbound columns get their values from _dgvHasonloPartnerek_CellValueNeeded.
            _dgvHasonloPartnerek.VirtualMode = true;

            // Keys are column names and must match the case labels in
            // _dgvHasonloPartnerek_CellValueNeeded; values are header texts. The loop gives
            // DisplayIndex in enumeration order.
            Dictionary<string, string> columns = new Dictionary<string, string>();

            columns.Add("partnernev_", "Partner neve");
            columns.Add("Cim", "Számlázási cím");
            columns.Add(nameof(Partner.Adoszam), "Adószám");
            columns.Add("Internetesfelhasznaloinev", "Internetes Felhaszálói név");
            columns.Add(nameof(Partner.Email), "E-mail cím");

            // At this point the grid holds only the columns generated from the first DataSource,
            // so all of them are hidden before the display columns are added.
            foreach (DataGridViewColumn col in _dgvHasonloPartnerek.Columns)
            {
                _dgvHasonloPartnerek.Columns[col.Name].Visible = false;
            }

            int displayIndex = 0;
            foreach (KeyValuePair<string, string> item in columns)
            {
                // Columns.Add with a name and a header text creates an unbound text column. Its
                // cells stay empty unless the CellValueNeeded handler supplies a value.
                _dgvHasonloPartnerek.Columns.Add(item.Key, item.Value);
                _dgvHasonloPartnerek.Columns[item.Key].ReadOnly = true;
                // The counter starts at 0 and increases after each use. For example, partnernev_
                // gets DisplayIndex 0, Cim gets 1, and the next column gets 2.
                _dgvHasonloPartnerek.Columns[item.Key].DisplayIndex = displayIndex++;
            }

            DGVinicializalva = true;
        }

        /// <summary>
        /// In virtual mode this event is raised for cells of unbound columns. The value is read
        /// from the Partner object behind the row, so changing that object shows up when the grid
        /// redraws.
        /// </summary>
        private void _dgvHasonloPartnerek_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            Partner partner = (Partner)_dgvHasonloPartnerek.Rows[e.RowIndex].DataBoundItem;
            // Rows without a bound Partner keep empty cells.
            if (partner == null)
                return;

            string head = _dgvHasonloPartnerek.Columns[e.ColumnIndex].Name;

            // A column name not listed here leaves the cell empty.
            switch (head)
            {
                case "partnernev_":
                    e.Value = partner.Partnernev;
                    break;
                case "Cim":
                    e.Value = partner.CimetKonkatenal();
                    break;
                case nameof(Partner.Adoszam):
                    e.Value = partner.Adoszam;
                    break;
                case "Internetesfelhasznaloinev":
                    e.Value = partner.InternetesFelhasznalonev;
                    break;
                case nameof(Partner.Email):
                    e.Value = partner.Email;
                    break;
            }
        }

        private void btnAdoszamLekeres_Click(object sender, EventArgs e)
        {
            // The connection object is created from the stored business settings before the try,
            // so exceptions raised while creating it are not caught by the catch below.
            NAVOnlineExport navExport = new NAVOnlineExport(Adattar.UzletAdatok.NAVOSZLogin, Adattar.UzletAdatok.NAVOSZPassword,
                Adattar.UzletAdatok.NAVOSZXMLSignkey, Adattar.UzletAdatok.NAVOSZXMLExchangekey,
                Adattar.UzletAdatok.CegAdoszam);
            TaxpayerDataType adozoInfo = new TaxpayerDataType();
            try
            {
                // The tax number is passed exactly as typed, spaces included.
                adozoInfo = navExport.getAdozoInfo(this.txbAdoszam.Text);
                // Only the first address of the response is used. An empty address list or a null
                // short name throws inside the try and ends in the error message.
                if (!MainWindow.Biztosan("Kitölti a mezőket az alábbi cégadatokkal?" + Environment.NewLine + adozoInfo.taxpayerShortName.ToString() +
                    Environment.NewLine + adozoInfo.taxpayerAddressList[0].taxpayerAddress.postalCode + " " +
                    adozoInfo.taxpayerAddressList[0].taxpayerAddress.city + ", " +
                    adozoInfo.taxpayerAddressList[0].taxpayerAddress.streetName + " " +
                    adozoInfo.taxpayerAddressList[0].taxpayerAddress.publicPlaceCategory + " " +
                    adozoInfo.taxpayerAddressList[0].taxpayerAddress.number + " " +
                    adozoInfo.taxpayerAddressList[0].taxpayerAddress.building + " " +
                    adozoInfo.taxpayerAddressList[0].taxpayerAddress.staircase + " " +
                    adozoInfo.taxpayerAddressList[0].taxpayerAddress.floor
                    )
                    ) return;
            }
            catch (Exception ex)
            {
                // The exception message is appended to the error text, so the user sees the reason
                // the lookup failed.
                MainWindow.HibaUzenet("Adószám alapján nem sikerül beazonosítani a vállalkozást: " + ex.Message);
                return;
            }
            // Runs only after the user confirmed. The first address read here is the same one that
            // was already read inside the try.
            txbPartnerNeve.Text = adozoInfo.taxpayerShortName;
            // Same order as in getCegInfo_Click: postcode first, then city, so the city from the
            // response is the one that stays.
            txbIrszam.Text = adozoInfo.taxpayerAddressList[0].taxpayerAddress.postalCode;
            txbVaros.Text = adozoInfo.taxpayerAddressList[0].taxpayerAddress.city;
            // Empty parts still add their separator, and the Trim below removes only the outer
            // spaces. Example: "Fő", "utca", "1" and three empty parts give "Fő utca 1   ", which
            // trims to "Fő utca 1". An empty middle part leaves a double space.
            txbUtcaHazszam.Text = adozoInfo.taxpayerAddressList[0].taxpayerAddress.streetName + " " +
                    adozoInfo.taxpayerAddressList[0].taxpayerAddress.publicPlaceCategory + " " +
                    adozoInfo.taxpayerAddressList[0].taxpayerAddress.number + " " +
                    adozoInfo.taxpayerAddressList[0].taxpayerAddress.building + " " +
                    adozoInfo.taxpayerAddressList[0].taxpayerAddress.staircase + " " +
                    adozoInfo.taxpayerAddressList[0].taxpayerAddress.floor;
            txbUtcaHazszam.Text = txbUtcaHazszam.Text.Trim();
        }

        /// <summary>
        /// The length test comes first and &amp;&amp; stops evaluation as soon as it fails, so
        /// Substring is called only on text of exactly 13 characters and cannot go out of range.
        /// </summary>
        private void txbAdoszam_TextChanged(object sender, EventArgs e)
        {
            // Matches the 13-character form with hyphens at positions 8 and 10, e.g.
            // "12345678-1-23"; the digits are not checked. The type is only set here and is never
            // reset when the text stops matching.
            if (txbAdoszam.Text.Length == 13 && txbAdoszam.Text.Substring(8, 1) == "-" &&
                                txbAdoszam.Text.Substring(10, 1) == "-")
            {
                // The value is matched against the Key member (ValueMember) of the bound list.
                // After this, btnOk_Click accepts an empty tax number the next time the box is
                // cleared.
                AFAalanytipus.SelectedValue = AdoalanyAFATipus.belfoldiafaalany;
            }
        }

        /// <summary>
        /// Disposes the component container when it exists, then lets the base Form release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires the controls. The name box sends KeyDown to
        /// txbPartnerNeve_KeyUp. The postcode and city boxes of all three addresses, and
        /// txbAdoszam, have TextChanged handlers. The similar-partner grid is read-only,
        /// single-select and full-row, which _letezotHasznal_Click relies on.
        /// ckbAkciosArakraJogosult starts checked for a new partner, and nudAtutalasiNapszam has no
        /// range set.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbCimlistabanSzerepel = new CheckBox();
            this.cbBizomanyi = new CheckBox();
            this.cbGyarto = new CheckBox();
            this.bnMegse = new Button();
            this.label15 = new Label();
            this.btnOk = new Button();
            this.ckbAtutalassalFizethet = new CheckBox();
            this.cklbCsoportok = new CheckedListBox();
            this.lblPartnercsoportok = new Label();
            this.ckbAkciosArakraJogosult = new CheckBox();
            this.txbInternetesFelhasznaloNev = new TextBox();
            this.label8 = new Label();
            this.txbInternetesJelszo = new TextBox();
            this.label16 = new Label();
            this.txbSzallitasiNev = new TextBox();
            this.label19 = new Label();
            this.txbSzallitasiCegnev = new TextBox();
            this.label20 = new Label();
            this.txbSzallitasiVaros = new TextBox();
            this.label21 = new Label();
            this.txbSzallitasiUtca = new TextBox();
            this.label22 = new Label();
            this.label23 = new Label();
            this.txbSzallitasiIrszam = new TextBox();
            this.txbMobil = new TextBox();
            this.label18 = new Label();
            this.txbFax = new TextBox();
            this.label17 = new Label();
            this.label24 = new Label();
            this.txbMegye = new TextBox();
            this.txbAdoszam = new TextBox();
            this.label25 = new Label();
            this.txbEmail = new TextBox();
            this.label26 = new Label();
            this.lblArkategoria = new Label();
            this.txbPartnerNeve = new TextBox();
            this.txbTelefonszam = new TextBox();
            this.label28 = new Label();
            this.cbArkategoria = new ComboBox();
            this.txbMegjegyzes = new TextBox();
            this.label29 = new Label();
            this.label30 = new Label();
            this.txbVaros = new TextBox();
            this.label31 = new Label();
            this.txbIrszam = new TextBox();
            this.label32 = new Label();
            this.txbPartnerazonosito = new TextBox();
            this.txbOrszag = new TextBox();
            this.label33 = new Label();
            this.label34 = new Label();
            this.txbUtcaHazszam = new TextBox();
            this.label35 = new Label();
            this.lblAtutalasiNapszam = new Label();
            this.nudAtutalasiNapszam = new NumericUpDown();
            this.txbLevelezesiNev = new TextBox();
            this.label1 = new Label();
            this.txbLevelezesiCegnev = new TextBox();
            this.label2 = new Label();
            this.txbLevelezesiVaros = new TextBox();
            this.label3 = new Label();
            this.txbLevelezesiUtca = new TextBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.txbLevelezesiIrszam = new TextBox();
            this.lblKeszpenzesKedvezmenySzazalek = new Label();
            this.cbKeszpenzesKedvezmeny = new ComboBox();
            this.lblKeszpenzesKedvezmeny = new Label();
            this._lblBankszamlaszam = new Label();
            this._txbBankszamlaszam = new TextBox();
            this._lblWeboldal = new Label();
            this._txbWeboldal = new TextBox();
            this.txbKapcsolattartoEgyeb = new TextBox();
            this.txbKapcsolattartoBeosztas = new TextBox();
            this.lblEgyeb = new Label();
            this.lblBeosztas = new Label();
            this.txbKapcsolattartoEmailcim = new TextBox();
            this.txbKapcsolattartoTelefonszam = new TextBox();
            this.txbKapcsolattartoNev = new TextBox();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label9 = new Label();
            this.cbAam = new CheckBox();
            this._dgvHasonloPartnerek = new DataGridView();
            this.panel1 = new Panel();
            this.AFAalanytipus = new ComboBox();
            this.btnAdoszamLekeres = new Button();
            this.getCegInfo = new Button();
            this.label10 = new Label();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this._letezotHasznal = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudAtutalasiNapszam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgvHasonloPartnerek)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbCimlistabanSzerepel
            // 
            this.cbCimlistabanSzerepel.AutoSize = true;
            this.cbCimlistabanSzerepel.Location = new Point(430, 343);
            this.cbCimlistabanSzerepel.Name = "cbCimlistabanSzerepel";
            this.cbCimlistabanSzerepel.Size = new Size(123, 17);
            this.cbCimlistabanSzerepel.TabIndex = 40;
            this.cbCimlistabanSzerepel.Text = "Címlistában szerepel";
            this.cbCimlistabanSzerepel.UseVisualStyleBackColor = true;
            // 
            // cbBizomanyi
            // 
            this.cbBizomanyi.AutoSize = true;
            this.cbBizomanyi.Location = new Point(291, 359);
            this.cbBizomanyi.Name = "cbBizomanyi";
            this.cbBizomanyi.Size = new Size(73, 17);
            this.cbBizomanyi.TabIndex = 38;
            this.cbBizomanyi.Text = "Bizományi";
            this.cbBizomanyi.UseVisualStyleBackColor = true;
            // 
            // cbGyarto
            // 
            this.cbGyarto.AutoSize = true;
            this.cbGyarto.Location = new Point(291, 343);
            this.cbGyarto.Name = "cbGyarto";
            this.cbGyarto.Size = new Size(72, 17);
            this.cbGyarto.TabIndex = 37;
            this.cbGyarto.Text = "Beszállító";
            this.cbGyarto.UseVisualStyleBackColor = true;
            // 
            // bnMegse
            // 
            this.bnMegse.DialogResult = DialogResult.Cancel;
            this.bnMegse.Location = new Point(340, 527);
            this.bnMegse.Name = "bnMegse";
            this.bnMegse.Size = new Size(63, 42);
            this.bnMegse.TabIndex = 44;
            this.bnMegse.Text = "Mégse";
            this.bnMegse.UseVisualStyleBackColor = true;
            this.bnMegse.Click += new EventHandler(this.bnMegse_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = Color.RoyalBlue;
            this.label15.Location = new Point(378, 508);
            this.label15.Name = "label15";
            this.label15.Size = new Size(175, 13);
            this.label15.TabIndex = 77;
            this.label15.Text = "A *-al jelölt mezők kitöltése kötelező";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.DarkSalmon;
            this.btnOk.ForeColor = SystemColors.ControlText;
            this.btnOk.Location = new Point(409, 527);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(147, 42);
            this.btnOk.TabIndex = 43;
            this.btnOk.Text = "Partner rögzítése";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // ckbAtutalassalFizethet
            // 
            this.ckbAtutalassalFizethet.AutoSize = true;
            this.ckbAtutalassalFizethet.Location = new Point(291, 327);
            this.ckbAtutalassalFizethet.Name = "ckbAtutalassalFizethet";
            this.ckbAtutalassalFizethet.Size = new Size(114, 17);
            this.ckbAtutalassalFizethet.TabIndex = 36;
            this.ckbAtutalassalFizethet.Text = "Átutalással fizethet";
            this.ckbAtutalassalFizethet.UseVisualStyleBackColor = true;
            // 
            // cklbCsoportok
            // 
            this.cklbCsoportok.FormattingEnabled = true;
            this.cklbCsoportok.Location = new Point(291, 402);
            this.cklbCsoportok.Name = "cklbCsoportok";
            this.cklbCsoportok.Size = new Size(262, 94);
            this.cklbCsoportok.TabIndex = 42;
            // 
            // lblPartnercsoportok
            // 
            this.lblPartnercsoportok.AutoSize = true;
            this.lblPartnercsoportok.Location = new Point(288, 386);
            this.lblPartnercsoportok.Name = "lblPartnercsoportok";
            this.lblPartnercsoportok.Size = new Size(88, 13);
            this.lblPartnercsoportok.TabIndex = 114;
            this.lblPartnercsoportok.Text = "Partnercsoportok";
            // 
            // ckbAkciosArakraJogosult
            // 
            this.ckbAkciosArakraJogosult.AutoSize = true;
            this.ckbAkciosArakraJogosult.Checked = true;
            this.ckbAkciosArakraJogosult.CheckState = CheckState.Checked;
            this.ckbAkciosArakraJogosult.Location = new Point(430, 359);
            this.ckbAkciosArakraJogosult.Name = "ckbAkciosArakraJogosult";
            this.ckbAkciosArakraJogosult.Size = new Size(130, 17);
            this.ckbAkciosArakraJogosult.TabIndex = 41;
            this.ckbAkciosArakraJogosult.Text = "Akciós árakra jogosult";
            this.ckbAkciosArakraJogosult.UseVisualStyleBackColor = true;
            // 
            // txbInternetesFelhasznaloNev
            // 
            this.txbInternetesFelhasznaloNev.Location = new Point(106, 306);
            this.txbInternetesFelhasznaloNev.Name = "txbInternetesFelhasznaloNev";
            this.txbInternetesFelhasznaloNev.Size = new Size(171, 20);
            this.txbInternetesFelhasznaloNev.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(11, 330);
            this.label8.Name = "label8";
            this.label8.Size = new Size(83, 13);
            this.label8.TabIndex = 419;
            this.label8.Text = "Internetes jelszó";
            // 
            // txbInternetesJelszo
            // 
            this.txbInternetesJelszo.Location = new Point(106, 327);
            this.txbInternetesJelszo.Name = "txbInternetesJelszo";
            this.txbInternetesJelszo.Size = new Size(171, 20);
            this.txbInternetesJelszo.TabIndex = 15;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(11, 309);
            this.label16.Name = "label16";
            this.label16.Size = new Size(81, 13);
            this.label16.TabIndex = 418;
            this.label16.Text = "Internetes f.név";
            // 
            // txbSzallitasiNev
            // 
            this.txbSzallitasiNev.Location = new Point(106, 461);
            this.txbSzallitasiNev.Name = "txbSzallitasiNev";
            this.txbSzallitasiNev.Size = new Size(171, 20);
            this.txbSzallitasiNev.TabIndex = 21;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = SystemColors.ControlText;
            this.label19.Location = new Point(11, 464);
            this.label19.Name = "label19";
            this.label19.Size = new Size(73, 13);
            this.label19.TabIndex = 416;
            this.label19.Text = "Száll.cím Név";
            // 
            // txbSzallitasiCegnev
            // 
            this.txbSzallitasiCegnev.Location = new Point(106, 482);
            this.txbSzallitasiCegnev.Name = "txbSzallitasiCegnev";
            this.txbSzallitasiCegnev.Size = new Size(171, 20);
            this.txbSzallitasiCegnev.TabIndex = 22;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = SystemColors.ControlText;
            this.label20.Location = new Point(11, 527);
            this.label20.Name = "label20";
            this.label20.Size = new Size(70, 13);
            this.label20.TabIndex = 413;
            this.label20.Text = "Sz.cím Város";
            // 
            // txbSzallitasiVaros
            // 
            this.txbSzallitasiVaros.Location = new Point(106, 524);
            this.txbSzallitasiVaros.Name = "txbSzallitasiVaros";
            this.txbSzallitasiVaros.Size = new Size(171, 20);
            this.txbSzallitasiVaros.TabIndex = 24;
            this.txbSzallitasiVaros.TextChanged += new EventHandler(this.txbSzallitasiVaros_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = SystemColors.ControlText;
            this.label21.Location = new Point(11, 548);
            this.label21.Name = "label21";
            this.label21.Size = new Size(93, 13);
            this.label21.TabIndex = 410;
            this.label21.Text = "Sz.cím Utca H.sz.";
            // 
            // txbSzallitasiUtca
            // 
            this.txbSzallitasiUtca.Location = new Point(106, 545);
            this.txbSzallitasiUtca.Name = "txbSzallitasiUtca";
            this.txbSzallitasiUtca.Size = new Size(171, 20);
            this.txbSzallitasiUtca.TabIndex = 25;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = SystemColors.ControlDark;
            this.label22.Location = new Point(11, 485);
            this.label22.Name = "label22";
            this.label22.Size = new Size(80, 13);
            this.label22.TabIndex = 412;
            this.label22.Text = "Sz.cím Cégnév";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = SystemColors.ControlText;
            this.label23.Location = new Point(11, 505);
            this.label23.Name = "label23";
            this.label23.Size = new Size(76, 13);
            this.label23.TabIndex = 411;
            this.label23.Text = "Sz.cím Ir.szám";
            // 
            // txbSzallitasiIrszam
            // 
            this.txbSzallitasiIrszam.Location = new Point(106, 503);
            this.txbSzallitasiIrszam.Name = "txbSzallitasiIrszam";
            this.txbSzallitasiIrszam.Size = new Size(171, 20);
            this.txbSzallitasiIrszam.TabIndex = 23;
            this.txbSzallitasiIrszam.TextChanged += new EventHandler(this.txbSzallitasiIrszam_TextChanged);
            // 
            // txbMobil
            // 
            this.txbMobil.Location = new Point(106, 180);
            this.txbMobil.Name = "txbMobil";
            this.txbMobil.Size = new Size(171, 20);
            this.txbMobil.TabIndex = 9;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(11, 183);
            this.label18.Name = "label18";
            this.label18.Size = new Size(32, 13);
            this.label18.TabIndex = 406;
            this.label18.Text = "Mobil";
            // 
            // txbFax
            // 
            this.txbFax.Location = new Point(106, 201);
            this.txbFax.Name = "txbFax";
            this.txbFax.Size = new Size(171, 20);
            this.txbFax.TabIndex = 10;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(11, 204);
            this.label17.Name = "label17";
            this.label17.Size = new Size(24, 13);
            this.label17.TabIndex = 404;
            this.label17.Text = "Fax";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point(11, 78);
            this.label24.Name = "label24";
            this.label24.Size = new Size(39, 13);
            this.label24.TabIndex = 402;
            this.label24.Text = "Megye";
            // 
            // txbMegye
            // 
            this.txbMegye.Location = new Point(106, 75);
            this.txbMegye.Name = "txbMegye";
            this.txbMegye.Size = new Size(171, 20);
            this.txbMegye.TabIndex = 4;
            // 
            // txbAdoszam
            // 
            this.txbAdoszam.Location = new Point(106, 222);
            this.txbAdoszam.Name = "txbAdoszam";
            this.txbAdoszam.Size = new Size(117, 20);
            this.txbAdoszam.TabIndex = 11;
            this.txbAdoszam.TextChanged += new EventHandler(this.txbAdoszam_TextChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new Point(11, 267);
            this.label25.Name = "label25";
            this.label25.Size = new Size(35, 13);
            this.label25.TabIndex = 399;
            this.label25.Text = "E-mail";
            // 
            // txbEmail
            // 
            this.txbEmail.Location = new Point(106, 264);
            this.txbEmail.Name = "txbEmail";
            this.txbEmail.Size = new Size(171, 20);
            this.txbEmail.TabIndex = 12;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = Color.RoyalBlue;
            this.label26.Location = new Point(11, 15);
            this.label26.Name = "label26";
            this.label26.Size = new Size(72, 13);
            this.label26.TabIndex = 389;
            this.label26.Text = "Partner neve*";
            // 
            // lblArkategoria
            // 
            this.lblArkategoria.AutoSize = true;
            this.lblArkategoria.ForeColor = Color.RoyalBlue;
            this.lblArkategoria.Location = new Point(11, 394);
            this.lblArkategoria.Name = "lblArkategoria";
            this.lblArkategoria.Size = new Size(65, 13);
            this.lblArkategoria.TabIndex = 398;
            this.lblArkategoria.Text = "Árkategória*";
            // 
            // txbPartnerNeve
            // 
            this.txbPartnerNeve.Location = new Point(106, 12);
            this.txbPartnerNeve.Name = "txbPartnerNeve";
            this.txbPartnerNeve.Size = new Size(348, 20);
            this.txbPartnerNeve.TabIndex = 1;
            this.txbPartnerNeve.KeyDown += new KeyEventHandler(this.txbPartnerNeve_KeyUp);
            // 
            // txbTelefonszam
            // 
            this.txbTelefonszam.Location = new Point(106, 159);
            this.txbTelefonszam.Name = "txbTelefonszam";
            this.txbTelefonszam.Size = new Size(171, 20);
            this.txbTelefonszam.TabIndex = 8;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new Point(11, 351);
            this.label28.Name = "label28";
            this.label28.Size = new Size(63, 13);
            this.label28.TabIndex = 390;
            this.label28.Text = "Megjegyzés";
            // 
            // cbArkategoria
            // 
            this.cbArkategoria.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbArkategoria.FormattingEnabled = true;
            this.cbArkategoria.Location = new Point(106, 390);
            this.cbArkategoria.Name = "cbArkategoria";
            this.cbArkategoria.Size = new Size(171, 21);
            this.cbArkategoria.TabIndex = 18;
            // 
            // txbMegjegyzes
            // 
            this.txbMegjegyzes.Location = new Point(106, 348);
            this.txbMegjegyzes.Name = "txbMegjegyzes";
            this.txbMegjegyzes.Size = new Size(171, 20);
            this.txbMegjegyzes.TabIndex = 16;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = Color.RoyalBlue;
            this.label29.Location = new Point(11, 120);
            this.label29.Name = "label29";
            this.label29.Size = new Size(38, 13);
            this.label29.TabIndex = 393;
            this.label29.Text = "Város*";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new Point(11, 36);
            this.label30.Name = "label30";
            this.label30.Size = new Size(88, 13);
            this.label30.TabIndex = 395;
            this.label30.Text = "Partnerazonosító";
            // 
            // txbVaros
            // 
            this.txbVaros.Location = new Point(106, 117);
            this.txbVaros.Name = "txbVaros";
            this.txbVaros.Size = new Size(171, 20);
            this.txbVaros.TabIndex = 6;
            this.txbVaros.TextChanged += new EventHandler(this.txbVaros_TextChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = Color.RoyalBlue;
            this.label31.Location = new Point(11, 99);
            this.label31.Name = "label31";
            this.label31.Size = new Size(71, 13);
            this.label31.TabIndex = 392;
            this.label31.Text = "Irányítószám*";
            // 
            // txbIrszam
            // 
            this.txbIrszam.Location = new Point(106, 96);
            this.txbIrszam.Name = "txbIrszam";
            this.txbIrszam.Size = new Size(171, 20);
            this.txbIrszam.TabIndex = 5;
            this.txbIrszam.TextChanged += new EventHandler(this.txbIrszam_TextChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = Color.RoyalBlue;
            this.label32.Location = new Point(11, 225);
            this.label32.Name = "label32";
            this.label32.Size = new Size(54, 13);
            this.label32.TabIndex = 396;
            this.label32.Text = "Adószám*";
            // 
            // txbPartnerazonosito
            // 
            this.txbPartnerazonosito.Location = new Point(106, 33);
            this.txbPartnerazonosito.Name = "txbPartnerazonosito";
            this.txbPartnerazonosito.Size = new Size(171, 20);
            this.txbPartnerazonosito.TabIndex = 2;
            // 
            // txbOrszag
            // 
            this.txbOrszag.Location = new Point(106, 54);
            this.txbOrszag.Name = "txbOrszag";
            this.txbOrszag.Size = new Size(171, 20);
            this.txbOrszag.TabIndex = 3;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = Color.RoyalBlue;
            this.label33.Location = new Point(11, 141);
            this.label33.Name = "label33";
            this.label33.Size = new Size(81, 13);
            this.label33.TabIndex = 394;
            this.label33.Text = "Utca, házszám*";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new Point(11, 57);
            this.label34.Name = "label34";
            this.label34.Size = new Size(40, 13);
            this.label34.TabIndex = 397;
            this.label34.Text = "Ország";
            // 
            // txbUtcaHazszam
            // 
            this.txbUtcaHazszam.Location = new Point(106, 138);
            this.txbUtcaHazszam.Name = "txbUtcaHazszam";
            this.txbUtcaHazszam.Size = new Size(171, 20);
            this.txbUtcaHazszam.TabIndex = 7;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new Point(11, 162);
            this.label35.Name = "label35";
            this.label35.Size = new Size(67, 13);
            this.label35.TabIndex = 391;
            this.label35.Text = "Telefonszám";
            // 
            // lblAtutalasiNapszam
            // 
            this.lblAtutalasiNapszam.AutoSize = true;
            this.lblAtutalasiNapszam.Location = new Point(287, 307);
            this.lblAtutalasiNapszam.Name = "lblAtutalasiNapszam";
            this.lblAtutalasiNapszam.Size = new Size(92, 13);
            this.lblAtutalasiNapszam.TabIndex = 421;
            this.lblAtutalasiNapszam.Text = "Átutalási napszám";
            // 
            // nudAtutalasiNapszam
            // 
            this.nudAtutalasiNapszam.Location = new Point(385, 304);
            this.nudAtutalasiNapszam.Name = "nudAtutalasiNapszam";
            this.nudAtutalasiNapszam.Size = new Size(107, 20);
            this.nudAtutalasiNapszam.TabIndex = 19;
            // 
            // txbLevelezesiNev
            // 
            this.txbLevelezesiNev.Location = new Point(385, 71);
            this.txbLevelezesiNev.Name = "txbLevelezesiNev";
            this.txbLevelezesiNev.Size = new Size(171, 20);
            this.txbLevelezesiNev.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(286, 74);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 13);
            this.label1.TabIndex = 432;
            this.label1.Text = "Lev.cím Név";
            // 
            // txbLevelezesiCegnev
            // 
            this.txbLevelezesiCegnev.Location = new Point(385, 92);
            this.txbLevelezesiCegnev.Name = "txbLevelezesiCegnev";
            this.txbLevelezesiCegnev.Size = new Size(171, 20);
            this.txbLevelezesiCegnev.TabIndex = 27;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(286, 136);
            this.label2.Name = "label2";
            this.label2.Size = new Size(76, 13);
            this.label2.TabIndex = 431;
            this.label2.Text = "Lev.cím Város";
            // 
            // txbLevelezesiVaros
            // 
            this.txbLevelezesiVaros.Location = new Point(385, 134);
            this.txbLevelezesiVaros.Name = "txbLevelezesiVaros";
            this.txbLevelezesiVaros.Size = new Size(171, 20);
            this.txbLevelezesiVaros.TabIndex = 29;
            this.txbLevelezesiVaros.TextChanged += new EventHandler(this.txbLevelezesiVaros_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(286, 158);
            this.label3.Name = "label3";
            this.label3.Size = new Size(99, 13);
            this.label3.TabIndex = 428;
            this.label3.Text = "Lev.cím Utca H.sz.";
            // 
            // txbLevelezesiUtca
            // 
            this.txbLevelezesiUtca.Location = new Point(385, 155);
            this.txbLevelezesiUtca.Name = "txbLevelezesiUtca";
            this.txbLevelezesiUtca.Size = new Size(171, 20);
            this.txbLevelezesiUtca.TabIndex = 30;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = SystemColors.ControlDark;
            this.label4.Location = new Point(286, 95);
            this.label4.Name = "label4";
            this.label4.Size = new Size(86, 13);
            this.label4.TabIndex = 430;
            this.label4.Text = "Lev.cím Cégnév";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(286, 116);
            this.label5.Name = "label5";
            this.label5.Size = new Size(82, 13);
            this.label5.TabIndex = 429;
            this.label5.Text = "Lev.cím Ir.szám";
            // 
            // txbLevelezesiIrszam
            // 
            this.txbLevelezesiIrszam.Location = new Point(385, 113);
            this.txbLevelezesiIrszam.Name = "txbLevelezesiIrszam";
            this.txbLevelezesiIrszam.Size = new Size(171, 20);
            this.txbLevelezesiIrszam.TabIndex = 28;
            this.txbLevelezesiIrszam.TextChanged += new EventHandler(this.txbLevelezesiIrszam_TextChanged);
            // 
            // lblKeszpenzesKedvezmenySzazalek
            // 
            this.lblKeszpenzesKedvezmenySzazalek.AutoSize = true;
            this.lblKeszpenzesKedvezmenySzazalek.Location = new Point(194, 416);
            this.lblKeszpenzesKedvezmenySzazalek.Name = "lblKeszpenzesKedvezmenySzazalek";
            this.lblKeszpenzesKedvezmenySzazalek.Size = new Size(15, 13);
            this.lblKeszpenzesKedvezmenySzazalek.TabIndex = 435;
            this.lblKeszpenzesKedvezmenySzazalek.Text = "%";
            // 
            // cbKeszpenzesKedvezmeny
            // 
            this.cbKeszpenzesKedvezmeny.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbKeszpenzesKedvezmeny.FormattingEnabled = true;
            this.cbKeszpenzesKedvezmeny.Location = new Point(106, 412);
            this.cbKeszpenzesKedvezmeny.Name = "cbKeszpenzesKedvezmeny";
            this.cbKeszpenzesKedvezmeny.Size = new Size(86, 21);
            this.cbKeszpenzesKedvezmeny.TabIndex = 20;
            // 
            // lblKeszpenzesKedvezmeny
            // 
            this.lblKeszpenzesKedvezmeny.AutoSize = true;
            this.lblKeszpenzesKedvezmeny.Location = new Point(11, 416);
            this.lblKeszpenzesKedvezmeny.Name = "lblKeszpenzesKedvezmeny";
            this.lblKeszpenzesKedvezmeny.Size = new Size(94, 13);
            this.lblKeszpenzesKedvezmeny.TabIndex = 433;
            this.lblKeszpenzesKedvezmeny.Text = "Készpénzes kedv.";
            // 
            // _lblBankszamlaszam
            // 
            this._lblBankszamlaszam.AutoSize = true;
            this._lblBankszamlaszam.Location = new Point(11, 372);
            this._lblBankszamlaszam.Name = "_lblBankszamlaszam";
            this._lblBankszamlaszam.Size = new Size(88, 13);
            this._lblBankszamlaszam.TabIndex = 437;
            this._lblBankszamlaszam.Text = "Bankszámlaszám";
            // 
            // _txbBankszamlaszam
            // 
            this._txbBankszamlaszam.Location = new Point(106, 369);
            this._txbBankszamlaszam.Name = "_txbBankszamlaszam";
            this._txbBankszamlaszam.Size = new Size(171, 20);
            this._txbBankszamlaszam.TabIndex = 17;
            // 
            // _lblWeboldal
            // 
            this._lblWeboldal.AutoSize = true;
            this._lblWeboldal.Location = new Point(11, 288);
            this._lblWeboldal.Name = "_lblWeboldal";
            this._lblWeboldal.Size = new Size(52, 13);
            this._lblWeboldal.TabIndex = 439;
            this._lblWeboldal.Text = "Weboldal";
            // 
            // _txbWeboldal
            // 
            this._txbWeboldal.Location = new Point(106, 285);
            this._txbWeboldal.Name = "_txbWeboldal";
            this._txbWeboldal.Size = new Size(171, 20);
            this._txbWeboldal.TabIndex = 13;
            // 
            // txbKapcsolattartoEgyeb
            // 
            this.txbKapcsolattartoEgyeb.Location = new Point(385, 283);
            this.txbKapcsolattartoEgyeb.Name = "txbKapcsolattartoEgyeb";
            this.txbKapcsolattartoEgyeb.Size = new Size(171, 20);
            this.txbKapcsolattartoEgyeb.TabIndex = 35;
            // 
            // txbKapcsolattartoBeosztas
            // 
            this.txbKapcsolattartoBeosztas.Location = new Point(385, 262);
            this.txbKapcsolattartoBeosztas.Name = "txbKapcsolattartoBeosztas";
            this.txbKapcsolattartoBeosztas.Size = new Size(171, 20);
            this.txbKapcsolattartoBeosztas.TabIndex = 34;
            // 
            // lblEgyeb
            // 
            this.lblEgyeb.AutoSize = true;
            this.lblEgyeb.Location = new Point(286, 286);
            this.lblEgyeb.Name = "lblEgyeb";
            this.lblEgyeb.Size = new Size(72, 13);
            this.lblEgyeb.TabIndex = 447;
            this.lblEgyeb.Text = "Kapcs. egyéb";
            // 
            // lblBeosztas
            // 
            this.lblBeosztas.AutoSize = true;
            this.lblBeosztas.Location = new Point(286, 265);
            this.lblBeosztas.Name = "lblBeosztas";
            this.lblBeosztas.Size = new Size(85, 13);
            this.lblBeosztas.TabIndex = 446;
            this.lblBeosztas.Text = "Kapcs. beosztás";
            // 
            // txbKapcsolattartoEmailcim
            // 
            this.txbKapcsolattartoEmailcim.Location = new Point(385, 241);
            this.txbKapcsolattartoEmailcim.Name = "txbKapcsolattartoEmailcim";
            this.txbKapcsolattartoEmailcim.Size = new Size(171, 20);
            this.txbKapcsolattartoEmailcim.TabIndex = 33;
            // 
            // txbKapcsolattartoTelefonszam
            // 
            this.txbKapcsolattartoTelefonszam.Location = new Point(385, 220);
            this.txbKapcsolattartoTelefonszam.Name = "txbKapcsolattartoTelefonszam";
            this.txbKapcsolattartoTelefonszam.Size = new Size(171, 20);
            this.txbKapcsolattartoTelefonszam.TabIndex = 32;
            // 
            // txbKapcsolattartoNev
            // 
            this.txbKapcsolattartoNev.Location = new Point(385, 199);
            this.txbKapcsolattartoNev.Name = "txbKapcsolattartoNev";
            this.txbKapcsolattartoNev.Size = new Size(171, 20);
            this.txbKapcsolattartoNev.TabIndex = 31;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(286, 244);
            this.label6.Name = "label6";
            this.label6.Size = new Size(70, 13);
            this.label6.TabIndex = 442;
            this.label6.Text = "Kapcs. e-mail";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(286, 223);
            this.label7.Name = "label7";
            this.label7.Size = new Size(102, 13);
            this.label7.TabIndex = 441;
            this.label7.Text = "Kapcs.  telefonszám";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(286, 202);
            this.label9.Name = "label9";
            this.label9.Size = new Size(96, 13);
            this.label9.TabIndex = 440;
            this.label9.Text = "Kapcsolattartó név";
            // 
            // cbAam
            // 
            this.cbAam.AutoSize = true;
            this.cbAam.Location = new Point(430, 327);
            this.cbAam.Name = "cbAam";
            this.cbAam.Size = new Size(109, 17);
            this.cbAam.TabIndex = 39;
            this.cbAam.Text = "Alanyi adómentes";
            this.cbAam.UseVisualStyleBackColor = true;
            // 
            // _dgvHasonloPartnerek
            // 
            this._dgvHasonloPartnerek.AllowUserToAddRows = false;
            this._dgvHasonloPartnerek.AllowUserToDeleteRows = false;
            this._dgvHasonloPartnerek.AllowUserToOrderColumns = true;
            this._dgvHasonloPartnerek.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this._dgvHasonloPartnerek.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgvHasonloPartnerek.Dock = DockStyle.Top;
            this._dgvHasonloPartnerek.Location = new Point(570, 0);
            this._dgvHasonloPartnerek.MultiSelect = false;
            this._dgvHasonloPartnerek.Name = "_dgvHasonloPartnerek";
            this._dgvHasonloPartnerek.ReadOnly = true;
            this._dgvHasonloPartnerek.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this._dgvHasonloPartnerek.Size = new Size(627, 435);
            this._dgvHasonloPartnerek.TabIndex = 448;
            this._dgvHasonloPartnerek.CellValueNeeded += new DataGridViewCellValueEventHandler(this._dgvHasonloPartnerek_CellValueNeeded);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.AFAalanytipus);
            this.panel1.Controls.Add(this.btnAdoszamLekeres);
            this.panel1.Controls.Add(this.getCegInfo);
            this.panel1.Controls.Add(this.txbPartnerNeve);
            this.panel1.Controls.Add(this.bnMegse);
            this.panel1.Controls.Add(this.cbAam);
            this.panel1.Controls.Add(this.cbGyarto);
            this.panel1.Controls.Add(this.txbKapcsolattartoEgyeb);
            this.panel1.Controls.Add(this.cbBizomanyi);
            this.panel1.Controls.Add(this.txbKapcsolattartoBeosztas);
            this.panel1.Controls.Add(this.cbCimlistabanSzerepel);
            this.panel1.Controls.Add(this.lblEgyeb);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.lblBeosztas);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.txbKapcsolattartoEmailcim);
            this.panel1.Controls.Add(this.ckbAtutalassalFizethet);
            this.panel1.Controls.Add(this.txbKapcsolattartoTelefonszam);
            this.panel1.Controls.Add(this.lblPartnercsoportok);
            this.panel1.Controls.Add(this.txbKapcsolattartoNev);
            this.panel1.Controls.Add(this.cklbCsoportok);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.ckbAkciosArakraJogosult);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label35);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.txbUtcaHazszam);
            this.panel1.Controls.Add(this._lblWeboldal);
            this.panel1.Controls.Add(this.label34);
            this.panel1.Controls.Add(this._txbWeboldal);
            this.panel1.Controls.Add(this.label33);
            this.panel1.Controls.Add(this._lblBankszamlaszam);
            this.panel1.Controls.Add(this.txbOrszag);
            this.panel1.Controls.Add(this._txbBankszamlaszam);
            this.panel1.Controls.Add(this.txbPartnerazonosito);
            this.panel1.Controls.Add(this.lblKeszpenzesKedvezmenySzazalek);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.cbKeszpenzesKedvezmeny);
            this.panel1.Controls.Add(this.txbIrszam);
            this.panel1.Controls.Add(this.lblKeszpenzesKedvezmeny);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Controls.Add(this.txbLevelezesiNev);
            this.panel1.Controls.Add(this.txbVaros);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.txbLevelezesiCegnev);
            this.panel1.Controls.Add(this.label29);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txbMegjegyzes);
            this.panel1.Controls.Add(this.txbLevelezesiVaros);
            this.panel1.Controls.Add(this.cbArkategoria);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label28);
            this.panel1.Controls.Add(this.txbLevelezesiUtca);
            this.panel1.Controls.Add(this.txbTelefonszam);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblArkategoria);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.txbLevelezesiIrszam);
            this.panel1.Controls.Add(this.txbEmail);
            this.panel1.Controls.Add(this.nudAtutalasiNapszam);
            this.panel1.Controls.Add(this.label25);
            this.panel1.Controls.Add(this.lblAtutalasiNapszam);
            this.panel1.Controls.Add(this.txbAdoszam);
            this.panel1.Controls.Add(this.txbInternetesFelhasznaloNev);
            this.panel1.Controls.Add(this.txbMegye);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.txbInternetesJelszo);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.txbFax);
            this.panel1.Controls.Add(this.txbSzallitasiNev);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.txbMobil);
            this.panel1.Controls.Add(this.txbSzallitasiCegnev);
            this.panel1.Controls.Add(this.txbSzallitasiIrszam);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.txbSzallitasiVaros);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.txbSzallitasiUtca);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(570, 597);
            this.panel1.TabIndex = 449;
            // 
            // AFAalanytipus
            // 
            this.AFAalanytipus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.AFAalanytipus.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.AFAalanytipus.FormattingEnabled = true;
            this.AFAalanytipus.Location = new Point(106, 243);
            this.AFAalanytipus.Name = "AFAalanytipus";
            this.AFAalanytipus.Size = new Size(171, 20);
            this.AFAalanytipus.TabIndex = 449;
            // 
            // btnAdoszamLekeres
            // 
            this.btnAdoszamLekeres.Location = new Point(223, 221);
            this.btnAdoszamLekeres.Name = "btnAdoszamLekeres";
            this.btnAdoszamLekeres.Size = new Size(55, 22);
            this.btnAdoszamLekeres.TabIndex = 448;
            this.btnAdoszamLekeres.Text = "Lekérés";
            this.btnAdoszamLekeres.UseVisualStyleBackColor = true;
            this.btnAdoszamLekeres.Click += new EventHandler(this.btnAdoszamLekeres_Click);
            // 
            // getCegInfo
            // 
            this.getCegInfo.Location = new Point(454, 11);
            this.getCegInfo.Name = "getCegInfo";
            this.getCegInfo.Size = new Size(103, 41);
            this.getCegInfo.TabIndex = 448;
            this.getCegInfo.Text = "Adatlekérés cégtárból";
            this.getCegInfo.UseVisualStyleBackColor = true;
            this.getCegInfo.Click += new EventHandler(this.getCegInfo_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.RoyalBlue;
            this.label10.Location = new Point(11, 246);
            this.label10.Name = "label10";
            this.label10.Size = new Size(88, 13);
            this.label10.TabIndex = 396;
            this.label10.Text = "Adóalany jellege*";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Partner neve";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // _letezotHasznal
            // 
            this._letezotHasznal.Location = new Point(576, 527);
            this._letezotHasznal.Name = "_letezotHasznal";
            this._letezotHasznal.Size = new Size(172, 42);
            this._letezotHasznal.TabIndex = 450;
            this._letezotHasznal.Text = "Már létező partnert használ";
            this._letezotHasznal.UseVisualStyleBackColor = true;
            this._letezotHasznal.Click += new EventHandler(this._letezotHasznal_Click);
            // 
            // partnerFelvetele
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.bnMegse;
            this.ClientSize = new Size(1197, 597);
            this.Controls.Add(this._letezotHasznal);
            this.Controls.Add(this._dgvHasonloPartnerek);
            this.Controls.Add(this.panel1);
            this.Name = "partnerFelvetele";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Új partner felvétele";
            ((System.ComponentModel.ISupportInitialize)(this.nudAtutalasiNapszam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgvHasonloPartnerek)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
