/*
 * A Windows Forms window shows one partner's record and lets the user edit it. The record covers
 * base data, group memberships, contacts, and the goods the partner holds on delivery notes,
 * consignment and collective invoices. The constructor sets up the controls and permissions and
 * then calls setFormByPartner, which loads everything for a given partner into the shared fields
 * and controls. The step buttons call setFormByPartner again through setNextPartner to move within
 * the list passed in. Saving goes through Mod, which builds a new Partner from the inputs with
 * createPartnerFromInput, checks it, stores it, refreshes the parent form and writes back group
 * changes. Contact actions use dialogs or Adattar and then refill the contact BindingList in
 * place. Postal-code and city boxes fill each other through two static lookup helpers.
 */
namespace BelsaVia.Ablakok.Partnerek
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using BelsaVia.Alaposztalyok;
    using BelsaVia.Ablakok.Csoportos_műveletek;

    /// <summary>
    /// Egy partner adatait megjelenítő ablakért felelős...
    /// </summary>
    internal class partnerAdatai : Form
    {
        /// <summary>
        /// Bound to the contact grid. It is created once in the constructor, and after that it is
        /// only cleared and refilled, so the grid's DataSource stays the same object.
        /// </summary>
        private readonly BindingList<Kapcsolattarto> kapcsolattartok;
        /// <summary>
        /// Partners the step buttons move through. It is null when the single-partner constructor
        /// is used. Positions are found with List.IndexOf, which uses the Partner type's default
        /// equality.
        /// </summary>
        private readonly List<Partner> partnerek;
        /// <summary>
        /// Form to refresh after a save. It may be null, and Mod calls Frissit on it only when it
        /// is set.
        /// </summary>
        private readonly partnerekKeresese szuloForm;

        /// <summary>
        /// Product-to-quantity map for the current partner. It is reloaded by setFormByPartner,
        /// which turns it into grid rows.
        /// </summary>
        private Dictionary<Termek, double> bizomanybanLevoKeszlet;

        /// <summary>
        /// Holds the partner shown in the form. After a save through Mod, it holds the object built
        /// from the inputs instead.
        /// </summary>
        public Partner currentPartner;

        private Dictionary<Termek, double> gyujtoszamlanLevoKeszlet;

        private List<PartnerCsoport> partnerCsoportok;

        /// <summary>
        /// Source of the goods grid. It is assigned to the grid once in the constructor, and
        /// setFormByPartner empties and refills it for each partner.
        /// </summary>
        private readonly BindingList<dgwbenSzereploKeszletSor> dgwLista = new BindingList<dgwbenSzereploKeszletSor>();
        private Dictionary<Termek, double> szallitolevelnLevoKeszlet;

        /// <summary>
        /// Set when a partner is loaded and again after each successful save, so the price-category
        /// check in Mod always compares against the last stored value.
        /// </summary>
        private int kezdetiArkategoria;

        /// <summary>
        /// No parent form and no list are passed, so the step buttons stay hidden and a save
        /// refreshes no other form.
        /// </summary>
        public partnerAdatai(Partner partner)
            : this(null, partner, null)
        {
        }

        /// <summary>
        /// partner must not be null. Its Arkategoria is read before any other data is loaded, and
        /// setFormByPartner reads it again.
        /// </summary>
        public partnerAdatai(partnerekKeresese szulo, Partner partner, List<Partner> partnerek)
        {
            // Brackets the whole form setup, including the data loads in setFormByPartner.
            Varakoztatas.start();
            this.InitializeComponent();

            this.szuloForm = szulo;

            // With CheckOnClick, one click toggles a group's check. Mod reads those check states
            // when it saves.
            this.cklbCsoportok.CheckOnClick = true;

            if (!JogosultsagKezelo.HasRight(MainWindow.CurrentApp.User, JogosultsagAltalanos.PartnerAdatokatModosithat))
            {
                this.btnMentes.Enabled = false;
            }

            // This assignment decides the final state of the save button, whatever the check above
            // set.
            this.btnMentes.Enabled = JogosultsagKezelo.HasRight(JogosultsagAltalanos.PartnerAdatokatModosithat);

            this.dgwKeszletek.VirtualMode = true;

            // Must be subscribed before setFormByPartner makes the first DataSource assignment, or
            // that one-time column setup never runs.
            dgwKapcsolattartok.DataSourceChanged += dgwKapcsolattartok_DataSourceChanged;

            // Binding creates the columns, so the width settings below must come after it.
            this.dgwKeszletek.DataSource = this.dgwLista;
            this.dgwKeszletek.Columns["Mennyiseg"].Width = 50;
            this.dgwKeszletek.Columns["Megnevezes"].Width = 270;
            this.dgwKeszletek.Columns["Tipus"].Width = 120;
            this.partnerek = partnerek;
            // Baseline for the check in Mod. A user without ArkatModosithat may keep or lower the
            // price category but not raise it.
            this.kezdetiArkategoria = partner.Arkategoria;

            this.AFAalanytipus.DataSource = EnumHelper<AdoalanyAFATipus>.ToList();
            this.AFAalanytipus.DisplayMember = "Value";
            this.AFAalanytipus.ValueMember = "Key";
            // ValueMember is set before SelectedValue, so the partner's AFA type is matched
            // against the Key entries of the bound list.
            this.AFAalanytipus.SelectedValue = partner.AFAtipus;

            // Must run before setFormByPartner, which selects the partner's category in these
            // items by index.
            Listaar.fillList(this.cbxArkategoria.Items);

            // The step buttons are shown only when there are at least two partners to move
            // between.
            if (partnerek != null && partnerek.Count > 1)
            {
                this.btnElozo.Visible = true;
                this.btnKovetkezo.Visible = true;
            }

            // Must be created before setFormByPartner, which fills this list through
            // dgwKapcsolattartokatFrissit and binds it in fillPartnerDataToForm.
            this.kapcsolattartok = new BindingList<Kapcsolattarto>();
            // Loads every partner-specific piece of data and fills the controls. Everything above
            // only prepares controls that do not depend on the partner's data.
            this.setFormByPartner(partner);
            // The add, edit and delete contact buttons are enabled only for users with the
            // contact-management right. The same check is made three times.
            this.btnKapcsolattartoFelvetele.Enabled =
                JogosultsagKezelo.HasRight(JogosultsagAltalanos.KapcsolattartoKezelese);
            this.btnKapcsolattartotModosit.Enabled =
                JogosultsagKezelo.HasRight(JogosultsagAltalanos.KapcsolattartoKezelese);
            this.btnKapcsolattartotTorol.Enabled =
                JogosultsagKezelo.HasRight(JogosultsagAltalanos.KapcsolattartoKezelese);

            // Puts the cursor in the name box. Pressing Enter there runs the company registry
            // lookup.
            this.txbPartnerNeve.Select();
            Varakoztatas.end();
        }

        private void dgwKapcsolattartok_DataSourceChanged(object sender, EventArgs e)
        {
            // Azon and Partner are bound but hidden. The remaining columns are shown in the order
            // of the DisplayIndex values below.
            dgwKapcsolattartok.Columns["Azon"].Visible = false;
            dgwKapcsolattartok.Columns["Partner"].Visible = false;

            dgwKapcsolattartok.Columns["Nev"].Width = 150;
            dgwKapcsolattartok.Columns["Nev"].DisplayIndex = 0;

            dgwKapcsolattartok.Columns["Telefonszam"].Width = 100;
            dgwKapcsolattartok.Columns["Telefonszam"].DisplayIndex = 1;

            dgwKapcsolattartok.Columns["Emailcim"].Width = 180;
            dgwKapcsolattartok.Columns["Emailcim"].DisplayIndex = 2;

            dgwKapcsolattartok.Columns["Beosztas"].Width = 180;
            dgwKapcsolattartok.Columns["Beosztas"].DisplayIndex = 3;

            dgwKapcsolattartok.Columns["Egyeb"].Width = 220;
            dgwKapcsolattartok.Columns["Egyeb"].DisplayIndex = 4;
        }

        /// <summary>
        /// Called once from the constructor and again from setNextPartner on every step, so
        /// everything it loads has to be reset at its start.
        /// </summary>
        private void setFormByPartner(Partner partner)
        {
            // Cleared first so that switching between partners does not pile up rows, groups or
            // discount items.
            dgwLista.Clear();
            this.cklbCsoportok.Items.Clear();
            this.cbKeszpenzesKedvezmeny.Items.Clear();
            this.currentPartner = partner;
            // Resetting the baseline on each load means a price-category check after stepping
            // compares against the newly shown partner, not the previous one.
            this.kezdetiArkategoria = partner.Arkategoria;

            // Reads contacts through currentPartner, so it must come after the assignment above.
            dgwKapcsolattartokatFrissit();

            // Reloaded on every partner switch, so the check list and getPartnercsoportByNev
            // always use the same group set.
            this.partnerCsoportok = Adattar.getPartnerCsoportok(true);

            foreach (PartnerCsoport csoport in this.partnerCsoportok)
            {
                // Membership is decided here per group. Each group name is added exactly once, in
                // the order getPartnerCsoportok returns them.
                if (csoport.Tagja(partner))
                {
                    // The check state reflects current membership. Mod later compares against it
                    // to decide what to save.
                    this.cklbCsoportok.Items.Add(csoport.Nev, CheckState.Checked);
                }
                else
                {
                    this.cklbCsoportok.Items.Add(csoport.Nev, CheckState.Unchecked);
                }
            }

            // One query per document type. A product held under several types appears once in each
            // map and so gives several grid rows.
            this.szallitolevelnLevoKeszlet = Adattar.getBizonylatonLevoKeszlet(partner, Szamlatipus.szallitolevel);
            this.bizomanybanLevoKeszlet = Adattar.getBizonylatonLevoKeszlet(partner, Szamlatipus.bizomanyikihelyezes);
            this.gyujtoszamlanLevoKeszlet = Adattar.getBizonylatonLevoKeszlet(partner, Szamlatipus.gyujtoszamla);

            List<dgwbenSzereploKeszletSor> szallitoLevelranemSzamlazottAruk =
                new List<dgwbenSzereploKeszletSor>();
            List<dgwbenSzereploKeszletSor> bizomanyosEsGyujtoveLevok = new List<dgwbenSzereploKeszletSor>();
            // Each map entry becomes one row: Cikkszam and Megnevezes from the product, Mennyiseg
            // from the value, and a fixed type label.
            foreach (KeyValuePair<Termek, double> pair in this.szallitolevelnLevoKeszlet)
            {
                szallitoLevelranemSzamlazottAruk.Add(new dgwbenSzereploKeszletSor(pair.Key.Cikkszam, pair.Key.Megnevezes, pair.Value, "Szállítólevél"));
            }

            foreach (KeyValuePair<Termek, double> pair in this.bizomanybanLevoKeszlet)
            {
                bizomanyosEsGyujtoveLevok.Add(new dgwbenSzereploKeszletSor(pair.Key.Cikkszam, pair.Key.Megnevezes, pair.Value, "Bizományi kihelyezés"));
            }

            foreach (KeyValuePair<Termek, double> pair in this.gyujtoszamlanLevoKeszlet)
            {
                bizomanyosEsGyujtoveLevok.Add(new dgwbenSzereploKeszletSor(pair.Key.Cikkszam, pair.Key.Megnevezes, pair.Value, "Gyűjtőszámlán"));
            }

            //BEÁLLÍTJA KÉSZPÉNZES KEDVEZMÉNY ELEMEKET AZ ADATTÁRBÓL
            foreach (double tetel in Adattar.getKeszpenzesKedvezmenyek())
            {
                // Each discount is stored as a boxed double. fillPartnerDataToForm and
                // createPartnerFromInput rely on this when they select and unbox the item.
                cbKeszpenzesKedvezmeny.Items.Add(tetel);
            }

            // Runs after the cash discount items are loaded, because fillPartnerDataToForm selects
            // the partner's category among them.
            this.fillPartnerDataToForm();

            // Each list is sorted by Megnevezes and then appended. Delivery-note rows come first,
            // then consignment and collective-invoice rows sorted together. Example: delivery note
            // {B, A} plus consignment {D} and collective invoice {C} gives A, B, C, D, with the
            // first two typed "Szállítólevél".
            bizomanyosEsGyujtoveLevok.Sort();
            szallitoLevelranemSzamlazottAruk.Sort();
            // GetRange with the full count copies every consignment and collective-invoice row, so
            // all of them follow the delivery-note rows.
            szallitoLevelranemSzamlazottAruk.AddRange(bizomanyosEsGyujtoveLevok.GetRange(0, bizomanyosEsGyujtoveLevok.Count));

            // Rows are added one at a time to the bound list, so the grid shows them in the order
            // built above.
            foreach (dgwbenSzereploKeszletSor tetel in szallitoLevelranemSzamlazottAruk)
            {
                this.dgwLista.Add(tetel);
            }

            // With more than one partner, the step buttons are enabled according to the loaded
            // partner's position. Example: in a list of three, index 0 disables only "<<<" and
            // index 2 disables only ">>>".
            if (this.partnerek != null && this.partnerek.Count > 1)
            {
                // Example: with five partners, index 4 disables ">>>" and any other index enables
                // it.
                if (this.partnerek.IndexOf(partner) == partnerek.Count - 1)
                {
                    this.btnKovetkezo.Enabled = false;
                }
                else
                {
                    this.btnKovetkezo.Enabled = true;
                }

                if (this.partnerek.IndexOf(partner) == 0)
                {
                    this.btnElozo.Enabled = false;
                }
                else
                {
                    this.btnElozo.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Reads only currentPartner and the combo items loaded before it, so setFormByPartner must
        /// set both first.
        /// </summary>
        private void fillPartnerDataToForm()
        {
            txbPartnerNeve.Text = currentPartner.Partnernev;
            // Shown in a disabled box. createPartnerFromInput takes the identifier from
            // currentPartner, not from this text.
            txbAzonosizoAdatbazis.Text = currentPartner.Azonosito.ToString();
            txbOrszag.Text = currentPartner.Orszag;
            // Setting these boxes fires the postal-code and city lookup handlers. A stored city
            // assigned next overwrites any looked-up city. If the stored postal code is empty, the
            // city handler can fill it from the lookup, so the form may show a postal code the
            // record does not hold.
            txbIrszam.Text = currentPartner.Irszam;
            txbVaros.Text = currentPartner.Varos;
            txbMegye.Text = currentPartner.Megye;
            txbUtcaHazszam.Text = currentPartner.Utca;
            txbPartnerazonosito.Text = currentPartner.Partnerazonosito;
            txbMegjegyzes.Text = currentPartner.Megjegyzes;
            txbEmail.Text = currentPartner.Email;
            _txbWeboldal.Text = currentPartner.Weboldal;
            txbInternetesFelhasznaloNev.Text = currentPartner.InternetesFelhasznalonev;
            txbMobil.Text = currentPartner.Mobil;
            txbFax.Text = currentPartner.Fax;
            txbTelefonszam.Text = currentPartner.Telefon;
            // A null stored value shows as empty text.
            txbAdoszam.Text = currentPartner.Adoszam;
            // The NumericUpDown accepts only 0 to 365. A stored value outside that range throws
            // ArgumentOutOfRangeException.
            nudAtutalasiNapszam.Value = Convert.ToDecimal(currentPartner.AtutalasiNapszam);
            // SelectedItem matches by boxed double equality. If the stored category is not in the
            // list from getKeszpenzesKedvezmenyek, nothing is selected.
            cbKeszpenzesKedvezmeny.SelectedItem = currentPartner.KeszpenzesKedvezmenyKategoria;
            _txbBankszamlaszam.Text = currentPartner.Bankszamlaszam;
            // The check boxes and the AFA combo are read back one-to-one in
            // createPartnerFromInput. A field added here needs a matching line there.
            cbAtutalassalFizethet.Checked = currentPartner.AtutalassalFizethet;
            cbBizomanyi.Checked = currentPartner.Bizomanyi;
            cbCimlistabanSzerepel.Checked = currentPartner.CimlistabanSzerepel;
            cbGyarto.Checked = currentPartner.Gyarto;
            ckbAkciosArakraJogosult.Checked = currentPartner.Akciosarakrajogosult;
            // The category's index in the list filled by Listaar.fillList is the stored value, and
            // createPartnerFromInput reads it back the same way. The value must be below the item
            // count, or SelectedIndex throws ArgumentOutOfRangeException.
            cbxArkategoria.SelectedIndex = currentPartner.Arkategoria;

            // Maps to alanyiAdoMentes, which createPartnerFromInput reads back from the same box.
            cbAam.Checked = currentPartner.alanyiAdoMentes;

            // Setting the shipping and mailing postal-code and city boxes also fires their lookup
            // handlers, with the same fill-only-empty rule as the main address.
            txbSzallitasiCegnev.Text = currentPartner.SzallitasicimCegnev;
            txbSzallitasiIrszam.Text = currentPartner.SzallitasicimIrszam;
            txbSzallitasiNev.Text = currentPartner.SzallitasicimNev;
            txbSzallitasiUtca.Text = currentPartner.SzallitasicimUtca;
            txbSzallitasiVaros.Text = currentPartner.SzallitasicimVaros;
            txbLevelezesiCegnev.Text = currentPartner.LevelezesicimCegnev;
            txbLevelezesiIrszam.Text = currentPartner.LevelezesicimIrszam;
            txbLevelezesiNev.Text = currentPartner.LevelezesicimNev;
            txbLevelezesiUtca.Text = currentPartner.LevelezesicimUtca;
            txbLevelezesiVaros.Text = currentPartner.LevelezesicimVaros;
            _szallitasimegjelenhet.Checked = currentPartner.SzallitasicimMegjelenhet;

            // Always assigns the same BindingList. DataGridView raises DataSourceChanged only when
            // the source actually changes, so the column layout in
            // dgwKapcsolattartok_DataSourceChanged runs on the first load only. Later loads reuse
            // the columns it set.
            this.dgwKapcsolattartok.DataSource = this.kapcsolattartok;
        }

        /// <summary>
        /// Asks for confirmation first. If the user declines, nothing is built, stored or changed.
        /// </summary>
        private void Mod()
        {
            if (MainWindow.Biztosan("Biztosan módosítani kívánja ezt a partnert?"))
            {
                try
                {
                    // currentPartner is replaced by the object built from the inputs before
                    // validation. Only Azonosito is carried over from the loaded partner.
                    this.currentPartner = this.createPartnerFromInput();
                    // Nothing is stored when validation fails. The user sees one message for all
                    // missing required fields.
                    if (this.currentPartner.IsValid() == false)
                    {
                        MainWindow.HibaUzenet("A partner kötelező adatait meg kell adni.");
                        return;
                    }

                    // A higher index counts as a raise. Example: baseline 2 and selection 3 is
                    // rejected, while selection 1 passes.
                    if (this.currentPartner.Arkategoria > kezdetiArkategoria && !MainWindow.CurrentApp.User.ArkatModosithat)
                    {
                        MainWindow.HibaUzenet("Ön nem állíthat be árkategóriát, mert nincs hozzá jogosultsága!");
                        // Puts the combo back to the baseline category, so a second save attempt
                        // passes this check unless the user raises it again.
                        this.cbxArkategoria.SelectedIndex = kezdetiArkategoria;
                        return;
                    }

                    // The partner is saved first. Group membership is then compared against the
                    // newly built object.
                    Adattar.modifyPartner(this.currentPartner);
                    this.kezdetiArkategoria = this.currentPartner.Arkategoria;

                    if (this.szuloForm != null)
                    {
                        // Lets the parent search form reload so it shows the saved data.
                        this.szuloForm.Frissit();
                    }

                    // Only groups whose membership actually changes are written back. A checked
                    // non-member is added, an unchecked member is removed, and any other group is
                    // left untouched.
                    foreach (object str in this.cklbCsoportok.Items)
                    {
                        // Items were added as plain group names, so ToString returns the name.
                        string nev = str.ToString();
                        // Items were added by group name, so names are mapped back through the
                        // same list. With duplicate names, the first match wins.
                        PartnerCsoport csoport = this.getPartnercsoportByNev(nev);
                        // CheckedItems holds the checked entries, so Contains tells whether the
                        // user left this group checked.
                        if (this.cklbCsoportok.CheckedItems.Contains(str))
                        {
                            if (csoport.Tagja(this.currentPartner) == false)
                            {
                                csoport.AddPartner(this.currentPartner);
                                // Each changed group is stored with its own call, so a save
                                // touches only the groups whose membership changed.
                                Adattar.modifyPartnerCsoport(csoport);
                            }
                        }
                        else
                        {
                            if (csoport.Tagja(this.currentPartner))
                            {
                                csoport.RemovePartner(this.currentPartner);
                                Adattar.modifyPartnerCsoport(csoport);
                            }
                        }
                    }

                    // When Show returns false the form closes. Otherwise it stays open on the
                    // saved data.
                    if (!MessageBoxOKClose.Show("A partner adatait sikeresen módosítottuk!"))
                    {
                        this.Close();
                    }
                }
                catch (ArtException e)
                {
                    MainWindow.HibaUzenet("A partnert nem sikerült módosítani\n" + e.Message);
                }
            }
        }

        /// <summary>
        /// Returns the first group with this name, or null when none matches.
        /// </summary>
        private PartnerCsoport getPartnercsoportByNev(string str)
        {
            // Linear search over the groups loaded by setFormByPartner. A name that is not found
            // returns null.
            foreach (PartnerCsoport csoport in this.partnerCsoportok)
            {
                if (csoport.Nev == str)
                {
                    return csoport;
                }
            }

            return null;
        }

        private Partner createPartnerFromInput()
        {
            // Name, city, postal code, street and price-category index go through the constructor.
            // Every other field is set one by one below.
            Partner p = new Partner(this.txbPartnerNeve.Text,
                this.txbVaros.Text,
                this.txbIrszam.Text,
                this.txbUtcaHazszam.Text,
                this.cbxArkategoria.SelectedIndex);
            // The identifier comes from the loaded partner, so modifyPartner updates that
            // partner's record.
            p.Azonosito = this.currentPartner.Azonosito;
            p.Partnerazonosito = this.txbPartnerazonosito.Text;
            p.Megjegyzes = this.txbMegjegyzes.Text;
            // The single contact field is always saved empty. Contacts are kept in the
            // Kapcsolattartok collection instead.
            p.Kapcsolattarto = String.Empty;
            p.Telefon = this.txbTelefonszam.Text;
            p.Orszag = this.txbOrszag.Text;
            p.Bizomanyi = this.cbBizomanyi.Checked;
            p.Gyarto = this.cbGyarto.Checked;
            p.AtutalassalFizethet = this.cbAtutalassalFizethet.Checked;
            p.CimlistabanSzerepel = this.cbCimlistabanSzerepel.Checked;
            p.alanyiAdoMentes = this.cbAam.Checked;
            // SelectedValue holds a key from EnumHelper's list. It is turned back into the enum
            // through its string form.
            p.AFAtipus = EnumHelper<AdoalanyAFATipus>.ParseEnum(AFAalanytipus.SelectedValue.ToString());
            p.Adoszam = this.txbAdoszam.Text;
            p.Email = this.txbEmail.Text;
            p.InternetesFelhasznalonev = this.txbInternetesFelhasznaloNev.Text;
            p.InternetesJelszo = this.txbInternetesJelszo.Text;
            p.Akciosarakrajogosult = this.ckbAkciosArakraJogosult.Checked;
            p.Megye = this.txbMegye.Text;
            p.Mobil = this.txbMobil.Text;
            p.Fax = this.txbFax.Text;
            p.SzallitasicimCegnev = this.txbSzallitasiCegnev.Text;
            p.SzallitasicimIrszam = this.txbSzallitasiIrszam.Text;
            p.SzallitasicimNev = this.txbSzallitasiNev.Text;
            p.SzallitasicimUtca = this.txbSzallitasiUtca.Text;
            p.SzallitasicimVaros = this.txbSzallitasiVaros.Text;
            p.LevelezesicimCegnev = this.txbLevelezesiCegnev.Text;
            p.LevelezesicimIrszam = this.txbLevelezesiIrszam.Text;
            p.LevelezesicimNev = this.txbLevelezesiNev.Text;
            p.LevelezesicimUtca = this.txbLevelezesiUtca.Text;
            p.LevelezesicimVaros = this.txbLevelezesiVaros.Text;
            p.Bankszamlaszam = this._txbBankszamlaszam.Text;
            // The control's range of 0 to 365 fits an int. Example: a value of 30 stores 30.
            p.AtutalasiNapszam = Convert.ToInt32(this.nudAtutalasiNapszam.Value);
            // Unboxes the selected double. With no item selected, the loaded partner's value is kept.
            p.KeszpenzesKedvezmenyKategoria = this.cbKeszpenzesKedvezmeny.SelectedItem != null
                ? (double)this.cbKeszpenzesKedvezmeny.SelectedItem
                : this.currentPartner.KeszpenzesKedvezmenyKategoria;
            p.Weboldal = this._txbWeboldal.Text;
            p.SzallitasicimMegjelenhet = _szallitasimegjelenhet.Checked;
            return p;
        }

        private void bnMegse_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMentes_Click(object sender, EventArgs e)
        {
            this.Mod();
        }

        /// <summary>
        /// Funkció: Excelbe exportálja a megjelenített listát
        /// Bemenet: void
        /// Kimenet: void
        /// </summary>
        private void btnExportalasExcelbe_Click(object sender, EventArgs e)
        {
            // Exports the goods grid, rows in their displayed order, under a fixed list name.
            MainWindow.ListaExportalasa("partnernellevoaruk", this.dgwKeszletek);
        }

        private void btnKovetkezo_Click(object sender, EventArgs e)
        {
            this.setNextPartner(true);
        }

        private void btnElozo_Click(object sender, EventArgs e)
        {
            this.setNextPartner(false);
        }

        /// <summary>
        /// true moves forward and false moves back. Example: at index 1, next loads index 2 and
        /// previous loads index 0.
        /// </summary>
        private void setNextPartner(bool next)
        {
            // The buttons are disabled at the list ends, so the index stays within 0 to Count - 1.
            int currentIndex = this.partnerek.IndexOf(this.currentPartner);
            currentIndex += next ? 1 : -1;
            // Reloading refills every box from the stored partner, so edits that were not saved
            // are discarded.
            this.setFormByPartner(this.partnerek[currentIndex]);
        }

        private void btnKapcsolattartotTorol_Click(object sender, EventArgs e)
        {
            try
            {
                // A negative value means there is no usable row selection.
                int rowId = MainWindow.GetSelectedRowId(this.dgwKapcsolattartok);
                // Checked before the confirmation, so the user is not asked about a selection that
                // cannot be used.
                if (rowId < 0)
                {
                    MainWindow.HibaUzenet("Érvénytelen kijelölés!");
                    return;
                }

                if (!MainWindow.Biztosan("Biztosan törli a kijelölt kapcsolattartót?"))
                {
                    return;
                }

                // Removes the contact by Azon from the in-memory dictionary, deletes it from the
                // store, and then reloads the grid.
                Kapcsolattarto kapcs = (Kapcsolattarto)this.dgwKapcsolattartok.Rows[rowId].DataBoundItem;
                this.currentPartner.Kapcsolattartok.Remove(kapcs.Azon);
                Adattar.deleteKapcsolattarto(kapcs);
                this.dgwKapcsolattartokatFrissit();
                MainWindow.Sikerult("A kapcsolattartó törlése sikerült!");
            }
            catch (Exception ex)
            {
                // Any failure, including in the delete call, is shown as its message, and the grid
                // is not reloaded.
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        private void btnKapcsolattartoFelvetele_Click(object sender, EventArgs e)
        {
            try
            {
                // false opens the contact dialog for a new contact of this partner. The grid is
                // reloaded only on OK.
                kapcsolattarto ujKapcsolattarto = new kapcsolattarto(false, new Kapcsolattarto(), this.currentPartner);
                ujKapcsolattarto.ShowDialog();
                if (ujKapcsolattarto.DialogResult == DialogResult.OK)
                {
                    this.dgwKapcsolattartokatFrissit();
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        private void btnKapcsolattartotModosit_Click(object sender, EventArgs e)
        {
            // Same selection rule as deletion: a negative id means no usable row.
            int rowId = MainWindow.GetSelectedRowId(this.dgwKapcsolattartok);
            if (rowId < 0)
            {
                MainWindow.HibaUzenet("Érvénytelen kijelölés!");
                return;
            }

            // true opens the selected contact for editing.
            kapcsolattarto ujKapcsolattarto = new kapcsolattarto(true, (Kapcsolattarto)this.dgwKapcsolattartok.Rows[rowId].DataBoundItem, this.currentPartner);
            ujKapcsolattarto.ShowDialog();
            if (ujKapcsolattarto.DialogResult == DialogResult.OK)
            {
                this.dgwKapcsolattartokatFrissit();
            }
        }

        /// <summary>
        /// Called on load, after deletion, and after the add or edit dialogs close with OK.
        /// </summary>
        private void dgwKapcsolattartokatFrissit()
        {
            // Reads Values straight after the reset, so this relies on the Kapcsolattartok getter
            // returning a filled collection when it holds null. The BindingList is then emptied
            // and refilled rather than replaced, so the grid keeps the same data source.
            this.currentPartner.Kapcsolattartok = null;
            this.kapcsolattartok.Clear();
            foreach (Kapcsolattarto kapcs in this.currentPartner.Kapcsolattartok.Values)
            {
                this.kapcsolattartok.Add(kapcs);
            }
        }

        /// <summary>
        /// Fills the city only while the city box is empty, and lookup failures are ignored. The
        /// city handler does the same only while the postal-code box is empty. Each write leaves
        /// the other handler's target non-empty, so the two never trigger each other in a loop.
        /// </summary>
        internal static void VarostIranyitoszamAlapjanBeallit(TextBox irszam, TextBox varos)
        {
            try
            {
                // Once the city box has text, no lookup is made, so a city typed by the user or
                // loaded from the record is never overwritten.
                if (!string.IsNullOrEmpty(varos.Text))
                    return;
                // Runs on every change of the postal-code text. Example: with the city empty, each
                // keystroke queries until a lookup returns a city. After that, the check above
                // stops further lookups.
                string _varos = Adattar.getVarosFromIranyitoszamok(irszam.Text);
                if (!string.IsNullOrEmpty(_varos))
                    varos.Text = _varos;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mirror of the method above. It fills the postal code from the city, only while the
        /// postal-code box is empty, and it ignores lookup failures.
        /// </summary>
        internal static void IranyitoszamotVarosAlapjanBeallit(TextBox irszam, TextBox varos)
        {
            try
            {
                if (!string.IsNullOrEmpty(irszam.Text))
                    return;
                // Looks up by the full current city text, so partial input on each keystroke
                // usually finds nothing until the name is complete.
                string _irszam = Adattar.getIrszamFromVarosok(varos.Text);
                if (!string.IsNullOrEmpty(_irszam))
                    irszam.Text = _irszam;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Main address pair. The shipping and mailing boxes have their own handlers below with the
        /// same helpers.
        /// </summary>
        private void txbIrszam_TextChanged(object sender, EventArgs e)
        {
            VarostIranyitoszamAlapjanBeallit(txbIrszam, txbVaros);
        }

        private void txbSzallitasiIrszam_TextChanged(object sender, EventArgs e)
        {
            VarostIranyitoszamAlapjanBeallit(txbSzallitasiIrszam, txbSzallitasiVaros);
        }

        private void txbLevelezesiIrszam_TextChanged(object sender, EventArgs e)
        {
            VarostIranyitoszamAlapjanBeallit(txbLevelezesiIrszam, txbLevelezesiVaros);
        }

        private void BtnTerkepClick(object sender, EventArgs e)
        {
            // Uses the loaded partner's stored address, not the edited boxes. The e-mail and web
            // buttons use the box text instead.
            MainWindow.OpenLink("https://maps.google.com?q=" + this.currentPartner.CimetKonkatenal());
        }

        private void BtnEmailKuldClick(object sender, EventArgs e)
        {
            // Sends the current box text, so an address that is typed but not yet saved works too.
            MainWindow.OpenLink("mailto:" + this.txbEmail.Text);
        }

        private void BtnWeboldalraMegyClick(object sender, EventArgs e)
        {
            // Opens the box text as it stands. The form does not add a scheme or check it.
            MainWindow.OpenLink(this._txbWeboldal.Text);
        }

        /// <summary>
        /// Main address city. Together with txbIrszam_TextChanged, a change in either box can fill
        /// the other.
        /// </summary>
        private void txbVaros_TextChanged(object sender, EventArgs e)
        {
            IranyitoszamotVarosAlapjanBeallit(txbIrszam, txbVaros);
        }

        private void txbSzallitasiVaros_TextChanged(object sender, EventArgs e)
        {
            IranyitoszamotVarosAlapjanBeallit(txbSzallitasiIrszam, txbSzallitasiVaros);
        }

        private void txbLevelezesiVaros_TextChanged(object sender, EventArgs e)
        {
            IranyitoszamotVarosAlapjanBeallit(txbLevelezesiIrszam, txbLevelezesiVaros);
        }

        /// <summary>
        /// Looks up the typed name in the company registry and, after confirmation, overwrites the
        /// main name, address and tax number boxes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Ceg adatok;
            try { 
                // Uses the full text of the name box as the lookup key.
                adatok = Ceg.GetCegContent(this.txbPartnerNeve.Text);
                // An unrecognised company is routed into the same error message as a failed
                // lookup.
                if(adatok.ismeretlen) { throw new Exception(); }
                // The user confirms before the name, address and tax number boxes are overwritten.
                if (!MainWindow.Biztosan("Kitölti a mezőket az alábbi cégadatokkal?"+Environment.NewLine+adatok.ToString()))
                {
                    return;
                }

            }
            catch(Exception)
            {
                // Any lookup failure, including an unknown company, gives this single message and
                // leaves all boxes unchanged.
                MainWindow.HibaUzenet("A név alapján nem sikerül beazonosítani a vállalkozást!");
                return;
            }
            // Assigning these boxes fires the lookup handlers. They fill only empty targets, so
            // the registry values stay in place.
            this.txbPartnerNeve.Text = adatok.roviditett_nev;
            this.txbIrszam.Text = adatok.szekhely_irsz;
            this.txbVaros.Text = adatok.szekhely_varos;
            this.txbUtcaHazszam.Text = adatok.szekhely_utcahazszam;
            // Country, county and the shipping and mailing addresses are not touched by the
            // registry fill.
            this.txbAdoszam.Text = adatok.adoszam;

        }

        /// <summary>
        /// Only Enter is handled here. Every other key reaches the name box normally.
        /// </summary>
        private void txbPartnerNeve_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Return)
            {
                // Enter in the name box runs the registry lookup. SuppressKeyPress keeps the key
                // from reaching the text box.
                button1.PerformClick();
                e.SuppressKeyPress = true;
                return;
            }
        }

        /// <summary>
        /// Prints a letter template for the loaded partner's stored data, not the edited boxes.
        /// </summary>
        private void _leveslablon_Click(object sender, EventArgs e)
        {
            // Holding Ctrl when clicking passes true to levelsablontNyomtat.
            Nyomtato.levelsablontNyomtat(this.currentPartner, (Control.ModifierKeys&Keys.Control)==Keys.Control);
        }

        /// <summary>
        /// Disposes the container held in components, if any, and then lets the base form dispose
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Container for non-control components. It is disposed in Dispose only when it is not
        /// null.
        /// </summary>
        private IContainer components;
        private CheckBox cbAtutalassalFizethet;
        private Label label14;
        private TextBox txbEmail;
        private CheckBox cbCimlistabanSzerepel;
        private Label label1;
        private Label lblArkategoria;
        private TextBox txbPartnerNeve;
        private TextBox txbTelefonszam;
        private Label label3;
        private ComboBox cbxArkategoria;
        private TextBox txbMegjegyzes;
        private Label label7;
        private TextBox txbVaros;
        private TextBox txbIrszam;
        private Label label11;
        private TextBox txbPartnerazonosito;
        private CheckBox cbBizomanyi;
        private TextBox txbOrszag;
        private CheckBox cbGyarto;
        private Label label9;
        private Label label12;
        private TextBox txbUtcaHazszam;
        private Label label5;
        private Button btnMentes;
        private Label lblPartnercsoportok;
        private CheckedListBox cklbCsoportok;
        private Label label8;
        private DataGridView dgwKeszletek;
        private Panel panel1;
        private Panel panel2;
        private TextBox txbAdoszam;
        protected Button btnExport;
        private CheckBox ckbAkciosArakraJogosult;
        private Button btnKovetkezo;
        private Button btnElozo;
        private Panel panel3;
        private Panel panel6;
        private Panel panel5;
        private DataGridView dgwKapcsolattartok;
        private Button btnKapcsolattartotTorol;
        private Button btnKapcsolattartoFelvetele;
        private Label lblKapcsolattartok;
        private Panel panel7;
        private Button btnKapcsolattartotModosit;
        private Label label16;
        private TextBox txbMegye;
        private TextBox txbSzallitasiNev;
        private Label lblSzallCimNev;
        private TextBox txbSzallitasiCegnev;
        private Label lblSzallCimIrszam;
        private TextBox txbSzallitasiVaros;
        private Label lblSzallCimUtca;
        private TextBox txbSzallitasiUtca;
        private Label lblSzallCimCegnev;
        private TextBox txbSzallitasiIrszam;
        private TextBox txbMobil;
        private Label label18;
        private TextBox txbFax;
        private Label label17;
        private TextBox txbInternetesFelhasznaloNev;
        private Label label4;
        private TextBox txbInternetesJelszo;
        private Label label15;
        private Label lblAzonosito;
        private TextBox txbAzonosizoAdatbazis;
        /// <summary>
        /// Its range is set in InitializeComponent: maximum 365, minimum the control's default of
        /// 0.
        /// </summary>
        private NumericUpDown nudAtutalasiNapszam;
        private Label lblAtutalasiNapszam;
        private Label lblAzon;
        private Panel panel4;
        private TextBox txbLevelezesiNev;
        private Label label2;
        private TextBox txbLevelezesiCegnev;
        private Label label6;
        private TextBox txbLevelezesiVaros;
        private Label label10;
        private TextBox txbLevelezesiUtca;
        private Label lblLevelezesiCegnev;
        private TextBox txbLevelezesiIrszam;
        private Label lblKeszpenzesKedvezmeny;
        private ComboBox cbKeszpenzesKedvezmeny;
        private Label lblKeszpenzesKedvezmenySzazalek;
        private Label lblBankszamlaszam;
        private TextBox _txbBankszamlaszam;
        private Label _lblTerkep;
        private Button _btnTerkep;
        private Button btnEmailKuld;
        private Button _btnWeboldalraMegy;
        private Label _lblWeboldal;
        private TextBox _txbWeboldal;
        private CheckBox cbAam;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Label label13;
        private CheckBox _szallitasimegjelenhet;
        /// <summary>
        /// The registry lookup button. Enter in the name box clicks it through PerformClick.
        /// </summary>
        private Button button1;
        private Button _leveslablon;
        private ComboBox AFAalanytipus;

        /// <summary>
        /// Creates every control, places it in its panel or group box, and wires the click,
        /// TextChanged and KeyDown handlers used above. Layout is suspended until all children are
        /// added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(partnerAdatai));
            this.cbAtutalassalFizethet = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txbEmail = new System.Windows.Forms.TextBox();
            this.cbCimlistabanSzerepel = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblArkategoria = new System.Windows.Forms.Label();
            this.txbPartnerNeve = new System.Windows.Forms.TextBox();
            this.txbTelefonszam = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxArkategoria = new System.Windows.Forms.ComboBox();
            this.txbMegjegyzes = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txbVaros = new System.Windows.Forms.TextBox();
            this.txbIrszam = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txbPartnerazonosito = new System.Windows.Forms.TextBox();
            this.cbBizomanyi = new System.Windows.Forms.CheckBox();
            this.txbOrszag = new System.Windows.Forms.TextBox();
            this.cbGyarto = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txbUtcaHazszam = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnMentes = new System.Windows.Forms.Button();
            this.lblPartnercsoportok = new System.Windows.Forms.Label();
            this.cklbCsoportok = new System.Windows.Forms.CheckedListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dgwKeszletek = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this._leveslablon = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this._szallitasimegjelenhet = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbAam = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblSzallCimNev = new System.Windows.Forms.Label();
            this.txbSzallitasiIrszam = new System.Windows.Forms.TextBox();
            this.lblSzallCimCegnev = new System.Windows.Forms.Label();
            this.txbSzallitasiUtca = new System.Windows.Forms.TextBox();
            this.lblSzallCimUtca = new System.Windows.Forms.Label();
            this.txbSzallitasiVaros = new System.Windows.Forms.TextBox();
            this.lblSzallCimIrszam = new System.Windows.Forms.Label();
            this.txbSzallitasiCegnev = new System.Windows.Forms.TextBox();
            this.txbSzallitasiNev = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txbLevelezesiNev = new System.Windows.Forms.TextBox();
            this.txbLevelezesiIrszam = new System.Windows.Forms.TextBox();
            this.lblLevelezesiCegnev = new System.Windows.Forms.Label();
            this.txbLevelezesiUtca = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txbLevelezesiVaros = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txbLevelezesiCegnev = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._btnWeboldalraMegy = new System.Windows.Forms.Button();
            this._lblWeboldal = new System.Windows.Forms.Label();
            this._txbWeboldal = new System.Windows.Forms.TextBox();
            this.btnEmailKuld = new System.Windows.Forms.Button();
            this.lblBankszamlaszam = new System.Windows.Forms.Label();
            this._txbBankszamlaszam = new System.Windows.Forms.TextBox();
            this.lblKeszpenzesKedvezmenySzazalek = new System.Windows.Forms.Label();
            this.AFAalanytipus = new System.Windows.Forms.ComboBox();
            this.cbKeszpenzesKedvezmeny = new System.Windows.Forms.ComboBox();
            this.lblKeszpenzesKedvezmeny = new System.Windows.Forms.Label();
            this.ckbAkciosArakraJogosult = new System.Windows.Forms.CheckBox();
            this.lblAzon = new System.Windows.Forms.Label();
            this.nudAtutalasiNapszam = new System.Windows.Forms.NumericUpDown();
            this.lblAzonosito = new System.Windows.Forms.Label();
            this.txbAzonosizoAdatbazis = new System.Windows.Forms.TextBox();
            this.lblAtutalasiNapszam = new System.Windows.Forms.Label();
            this.txbInternetesFelhasznaloNev = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbInternetesJelszo = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txbMobil = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txbFax = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txbMegye = new System.Windows.Forms.TextBox();
            this.btnKovetkezo = new System.Windows.Forms.Button();
            this.btnElozo = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.txbAdoszam = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblKapcsolattartok = new System.Windows.Forms.Label();
            this.dgwKapcsolattartok = new System.Windows.Forms.DataGridView();
            this.panel6 = new System.Windows.Forms.Panel();
            this._lblTerkep = new System.Windows.Forms.Label();
            this._btnTerkep = new System.Windows.Forms.Button();
            this.btnKapcsolattartotModosit = new System.Windows.Forms.Button();
            this.btnKapcsolattartotTorol = new System.Windows.Forms.Button();
            this.btnKapcsolattartoFelvetele = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgwKeszletek)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAtutalasiNapszam)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwKapcsolattartok)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbAtutalassalFizethet
            // 
            this.cbAtutalassalFizethet.AutoSize = true;
            this.cbAtutalassalFizethet.Location = new System.Drawing.Point(478, 89);
            this.cbAtutalassalFizethet.Name = "cbAtutalassalFizethet";
            this.cbAtutalassalFizethet.Size = new System.Drawing.Size(15, 14);
            this.cbAtutalassalFizethet.TabIndex = 33;
            this.cbAtutalassalFizethet.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(4, 195);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 13);
            this.label14.TabIndex = 108;
            this.label14.Text = "E-mail";
            // 
            // txbEmail
            // 
            this.txbEmail.Location = new System.Drawing.Point(96, 192);
            this.txbEmail.Name = "txbEmail";
            this.txbEmail.Size = new System.Drawing.Size(205, 20);
            this.txbEmail.TabIndex = 12;
            // 
            // cbCimlistabanSzerepel
            // 
            this.cbCimlistabanSzerepel.AutoSize = true;
            this.cbCimlistabanSzerepel.Location = new System.Drawing.Point(376, 354);
            this.cbCimlistabanSzerepel.Name = "cbCimlistabanSzerepel";
            this.cbCimlistabanSzerepel.Size = new System.Drawing.Size(68, 17);
            this.cbCimlistabanSzerepel.TabIndex = 35;
            this.cbCimlistabanSzerepel.Text = "Címlistás";
            this.cbCimlistabanSzerepel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 97;
            this.label1.Text = "Partner neve*";
            // 
            // lblArkategoria
            // 
            this.lblArkategoria.AutoSize = true;
            this.lblArkategoria.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblArkategoria.Location = new System.Drawing.Point(373, 131);
            this.lblArkategoria.Name = "lblArkategoria";
            this.lblArkategoria.Size = new System.Drawing.Size(65, 13);
            this.lblArkategoria.TabIndex = 107;
            this.lblArkategoria.Text = "Árkategória*";
            // 
            // txbPartnerNeve
            // 
            this.txbPartnerNeve.Location = new System.Drawing.Point(96, 3);
            this.txbPartnerNeve.Name = "txbPartnerNeve";
            this.txbPartnerNeve.Size = new System.Drawing.Size(476, 20);
            this.txbPartnerNeve.TabIndex = 1;
            this.txbPartnerNeve.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbPartnerNeve_KeyDown);
            // 
            // txbTelefonszam
            // 
            this.txbTelefonszam.Location = new System.Drawing.Point(96, 108);
            this.txbTelefonszam.Name = "txbTelefonszam";
            this.txbTelefonszam.Size = new System.Drawing.Size(274, 20);
            this.txbTelefonszam.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(376, 153);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 98;
            this.label3.Text = "Megjegyzés";
            // 
            // cbxArkategoria
            // 
            this.cbxArkategoria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArkategoria.FormattingEnabled = true;
            this.cbxArkategoria.Location = new System.Drawing.Point(478, 128);
            this.cbxArkategoria.Name = "cbxArkategoria";
            this.cbxArkategoria.Size = new System.Drawing.Size(201, 21);
            this.cbxArkategoria.TabIndex = 18;
            // 
            // txbMegjegyzes
            // 
            this.txbMegjegyzes.Location = new System.Drawing.Point(376, 171);
            this.txbMegjegyzes.Multiline = true;
            this.txbMegjegyzes.Name = "txbMegjegyzes";
            this.txbMegjegyzes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbMegjegyzes.Size = new System.Drawing.Size(307, 146);
            this.txbMegjegyzes.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label7.Location = new System.Drawing.Point(4, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 13);
            this.label7.TabIndex = 102;
            this.label7.Text = "Ir.szám, Város*";
            // 
            // txbVaros
            // 
            this.txbVaros.Location = new System.Drawing.Point(179, 66);
            this.txbVaros.Name = "txbVaros";
            this.txbVaros.Size = new System.Drawing.Size(191, 20);
            this.txbVaros.TabIndex = 5;
            this.txbVaros.TextChanged += new System.EventHandler(this.txbVaros_TextChanged);
            // 
            // txbIrszam
            // 
            this.txbIrszam.Location = new System.Drawing.Point(96, 66);
            this.txbIrszam.Name = "txbIrszam";
            this.txbIrszam.Size = new System.Drawing.Size(77, 20);
            this.txbIrszam.TabIndex = 6;
            this.txbIrszam.TextChanged += new System.EventHandler(this.txbIrszam_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 174);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 13);
            this.label11.TabIndex = 105;
            this.label11.Text = "Adószám";
            // 
            // txbPartnerazonosito
            // 
            this.txbPartnerazonosito.Location = new System.Drawing.Point(96, 24);
            this.txbPartnerazonosito.Name = "txbPartnerazonosito";
            this.txbPartnerazonosito.Size = new System.Drawing.Size(274, 20);
            this.txbPartnerazonosito.TabIndex = 2;
            // 
            // cbBizomanyi
            // 
            this.cbBizomanyi.AutoSize = true;
            this.cbBizomanyi.Location = new System.Drawing.Point(376, 386);
            this.cbBizomanyi.Name = "cbBizomanyi";
            this.cbBizomanyi.Size = new System.Drawing.Size(109, 17);
            this.cbBizomanyi.TabIndex = 37;
            this.cbBizomanyi.Text = "Bizományi partner";
            this.cbBizomanyi.UseVisualStyleBackColor = true;
            // 
            // txbOrszag
            // 
            this.txbOrszag.Location = new System.Drawing.Point(96, 45);
            this.txbOrszag.Name = "txbOrszag";
            this.txbOrszag.Size = new System.Drawing.Size(116, 20);
            this.txbOrszag.TabIndex = 3;
            // 
            // cbGyarto
            // 
            this.cbGyarto.AutoSize = true;
            this.cbGyarto.Location = new System.Drawing.Point(376, 338);
            this.cbGyarto.Name = "cbGyarto";
            this.cbGyarto.Size = new System.Drawing.Size(72, 17);
            this.cbGyarto.TabIndex = 34;
            this.cbGyarto.Text = "Beszállító";
            this.cbGyarto.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label9.Location = new System.Drawing.Point(3, 90);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(81, 13);
            this.label9.TabIndex = 103;
            this.label9.Text = "Utca, házszám*";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 48);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 13);
            this.label12.TabIndex = 106;
            this.label12.Text = "Ország";
            // 
            // txbUtcaHazszam
            // 
            this.txbUtcaHazszam.Location = new System.Drawing.Point(96, 87);
            this.txbUtcaHazszam.Name = "txbUtcaHazszam";
            this.txbUtcaHazszam.Size = new System.Drawing.Size(274, 20);
            this.txbUtcaHazszam.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 111);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 100;
            this.label5.Text = "Telefonszám";
            // 
            // btnMentes
            // 
            this.btnMentes.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnMentes.ForeColor = System.Drawing.Color.Black;
            this.btnMentes.Location = new System.Drawing.Point(374, 540);
            this.btnMentes.Name = "btnMentes";
            this.btnMentes.Size = new System.Drawing.Size(132, 49);
            this.btnMentes.TabIndex = 42;
            this.btnMentes.Text = "Partner adatait módosít";
            this.btnMentes.UseVisualStyleBackColor = false;
            this.btnMentes.Click += new System.EventHandler(this.btnMentes_Click);
            // 
            // lblPartnercsoportok
            // 
            this.lblPartnercsoportok.AutoSize = true;
            this.lblPartnercsoportok.Location = new System.Drawing.Point(5, 16);
            this.lblPartnercsoportok.Name = "lblPartnercsoportok";
            this.lblPartnercsoportok.Size = new System.Drawing.Size(88, 13);
            this.lblPartnercsoportok.TabIndex = 112;
            this.lblPartnercsoportok.Text = "Partnercsoportok";
            // 
            // cklbCsoportok
            // 
            this.cklbCsoportok.FormattingEnabled = true;
            this.cklbCsoportok.Location = new System.Drawing.Point(99, 16);
            this.cklbCsoportok.Name = "cklbCsoportok";
            this.cklbCsoportok.Size = new System.Drawing.Size(242, 109);
            this.cklbCsoportok.TabIndex = 32;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(121, 13);
            this.label8.TabIndex = 114;
            this.label8.Text = "Partnernél szereplő áruk";
            // 
            // dgwKeszletek
            // 
            this.dgwKeszletek.AllowUserToAddRows = false;
            this.dgwKeszletek.AllowUserToDeleteRows = false;
            this.dgwKeszletek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwKeszletek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwKeszletek.Location = new System.Drawing.Point(0, 0);
            this.dgwKeszletek.Name = "dgwKeszletek";
            this.dgwKeszletek.ReadOnly = true;
            this.dgwKeszletek.Size = new System.Drawing.Size(574, 218);
            this.dgwKeszletek.TabIndex = 115;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._leveslablon);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this._szallitasimegjelenhet);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.cbAam);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this._btnWeboldalraMegy);
            this.panel1.Controls.Add(this._lblWeboldal);
            this.panel1.Controls.Add(this._txbWeboldal);
            this.panel1.Controls.Add(this.btnEmailKuld);
            this.panel1.Controls.Add(this.lblBankszamlaszam);
            this.panel1.Controls.Add(this.cbGyarto);
            this.panel1.Controls.Add(this._txbBankszamlaszam);
            this.panel1.Controls.Add(this.cbBizomanyi);
            this.panel1.Controls.Add(this.lblKeszpenzesKedvezmenySzazalek);
            this.panel1.Controls.Add(this.cbCimlistabanSzerepel);
            this.panel1.Controls.Add(this.AFAalanytipus);
            this.panel1.Controls.Add(this.cbKeszpenzesKedvezmeny);
            this.panel1.Controls.Add(this.cbAtutalassalFizethet);
            this.panel1.Controls.Add(this.lblKeszpenzesKedvezmeny);
            this.panel1.Controls.Add(this.ckbAkciosArakraJogosult);
            this.panel1.Controls.Add(this.lblAzon);
            this.panel1.Controls.Add(this.nudAtutalasiNapszam);
            this.panel1.Controls.Add(this.lblAzonosito);
            this.panel1.Controls.Add(this.txbAzonosizoAdatbazis);
            this.panel1.Controls.Add(this.lblAtutalasiNapszam);
            this.panel1.Controls.Add(this.txbInternetesFelhasznaloNev);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txbInternetesJelszo);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.txbMobil);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.txbFax);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.txbMegye);
            this.panel1.Controls.Add(this.btnKovetkezo);
            this.panel1.Controls.Add(this.btnElozo);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.txbAdoszam);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.txbEmail);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblArkategoria);
            this.panel1.Controls.Add(this.txbPartnerNeve);
            this.panel1.Controls.Add(this.txbTelefonszam);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cbxArkategoria);
            this.panel1.Controls.Add(this.txbMegjegyzes);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txbVaros);
            this.panel1.Controls.Add(this.txbIrszam);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.txbPartnerazonosito);
            this.panel1.Controls.Add(this.txbOrszag);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.txbUtcaHazszam);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btnMentes);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(690, 591);
            this.panel1.TabIndex = 116;
            // 
            // _leveslablon
            // 
            this._leveslablon.BackgroundImage = BelsaVia.Properties.Resources.LevelezesiCimlistaKesziteseToolStripMenuItem1Click;
            this._leveslablon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._leveslablon.Location = new System.Drawing.Point(635, 492);
            this._leveslablon.Name = "_leveslablon";
            this._leveslablon.Size = new System.Drawing.Size(48, 48);
            this._leveslablon.TabIndex = 406;
            this._leveslablon.UseVisualStyleBackColor = true;
            this._leveslablon.Click += new System.EventHandler(this._leveslablon_Click);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(575, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(105, 37);
            this.button1.TabIndex = 405;
            this.button1.Text = "Adatlekérés cégtárból";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // _szallitasimegjelenhet
            // 
            this._szallitasimegjelenhet.AutoSize = true;
            this._szallitasimegjelenhet.Location = new System.Drawing.Point(376, 419);
            this._szallitasimegjelenhet.Name = "_szallitasimegjelenhet";
            this._szallitasimegjelenhet.Size = new System.Drawing.Size(196, 17);
            this._szallitasimegjelenhet.TabIndex = 404;
            this._szallitasimegjelenhet.Text = "Szállítási cím szerepelhet a számlán";
            this._szallitasimegjelenhet.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(373, 88);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(95, 13);
            this.label13.TabIndex = 403;
            this.label13.Text = "Átutalással fizethet";
            // 
            // cbAam
            // 
            this.cbAam.AutoSize = true;
            this.cbAam.Location = new System.Drawing.Point(376, 402);
            this.cbAam.Name = "cbAam";
            this.cbAam.Size = new System.Drawing.Size(109, 17);
            this.cbAam.TabIndex = 38;
            this.cbAam.Text = "Alanyi adómentes";
            this.cbAam.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblSzallCimNev);
            this.groupBox2.Controls.Add(this.txbSzallitasiIrszam);
            this.groupBox2.Controls.Add(this.lblSzallCimCegnev);
            this.groupBox2.Controls.Add(this.txbSzallitasiUtca);
            this.groupBox2.Controls.Add(this.lblSzallCimUtca);
            this.groupBox2.Controls.Add(this.txbSzallitasiVaros);
            this.groupBox2.Controls.Add(this.lblSzallCimIrszam);
            this.groupBox2.Controls.Add(this.txbSzallitasiCegnev);
            this.groupBox2.Controls.Add(this.txbSzallitasiNev);
            this.groupBox2.Location = new System.Drawing.Point(7, 332);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(363, 104);
            this.groupBox2.TabIndex = 402;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Szállítási adatok";
            // 
            // lblSzallCimNev
            // 
            this.lblSzallCimNev.AutoSize = true;
            this.lblSzallCimNev.Location = new System.Drawing.Point(9, 16);
            this.lblSzallCimNev.Name = "lblSzallCimNev";
            this.lblSzallCimNev.Size = new System.Drawing.Size(27, 13);
            this.lblSzallCimNev.TabIndex = 374;
            this.lblSzallCimNev.Text = "Név";
            // 
            // txbSzallitasiIrszam
            // 
            this.txbSzallitasiIrszam.Location = new System.Drawing.Point(89, 58);
            this.txbSzallitasiIrszam.Name = "txbSzallitasiIrszam";
            this.txbSzallitasiIrszam.Size = new System.Drawing.Size(77, 20);
            this.txbSzallitasiIrszam.TabIndex = 25;
            this.txbSzallitasiIrszam.TextChanged += new System.EventHandler(this.txbSzallitasiIrszam_TextChanged);
            // 
            // lblSzallCimCegnev
            // 
            this.lblSzallCimCegnev.AutoSize = true;
            this.lblSzallCimCegnev.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblSzallCimCegnev.Location = new System.Drawing.Point(9, 37);
            this.lblSzallCimCegnev.Name = "lblSzallCimCegnev";
            this.lblSzallCimCegnev.Size = new System.Drawing.Size(44, 13);
            this.lblSzallCimCegnev.TabIndex = 370;
            this.lblSzallCimCegnev.Text = "Cégnév";
            // 
            // txbSzallitasiUtca
            // 
            this.txbSzallitasiUtca.Location = new System.Drawing.Point(89, 79);
            this.txbSzallitasiUtca.Name = "txbSzallitasiUtca";
            this.txbSzallitasiUtca.Size = new System.Drawing.Size(266, 20);
            this.txbSzallitasiUtca.TabIndex = 26;
            // 
            // lblSzallCimUtca
            // 
            this.lblSzallCimUtca.AutoSize = true;
            this.lblSzallCimUtca.Location = new System.Drawing.Point(9, 79);
            this.lblSzallCimUtca.Name = "lblSzallCimUtca";
            this.lblSzallCimUtca.Size = new System.Drawing.Size(77, 13);
            this.lblSzallCimUtca.TabIndex = 368;
            this.lblSzallCimUtca.Text = "Utca, házszám";
            // 
            // txbSzallitasiVaros
            // 
            this.txbSzallitasiVaros.Location = new System.Drawing.Point(172, 58);
            this.txbSzallitasiVaros.Name = "txbSzallitasiVaros";
            this.txbSzallitasiVaros.Size = new System.Drawing.Size(183, 20);
            this.txbSzallitasiVaros.TabIndex = 24;
            this.txbSzallitasiVaros.TextChanged += new System.EventHandler(this.txbSzallitasiVaros_TextChanged);
            // 
            // lblSzallCimIrszam
            // 
            this.lblSzallCimIrszam.AutoSize = true;
            this.lblSzallCimIrszam.Location = new System.Drawing.Point(9, 58);
            this.lblSzallCimIrszam.Name = "lblSzallCimIrszam";
            this.lblSzallCimIrszam.Size = new System.Drawing.Size(73, 13);
            this.lblSzallCimIrszam.TabIndex = 371;
            this.lblSzallCimIrszam.Text = "Ir.szám, Város";
            // 
            // txbSzallitasiCegnev
            // 
            this.txbSzallitasiCegnev.Location = new System.Drawing.Point(89, 37);
            this.txbSzallitasiCegnev.Name = "txbSzallitasiCegnev";
            this.txbSzallitasiCegnev.Size = new System.Drawing.Size(266, 20);
            this.txbSzallitasiCegnev.TabIndex = 23;
            // 
            // txbSzallitasiNev
            // 
            this.txbSzallitasiNev.Location = new System.Drawing.Point(89, 16);
            this.txbSzallitasiNev.Name = "txbSzallitasiNev";
            this.txbSzallitasiNev.Size = new System.Drawing.Size(266, 20);
            this.txbSzallitasiNev.TabIndex = 22;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txbLevelezesiNev);
            this.groupBox1.Controls.Add(this.txbLevelezesiIrszam);
            this.groupBox1.Controls.Add(this.lblLevelezesiCegnev);
            this.groupBox1.Controls.Add(this.txbLevelezesiUtca);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txbLevelezesiVaros);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txbLevelezesiCegnev);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(7, 447);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(363, 104);
            this.groupBox1.TabIndex = 401;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Levelezési adatok";
            // 
            // txbLevelezesiNev
            // 
            this.txbLevelezesiNev.Location = new System.Drawing.Point(89, 17);
            this.txbLevelezesiNev.Name = "txbLevelezesiNev";
            this.txbLevelezesiNev.Size = new System.Drawing.Size(266, 20);
            this.txbLevelezesiNev.TabIndex = 27;
            // 
            // txbLevelezesiIrszam
            // 
            this.txbLevelezesiIrszam.Location = new System.Drawing.Point(89, 59);
            this.txbLevelezesiIrszam.Name = "txbLevelezesiIrszam";
            this.txbLevelezesiIrszam.Size = new System.Drawing.Size(77, 20);
            this.txbLevelezesiIrszam.TabIndex = 30;
            this.txbLevelezesiIrszam.TextChanged += new System.EventHandler(this.txbLevelezesiIrszam_TextChanged);
            // 
            // lblLevelezesiCegnev
            // 
            this.lblLevelezesiCegnev.AutoSize = true;
            this.lblLevelezesiCegnev.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblLevelezesiCegnev.Location = new System.Drawing.Point(9, 41);
            this.lblLevelezesiCegnev.Name = "lblLevelezesiCegnev";
            this.lblLevelezesiCegnev.Size = new System.Drawing.Size(44, 13);
            this.lblLevelezesiCegnev.TabIndex = 389;
            this.lblLevelezesiCegnev.Text = "Cégnév";
            // 
            // txbLevelezesiUtca
            // 
            this.txbLevelezesiUtca.Location = new System.Drawing.Point(89, 80);
            this.txbLevelezesiUtca.Name = "txbLevelezesiUtca";
            this.txbLevelezesiUtca.Size = new System.Drawing.Size(266, 20);
            this.txbLevelezesiUtca.TabIndex = 31;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 83);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 13);
            this.label10.TabIndex = 388;
            this.label10.Text = "Utca, házszám";
            // 
            // txbLevelezesiVaros
            // 
            this.txbLevelezesiVaros.Location = new System.Drawing.Point(172, 59);
            this.txbLevelezesiVaros.Name = "txbLevelezesiVaros";
            this.txbLevelezesiVaros.Size = new System.Drawing.Size(183, 20);
            this.txbLevelezesiVaros.TabIndex = 29;
            this.txbLevelezesiVaros.TextChanged += new System.EventHandler(this.txbLevelezesiVaros_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 13);
            this.label6.TabIndex = 390;
            this.label6.Text = "Ir.szám, Város";
            // 
            // txbLevelezesiCegnev
            // 
            this.txbLevelezesiCegnev.Location = new System.Drawing.Point(89, 38);
            this.txbLevelezesiCegnev.Name = "txbLevelezesiCegnev";
            this.txbLevelezesiCegnev.Size = new System.Drawing.Size(266, 20);
            this.txbLevelezesiCegnev.TabIndex = 28;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 391;
            this.label2.Text = "Név";
            // 
            // _btnWeboldalraMegy
            // 
            this._btnWeboldalraMegy.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnWeboldalraMegy.Location = new System.Drawing.Point(303, 212);
            this._btnWeboldalraMegy.Name = "_btnWeboldalraMegy";
            this._btnWeboldalraMegy.Size = new System.Drawing.Size(68, 22);
            this._btnWeboldalraMegy.TabIndex = 400;
            this._btnWeboldalraMegy.Text = "Megnyit";
            this._btnWeboldalraMegy.UseVisualStyleBackColor = true;
            this._btnWeboldalraMegy.Click += new System.EventHandler(this.BtnWeboldalraMegyClick);
            // 
            // _lblWeboldal
            // 
            this._lblWeboldal.AutoSize = true;
            this._lblWeboldal.Location = new System.Drawing.Point(4, 216);
            this._lblWeboldal.Name = "_lblWeboldal";
            this._lblWeboldal.Size = new System.Drawing.Size(52, 13);
            this._lblWeboldal.TabIndex = 399;
            this._lblWeboldal.Text = "Weboldal";
            // 
            // _txbWeboldal
            // 
            this._txbWeboldal.Location = new System.Drawing.Point(96, 213);
            this._txbWeboldal.Name = "_txbWeboldal";
            this._txbWeboldal.Size = new System.Drawing.Size(205, 20);
            this._txbWeboldal.TabIndex = 13;
            // 
            // btnEmailKuld
            // 
            this.btnEmailKuld.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEmailKuld.Location = new System.Drawing.Point(303, 191);
            this.btnEmailKuld.Name = "btnEmailKuld";
            this.btnEmailKuld.Size = new System.Drawing.Size(68, 22);
            this.btnEmailKuld.TabIndex = 397;
            this.btnEmailKuld.Text = "Küld";
            this.btnEmailKuld.UseVisualStyleBackColor = true;
            this.btnEmailKuld.Click += new System.EventHandler(this.BtnEmailKuldClick);
            // 
            // lblBankszamlaszam
            // 
            this.lblBankszamlaszam.AutoSize = true;
            this.lblBankszamlaszam.Location = new System.Drawing.Point(4, 300);
            this.lblBankszamlaszam.Name = "lblBankszamlaszam";
            this.lblBankszamlaszam.Size = new System.Drawing.Size(88, 13);
            this.lblBankszamlaszam.TabIndex = 396;
            this.lblBankszamlaszam.Text = "Bankszámlaszám";
            // 
            // _txbBankszamlaszam
            // 
            this._txbBankszamlaszam.Location = new System.Drawing.Point(96, 297);
            this._txbBankszamlaszam.Name = "_txbBankszamlaszam";
            this._txbBankszamlaszam.Size = new System.Drawing.Size(274, 20);
            this._txbBankszamlaszam.TabIndex = 17;
            // 
            // lblKeszpenzesKedvezmenySzazalek
            // 
            this.lblKeszpenzesKedvezmenySzazalek.AutoSize = true;
            this.lblKeszpenzesKedvezmenySzazalek.Location = new System.Drawing.Point(664, 109);
            this.lblKeszpenzesKedvezmenySzazalek.Name = "lblKeszpenzesKedvezmenySzazalek";
            this.lblKeszpenzesKedvezmenySzazalek.Size = new System.Drawing.Size(15, 13);
            this.lblKeszpenzesKedvezmenySzazalek.TabIndex = 394;
            this.lblKeszpenzesKedvezmenySzazalek.Text = "%";
            // 
            // AFAalanytipus
            // 
            this.AFAalanytipus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AFAalanytipus.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AFAalanytipus.FormattingEnabled = true;
            this.AFAalanytipus.Location = new System.Drawing.Point(229, 171);
            this.AFAalanytipus.Name = "AFAalanytipus";
            this.AFAalanytipus.Size = new System.Drawing.Size(141, 20);
            this.AFAalanytipus.TabIndex = 21;
            // 
            // cbKeszpenzesKedvezmeny
            // 
            this.cbKeszpenzesKedvezmeny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeszpenzesKedvezmeny.FormattingEnabled = true;
            this.cbKeszpenzesKedvezmeny.Location = new System.Drawing.Point(478, 106);
            this.cbKeszpenzesKedvezmeny.Name = "cbKeszpenzesKedvezmeny";
            this.cbKeszpenzesKedvezmeny.Size = new System.Drawing.Size(180, 21);
            this.cbKeszpenzesKedvezmeny.TabIndex = 21;
            // 
            // lblKeszpenzesKedvezmeny
            // 
            this.lblKeszpenzesKedvezmeny.AutoSize = true;
            this.lblKeszpenzesKedvezmeny.Location = new System.Drawing.Point(373, 110);
            this.lblKeszpenzesKedvezmeny.Name = "lblKeszpenzesKedvezmeny";
            this.lblKeszpenzesKedvezmeny.Size = new System.Drawing.Size(94, 13);
            this.lblKeszpenzesKedvezmeny.TabIndex = 392;
            this.lblKeszpenzesKedvezmeny.Text = "Készpénzes kedv.";
            // 
            // ckbAkciosArakraJogosult
            // 
            this.ckbAkciosArakraJogosult.AutoSize = true;
            this.ckbAkciosArakraJogosult.Location = new System.Drawing.Point(376, 370);
            this.ckbAkciosArakraJogosult.Name = "ckbAkciosArakraJogosult";
            this.ckbAkciosArakraJogosult.Size = new System.Drawing.Size(130, 17);
            this.ckbAkciosArakraJogosult.TabIndex = 36;
            this.ckbAkciosArakraJogosult.Text = "Akciós árakra jogosult";
            this.ckbAkciosArakraJogosult.UseVisualStyleBackColor = true;
            // 
            // lblAzon
            // 
            this.lblAzon.AutoSize = true;
            this.lblAzon.Location = new System.Drawing.Point(373, 46);
            this.lblAzon.Name = "lblAzon";
            this.lblAzon.Size = new System.Drawing.Size(55, 13);
            this.lblAzon.TabIndex = 382;
            this.lblAzon.Text = "Azonosító";
            // 
            // nudAtutalasiNapszam
            // 
            this.nudAtutalasiNapszam.Location = new System.Drawing.Point(478, 65);
            this.nudAtutalasiNapszam.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.nudAtutalasiNapszam.Name = "nudAtutalasiNapszam";
            this.nudAtutalasiNapszam.Size = new System.Drawing.Size(201, 20);
            this.nudAtutalasiNapszam.TabIndex = 19;
            // 
            // lblAzonosito
            // 
            this.lblAzonosito.AutoSize = true;
            this.lblAzonosito.Location = new System.Drawing.Point(4, 27);
            this.lblAzonosito.Name = "lblAzonosito";
            this.lblAzonosito.Size = new System.Drawing.Size(88, 13);
            this.lblAzonosito.TabIndex = 379;
            this.lblAzonosito.Text = "Partnerazonosító";
            // 
            // txbAzonosizoAdatbazis
            // 
            this.txbAzonosizoAdatbazis.Enabled = false;
            this.txbAzonosizoAdatbazis.Location = new System.Drawing.Point(478, 43);
            this.txbAzonosizoAdatbazis.Name = "txbAzonosizoAdatbazis";
            this.txbAzonosizoAdatbazis.Size = new System.Drawing.Size(201, 20);
            this.txbAzonosizoAdatbazis.TabIndex = 20;
            // 
            // lblAtutalasiNapszam
            // 
            this.lblAtutalasiNapszam.AutoSize = true;
            this.lblAtutalasiNapszam.Location = new System.Drawing.Point(373, 68);
            this.lblAtutalasiNapszam.Name = "lblAtutalasiNapszam";
            this.lblAtutalasiNapszam.Size = new System.Drawing.Size(92, 13);
            this.lblAtutalasiNapszam.TabIndex = 380;
            this.lblAtutalasiNapszam.Text = "Átutalási napszám";
            // 
            // txbInternetesFelhasznaloNev
            // 
            this.txbInternetesFelhasznaloNev.Location = new System.Drawing.Point(96, 255);
            this.txbInternetesFelhasznaloNev.Name = "txbInternetesFelhasznaloNev";
            this.txbInternetesFelhasznaloNev.Size = new System.Drawing.Size(274, 20);
            this.txbInternetesFelhasznaloNev.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 279);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 377;
            this.label4.Text = "Internetes jelszó";
            // 
            // txbInternetesJelszo
            // 
            this.txbInternetesJelszo.Location = new System.Drawing.Point(96, 276);
            this.txbInternetesJelszo.Name = "txbInternetesJelszo";
            this.txbInternetesJelszo.Size = new System.Drawing.Size(274, 20);
            this.txbInternetesJelszo.TabIndex = 15;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(4, 258);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(81, 13);
            this.label15.TabIndex = 376;
            this.label15.Text = "Internetes f.név";
            // 
            // txbMobil
            // 
            this.txbMobil.Location = new System.Drawing.Point(96, 129);
            this.txbMobil.Name = "txbMobil";
            this.txbMobil.Size = new System.Drawing.Size(274, 20);
            this.txbMobil.TabIndex = 9;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(4, 132);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(32, 13);
            this.label18.TabIndex = 364;
            this.label18.Text = "Mobil";
            // 
            // txbFax
            // 
            this.txbFax.Location = new System.Drawing.Point(96, 150);
            this.txbFax.Name = "txbFax";
            this.txbFax.Size = new System.Drawing.Size(274, 20);
            this.txbFax.TabIndex = 10;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(4, 154);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(24, 13);
            this.label17.TabIndex = 362;
            this.label17.Text = "Fax";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(218, 48);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(39, 13);
            this.label16.TabIndex = 360;
            this.label16.Text = "Megye";
            // 
            // txbMegye
            // 
            this.txbMegye.Location = new System.Drawing.Point(263, 45);
            this.txbMegye.Name = "txbMegye";
            this.txbMegye.Size = new System.Drawing.Size(107, 20);
            this.txbMegye.TabIndex = 4;
            // 
            // btnKovetkezo
            // 
            this.btnKovetkezo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnKovetkezo.Location = new System.Drawing.Point(63, 559);
            this.btnKovetkezo.Name = "btnKovetkezo";
            this.btnKovetkezo.Size = new System.Drawing.Size(54, 30);
            this.btnKovetkezo.TabIndex = 45;
            this.btnKovetkezo.Text = ">>>";
            this.btnKovetkezo.UseVisualStyleBackColor = false;
            this.btnKovetkezo.Visible = false;
            this.btnKovetkezo.Click += new System.EventHandler(this.btnKovetkezo_Click);
            // 
            // btnElozo
            // 
            this.btnElozo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnElozo.Location = new System.Drawing.Point(5, 559);
            this.btnElozo.Name = "btnElozo";
            this.btnElozo.Size = new System.Drawing.Size(54, 30);
            this.btnElozo.TabIndex = 44;
            this.btnElozo.Text = "<<<";
            this.btnElozo.UseVisualStyleBackColor = false;
            this.btnElozo.Visible = false;
            this.btnElozo.Click += new System.EventHandler(this.btnElozo_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.YellowGreen;
            this.btnExport.Location = new System.Drawing.Point(591, 540);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(92, 49);
            this.btnExport.TabIndex = 46;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExportalasExcelbe_Click);
            // 
            // txbAdoszam
            // 
            this.txbAdoszam.Location = new System.Drawing.Point(96, 171);
            this.txbAdoszam.Name = "txbAdoszam";
            this.txbAdoszam.Size = new System.Drawing.Size(132, 20);
            this.txbAdoszam.TabIndex = 11;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(690, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(574, 591);
            this.panel2.TabIndex = 117;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(574, 591);
            this.panel3.TabIndex = 116;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.dgwKeszletek);
            this.panel7.Controls.Add(this.panel4);
            this.panel7.Controls.Add(this.dgwKapcsolattartok);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 28);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(574, 419);
            this.panel7.TabIndex = 117;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblKapcsolattartok);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 218);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(574, 31);
            this.panel4.TabIndex = 116;
            // 
            // lblKapcsolattartok
            // 
            this.lblKapcsolattartok.AutoSize = true;
            this.lblKapcsolattartok.Location = new System.Drawing.Point(6, 8);
            this.lblKapcsolattartok.Name = "lblKapcsolattartok";
            this.lblKapcsolattartok.Size = new System.Drawing.Size(81, 13);
            this.lblKapcsolattartok.TabIndex = 0;
            this.lblKapcsolattartok.Text = "Kapcsolattartók";
            // 
            // dgwKapcsolattartok
            // 
            this.dgwKapcsolattartok.AllowUserToAddRows = false;
            this.dgwKapcsolattartok.AllowUserToDeleteRows = false;
            this.dgwKapcsolattartok.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwKapcsolattartok.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgwKapcsolattartok.Location = new System.Drawing.Point(0, 249);
            this.dgwKapcsolattartok.Name = "dgwKapcsolattartok";
            this.dgwKapcsolattartok.ReadOnly = true;
            this.dgwKapcsolattartok.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwKapcsolattartok.Size = new System.Drawing.Size(574, 170);
            this.dgwKapcsolattartok.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this._lblTerkep);
            this.panel6.Controls.Add(this._btnTerkep);
            this.panel6.Controls.Add(this.btnKapcsolattartotModosit);
            this.panel6.Controls.Add(this.btnKapcsolattartotTorol);
            this.panel6.Controls.Add(this.btnKapcsolattartoFelvetele);
            this.panel6.Controls.Add(this.cklbCsoportok);
            this.panel6.Controls.Add(this.lblPartnercsoportok);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 447);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(574, 144);
            this.panel6.TabIndex = 0;
            // 
            // _lblTerkep
            // 
            this._lblTerkep.AutoSize = true;
            this._lblTerkep.Location = new System.Drawing.Point(516, 71);
            this._lblTerkep.Name = "_lblTerkep";
            this._lblTerkep.Size = new System.Drawing.Size(41, 13);
            this._lblTerkep.TabIndex = 397;
            this._lblTerkep.Text = "Térkép";
            // 
            // _btnTerkep
            // 
            this._btnTerkep.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_btnTerkep.BackgroundImage")));
            this._btnTerkep.ForeColor = System.Drawing.SystemColors.ControlText;
            this._btnTerkep.Location = new System.Drawing.Point(512, 16);
            this._btnTerkep.Name = "_btnTerkep";
            this._btnTerkep.Size = new System.Drawing.Size(49, 52);
            this._btnTerkep.TabIndex = 397;
            this._btnTerkep.UseVisualStyleBackColor = true;
            this._btnTerkep.Click += new System.EventHandler(this.BtnTerkepClick);
            // 
            // btnKapcsolattartotModosit
            // 
            this.btnKapcsolattartotModosit.Location = new System.Drawing.Point(357, 45);
            this.btnKapcsolattartotModosit.Name = "btnKapcsolattartotModosit";
            this.btnKapcsolattartotModosit.Size = new System.Drawing.Size(127, 23);
            this.btnKapcsolattartotModosit.TabIndex = 40;
            this.btnKapcsolattartotModosit.Text = "Kapcsolattartót módosít";
            this.btnKapcsolattartotModosit.UseVisualStyleBackColor = true;
            this.btnKapcsolattartotModosit.Click += new System.EventHandler(this.btnKapcsolattartotModosit_Click);
            // 
            // btnKapcsolattartotTorol
            // 
            this.btnKapcsolattartotTorol.Location = new System.Drawing.Point(357, 16);
            this.btnKapcsolattartotTorol.Name = "btnKapcsolattartotTorol";
            this.btnKapcsolattartotTorol.Size = new System.Drawing.Size(127, 23);
            this.btnKapcsolattartotTorol.TabIndex = 39;
            this.btnKapcsolattartotTorol.Text = "Kapcsolattartót töröl";
            this.btnKapcsolattartotTorol.UseVisualStyleBackColor = true;
            this.btnKapcsolattartotTorol.Click += new System.EventHandler(this.btnKapcsolattartotTorol_Click);
            // 
            // btnKapcsolattartoFelvetele
            // 
            this.btnKapcsolattartoFelvetele.Location = new System.Drawing.Point(357, 74);
            this.btnKapcsolattartoFelvetele.Name = "btnKapcsolattartoFelvetele";
            this.btnKapcsolattartoFelvetele.Size = new System.Drawing.Size(127, 23);
            this.btnKapcsolattartoFelvetele.TabIndex = 41;
            this.btnKapcsolattartoFelvetele.Text = "Kapcsolattartót felvesz";
            this.btnKapcsolattartoFelvetele.UseVisualStyleBackColor = true;
            this.btnKapcsolattartoFelvetele.Click += new System.EventHandler(this.btnKapcsolattartoFelvetele_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label8);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(574, 28);
            this.panel5.TabIndex = 116;
            // 
            // partnerAdatai
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 591);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "partnerAdatai";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Partnert módosít";
            ((System.ComponentModel.ISupportInitialize)(this.dgwKeszletek)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAtutalasiNapszam)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwKapcsolattartok)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Row of the goods-held grid. The grid builds its columns from these property names, so
        /// renaming a property breaks the column lookups in the constructor.
        /// </summary>
        private class dgwbenSzereploKeszletSor : IComparable<dgwbenSzereploKeszletSor>
        {
            /// <summary>
            /// Stores the four values as given, with no checks. The grid shows them as columns
            /// named after the properties.
            /// </summary>
            public dgwbenSzereploKeszletSor(string cikkszam, string megnevezes, double mennyiseg, string tipus)
            {
                this.Cikkszam = cikkszam;
                this.Megnevezes = megnevezes;
                this.Mennyiseg = mennyiseg;
                this.Tipus = tipus;
            }

            /// <summary>
            /// Part of each row, but the constructor sets no width for its column.
            /// </summary>
            public string Cikkszam { get; set; }

            /// <summary>
            /// Also the sort key used by CompareTo.
            /// </summary>
            public string Megnevezes { get; set; }

            /// <summary>
            /// Quantity as returned in the document maps. It is shown in the narrow column set to
            /// 50 pixels.
            /// </summary>
            public double Mennyiseg { get; set; }

            /// <summary>
            /// One of the three fixed labels set in setFormByPartner, telling which document type
            /// holds the goods.
            /// </summary>
            public string Tipus { get; set; }

            /// <summary>
            /// Orders rows by Megnevezes using culture-sensitive string comparison. A null argument
            /// sorts after this row.
            /// </summary>
            public int CompareTo(dgwbenSzereploKeszletSor keszletsor2)
            {
                if (keszletsor2 == null)
                {
                    return -1;
                }

                // Uses string.CompareTo, so the order follows the current culture. Example: "alma"
                // sorts before "Barack" and "barack".
                return this.Megnevezes.CompareTo(keszletsor2.Megnevezes);
            }
        }
    }
}
