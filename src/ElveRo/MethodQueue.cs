/*
 * Shows one partner's record in a form, lets the user edit and save it, and can step through a
 * list of partners. ChangeDatabase(Partner) is the central loader: it resets per-partner state,
 * reloads contacts, group memberships, stock rows from three invoice types and the discount list,
 * then copies the partner's fields into the controls. Saving builds a new Partner from the
 * controls in PartnerFromForm, checks the price-category permission, stores the partner and then
 * brings group memberships in line with the checked list. Contact buttons open a dialog or delete
 * the selected row and then rebuild the contact list, while paired text-changed handlers fill an
 * empty postcode or city box from the other one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Properties;

namespace ElveRo
{
    // ReSharper disable once InconsistentNaming
    internal partial class MethodQueue : Form
    {
        /// <summary>
        /// Rows shown in keszletGrid; it is cleared and refilled on every partner load, so the grid
        /// always shows only the current partner's stock.
        /// </summary>
        private readonly BindingList<PackageSite> previousAddress;
        /// <summary>
        /// Bound to kapcsolatGrid; QuoteNode clears and refills it from the current partner's
        /// contact collection.
        /// </summary>
        private readonly BindingList<Kapcsolattarto> kapcsolattartok; // A kapcsolattartók listája
        /// <summary>
        /// Partners the previous/next buttons step through; null when the form is opened for a
        /// single partner, and then those buttons stay hidden.
        /// </summary>
        private readonly List<Partner> partnerek;
        /// <summary>
        /// Asked to refresh after a successful save; null when the single-partner constructor is
        /// used, so no refresh happens.
        /// </summary>
        private readonly DialogSerializer partnerLista;
        /// <summary>
        /// Quantity per product for the commission-placement invoice type, loaded in
        /// ChangeDatabase(Partner).
        /// </summary>
        private Dictionary<Termek, double> bizomanyiKeszlet;
        /// <summary>
        /// Partner currently shown; PartnerFromForm copies its Azonosito so a save updates this
        /// same record.
        /// </summary>
        private Partner partner;

        /// <summary>
        /// Every partner group, reloaded on each partner load; save looks groups up by name in this
        /// list.
        /// </summary>
        private List<PartnerCsoport> csoportok; // Az összes partnercsoportot tartalmazza

        /// <summary>
        /// Quantity per product for the delivery-note invoice type; these rows are listed first in
        /// keszletGrid.
        /// </summary>
        private Dictionary<Termek, double> valuesCache;
        /// <summary>
        /// Quantity per product for the collective-invoice type; sorted together with the
        /// commission rows.
        /// </summary>
        private Dictionary<Termek, double> variablePosition;
        /// <summary>
        /// Price category as loaded or last saved; a save that raises the category above this value
        /// needs extra permission.
        /// </summary>
        private int eredetiArkategoria;

        /// <summary>
        /// Opens the form for one partner with no navigation list and no list to refresh.
        /// </summary>
        public MethodQueue(Partner previousAddress)
            : this(null, previousAddress, null)
        {
        }

        /// <summary>
        /// Controls must exist before anything touches them, so DetachResource runs before any
        /// control access and the binding list is created before it becomes the grid's DataSource.
        /// </summary>
        public MethodQueue(DialogSerializer previousAddress, Partner variablePosition, List<Partner> valuesCache)
        {
            this.previousAddress = new BindingList<PackageSite>();

            FormResolver.ChangeDatabase();

            DetachResource();

            partnerLista = previousAddress;

            partnerCsoportList.CheckOnClick = true;

            if (!OutlineSerializer.ChangeDatabase(MainWindow.ChangeDatabase.ChangeDatabase, JogosultsagAltalanos.PartnerAdatokatModosithat))
                mentesButton.Enabled = false;
            // The save button's final enabled state comes from this permission check.
            mentesButton.Enabled = OutlineSerializer.ChangeDatabase(JogosultsagAltalanos.PartnerAdatokatModosithat);

            keszletGrid.VirtualMode = true;
            // Column layout is applied each time kapcsolatGrid gets a data source, which first
            // happens when ChangeDatabase() binds kapcsolattartok.
            kapcsolatGrid.DataSourceChanged += ChangeDatabase;
            keszletGrid.DataSource = this.previousAddress;
            // Column names match the public properties of PackageSite, which the grid generates
            // columns from.
            keszletGrid.Columns["Mennyiseg"].Width = 50;
            keszletGrid.Columns["Megnevezes"].Width = 270;
            keszletGrid.Columns["Tipus"].Width = 120;
            partnerek = valuesCache;
            eredetiArkategoria = variablePosition.Arkategoria;

            // Price-category items must be present before ChangeDatabase() sets SelectedIndex from
            // the partner, so this runs before the initial load below.
            ActivityEventArgs.ChangeDatabase(arkategoriaComboBox.Items);

            if (valuesCache != null)
            {
                // Navigation only makes sense with at least two partners; with one or none both
                // buttons stay hidden.
                if (valuesCache.Count > 1)
                {
                    previousButton.Visible = true;
                    nextButton.Visible = true;
                }
            }

            kapcsolattartok = new BindingList<Kapcsolattarto>();
            ChangeDatabase(variablePosition);

            // Each of the three contact buttons is enabled only when the contact-management
            // permission check passes.
            newContactButton.Enabled = OutlineSerializer.ChangeDatabase(JogosultsagAltalanos.KapcsolattartoKezelese);
            editContactButton.Enabled = OutlineSerializer.ChangeDatabase(JogosultsagAltalanos.KapcsolattartoKezelese);
            deleteContactButton.Enabled = OutlineSerializer.ChangeDatabase(JogosultsagAltalanos.KapcsolattartoKezelese);

            nevTextBox.Select();
            FormResolver.QuoteNode();
        }

        /// <summary>
        /// Hides two bound columns and orders the rest as name, phone, email, mobile, position; the
        /// column indexer returns null for an unknown name, so a missing column throws here.
        /// </summary>
        private void ChangeDatabase(object previousAddress, EventArgs variablePosition)
        {
            kapcsolatGrid.Columns["konyv_szamlazhato"].Visible = false;
            kapcsolatGrid.Columns["aktiv"].Visible = false;
            kapcsolatGrid.Columns["nev"].Width = 150;
            kapcsolatGrid.Columns["nev"].DisplayIndex = 0;
            kapcsolatGrid.Columns["telefon"].Width = 100;
            kapcsolatGrid.Columns["telefon"].DisplayIndex = 1;
            kapcsolatGrid.Columns["email"].Width = 180;
            kapcsolatGrid.Columns["email"].DisplayIndex = 2;
            kapcsolatGrid.Columns["mobil"].Width = 180;
            kapcsolatGrid.Columns["mobil"].DisplayIndex = 3;
            kapcsolatGrid.Columns["beosztas_megnevezese"].Width = 220;
            kapcsolatGrid.Columns["beosztas_megnevezese"].DisplayIndex = 4;
        }

        /// <summary>
        /// Loads a partner: resets state, reloads contacts, groups, stock rows and discounts, fills
        /// the controls and then sets the navigation buttons.
        /// </summary>
        private void ChangeDatabase(Partner previousAddress)
        {
            this.previousAddress.Clear();
            partnerCsoportList.Items.Clear();
            partner = previousAddress;
            eredetiArkategoria = previousAddress.Arkategoria;
            // Contacts are reloaded first so that ChangeDatabase() can bind the refreshed list to
            // the grid.
            QuoteNode();
            csoportok = Adattar.eql();
            foreach (PartnerCsoport csoport in csoportok)
            {
                // Each group appears once in the checked list, ticked when the partner belongs to
                // it; save later reads these ticks back by group name.
                if (csoport.ezc(previousAddress))
                {
                    partnerCsoportList.Items.Add(csoport.Nev, CheckState.Checked);
                }
                else
                {
                    partnerCsoportList.Items.Add(csoport.Nev, CheckState.Unchecked);
                }
            }

            // Each dictionary maps a product to its quantity for one invoice type and becomes one
            // grid row per entry, tagged with that type's name.
            valuesCache = Adattar.ChangeDatabase(previousAddress, Szamlatipus.szallitolevel);
            bizomanyiKeszlet = Adattar.ChangeDatabase(previousAddress, Szamlatipus.bizomanyikihelyezes);
            variablePosition = Adattar.ChangeDatabase(previousAddress, Szamlatipus.gyujtoszamla);
            var szallitolevelSorok = new List<PackageSite>();
            var egyebSorok = new List<PackageSite>();
            foreach (var tetel in valuesCache)
                szallitolevelSorok.Add(new PackageSite(tetel.Key.Cikkszam, tetel.Key.Megnevezes, tetel.Value,
                    Szamlatipus.szallitolevel.Nev));
            foreach (var tetel in bizomanyiKeszlet)
                egyebSorok.Add(new PackageSite(tetel.Key.Cikkszam, tetel.Key.Megnevezes, tetel.Value,
                    Szamlatipus.bizomanyikihelyezes.Nev));
            foreach (var tetel in variablePosition)
                egyebSorok.Add(new PackageSite(tetel.Key.Cikkszam, tetel.Key.Megnevezes, tetel.Value,
                    Szamlatipus.gyujtoszamla.Nev));

            // Discount items are loaded before ChangeDatabase() assigns SelectedItem, so the
            // partner's category can match an existing item.
            kedvezmenyComboBox.Items.Clear();
            foreach (var kedvezmeny in Adattar.eqi())
            {
                kedvezmenyComboBox.Items.Add(kedvezmeny);
            }

            ChangeDatabase();

            // Delivery-note rows come first, sorted by product name, followed by commission and
            // collective-invoice rows sorted together; for example rows B and A from delivery
            // notes and C from commission appear as A, B, C.
            egyebSorok.Sort();
            szallitolevelSorok.Sort();
            szallitolevelSorok.AddRange(egyebSorok.GetRange(0, egyebSorok.Count));
            foreach (var sor in szallitolevelSorok)
                this.previousAddress.Add(sor);
            if (partnerek != null)
                if (partnerek.Count > 1)
                {
                    // In a list of 3, index 2 disables next and index 0 disables previous, so
                    // ChangeDatabase(bool) never steps past either end.
                    if (partnerek.IndexOf(previousAddress) == partnerek.Count - 1)
                        nextButton.Enabled = false;
                    else
                        nextButton.Enabled = true;
                    if (partnerek.IndexOf(previousAddress) == 0)
                        previousButton.Enabled = false;
                    else
                        previousButton.Enabled = true;
                }
        }

        /// <summary>
        /// Copies every displayed field from partner into the controls; the password box is not
        /// filled here.
        /// </summary>
        private void ChangeDatabase()
        {
            nevTextBox.Text = partner.Partnernev;
            azonositoTextBox.Text = partner.Azonosito.ToString();
            pathHeader.Text = partner.Orszag;
            nameHandle.Text = partner.Irszam;
            varosTextBox.Text = partner.Varos;
            megyeTextBox.Text = partner.Megye;
            optionsHandle.Text = partner.Utca;
            activeData.Text = partner.Partnerazonosito;
            megjegyzesTextBox.Text = partner.Megjegyzes;
            emailTextBox.Text = partner.Email;
            weboldalTextBox.Text = partner.Weboldal;
            internetesNevTextBox.Text = partner.InternetesFelhasznalonev;
            mobilTextBox.Text = partner.Mobil;
            faxTextBox.Text = partner.Fax;
            telefonTextBox.Text = partner.Telefon;
            adoszamTextBox.Text = partner.Adoszam;
            // The up-down control has a maximum of 365, so the day count must fit in 0 to 365.
            atutalasiNapszamUpDown.Value = Convert.ToDecimal(partner.AtutalasiNapszam);
            kedvezmenyComboBox.SelectedItem = partner.KeszpenzesKedvezmenyKategoria;
            bankszamlaTextBox.Text = partner.Bankszamlaszam;
            konyvszamlazhatoCheckBox.Checked = partner.AtutalassalFizethet;
            bizomanyiCheckBox.Checked = partner.Bizomanyi;
            listabanCheckBox.Checked = partner.CimlistabanSzerepel;
            gyartoCheckBox.Checked = partner.Gyarto;
            akciosCheckBox.Checked = partner.Akciosarakrajogosult;
            // SelectedIndex is the price category itself, so categories map directly to combo item
            // positions.
            arkategoriaComboBox.SelectedIndex = partner.Arkategoria;
            alanyiAdoMentesCheckBox.Checked = partner.alanyiAdoMentes;
            szallitasiCegnevTextBox.Text = partner.SzallitasicimCegnev;
            szallitasiIrszamTextBox.Text = partner.SzallitasicimIrszam;
            szallitasiNevTextBox.Text = partner.SzallitasicimNev;
            szallitasiUtcaTextBox.Text = partner.SzallitasicimUtca;
            szallitasiVarosTextBox.Text = partner.SzallitasicimVaros;
            levelezesiCegnevTextBox.Text = partner.LevelezesicimCegnev;
            levelezesiIrszamTextBox.Text = partner.LevelezesicimIrszam;
            levelezesiNevTextBox.Text = partner.LevelezesicimNev;
            levelezesiUtcaTextBox.Text = partner.LevelezesicimUtca;
            levelezesiVarosTextBox.Text = partner.LevelezesicimVaros;
            logisztikaiCheckBox.Checked = partner.SzallitasicimMegjelenhet;
            kapcsolatGrid.DataSource = kapcsolattartok;
        }

        /// <summary>
        /// Saves after confirmation; a failed name check or a refused category raise returns early
        /// without storing anything.
        /// </summary>
        private void EditForm()
        {
            if (MainWindow.ChangeDatabase("Szeretné menteni az új partnerét?"))
            {
                try
                {
                    partner = PartnerFromForm();

                    if (!partner.IsValid())
                    {
                        MainWindow.eya("A Név mező üresen marad, adjon nevet a Partnernek!!!");
                        return;
                    }

                    // Only raising the category needs the permission: with an original of 2,
                    // choosing 3 is checked while choosing 1 is not; when refused, the combo goes
                    // back to the original.
                    if (partner.Arkategoria > eredetiArkategoria)
                        if (!MainWindow.ChangeDatabase.ChangeDatabase.ArkatModosithat)
                        {
                            MainWindow.eya("Nincs joga módosítani partnerének ármegállapodását!");
                            arkategoriaComboBox.SelectedIndex = eredetiArkategoria;
                            return;
                        }


                    Adattar.UpdateMenuItem(partner);
                    // The newly saved category becomes the baseline for the next save's permission
                    // check.
                    eredetiArkategoria = partner.Arkategoria;
                    if (partnerLista != null)
                        partnerLista.ChangeDatabase();
                    // Membership is synced by group name: a ticked group that lacks the partner
                    // gets it added and stored, and an unticked group that has it gets it removed
                    // and stored; groups that already match are left alone.
                    foreach (object item in partnerCsoportList.Items)
                    {
                        string nev = item.ToString();
                        PartnerCsoport csoport = ChangeDatabase(nev);
                        if (partnerCsoportList.CheckedItems.Contains(item))
                        {
                            if (!csoport.ezc(partner))
                            {
                                csoport.EditForm(partner);
                                Adattar.EditForm(csoport);
                            } 
                            continue;
                        }

                        if (!partnerCsoportList.CheckedItems.Contains(item))
                            if (csoport.ezc(partner))
                            {
                                csoport.ChangeDatabase(partner);
                                Adattar.EditForm(csoport);
                            }
                    }

                    // The form closes only when this confirmation call returns false; otherwise it
                    // stays open on the saved partner.
                    if (!MenuSerializer.ChangeDatabase("Termékek létrehozásával folytatja?"))
                        Close();
                }
                catch (ArtException ex)
                {
                    MainWindow.eya("Sikertelen mentés: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Returns the first group in csoportok whose name equals the given text, or null when none
        /// matches.
        /// </summary>
        private PartnerCsoport ChangeDatabase(string previousAddress)
        {
            foreach (PartnerCsoport csoport in csoportok)
            {
                if (csoport.Nev == previousAddress)
                {
                    return csoport;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a new Partner from the controls rather than changing the loaded one; identity
        /// comes from the loaded partner and the contact text field is always left empty.
        /// </summary>
        private Partner PartnerFromForm()
        {
            var uj = new Partner(nevTextBox.Text, varosTextBox.Text, nameHandle.Text, optionsHandle.Text,
                arkategoriaComboBox.SelectedIndex);
            uj.Azonosito = partner.Azonosito;
            uj.Partnerazonosito = activeData.Text;
            uj.Megjegyzes = megjegyzesTextBox.Text;
            uj.Kapcsolattarto = string.Empty;
            uj.Telefon = telefonTextBox.Text;
            uj.Orszag = pathHeader.Text;
            uj.Bizomanyi = bizomanyiCheckBox.Checked;
            uj.Gyarto = gyartoCheckBox.Checked;
            uj.AtutalassalFizethet = konyvszamlazhatoCheckBox.Checked;
            uj.CimlistabanSzerepel = listabanCheckBox.Checked;
            uj.alanyiAdoMentes = alanyiAdoMentesCheckBox.Checked;
            uj.Adoszam = adoszamTextBox.Text;
            uj.Email = emailTextBox.Text;
            uj.InternetesFelhasznalonev = internetesNevTextBox.Text;
            uj.InternetesJelszo = internetesJelszoTextBox.Text;
            uj.Akciosarakrajogosult = akciosCheckBox.Checked;
            uj.Megye = megyeTextBox.Text;
            uj.Mobil = mobilTextBox.Text;
            uj.Fax = faxTextBox.Text;
            uj.SzallitasicimCegnev = szallitasiCegnevTextBox.Text;
            uj.SzallitasicimIrszam = szallitasiIrszamTextBox.Text;
            uj.SzallitasicimNev = szallitasiNevTextBox.Text;
            uj.SzallitasicimUtca = szallitasiUtcaTextBox.Text;
            uj.SzallitasicimVaros = szallitasiVarosTextBox.Text;
            uj.LevelezesicimCegnev = levelezesiCegnevTextBox.Text;
            uj.LevelezesicimIrszam = levelezesiIrszamTextBox.Text;
            uj.LevelezesicimNev = levelezesiNevTextBox.Text;
            uj.LevelezesicimUtca = levelezesiUtcaTextBox.Text;
            uj.LevelezesicimVaros = levelezesiVarosTextBox.Text;
            uj.Bankszamlaszam = bankszamlaTextBox.Text;
            uj.AtutalasiNapszam = Convert.ToInt32(atutalasiNapszamUpDown.Value);
            // The selected discount item must be a boxed double for this unboxing cast to succeed.
            uj.KeszpenzesKedvezmenyKategoria = (double) kedvezmenyComboBox.SelectedItem;
            uj.Weboldal = weboldalTextBox.Text;
            uj.SzallitasicimMegjelenhet = logisztikaiCheckBox.Checked;
            return uj;
        }

        private void EditForm(object previousAddress, EventArgs variablePosition)
        {
            Close();
        }

        private void QuoteNode(object previousAddress, EventArgs variablePosition)
        {
            EditForm();
        }

        /// <summary>
        /// Bound to the close button: runs a grouped query over the partner's non-deleted address
        /// records, keyed by Azonosito, and passes it to MainWindow.ChangeDatabase together with
        /// keszletGrid.
        /// </summary>
        private void UpdateMenuItem(object previousAddress, EventArgs variablePosition)
        {
            MainWindow.ChangeDatabase($@"SELECT array_to_string(array_agg(cim_fajta),', ' ) FROM partner_cim
WHERE torolt = FALSE AND partnerid = {partner.Azonosito}
GROUP BY cim_fajta, partnerid order BY cim_fajta ASC", keszletGrid);
        }

        private void PrintNetwork(object previousAddress, EventArgs variablePosition)
        {
            ChangeDatabase(true);
        }

        private void DetachResource(object previousAddress, EventArgs variablePosition)
        {
            ChangeDatabase(false);
        }

        /// <summary>
        /// true moves one place forward in partnerek and false one place back; the partner's
        /// position comes from IndexOf, so it must be in the list.
        /// </summary>
        private void ChangeDatabase(bool previousAddress)
        {
            int index = partnerek.IndexOf(partner);
            index += previousAddress == true ? 1 : -1;
            ChangeDatabase(partnerek[index]);
        }

        /// <summary>
        /// Deletes the selected contact: a negative row index means no selection; after
        /// confirmation the contact is removed from the partner by Azon, passed to
        /// Adattar.EditForm, and the list is rebuilt.
        /// </summary>
        private void PublishWindow(object previousAddress, EventArgs variablePosition)
        {
            try
            {
                int sor = MainWindow.ChangeDatabase(kapcsolatGrid);
                if (sor < 0)
                {
                    MainWindow.eya("Válassz ki egy Kapcsolattartót!");
                    return;
                }

                if (!MainWindow.ChangeDatabase("Biztos, hogy törli a kiválasztott Kapcsolattartót?")) return;
                var kapcsolattarto = (Kapcsolattarto) kapcsolatGrid.Rows[sor].DataBoundItem;
                partner.ChangeDatabase.Remove(kapcsolattarto.Azon);
                Adattar.EditForm(kapcsolattarto);
                QuoteNode();
                MainWindow.eyb("A Kapcsolattartó sikeresen törölve!");
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }

        /// <summary>
        /// Opens the contact dialog with no contact for the current partner and reloads contacts
        /// only when it returns OK.
        /// </summary>
        private void BatchBuildMemory(object previousAddress, EventArgs variablePosition)
        {
            try
            {
                var dialog = new BuilderLoader(false, null, partner);
                dialog.ShowDialog();
                if (dialog.DialogResult == DialogResult.OK)
                {
                    QuoteNode();
                }
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }

        /// <summary>
        /// Opens the contact dialog for the selected row's contact; a negative row index means
        /// nothing is selected and nothing opens.
        /// </summary>
        private void CheckPage(object previousAddress, EventArgs variablePosition)
        {
            int sor = MainWindow.ChangeDatabase(kapcsolatGrid);
            if (sor < 0)
            {
                MainWindow.eya("Válassz ki egy Kapcsolattartót!");
                return;
            }

            var dialog = new BuilderLoader(true, (Kapcsolattarto) kapcsolatGrid.Rows[sor].DataBoundItem, partner);
            dialog.ShowDialog();
            if (dialog.DialogResult == DialogResult.OK) QuoteNode();
        }

        /// <summary>
        /// Resets the partner's contact collection, then rebuilds kapcsolattartok from the
        /// collection's values so the bound grid follows the partner after every contact change.
        /// </summary>
        private void QuoteNode()
        {
            partner.ChangeDatabase = null;
            kapcsolattartok.Clear();
            using (IEnumerator<Kapcsolattarto> enumerator = partner.ChangeDatabase.Values.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Kapcsolattarto kapcsolattarto = enumerator.Current;
                    kapcsolattartok.Add(kapcsolattarto);
                }
            }
        }

        /// <summary>
        /// Postcode-to-city lookup: runs only while the city box is empty, writes only a non-empty
        /// result, and ignores any exception, so typing never raises an error.
        /// </summary>
        internal static void UpdateMenuItem(TextBox previousAddress, TextBox variablePosition)
        {
            try
            {
                if (!string.IsNullOrEmpty(variablePosition.Text))
                {
                    return;
                }

                string ertek = Adattar.evz(previousAddress.Text);
                if (!string.IsNullOrEmpty(ertek))
                    variablePosition.Text = ertek;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// City-to-postcode lookup, the mirror of UpdateMenuItem: runs only while the postcode box
        /// is empty.
        /// </summary>
        internal static void PrintNetwork(TextBox previousAddress, TextBox variablePosition)
        {
            try
            {
                if (!string.IsNullOrEmpty(previousAddress.Text))
                {
                    return;
                }

                string ertek = Adattar.DetachResource(variablePosition.Text);
                if (!string.IsNullOrEmpty(ertek))
                    previousAddress.Text = ertek;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each address block wires postcode changes to the city lookup and city changes to the
        /// postcode lookup. Because each lookup fills only an empty box, filling one box does not
        /// overwrite the other: setting the city re-enters the city handler, which stops because
        /// the postcode is already set.
        /// </summary>
        private void SelectIcon(object previousAddress, EventArgs variablePosition)
        {
            UpdateMenuItem(nameHandle, varosTextBox);
        }

        private void ProcessDirectory(object previousAddress, EventArgs variablePosition)
        {
            UpdateMenuItem(szallitasiIrszamTextBox, szallitasiVarosTextBox);
        }

        private void ExtractForm(object previousAddress, EventArgs variablePosition)
        {
            UpdateMenuItem(levelezesiIrszamTextBox, levelezesiVarosTextBox);
        }

        /// <summary>
        /// Builds the map query from the stored partner's address, so unsaved edits in the form are
        /// not used.
        /// </summary>
        private void SearchCondition(object previousAddress, EventArgs variablePosition)
        {
            MainWindow.UpdateMenuItem("http://maps.google.com/maps?q=" + partner.CimetKonkatenal());
        }

        /// <summary>
        /// Uses the e-mail box's current text, which may differ from the stored value.
        /// </summary>
        private void RebuildDevice(object previousAddress, EventArgs variablePosition)
        {
            MainWindow.UpdateMenuItem("mailto:" + emailTextBox.Text);
        }

        private void CheckVector(object previousAddress, EventArgs variablePosition)
        {
            MainWindow.UpdateMenuItem(weboldalTextBox.Text);
        }

        private void PrintClient(object previousAddress, EventArgs variablePosition)
        {
            PrintNetwork(nameHandle, varosTextBox);
        }

        private void UnregisterToolbox(object previousAddress, EventArgs variablePosition)
        {
            PrintNetwork(szallitasiIrszamTextBox, szallitasiVarosTextBox);
        }

        private void SelectBitmap(object previousAddress, EventArgs variablePosition)
        {
            PrintNetwork(levelezesiIrszamTextBox, levelezesiVarosTextBox);
        }

        /// <summary>
        /// Looks up company data by the typed name; an unknown result or any exception shows the
        /// same message and leaves the fields unchanged.
        /// </summary>
        private void TestPage(object previousAddress, EventArgs variablePosition)
        {
            Ceg ceg;
            try
            {
                ceg = Ceg.GetCegContent(nevTextBox.Text);
                if (ceg.ismeretlen)
                {
                    MainWindow.eya(
                        "Nem sikerült az adatokat lekérdezni.\nPróbáljon meg igényelni Api-kulcsot, ha Magyarországi Céget regisztrál!");
                    return;
                }

                if (!MainWindow.ChangeDatabase("Az alábbi adatokat sikerült lekérdezni, bevigye?" +
                                               Environment.NewLine + ceg.ToString()))
                    return;
            }
            catch (Exception)
            {
                MainWindow.eya(
                    "Nem sikerült az adatokat lekérdezni.\nPróbáljon meg igényelni Api-kulcsot, ha Magyarországi Céget regisztrál!");
                return;
            }

            // Postcode is set before city, so the postcode handler may fill the city first, but
            // the company's city written next replaces it.
            nevTextBox.Text = ceg.roviditett_nev;
            nameHandle.Text = ceg.szekhely_irsz;
            varosTextBox.Text = ceg.szekhely_varos;
            optionsHandle.Text = ceg.szekhely_utcahazszam;
            adoszamTextBox.Text = ceg.adoszam;
        }

        /// <summary>
        /// Enter in the name box runs the company lookup; suppressing the key stops the text box
        /// from also handling it.
        /// </summary>
        private void ChangeDatabase(object previousAddress, KeyEventArgs variablePosition)
        {
            if (variablePosition.KeyCode == Keys.Return)
            {
                cegLekerdezesButton.PerformClick();
                variablePosition.SuppressKeyPress = true;
            }
        }

        private void JoinCommand(object previousAddress, EventArgs variablePosition)
        {
            // The second argument is true only while Ctrl is held at the moment of the click.
            EmulatorSite.ChangeDatabase(partner, (ModifierKeys & Keys.Control) == Keys.Control);
        }

        // ReSharper disable once InconsistentNaming
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// One stock row for keszletGrid: article number, name, quantity and invoice type name.
        /// </summary>
        private class PackageSite : IComparable<PackageSite>
        {
            private string previousAddress;
            private string variablePosition;
            private double enl;
            private string valuesCache;

            public PackageSite(string previousAddress, string variablePosition, double valuesCache, string parentValues)
            {
                Cikkszam = previousAddress;
                Megnevezes = variablePosition;
                Mennyiseg = valuesCache;
                Tipus = parentValues;
            }

            public string Cikkszam
            {
                get { return previousAddress; }
                set { previousAddress = value; }
            }

            public string Megnevezes
            {
                get { return variablePosition; }
                set { variablePosition = value; }
            }

            public double Mennyiseg
            {
                get { return enl; }
                set { enl = value; }
            }

            public string Tipus
            {
                get { return valuesCache; }
                set { valuesCache = value; }
            }

            /// <summary>
            /// Orders rows by Megnevezes using string comparison; a null argument returns -1, so
            /// this row sorts before it.
            /// </summary>
            public int CompareTo(PackageSite keszletsor2)
            {
                if (keszletsor2 == null)
                    return -1;

                return this == null ? 1 : Megnevezes.CompareTo(keszletsor2.Megnevezes);
            }
        }
    }
}
