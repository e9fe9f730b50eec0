/*
 * Shows one sales document in a reusable window and lets the user act on it: print, preview,
 * export, settle, record payments, edit notes and properties, delete, start a return and move its
 * items between warehouses. SetBySzamla is the one path for showing a document. It resets the top
 * panel, rebinds the item grid, fills the common fields and then calls a formatter chosen by the
 * document's exact runtime type, which hides or relabels what that type does not use. The shown
 * document sits in _szamla, and each handler reads it at the moment of the click, so stepping
 * through the caller's list changes what later actions work on. The constructor runs SetBySzamla
 * once and then overrides some Enabled states and the title, so that order matters. Many handlers
 * pass the document to Adattar, Nyomtato or another window and turn exceptions into an error
 * message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Controls;
using BelsaVia.HTMLnyomtatas;
using BelsaVia.Nyomtatas;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok
{
    /// <summary>
    /// Detail window for one sales document. It can step through a list of documents supplied by
    /// the caller.
    /// </summary>
    internal class szamlaAdatai : Form
    {
        /// <summary>
        /// The caller's list, kept as given and only read. Stepping finds the current document in
        /// it with IndexOf, so the buttons and Page keys move relative to wherever _szamla sits in
        /// this list.
        /// </summary>
        private readonly List<AbsztraktSzamla> _szamlak;
        /// <summary>
        /// The document on screen. Only SetBySzamla and the reload after recording a payment
        /// replace it, and every button handler reads it at click time rather than keeping its own
        /// copy.
        /// </summary>
        private AbsztraktSzamla _szamla;
        /// <summary>
        /// Exists only while a delivery note is shown. SzallitolevelreFormaz creates it and
        /// SetFormToClear removes and disposes it, so the print handlers read null as "print with
        /// prices".
        /// </summary>
        private CheckBox _checkBoxArakkal;

        private IContainer components;
        private TextBox txbKelt;
        private TextBox txbVevo;
        private TextBox txbFelhasznalo;
        private TextBox txbSorszam;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label lblFizMod;
        private Label lblTeljesOsszeg;
        private Label label8;
        private TextBox txbFizMod;
        private TextBox txbTeljesOsszeg;
        private TextBox txbRaktar;
        private CheckBox ckbKiegyenlitett;
        private Label lblElozoSorszam;
        private TextBox txbElozoSorszam;
        private DataGridView dgwTorlesztesek;
        private DataGridViewTextBoxColumn Datum;
        private DataGridViewTextBoxColumn Osszeg;
        private Label lblTorlesztesek;
        private Label lblTeljDatuma;
        private TextBox txbTeljDatum;
        private Label lblFizHatIdo;
        private TextBox txbFizHatIdo;
        private Label lblEddigiNyomtatasok;
        private Button btnNyomtat;
        private Button btnReszletfizetestRegisztral;
        private Button btnKiegyenlit;
        private Panel _panelTop;
        private Button btnExport;
        private Label lblAmiketLezart;
        private ListBox lbAmiketLezart;
        private SzamlaTetelDgw szamlaTetelDgw1;
        private Label lblExtraMegjegyzes;
        private Button btnExtramegjegyzestModosit;
        private TextBox txbExtraMegjegyzes;
        private Label lblKiegyenlitesDatuma;
        private TextBox txbKiegyenlitesDatuma;

        /// <summary>
        /// szamla must not be null. szamlak may be null or hold a single document, and then the
        /// step buttons are hidden.
        /// </summary>
        public szamlaAdatai(AbsztraktSzamla szamla, List<AbsztraktSzamla> szamlak)
        {
            // Must run first, because every later line in the constructor, including SetBySzamla,
            // works on controls that InitializeComponent creates.
            InitializeComponent();

            // Stored before SetBySzamla runs, because SetBySzamla reads _szamlak to decide which
            // step button is enabled.
            _szamlak = szamlak;

            // The same right is checked here for the current user and again below through the
            // parameterless overload.
            if (!JogosultsagKezelo.HasRight(MainWindow.CurrentApp.User, JogosultsagAltalanos.Kiegyenlithet))
            {
                btnReszletfizetestRegisztral.Enabled = false;
                btnKiegyenlit.Enabled = false;
                // Enabled on the date picker is only ever set to false in this window, by this
                // line and by several formatters. So once it is disabled it stays disabled for
                // every document shown afterwards in the same window.
                dtpKiegyenlitesDatuma.Enabled = false;
            }

            // With more than one document both step buttons are shown here. Whether each one is
            // enabled is then decided per document at the end of SetBySzamla.
            if (szamlak != null && szamlak.Count > 1)
            {
                btnElozo.Visible = true;
                btnKovetkezo.Visible = true;
            }
            else
            {
                // Page Up and Page Down still reach setNextSzamla through KeyDown. With a null
                // list it returns at once, and with a one-entry list index 0 becomes 1 or -1, both
                // outside the list, so nothing changes.
                btnElozo.Enabled = false;
                btnKovetkezo.Enabled = false;
                btnElozo.Visible = false;
                btnKovetkezo.Visible = false;
            }

            // Fills every field for the first document. The lines after it override some of its
            // Enabled states and its title, so they must stay after this call.
            SetBySzamla(szamla);

            // The PDF button is enabled only while no original has been printed yet.
            if (szamla.EddigKinyomtatvaEredeti < 1)
            {
                btnPDFNyomtatas.Enabled = true;
            }

            // This reassigns Enabled from the same right after SetBySzamla has run. What the
            // per-type formatters set for Enabled on these buttons does not survive the
            // constructor.
            btnKiegyenlit.Enabled = JogosultsagKezelo.HasRight(JogosultsagAltalanos.Kiegyenlithet);

            btnKeszpenzzelKiegyenlit.Enabled =
                JogosultsagKezelo.HasRight(JogosultsagAltalanos.Kiegyenlithet);
            btnReszletfizetestRegisztral.Enabled =
                JogosultsagKezelo.HasRight(JogosultsagAltalanos.Kiegyenlithet);

            // This runs after SetBySzamla, whose per-type formatter has already set a type name
            // such as "Számla". So the first document shows its serial in the title. Documents
            // reached later with the step buttons keep the formatter's title, because SetBySzamla
            // sets the serial title before formatting.
            if (szamla.SorszamTeljes != "") Text = "Bizonylat adatlap: " + szamla.SorszamTeljes;
            else Text = "SZÁMLA";

            // The warehouse-move panel is offered only when Ctrl is held down as the window opens.
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
            // The warehouse lists are filled only here, once per window. Stepping to another
            // document does not refresh them.
            var raktarak = Adattar.GetRaktarak(false);
            cbxHonnan.Items.Clear();
            cbxHova.Items.Clear();

            foreach (var raktar in raktarak)
            {
                cbxHonnan.Items.Add(raktar);
                cbxHova.Items.Add(raktar);
            }

            // Setting SelectedIndex = 0 on an empty ComboBox throws ArgumentOutOfRangeException,
            // so the guard skips it when no warehouse is returned.
            if (raktarak.Count > 0)
            {
                cbxHonnan.SelectedIndex = 0;
                cbxHova.SelectedIndex = 0;
            }

            // A placeholder warehouse with id 0 is added last and selected. Both lists therefore
            // open on the prompt instead of the first real warehouse, which replaces the index-0
            // selection made above.
            var valassz = new Raktar(0, "Válasszon raktárat!");
            cbxHonnan.Items.Add(valassz);
            cbxHova.Items.Add(valassz);
            cbxHonnan.SelectedIndex = cbxHonnan.Items.Count - 1;
            cbxHova.SelectedIndex = cbxHova.Items.Count - 1;

            // The move button takes its colour from the user's settings. This replaces the Gold
            // background set in InitializeComponent.
            btnAtmozgat.BackColor = MainWindow.CurrentApp.FelhasznaloiBeallitasok.LezargombSzine;
            // Once shown here, the panel stays shown for later documents, because SetFormToClear
            // only ever sets the top panel's children to visible.
            _mozgPanel.Visible = true;
            }
            else
            {
                // _mozgPanel is a child of _panelTop, and SetFormToClear makes every child of that
                // panel visible on each SetBySzamla call. Moving it far above the top edge keeps
                // it out of sight even after that happens.
                _mozgPanel.Top = -500;
            }
        }

        /// <summary>
        /// One BindingList lives for the whole window. SetBySzamla empties and refills it for each
        /// document and passes it to the item grid.
        /// </summary>
        private readonly BindingList<SzamlaTetel> _lstTetelek = new BindingList<SzamlaTetel>();

        private void SetFormToClear()
        {
            // The same form is reused when stepping between documents of different types.
            // Everything is made visible first, and each formatter then hides what its type does
            // not use.
            foreach (Control c in _panelTop.Controls)
            {
                // Only Visible is reset here. Label texts and Enabled states set by a previous
                // formatter carry over unless the next formatter sets them again, for example
                // lblTeljDatuma relabelled to "Érvényes" by the quote layout.
                c.Visible = true;
            }

            // These two buttons start hidden for every document. The cash button is shown again
            // only for cash-on-delivery invoices, and the return button only by SzamlaraFormaz.
            btnKeszpenzzelKiegyenlit.Visible = false;
            _btnVisszaru.Visible = false;

            // Removing and disposing the checkbox here means every delivery note gets a fresh one
            // and every other type sees null, which the print handlers treat as "with prices".
            if (_checkBoxArakkal != null)
            {
                _panelTop.Controls.Remove(_checkBoxArakkal);
                _checkBoxArakkal.Dispose();
                _checkBoxArakkal = null;
            }
        }

        /// <summary>
        /// Shows one document. The order matters: reset the layout, load the items, fill the common
        /// fields, apply the type layout, then set the step buttons.
        /// </summary>
        private void SetBySzamla(AbsztraktSzamla szamla)
        {
            if (szamla.SorszamTeljes != "") Text = "Bizonylat adatlap: " + szamla.SorszamTeljes;
            else Text = "SZÁMLA";

            SetFormToClear();
            // Assigned before any formatter runs, because SetTxbs and all formatters read _szamla
            // rather than the parameter.
            _szamla = szamla;
            // The bound list is emptied before refilling, so stepping between documents never
            // mixes their items. The same BindingList instance stays bound to the grid.
            _lstTetelek.Clear();
            // References to the document's own item objects are added, so the grid shows the same
            // SzamlaTetel instances the document holds.
            foreach (var tetel in szamla.Tetelek)
            {
                _lstTetelek.Add(tetel);
            }

            szamlaTetelDgw1.ElokeszitSzamlaKesziteshez(_lstTetelek);
            // This has to follow SetFormToClear, which hid the cash button. Only cash-on-delivery
            // invoices get it back.
            if (szamla is Szamla && ((Szamla) szamla).FizetesiMod == FizetesiMod.Keszpenz_utanvet)
            {
                btnKeszpenzzelKiegyenlit.Visible = true;
            }

            // This is a first limit from the document's copy count. Per-type formatters may
            // replace it.
            nudPeldanyszam.Maximum = szamla.Peldanyszam;
            
            // SetTxbs must run before SetItemsVisibility. The quote and proforma formatters
            // overwrite some of these boxes, and reversing the order would lose their values.
            SetTxbs();
            SetItemsVisibility();

            // At the first document the back step is disabled, and at the last the forward step.
            if (_szamlak != null && _szamlak.Count > 1)
            {
                // IndexOf is called for each check. For example, in a list of 3 with the current
                // document at index 2, the back step is enabled and the forward step disabled.
                if (_szamlak.IndexOf(szamla) == 0)
                {
                    btnElozo.Enabled = false;
                }
                else
                {
                    btnElozo.Enabled = true;
                }

                if (_szamlak.IndexOf(szamla) == _szamlak.Count - 1)
                {
                    btnKovetkezo.Enabled = false;
                }
                else
                {
                    btnKovetkezo.Enabled = true;
                }
            }
        }

        private void SetItemsVisibility()
        {
            // HTML output is offered only for types outside the tax-document list.
            _htmlNyomtatas.Visible = !Szamla.adougyiBizonylatTipusok.Contains(_szamla.Tipus);

            // These are exact type checks, so a subclass never falls into its base type's branch,
            // and the order of the branches does not matter. A type with no branch keeps the
            // cleared layout.
            if (_szamla.GetType() == typeof (ElolegSzamla))
            {
                ElolegreFormaz();
            }
            else if (_szamla.GetType() == typeof (Szamla))
            {
                SzamlaraFormaz();
            }
            else if (_szamla.GetType() == typeof(SzamlaMentes))
            {
                // SzamlaraFormaz and the other formatters cast _szamla to one concrete type. A
                // document reaching a branch it cannot be cast for throws InvalidCastException
                // here.
                SzamlaraFormaz();
                // This must come after SzamlaraFormaz, because it hides the payment and printing
                // controls that SzamlaraFormaz shows.
                SzamlaMentesreFromaz();
            }
            else if (_szamla.GetType() == typeof(Arajanlat))
            {
                ArajanlatraFormaz();
            }
            else if (_szamla.GetType() == typeof(Sztornoszamla))
            {
                sztornoraFormaz();
            }
            else if (_szamla.GetType() == typeof(TermekmintaSztorno))
            {
                sztornoraFormaz();
            }
            else if (_szamla.GetType() == typeof (Szallitolevel))
            {
                SzallitolevelreFormaz();
            }
            else if (_szamla.GetType() == typeof (GyujtoszamlaTorolt))
            {
                GyujtoszamlaToroltreFormaz();
            }
            else if (_szamla.GetType() == typeof (Gyujtoszamla))
            {
                GyujtoszamlaraFormaz();
            }
            else if (_szamla.GetType() == typeof (Proforma))
            {
                ProformaraFormaz();
            }
            else if (_szamla.GetType() == typeof (Visszaru))
            {
                VisszaruraFormaz();
            }
            else if (_szamla.GetType() == typeof (BizomanyiKihelyezes))
            {
                BizomanyiKihelyezesreFormaz();
            }
            else if (_szamla.GetType() == typeof (KeszletFoglalas))
            {
                FoglalasraFormaz();
            }
            else if (_szamla.GetType() == typeof (BizomanyiVisszavetelezese))
            {
                BizomanyiVisszahelyezesreFormaz();
            }
            else if(_szamla.GetType() == typeof(SzamlatombosEladas) || _szamla.GetType() == typeof(SzamlatombosEladasSztorno) || _szamla.GetType() == typeof(SzamlatombosEladasVisszaru))
            {
                SzamlatomboseladasraFormaz();
            }
            else if (_szamla.GetType() == typeof(HelyesbitoSzamla))
            {
                SzamlaraFormaz();
            }
            else if (_szamla.GetType() == typeof(HelyesbitoSztorno))
            {
                sztornoraFormaz();
            }
            else if (_szamla.GetType() == typeof(GyartoiGaranciaUj))
            {
                gyartoiGaranciaraFormaz();
            }

            // A settled document hides its settle controls whatever its type.
            if (_szamla.Kiegyenlitett)
            {
                btnKiegyenlit.Visible = false;
                btnKiegyenlit.Enabled = true;
                dtpKiegyenlitesDatuma.Visible = false;
                btnKeszpenzzelKiegyenlit.Visible = false;
            }
        }

        private void gyartoiGaranciaraFormaz()
        {
            // The exact type check in SetItemsVisibility guarantees this cast succeeds when
            // reached from there.
            GyartoiGaranciaUj szamla = (GyartoiGaranciaUj) _szamla;
            Text = "RMA lista";

            // SetNyomtatasokVisible(true) also shows the "prints so far" heading, which
            // EddigNyomtatasokVisible(false) below hides again.
            SetNyomtatasokVisible(true);

            txbElozoSorszam.Visible = false;
            lblElozoSorszam.Visible = false;
            txbTeljDatum.Visible = false;
            lblTeljDatuma.Visible = false;
            txbFizHatIdo.Visible = false;
            lblFizHatIdo.Visible = false;
            txbFizMod.Visible = false;
            lblFizMod.Visible = false;
            ckbKiegyenlitett.Visible = false;
            btnKiegyenlit.Visible = false;
            dtpKiegyenlitesDatuma.Enabled = false;
            btnReszletfizetestRegisztral.Visible = false;
            EddigNyomtatasokVisible(false);
            dgwTorlesztesek.Visible = false;
            lblTorlesztesek.Visible = false;
            lblAmiketLezart.Visible = false;
            lbAmiketLezart.Visible = false;

            // This runs after EddigNyomtatasokVisible(false) and sets the four boxes' Visible
            // again from Peldanyszam. As a result only the heading label stays hidden, and the
            // boxes reappear for copy counts above 0.
            SetEddigKinyomtatva(szamla);

            // An RMA list always prints exactly one copy.
            nudPeldanyszam.Maximum = 1;
            nudPeldanyszam.Minimum = 1;
        }

        private void SzamlatomboseladasraFormaz()
        {
            SetNyomtatasokVisible(false);

            // Order matters here. SzamlaraFormaz sets the copy maximum from the printed-invoice
            // settings, and the next line replaces it with the shop-wide limit for receipt-book
            // sales. The three controls after it are shown again because
            // SetNyomtatasokVisible(false) hid them.
            SzamlaraFormaz();
            // The limit comes from the shop settings for receipt-book sales, not from the
            // document.
            nudPeldanyszam.Maximum = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.szamlatomboseladas].Osszpeldanyszam;
            nudPeldanyszam.Visible = true;
            btnNyomtat.Visible = true;
            lblPeldany.Visible = true;
        }

        /// <summary>
        /// Covers the heading label and the print controls, but not the four print-count boxes.
        /// Those are handled by EddigNyomtatasokVisible and SetEddigKinyomtatva.
        /// </summary>
        private void SetNyomtatasokVisible(bool visible)
        {
            lblEddigiNyomtatasok.Visible = visible;
            lblPeldany.Visible = visible;
            nudPeldanyszam.Visible = visible;
            btnNyomtat.Visible = visible;
            btnNyomtatasiElonezet.Visible = visible;
            btnPDFNyomtatas.Visible = visible;
            btnRaktarjegyNyomtatasa.Visible = visible;
        }

        private void SzamlaMentesreFromaz()
        {
            lblAmiketLezart.Visible = false;
            // Hides the heading, copy counter and every print button that SzamlaraFormaz left
            // visible, so a saved draft offers no printing.
            SetNyomtatasokVisible(false);
            lblTorlesztesek.Visible = false;
            btnReszletfizetestRegisztral.Visible = false;
            dgwTorlesztesek.Visible = false;
            btnKiegyenlit.Visible = false;
            // The date picker is disabled but not hidden, unlike btnKiegyenlit next to it.
            dtpKiegyenlitesDatuma.Enabled = false;
            ckbKiegyenlitett.Visible = false;

            lblKiegyenlitesDatuma.Visible = false;
            txbKiegyenlitesDatuma.Visible = false;
        }

        /// <summary>
        /// Common fields for every type. The formatters for quotes and proformas overwrite some of
        /// them with names instead of ToString values.
        /// </summary>
        private void SetTxbs()
        {
            // Each line reads a member of a property of the document. A document without a user,
            // warehouse or customer throws NullReferenceException here, and the window stops
            // before the type layout is applied.
            txbFelhasznalo.Text = _szamla.Felhasznalo.TeljesNev;
            // ToShortDateString follows the current culture, so the shown format depends on the
            // machine's regional settings.
            txbKelt.Text = _szamla.Kelt.ToShortDateString();
            ckbKiegyenlitett.Checked = _szamla.Kiegyenlitett;
            txbRaktar.Text = _szamla.Raktar.ToString();
            txbSorszam.Text = _szamla.SorszamTeljes;
            // The total is shown with plain ToString, with no currency or thousands formatting.
            txbTeljesOsszeg.Text = _szamla.TeljesOsszeg.ToString();
            txbVevo.Text = _szamla.Vevo.ToString();
        }

        /// <summary>
        /// Each entry is one payment: the key is its date and the value its amount. Rows are
        /// cleared first, so reloading never duplicates them.
        /// </summary>
        private void TorlesztesektBetolt(Szamla szamla)
        {
            dgwTorlesztesek.Rows.Clear();
            foreach (var torlesztes in szamla.Torlesztesek)
            {
                dgwTorlesztesek.Rows.Add(
                    new object[] {torlesztes.Key.ToShortDateString(), torlesztes.Value.ToString()});
            }
        }

        private void btnReszletfizetestRegisztral_Click(object sender, EventArgs e)
        {
            // The dialog runs modally and its result is not read. The reload below therefore runs
            // whether the user saved a payment or closed the dialog.
            szamlaReszletfizetestRegisztral ablak = new szamlaReszletfizetestRegisztral((Szamla) _szamla);
            ablak.ShowDialog();
            try
            {
                // The document is reloaded by its serial so that payments recorded by the dialog
                // show up. If the reload fails, the old instance and its old payment list stay in
                // place.
                _szamla = Adattar.GetSzamlaBySorszam(_szamla.Sorszam);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Nem sikerült a számla sorszámának lekérése!\n" + ex.Message);
            }
            // This runs even when the reload failed, and then shows the payments of the old
            // instance again.
            TorlesztesektBetolt((Szamla) _szamla);
            // The checkbox is only ever set here, never cleared, so a reloaded document that is
            // not settled leaves the display as it was.
            if (_szamla.Kiegyenlitett)
            {
                ckbKiegyenlitett.Checked = true;
                // The settlement date shown here is the moment of this refresh, not a stored
                // value.
                txbKiegyenlitesDatuma.Text = DateTime.Now.ToString();
            }
        }

        private void btnNyomtat_Click(object sender, EventArgs e)
        {
            // A copy number of 0 prints nothing.
            if (nudPeldanyszam.Value == 0)
            {
                return;
            }

            var eddigIsKinyomtatott = _szamla.EddigKinyomtatvaEredeti;
            // Original copies must be printed in order. With 2 originals already printed, copies 1
            // to 3 are allowed and copy 4 is refused until copy 3 exists.
            if (nudPeldanyszam.Value > eddigIsKinyomtatott + 1)
            {
                MainWindow.HibaUzenet("Először nyomtassa ki a kisebb sorszámú példányokat!");
                return;
            }
            try
            {
                // Prices are printed unless the delivery-note checkbox exists and is unchecked.
                // That checkbox is created only in SzallitolevelreFormaz.
                var arakkal = true;
                if (_checkBoxArakkal != null) arakkal = _checkBoxArakkal.Checked;
                // Printing comes first and the print is registered afterwards. If printing throws,
                // the stored print count stays unchanged.
                Nyomtato.SzamlatNyomtat(_szamla, Convert.ToInt32(nudPeldanyszam.Value), arakkal, true);
                // The print-count boxes on screen are not redrawn after this call. They change
                // only when the document is shown again through SetBySzamla.
                Adattar.nyomtatva(_szamla);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A számla nyomtatásának regisztrálása nem sikerült!\n" + ex.Message);
            }
        }

        private void btnKiegyenlit_Click(object sender, EventArgs e)
        {
            // The settlement date comes from the picker, and no closing dialog follows, because
            // penztarBizonylattal is false.
            kiegyenlit(false ,dtpKiegyenlitesDatuma.Value);
        }

        /// <summary>
        /// Marks the document settled on the given date. With penztarBizonylattal set, it then
        /// opens the cash closing dialog.
        /// </summary>
        private void kiegyenlit(bool penztarBizonylattal, DateTime datum)
        {
            try
            {
                // Every path through kiegyenlit asks here, so the cash button, which asks once
                // itself, makes the user confirm twice.
                if (!MainWindow.Biztosan("Biztosan kiegyenlíti a bizonylatot?")) return;

                ((Szamla)_szamla).KiegyenlitesDatuma = datum;
                // The in-memory date is set before this store call. If the call throws, the catch
                // shows the error and the checkbox and date box below stay unchanged.
                Adattar.kiegyenlitve(_szamla.Azonosito, datum);

                // Only the display changes here. btnKiegyenlit and the date picker stay visible
                // until the document is shown again and SetItemsVisibility sees it as settled.
                ckbKiegyenlitett.Checked = true;
                txbKiegyenlitesDatuma.Text = datum.ToShortDateString();
                if (penztarBizonylattal)
                {
                    var szamla = (Szamla) _szamla;
                    var keszpenzbeKerult = true;
                    // A negative total, such as -5000 on a return, means cash goes out, so the
                    // closing dialog is told that nothing came into the till.
                    if(_szamla.TeljesOsszeg < 0) keszpenzbeKerult = false;
                    // The closing dialog runs modally. The success message below appears after it
                    // closes, whatever the user did in it.
                    var ablak = new ujSzamla.SzamlaLezarasa(_szamla, keszpenzbeKerult);
                    ablak.ShowDialog();
                }
                MainWindow.Sikerult("Kiegyenlítettük a számlát!");
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A számla kiegyenlítésének regisztrálása nem sikerült!\n" + ex.Message);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            ImportExport.ExportSzamlaToExcel(_szamla);
        }

        private void btnExtramegjegyzestModosit_Click(object sender, EventArgs e)
        {
            try
            {
                if (_szamla.GetType() == typeof (Gyujtoszamla))
                {
                    // Collective invoices use the overload that takes an array. A four-slot array
                    // of nulls is passed.
                    string[] alszamlak = new string[4];
                    Adattar.saveExtraSzamlaMegjegyzes(_szamla, txbExtraMegjegyzes.Text, alszamlak);
                }
                else
                {
                    // Every type other than the collective invoice uses the two-argument overload.
                    // Any exception from either call ends in the error message below, and the text
                    // box keeps the user's edit.
                    Adattar.saveExtraSzamlaMegjegyzes(_szamla, txbExtraMegjegyzes.Text);
                }

                MainWindow.Sikerult("A megjegyzést módosítottuk!");
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A számla extramegjegyzését nem mentettük!\n" + ex.Message);
            }
        }

        protected Button btnRaktarjegyNyomtatasa;
        private Button btnKovetkezo;
        private Button btnElozo;
        private DateTimePicker dtpKiegyenlitesDatuma;
        private Button btnKeszpenzzelKiegyenlit;
        private NumericUpDown nudPeldanyszam;
        private CheckBox ckbNyomtatas4;
        private CheckBox ckbNyomtatas3;
        private CheckBox ckbNyomtatas2;
        private CheckBox ckbNyomtatas1;
        private Button btnNyomtatasiElonezet;
        private Button btnPDFNyomtatas;
        private Label lblPeldany;
        private Button _btnTulajdonsagok;
        private CheckBox _ckbUzletbenVanMeg;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private Button _btnUzletbolKivisz;
        protected Button tetellistaNyomtatasaButton;
        private Button _pdfUgyfelnek;
        private Button button1;
        private Button _leveslablon;
        private Label label5;
        private ComboBox cbxHonnan;
        private Label label6;
        private ComboBox cbxHova;
        private Button btnAtmozgat;
        private Panel _mozgPanel;
        private Button _torles;
        private Button _btnVisszaru;

        private void btnRaktarjegyNyomtatasa_Click(object sender, EventArgs e)
        {
            // Prints the warehouse slip for the on-screen document. Several formatters hide this
            // button, but the handler itself does not check the type.
            Nyomtato.RaktarjegyNyomtatasa(_szamla);
        }

        private void btnKovetkezo_Click(object sender, EventArgs e)
        {
            setNextSzamla(true);
        }

        private void btnElozo_Click(object sender, EventArgs e)
        {
            setNextSzamla(false);
        }

        private void setNextSzamla(bool next)
        {
            // Stepping past either end of the list is ignored, so the first and last documents
            // stay put.
            if (_szamlak == null) return;
            // IndexOf returns -1 when the current document is not in the list. A forward step then
            // becomes index 0 and shows the first entry, and a back step becomes -2 and is
            // ignored.
            int index = _szamlak.IndexOf(_szamla);
            index = index + (next ? 1 : -1);

            // Only in-range indexes reach SetBySzamla. For example, with 3 documents and the last
            // one shown, index 3 fails the check and nothing happens.
            if (index >= 0 && index < _szamlak.Count)
                SetBySzamla(_szamlak[index]);
        }

        private void btnKeszpenzzelKiegyenlit_Click(object sender, EventArgs e)
        {
            if (!MainWindow.Biztosan("Biztosan kiegyenlíti készpénzzel a bizonylatot?")) return;
            // The cash settlement uses the current moment as its date, not the picker. Passing
            // true opens the cash closing dialog after the store call succeeds.
            kiegyenlit(true, DateTime.Now);
        }

        private void btnNyomtatasiElonezet_Click(object sender, EventArgs e)
        {
            Nyomtato.ShowPrintPreviewSzamla(_szamla);
        }

        private void ArajanlatraFormaz()
        {
            Arajanlat arajanlat = (Arajanlat) _szamla;
            Text = "Árajánlat";

            // The quote has no completion date, so the completion-date box shows the validity date
            // under a relabelled caption.
            txbTeljDatum.Text = arajanlat.Ervenyes.ToShortDateString();
            lblTeljDatuma.Text = "Érvényes";
            if (arajanlat.Kiegyenlitett) ckbKiegyenlitett.Checked = true;

            // Quotes show the warehouse name, the short serial and the partner name instead of the
            // ToString values SetTxbs wrote.
            txbRaktar.Text = arajanlat.Raktar.Nev;
            txbSorszam.Text = arajanlat.Sorszam.ToString();
            txbTeljesOsszeg.Text = arajanlat.TeljesOsszeg.ToString();
            txbVevo.Text = arajanlat.Vevo.Partnernev;

            txbElozoSorszam.Visible = false;
            lblElozoSorszam.Visible = false;
            txbFizMod.Visible = false;
            lblKiegyenlitesDatuma.Visible = false;
            txbKiegyenlitesDatuma.Visible = false;
            lblFizHatIdo.Visible = false;
            txbFizHatIdo.Visible = false;
            _torles.Visible = true;
            dgwTorlesztesek.Visible = false;
            lblTorlesztesek.Visible = false;
            ckbKiegyenlitett.Visible = false;
            EddigNyomtatasokVisible(false);
            btnKiegyenlit.Visible = false;
            dtpKiegyenlitesDatuma.Enabled = false;
            btnReszletfizetestRegisztral.Visible = false;
            lblAmiketLezart.Visible = false;
            lbAmiketLezart.Visible = false;
        }

        private void ElolegreFormaz()
        {
            // The exact type check in SetItemsVisibility guarantees this cast succeeds.
            ElolegSzamla szamla = (ElolegSzamla) _szamla;
            Text = "Számla";

            // The payment method is shown by its enum member name.
            txbFizMod.Text = szamla.FizetesiMod.ToString();
            txbFizHatIdo.Visible = false;
            lblFizHatIdo.Visible = false;

            txbTeljDatum.Visible = false;
            lblTeljDatuma.Visible = false;

            lblKiegyenlitesDatuma.Visible = false;
            txbKiegyenlitesDatuma.Visible = false;

            // The previous-serial field is relabelled to show the document that the advance
            // invoice was used on.
            if (szamla.AmireFelhasznaltak != null)
            {
                txbElozoSorszam.Visible = true;
                lblElozoSorszam.Visible = true;
                lblElozoSorszam.Text = "Amire felhasználták";
                txbElozoSorszam.Text = szamla.AmireFelhasznaltak.SorszamTeljes;
            }

            // Partial payments can be recorded only on unsettled documents paid by transfer,
            // online or card.
            if (!_szamla.Kiegyenlitett && (szamla.FizetesiMod == FizetesiMod.Atutalas ||
                                           szamla.FizetesiMod == FizetesiMod.Online ||
                                           szamla.FizetesiMod == FizetesiMod.Bankkartya))
            {
                btnReszletfizetestRegisztral.Visible = true;
            }
            else
            {
                btnReszletfizetestRegisztral.Visible = false;
            }

            btnExtramegjegyzestModosit.Visible = true;
            lblExtraMegjegyzes.Visible = true;
            txbExtraMegjegyzes.Visible = true;
            txbExtraMegjegyzes.Text = szamla.ExtraMegjegyzes;

            if (szamla.Kiegyenlitett)
            {
                // The stored settlement date is shown with the full ToString, including the time.
                // kiegyenlit writes only the short date into the same box.
                txbKiegyenlitesDatuma.Text = szamla.KiegyenlitesDatuma.ToString();
            }

            // ElolegSzamla is passed where a Szamla is expected, so its payments load with the
            // same rows as ordinary invoices.
            TorlesztesektBetolt(szamla);

            SetEddigKinyomtatva(_szamla);
            // Replaces the copy maximum that SetBySzamla took from Peldanyszam with the
            // printed-invoice total. A current value above the new maximum is pulled down.
            NyomtatasiOsszPeldanySzamBeallitasa(szamla.NyomtatottSzamla.NyomtatandoOsszPeldany);
        }

        private void sztornoraFormaz()
        {
            // HelyesbitoSztorno also comes to this method but matches neither branch, so the
            // previous-serial box text is not set for it here.
            if (_szamla.GetType() == typeof (Sztornoszamla))
            {
                // The short serial of the document this storno closed is shown, not the full
                // serial.
                txbElozoSorszam.Text = (((Sztornoszamla) _szamla).AmitLezart).Sorszam.ToString();
            }
            else if (_szamla.GetType() == typeof (TermekmintaSztorno))
            {
                txbElozoSorszam.Text = (((TermekmintaSztorno) _szamla).AmitLezart).Sorszam.ToString();
            }

            SetEddigKinyomtatva(_szamla);
            ExtraMegjegyzestModositEsMegjelenit(_szamla.ExtraMegjegyzes);

            // Hidden after the other steps, because SetFormToClear made it visible for every
            // document.
            btnRaktarjegyNyomtatasa.Visible = false;
        }

        private void FoglalasraFormaz()
        {
            // This layout never calls SetEddigKinyomtatva. After EddigNyomtatasokVisible(false)
            // the four print-count boxes therefore stay hidden for reservations.
            SetNyomtatasokVisible(true);
            lblTorlesztesek.Visible = false;
            dgwTorlesztesek.Visible = false;
            EddigNyomtatasokVisible(false);
            ckbKiegyenlitett.Visible = false;
            btnKiegyenlit.Visible = false;
            dtpKiegyenlitesDatuma.Enabled = false;
            btnReszletfizetestRegisztral.Visible = false;
            lblFizMod.Visible = false;
            txbFizHatIdo.Visible = false;
            lblAmiketLezart.Visible = false;
            lbAmiketLezart.Visible = false;
            btnRaktarjegyNyomtatasa.Visible = false;
            btnNyomtat.Visible = true;
            _btnTulajdonsagok.Visible = false;
            Text = "Foglalás";
        }

        private void EddigNyomtatasokVisible(bool visible)
        {
            lblEddigiNyomtatasok.Visible = visible;
            ckbNyomtatas1.Visible = visible;
            ckbNyomtatas2.Visible = visible;
            ckbNyomtatas3.Visible = visible;
            ckbNyomtatas4.Visible = visible;
        }

        private void SetEddigKinyomtatva(AbsztraktSzamla alakitottSzamla)
        {
            // Each box stands for one original already printed. For example,
            // EddigKinyomtatvaEredeti = 2 checks boxes 1 and 2.
            ckbNyomtatas4.Checked = alakitottSzamla.EddigKinyomtatvaEredeti > 3;
            ckbNyomtatas3.Checked = alakitottSzamla.EddigKinyomtatvaEredeti > 2;
            ckbNyomtatas2.Checked = alakitottSzamla.EddigKinyomtatvaEredeti > 1;
            ckbNyomtatas1.Checked = alakitottSzamla.EddigKinyomtatvaEredeti > 0;

            // Visibility follows the configured copy count. Peldanyszam = 3 shows boxes 1 to 3.
            // Four boxes exist, so counts above 4 show no more.
            ckbNyomtatas4.Visible = alakitottSzamla.Peldanyszam > 3;
            ckbNyomtatas3.Visible = alakitottSzamla.Peldanyszam > 2;
            ckbNyomtatas2.Visible = alakitottSzamla.Peldanyszam > 1;
            ckbNyomtatas1.Visible = alakitottSzamla.Peldanyszam > 0;
        }

        private void BizomanyiVisszahelyezesreFormaz()
        {
            // The return-from-consignment layout reuses the placement layout, which casts _szamla
            // to BizomanyiKihelyezes.
            BizomanyiKihelyezesreFormaz();
            // The placement layout shows the total. A return from consignment hides the total and
            // its label again.
            lblTeljesOsszeg.Visible = false;
            txbTeljesOsszeg.Visible = false;
            btnRaktarjegyNyomtatasa.Visible = false;
        }

        private void BizomanyiKihelyezesreFormaz()
        {
            var bizomanyi = (BizomanyiKihelyezes) _szamla;
            Text = "Bizományi kihelyezés";
            SetNyomtatasokVisible(true);
            txbElozoSorszam.Visible = false;
            lblElozoSorszam.Visible = false;
            txbTeljDatum.Visible = false;
            lblTeljDatuma.Visible = false;
            txbFizHatIdo.Visible = false;
            lblFizHatIdo.Visible = false;
            txbFizMod.Visible = false;
            lblFizMod.Visible = false;
            ckbKiegyenlitett.Visible = false;
            btnKiegyenlit.Visible = false;
            dtpKiegyenlitesDatuma.Enabled = false;
            btnReszletfizetestRegisztral.Visible = false;
            EddigNyomtatasokVisible(false);
            dgwTorlesztesek.Visible = false;
            lblTorlesztesek.Visible = false;
            lblAmiketLezart.Visible = false;
            lbAmiketLezart.Visible = false;

            SetEddigKinyomtatva(bizomanyi);
        }

        private void VisszaruraFormaz()
        {
            var visszaru = (Visszaru) _szamla;
            Text = "Viszáru";
            if (!_szamla.Kiegyenlitett && (visszaru.FizetesiMod == FizetesiMod.Atutalas ||
                                           visszaru.FizetesiMod == FizetesiMod.Online ||
                                           visszaru.FizetesiMod == FizetesiMod.Bankkartya))
            {
                btnReszletfizetestRegisztral.Visible = true;
            }
            
            // Visszaru is accepted where TorlesztesektBetolt expects a Szamla. That is also what
            // lets the payment and settle handlers cast it to Szamla.
            TorlesztesektBetolt(visszaru);
            ExtraMegjegyzestModositEsMegjelenit(_szamla.ExtraMegjegyzes);

            btnRaktarjegyNyomtatasa.Visible = false;

            SetEddigKinyomtatva(visszaru);
        }

        private void ProformaraFormaz()
        {
            var szamla = (Proforma) _szamla;
            Text = "Proforma";

            // Kelt is written again with the same format SetTxbs used, so this line leaves the box
            // unchanged.
            txbKelt.Text = szamla.Kelt.ToShortDateString();
            if (szamla.Kiegyenlitett) ckbKiegyenlitett.Checked = true;

            txbRaktar.Text = szamla.Raktar.Nev;
            txbSorszam.Text = szamla.Sorszam.ToString();
            txbTeljesOsszeg.Text = szamla.TeljesOsszeg.ToString();
            txbVevo.Text = szamla.Vevo.Partnernev;

            txbFizMod.Text = szamla.FizetesiMod.ToString();
            // Unlike invoices, proformas fill only the deadline and payment method. The
            // completion-date box and its label are hidden below.
            txbFizHatIdo.Text = szamla.FizetesiHatarido.ToShortDateString();

            txbFizHatIdo.Visible = true;

            txbFizMod.Visible = true;
            _torles.Visible = true;
            txbElozoSorszam.Visible = false;
            lblElozoSorszam.Visible = false;
            txbTeljDatum.Visible = false;
            dgwTorlesztesek.Visible = false;
            lblTorlesztesek.Visible = false;
            ckbKiegyenlitett.Visible = false;
            lblTeljDatuma.Visible = false;
            EddigNyomtatasokVisible(false);
            btnKiegyenlit.Visible = false;
            dtpKiegyenlitesDatuma.Enabled = false;
            btnReszletfizetestRegisztral.Visible = false;
            lblAmiketLezart.Visible = false;
            lbAmiketLezart.Visible = false;
        }

        private void SzallitolevelreFormaz()
        {
            var szamla = (Szallitolevel) _szamla;
            Text = "Szállítólevél";

            // The delivery note reuses the payment-deadline box for the shipping date under a
            // relabelled caption.
            txbFizHatIdo.Text = szamla.SzallitasDatuma.ToShortDateString();
            lblFizHatIdo.Text = "Szállítás dátuma";

            txbFizMod.Visible = false;
            lblFizMod.Visible = false;

            txbElozoSorszam.Visible = false;
            lblElozoSorszam.Visible = false;

            ckbKiegyenlitett.Visible = false;
            btnReszletfizetestRegisztral.Visible = false;
            EddigNyomtatasokVisible(false);
            btnKiegyenlit.Visible = false;
            dtpKiegyenlitesDatuma.Enabled = false;
            dgwTorlesztesek.Visible = false;
            lblTorlesztesek.Visible = false;
            lblAmiketLezart.Visible = false;
            lbAmiketLezart.Visible = false;

            // The label is renamed and then hidden with its box. The new caption stays on the
            // label and carries over to the next document shown.
            lblTeljDatuma.Text = "Kezelés dátuma";
            lblTeljDatuma.Visible = false;
            txbTeljDatum.Visible = false;

            // DateTime.MinValue stands for no handling date, and then the field is left as it is.
            if (szamla.KezelesDatuma != DateTime.MinValue)
            {
                // The handling date goes into the settlement-date box. That box's label is not
                // renamed here.
                txbKiegyenlitesDatuma.Text = szamla.KezelesDatuma.ToString();
            }

            // The delivery-note checkbox is created at run time and added to the top panel, where
            // the print handlers look for it.
            _checkBoxArakkal = new CheckBox();
            _checkBoxArakkal.AutoSize = true;
            _checkBoxArakkal.Text = "Nyomtatás árakkal";
            // Placed at a fixed position in the top panel, near the print controls.
            _checkBoxArakkal.Location = new System.Drawing.Point(888, 22);
            _panelTop.Controls.Add(_checkBoxArakkal);
            // For delivery notes the copy maximum comes straight from the document's Peldanyszam.
            NyomtatasiOsszPeldanySzamBeallitasa(szamla.Peldanyszam);
        }

        private void GyujtoszamlaToroltreFormaz()
        {
            var szamla = (GyujtoszamlaTorolt) _szamla;
            // The collective layout is applied first, and two of the fields it hid are then reused
            // for the deletion date and the user who deleted the document.
            GyujtoszamlaraFormaz();

            lblTeljDatuma.Text = "Törlési dátum";
            // The deletion date is shown with the full ToString, including the time.
            txbTeljDatum.Text = szamla.TorlesDatuma.ToString();

            lblFizHatIdo.Text = "Felhasználó aki törölte";
            txbFizHatIdo.Text = szamla.AkiTorolte.TeljesNev;

            // GyujtoszamlaraFormaz hid the deadline box and label, so they are shown again to
            // carry the deleting user. The completion-date box was not hidden there and needs
            // nothing more.
            lblFizHatIdo.Visible = true;
            txbFizHatIdo.Visible = true;
        }

        private void GyujtoszamlaraFormaz()
        {
            // The exact type check in SetItemsVisibility guarantees this cast when reached from
            // there. GyujtoszamlaToroltreFormaz also calls it with a GyujtoszamlaTorolt.
            var szamla = (Gyujtoszamla) _szamla;
            Text = "Gyűjtőszámla";

            txbElozoSorszam.Visible = false;
            lblElozoSorszam.Visible = false;
            txbFizHatIdo.Visible = false;
            lblFizHatIdo.Visible = false;
            txbFizMod.Visible = false;
            lblFizMod.Visible = false;
            lblTorlesztesek.Visible = false;
            dgwTorlesztesek.Visible = false;
            ckbKiegyenlitett.Visible = false;
            btnKiegyenlit.Visible = false;
            dtpKiegyenlitesDatuma.Enabled = false;
            btnReszletfizetestRegisztral.Visible = false;
            lblAmiketLezart.Visible = false;
            lbAmiketLezart.Visible = false;

            // Called before the print-count steps, so the counter's limit follows the collective
            // invoice's own copy count.
            NyomtatasiOsszPeldanySzamBeallitasa(szamla.Peldanyszam);

            EddigNyomtatasokVisible(false);
            // As in the RMA layout, this comes after EddigNyomtatasokVisible(false) and shows the
            // four boxes again according to Peldanyszam.
            SetEddigKinyomtatva(szamla);
            ExtraMegjegyzestModositEsMegjelenit(szamla.ExtraMegjegyzes);
        }

        private void ExtraMegjegyzestModositEsMegjelenit(string megjegyzes)
        {
            lblExtraMegjegyzes.Visible = true;
            btnExtramegjegyzestModosit.Visible = true;
            txbExtraMegjegyzes.Visible = true;
            txbExtraMegjegyzes.Text = megjegyzes;
        }

        private void SzamlaraFormaz()
        {
            var szamla = (Szamla) _szamla;
            // Invoices are one of the layouts that show the return button. Its handler,
            // button2_Click, still refuses documents that already have a storno.
            _btnVisszaru.Visible = true;
            Text = "Számla";

            txbFizMod.Text = szamla.FizetesiMod.ToString();
            txbFizHatIdo.Text = szamla.FizetesiHatarido.ToShortDateString();
            txbTeljDatum.Text = szamla.TeljesitesDatuma.ToShortDateString();

            // For example, an unsettled invoice paid by transfer shows the partial-payment button,
            // while a settled one or one paid in cash hides it.
            if (!_szamla.Kiegyenlitett && (szamla.FizetesiMod == FizetesiMod.Atutalas ||
                                           szamla.FizetesiMod == FizetesiMod.Online ||
                                           szamla.FizetesiMod == FizetesiMod.Bankkartya))
            {
                btnReszletfizetestRegisztral.Visible = true;
            }
            else
            {
                btnReszletfizetestRegisztral.Visible = false;
            }

            btnExtramegjegyzestModosit.Visible = true;
            lblExtraMegjegyzes.Visible = true;
            txbExtraMegjegyzes.Visible = true;
            txbExtraMegjegyzes.Text = szamla.ExtraMegjegyzes;

            lblKiegyenlitesDatuma.Visible = true;
            txbKiegyenlitesDatuma.Visible = true;

            if (szamla.Kiegyenlitett)
            {
                txbKiegyenlitesDatuma.Text = szamla.KiegyenlitesDatuma.ToString();
            }

            _ckbUzletbenVanMeg.Visible = true;
            // The "still in shop" state is shown read-only, since the checkbox is disabled in
            // InitializeComponent. The hand-over button is enabled only while goods are still in
            // the shop.
            _ckbUzletbenVanMeg.Checked = szamla.UzletbenVanMeg;
            _btnUzletbolKivisz.Visible = true;
            _btnUzletbolKivisz.Enabled = szamla.UzletbenVanMeg;

            txbElozoSorszam.Visible = false;
            lblElozoSorszam.Visible = false;

            TorlesztesektBetolt(szamla);

            SetEddigKinyomtatva(_szamla);

            // Cleared on every invoice, so serials closed by a previous document never stay in the
            // list.
            lbAmiketLezart.Items.Clear();
            if (szamla.GyszamlaLezaras)
            {
                lblAmiketLezart.Visible = true;
                lbAmiketLezart.Visible = true;
                foreach (var gyszamla in szamla.GyujtoszamlakAmiketLezart)
                {
                    // The short serial of each collective invoice this invoice closed is listed.
                    lbAmiketLezart.Items.Add(gyszamla.Sorszam);
                }
            }

            NyomtatasiOsszPeldanySzamBeallitasa(szamla.NyomtatottSzamla.NyomtatandoOsszPeldany);
        }

        /// <summary>
        /// Lowering the maximum also pulls the current value down. For example, a maximum of 2
        /// turns a selected 3 into 2.
        /// </summary>
        private void NyomtatasiOsszPeldanySzamBeallitasa(int osszPeldanyszam)
        {
            // If the new maximum is below the counter's Minimum, NumericUpDown lowers Minimum to
            // match. For example, a maximum of 0 leaves a 0 to 0 range.
            nudPeldanyszam.Maximum = osszPeldanyszam;
            if (nudPeldanyszam.Value > osszPeldanyszam)
            {
                nudPeldanyszam.Value = osszPeldanyszam;
            }
        }

        private void btnPDFNyomtatas_Click(object sender, EventArgs e)
        {
            try
            {
                var arakkal = true;
                if (_checkBoxArakkal != null) arakkal = _checkBoxArakkal.Checked;
                // Exactly one copy is produced, with the same prices rule as the print button.
                // This handler does not register a print with Adattar.
                Nyomtato.SzamlatNyomtat(_szamla, 1, arakkal, true, false, true);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A számla nyotmatása nem sikerült!\n" + ex.Message);
            }
        }

        private void BtnTulajdonsagokClick(object sender, EventArgs e)
        {
            // Edited properties are stored only when the dialog closes with OK.
            var tulajdonsagok = new ujSzamla.SzamlaEgyeniTulajdonsagok(_szamla.Tulajdonsagok, false);
            // The third-party dialog gets the current property set. Nothing is saved on Cancel,
            // and an exception from the save is not caught here.
            if (tulajdonsagok.ShowDialog() == DialogResult.OK)
            {
                _szamla.Tulajdonsagok = tulajdonsagok.GetTulajdonsagok();
                Adattar.saveSzamlaTulajdonsagok(_szamla);
            }
        }

        private void BtnUzletbolKiviszClick(object sender, EventArgs e)
        {
            try
            {
                // The delivery window receives the document as its only constructor argument.
                MainWindow.CurrentApp.MDIShow( typeof (EgyebMuveletek.KiszallitasGUI2),
                    new object[] {_szamla});
                // The "still in shop" box is cleared as soon as the delivery window has been
                // opened.
                _ckbUzletbenVanMeg.Checked = false;
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        private void tetellistaNyomtatasa_Click(object sender, EventArgs e)
        {
            // SetBySzamla has already assigned _szamla in the constructor, so this check only
            // guards a window that got past it without a document.
            if (_szamla != null) BelsaVia.Nyomtatas.tetellistaNyomtatasa.printSzamla(_szamla);
        }

    private void szamlaAdatai_KeyDown(object sender, KeyEventArgs e)
        {
            // Page Down moves to the next document and Page Up to the previous one. KeyPreview
            // lets the form see these keys before the focused control. KeyData must match exactly,
            // so a held modifier stops the step.
            if (e.KeyData == Keys.Next) setNextSzamla(true);
            if (e.KeyData == Keys.Prior) setNextSzamla(false);
        }


        private void _pdfUgyfelnek_Click(object sender, EventArgs e)
        {
            var arakkal = true;
            if (_checkBoxArakkal != null) arakkal = _checkBoxArakkal.Checked;
            // Uses the same prices rule as the print buttons: prices are included unless a
            // delivery-note checkbox exists and is unchecked.
            PDFnyomtatas.PDFkuldeseugyfelnekOutlookkal(_szamla, arakkal);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The partner window takes three arguments, and only the middle one, the customer, is
            // given here.
            MainWindow.CurrentApp.MDIShow(typeof(Partnerek.partnerAdatai), new object[] { null, _szamla.Vevo, null });
        }

        private void _leveslablon_Click(object sender, EventArgs e)
        {
            // Holding Ctrl while clicking passes true to the template print.
            Nyomtato.levelsablontNyomtat(_szamla, (ModifierKeys & Keys.Control) == Keys.Control);
        }

        private void szamlaTetelDgw1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Left clicks do nothing here. Only the right button opens the product window.
            if (e.Button == MouseButtons.Right)
            {
                // Right-clicks on the header row have RowIndex -1 and are ignored. Other rows open
                // the product behind the bound item.
                int rowIDX = e.RowIndex;
                if (rowIDX >= 0)
                {
                    // The row's bound object is cast to SzamlaTetel, and its Tetel is passed as
                    // the product window's only argument.
                    MainWindow.CurrentApp.MDIShow(typeof (Ablakok.Termekek.termekAdatai),
                        new object[] {((SzamlaTetel) (szamlaTetelDgw1.Rows[rowIDX].DataBoundItem)).Tetel});
                }
            }
        }

        private void btnAtmozgat_Click(object sender, EventArgs e)
        {
            try
            {
                // The selections are passed as they are, including the id-0 placeholder when the
                // user chose nothing. The move is stamped with the current user and the current
                // moment.
                var ujMozgatas = new RaktarkoziMozgatas(MainWindow.CurrentApp.User,
                                                         ((Raktar)cbxHonnan.SelectedItem),
                                                         ((Raktar)cbxHova.SelectedItem),
                                                         DateTime.Now);

                // Every item of the document is moved in its full quantity, timestamped now, with
                // Ellenorizendo off.
                foreach (var tetel in _szamla.Tetelek)
                {
                    ujMozgatas.addTetel(new RaktarkoziMozgatasTetel(tetel.Tetel, tetel.Mennyiseg, ""){Ellenorizendo = false});
                }

        // One store call handles the whole list. The success message appears only if it returns
        // without throwing.
        Adattar.mozgatRaktarakKozott(ujMozgatas, true, true);
        MainWindow.Sikerult("Az átmozgatás befejeződött!");

            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Az átmozgatás nem sikerült: " + ex.Message);
            }
        }

        private void _torles_Click(object sender, EventArgs e)
        {
            // The user must confirm first. The exception text of a failed deletion is not shown.
            if (!MainWindow.Biztosan("Biztosan törli a bizonylatot?")) return;

            try
            {
                // The window stays open after a successful deletion and still shows the deleted
                // document.
                Adattar.bizonylatTorlese(_szamla);
                MainWindow.Sikerult("A bizonylatot sikeresen törlődött!");
            }
            catch (Exception)
            {
                MainWindow.HibaUzenet("A törlés nem sikerült");
            }
        }

        /// <summary>
        /// This is the click handler of _btnVisszaru, as wired in InitializeComponent.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // Captured in a local before Close, so the return editor still gets the document
                // after the window is disposed.
                AbsztraktSzamla currentsSzamla = _szamla;
                // Only Szamla instances get past this cast. Any other type throws, and the catch
                // below turns that into the generic failure message. A document that already has a
                // storno cannot be turned into a return.
                if (!String.IsNullOrEmpty(((Szamla)currentsSzamla).SztornoSorszam))
                {
                    MainWindow.HibaUzenet("Ebből már készült sztornó számla, nem lehet belőle visszárut készíteni!");
                    return;
                }

                // The window closes before the return editor opens. The document was captured
                // above, so it remains available after Close.
                Close();
                // If MDIShow throws after Close, the catch still shows its message, but this
                // window is already closed.
                MainWindow.CurrentApp.MDIShow(typeof(ujSzamla.UjSzamlaVisszaruKesziteseTermekek), new object[] { currentsSzamla });
            }
            catch
            {
                MainWindow.HibaUzenet("A visszáru készítése nem sikerült.");
            }
        }

        private Button _htmlNyomtatas;

        private void _htmlNyomtatas_Click(object sender, EventArgs e)
        {
            // The generator is created outside the try, so an exception from its constructor is
            // not turned into the error message below.
            var htmlGenerator = new HtmlGenerator();
            try
            {
                var html = htmlGenerator.GenerateHtml(_szamla);
                // The HTML file goes to the desktop, named after the full serial.
                // File.WriteAllText overwrites an existing file of the same name, and
                // Process.Start opens it with the program associated with .html.
                var tempFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), _szamla.SorszamTeljes + ".html");
                File.WriteAllText(tempFileName, html);
                Process.Start(tempFileName);
                MainWindow.Sikerult("A bizonylat elkészült: " + Environment.NewLine + tempFileName);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Hiba történt a bizonylat készítése során: " + ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container when the form is disposed, then lets
            // Form dispose its controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Nearly all controls go into _panelTop, which SetFormToClear walks,
        /// and the item grid fills the rest of the form. Designer-hidden controls in that panel,
        /// such as the step buttons and the note fields, become visible on the first SetBySzamla
        /// call unless a formatter hides them. KeyPreview lets the form's KeyDown handler see Page
        /// Up and Page Down first.
        /// </summary>
        private void InitializeComponent()
        {
            this.txbKelt = new TextBox();
            this.txbVevo = new TextBox();
            this.txbFelhasznalo = new TextBox();
            this.txbSorszam = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.lblFizMod = new Label();
            this.lblTeljesOsszeg = new Label();
            this.label8 = new Label();
            this.txbFizMod = new TextBox();
            this.txbTeljesOsszeg = new TextBox();
            this.txbRaktar = new TextBox();
            this.ckbKiegyenlitett = new CheckBox();
            this.lblElozoSorszam = new Label();
            this.txbElozoSorszam = new TextBox();
            this.dgwTorlesztesek = new DataGridView();
            this.Datum = new DataGridViewTextBoxColumn();
            this.Osszeg = new DataGridViewTextBoxColumn();
            this.lblTorlesztesek = new Label();
            this.lblTeljDatuma = new Label();
            this.txbTeljDatum = new TextBox();
            this.lblFizHatIdo = new Label();
            this.txbFizHatIdo = new TextBox();
            this.lblEddigiNyomtatasok = new Label();
            this.btnNyomtatasiElonezet = new Button();
            this.nudPeldanyszam = new NumericUpDown();
            this.btnRaktarjegyNyomtatasa = new Button();
            this.btnNyomtat = new Button();
            this.btnReszletfizetestRegisztral = new Button();
            this.btnKiegyenlit = new Button();
            this._panelTop = new Panel();
            this._mozgPanel = new Panel();
            this.btnAtmozgat = new Button();
            this.label5 = new Label();
            this.cbxHova = new ComboBox();
            this.cbxHonnan = new ComboBox();
            this.label6 = new Label();
            this.button1 = new Button();
            this._pdfUgyfelnek = new Button();
            this.tetellistaNyomtatasaButton = new Button();
            this._btnUzletbolKivisz = new Button();
            this._ckbUzletbenVanMeg = new CheckBox();
            this._btnTulajdonsagok = new Button();
            this.btnPDFNyomtatas = new Button();
            this.lblPeldany = new Label();
            this._btnVisszaru = new Button();
            this._leveslablon = new Button();
            this.ckbNyomtatas4 = new CheckBox();
            this.ckbNyomtatas3 = new CheckBox();
            this.ckbNyomtatas2 = new CheckBox();
            this.ckbNyomtatas1 = new CheckBox();
            this._torles = new Button();
            this.btnKeszpenzzelKiegyenlit = new Button();
            this.dtpKiegyenlitesDatuma = new DateTimePicker();
            this.btnKovetkezo = new Button();
            this.btnElozo = new Button();
            this.lblKiegyenlitesDatuma = new Label();
            this.txbKiegyenlitesDatuma = new TextBox();
            this.lblExtraMegjegyzes = new Label();
            this.btnExtramegjegyzestModosit = new Button();
            this.txbExtraMegjegyzes = new TextBox();
            this.lblAmiketLezart = new Label();
            this.lbAmiketLezart = new ListBox();
            this.btnExport = new Button();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.szamlaTetelDgw1 = new SzamlaTetelDgw();
            this._htmlNyomtatas = new Button();
            ((ISupportInitialize)(this.dgwTorlesztesek)).BeginInit();
            ((ISupportInitialize)(this.nudPeldanyszam)).BeginInit();
            this._panelTop.SuspendLayout();
            this._mozgPanel.SuspendLayout();
            ((ISupportInitialize)(this.szamlaTetelDgw1)).BeginInit();
            this.SuspendLayout();
            // 
            // txbKelt
            // 
            this.txbKelt.Location = new System.Drawing.Point(349, 8);
            this.txbKelt.Name = "txbKelt";
            this.txbKelt.Size = new System.Drawing.Size(126, 20);
            this.txbKelt.TabIndex = 0;
            // 
            // txbVevo
            // 
            this.txbVevo.Location = new System.Drawing.Point(97, 29);
            this.txbVevo.Name = "txbVevo";
            this.txbVevo.Size = new System.Drawing.Size(126, 20);
            this.txbVevo.TabIndex = 1;
            // 
            // txbFelhasznalo
            // 
            this.txbFelhasznalo.Location = new System.Drawing.Point(97, 50);
            this.txbFelhasznalo.Name = "txbFelhasznalo";
            this.txbFelhasznalo.Size = new System.Drawing.Size(126, 20);
            this.txbFelhasznalo.TabIndex = 2;
            // 
            // txbSorszam
            // 
            this.txbSorszam.Location = new System.Drawing.Point(97, 8);
            this.txbSorszam.Name = "txbSorszam";
            this.txbSorszam.Size = new System.Drawing.Size(126, 20);
            this.txbSorszam.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(229, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Kelt";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Vevő";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Felhasználó";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Sorszám";
            // 
            // lblFizMod
            // 
            this.lblFizMod.AutoSize = true;
            this.lblFizMod.Location = new System.Drawing.Point(5, 95);
            this.lblFizMod.Name = "lblFizMod";
            this.lblFizMod.Size = new System.Drawing.Size(65, 13);
            this.lblFizMod.TabIndex = 15;
            this.lblFizMod.Text = "Fizetési mód";
            // 
            // lblTeljesOsszeg
            // 
            this.lblTeljesOsszeg.AutoSize = true;
            this.lblTeljesOsszeg.Location = new System.Drawing.Point(5, 74);
            this.lblTeljesOsszeg.Name = "lblTeljesOsszeg";
            this.lblTeljesOsszeg.Size = new System.Drawing.Size(71, 13);
            this.lblTeljesOsszeg.TabIndex = 14;
            this.lblTeljesOsszeg.Text = "Teljes összeg";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 116);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "Raktár";
            // 
            // txbFizMod
            // 
            this.txbFizMod.Location = new System.Drawing.Point(97, 92);
            this.txbFizMod.Name = "txbFizMod";
            this.txbFizMod.Size = new System.Drawing.Size(126, 20);
            this.txbFizMod.TabIndex = 11;
            // 
            // txbTeljesOsszeg
            // 
            this.txbTeljesOsszeg.Location = new System.Drawing.Point(97, 71);
            this.txbTeljesOsszeg.Name = "txbTeljesOsszeg";
            this.txbTeljesOsszeg.Size = new System.Drawing.Size(126, 20);
            this.txbTeljesOsszeg.TabIndex = 10;
            // 
            // txbRaktar
            // 
            this.txbRaktar.Location = new System.Drawing.Point(97, 113);
            this.txbRaktar.Name = "txbRaktar";
            this.txbRaktar.Size = new System.Drawing.Size(126, 20);
            this.txbRaktar.TabIndex = 8;
            // 
            // ckbKiegyenlitett
            // 
            this.ckbKiegyenlitett.AutoSize = true;
            this.ckbKiegyenlitett.Enabled = false;
            this.ckbKiegyenlitett.Location = new System.Drawing.Point(232, 115);
            this.ckbKiegyenlitett.Name = "ckbKiegyenlitett";
            this.ckbKiegyenlitett.Size = new System.Drawing.Size(85, 17);
            this.ckbKiegyenlitett.TabIndex = 16;
            this.ckbKiegyenlitett.Text = "Kiegyenlített";
            this.ckbKiegyenlitett.UseVisualStyleBackColor = true;
            // 
            // lblElozoSorszam
            // 
            this.lblElozoSorszam.AutoSize = true;
            this.lblElozoSorszam.Location = new System.Drawing.Point(229, 95);
            this.lblElozoSorszam.Name = "lblElozoSorszam";
            this.lblElozoSorszam.Size = new System.Drawing.Size(115, 13);
            this.lblElozoSorszam.TabIndex = 22;
            this.lblElozoSorszam.Text = "Előző számla sorszáma";
            // 
            // txbElozoSorszam
            // 
            this.txbElozoSorszam.Location = new System.Drawing.Point(349, 92);
            this.txbElozoSorszam.Name = "txbElozoSorszam";
            this.txbElozoSorszam.Size = new System.Drawing.Size(126, 20);
            this.txbElozoSorszam.TabIndex = 18;
            // 
            // dgwTorlesztesek
            // 
            this.dgwTorlesztesek.AllowUserToAddRows = false;
            this.dgwTorlesztesek.AllowUserToDeleteRows = false;
            this.dgwTorlesztesek.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwTorlesztesek.Columns.AddRange(new DataGridViewColumn[] {
            this.Datum,
            this.Osszeg});
            this.dgwTorlesztesek.Location = new System.Drawing.Point(480, 33);
            this.dgwTorlesztesek.Name = "dgwTorlesztesek";
            this.dgwTorlesztesek.ReadOnly = true;
            this.dgwTorlesztesek.Size = new System.Drawing.Size(243, 98);
            this.dgwTorlesztesek.TabIndex = 25;
            // 
            // Datum
            // 
            this.Datum.HeaderText = "Dátum";
            this.Datum.Name = "Datum";
            this.Datum.ReadOnly = true;
            // 
            // Osszeg
            // 
            this.Osszeg.HeaderText = "Összeg";
            this.Osszeg.Name = "Osszeg";
            this.Osszeg.ReadOnly = true;
            // 
            // lblTorlesztesek
            // 
            this.lblTorlesztesek.AutoSize = true;
            this.lblTorlesztesek.Location = new System.Drawing.Point(481, 12);
            this.lblTorlesztesek.Name = "lblTorlesztesek";
            this.lblTorlesztesek.Size = new System.Drawing.Size(67, 13);
            this.lblTorlesztesek.TabIndex = 35;
            this.lblTorlesztesek.Text = "Törlesztések";
            // 
            // lblTeljDatuma
            // 
            this.lblTeljDatuma.AutoSize = true;
            this.lblTeljDatuma.Location = new System.Drawing.Point(229, 32);
            this.lblTeljDatuma.Name = "lblTeljDatuma";
            this.lblTeljDatuma.Size = new System.Drawing.Size(91, 13);
            this.lblTeljDatuma.TabIndex = 41;
            this.lblTeljDatuma.Text = "Teljesítés dátuma";
            // 
            // txbTeljDatum
            // 
            this.txbTeljDatum.Location = new System.Drawing.Point(349, 29);
            this.txbTeljDatum.Name = "txbTeljDatum";
            this.txbTeljDatum.Size = new System.Drawing.Size(126, 20);
            this.txbTeljDatum.TabIndex = 42;
            // 
            // lblFizHatIdo
            // 
            this.lblFizHatIdo.AutoSize = true;
            this.lblFizHatIdo.Location = new System.Drawing.Point(229, 53);
            this.lblFizHatIdo.Name = "lblFizHatIdo";
            this.lblFizHatIdo.Size = new System.Drawing.Size(83, 13);
            this.lblFizHatIdo.TabIndex = 43;
            this.lblFizHatIdo.Text = "Fizetési határidő";
            // 
            // txbFizHatIdo
            // 
            this.txbFizHatIdo.Location = new System.Drawing.Point(349, 50);
            this.txbFizHatIdo.Name = "txbFizHatIdo";
            this.txbFizHatIdo.Size = new System.Drawing.Size(126, 20);
            this.txbFizHatIdo.TabIndex = 44;
            // 
            // lblEddigiNyomtatasok
            // 
            this.lblEddigiNyomtatasok.AutoSize = true;
            this.lblEddigiNyomtatasok.Location = new System.Drawing.Point(884, 6);
            this.lblEddigiNyomtatasok.Name = "lblEddigiNyomtatasok";
            this.lblEddigiNyomtatasok.Size = new System.Drawing.Size(99, 13);
            this.lblEddigiNyomtatasok.TabIndex = 46;
            this.lblEddigiNyomtatasok.Text = "Eddigi nyomtatások";
            // 
            // btnNyomtatasiElonezet
            // 
            this.btnNyomtatasiElonezet.Location = new System.Drawing.Point(887, 65);
            this.btnNyomtatasiElonezet.Name = "btnNyomtatasiElonezet";
            this.btnNyomtatasiElonezet.Size = new System.Drawing.Size(98, 27);
            this.btnNyomtatasiElonezet.TabIndex = 9;
            this.btnNyomtatasiElonezet.Text = "Előnézet";
            this.btnNyomtatasiElonezet.UseVisualStyleBackColor = true;
            this.btnNyomtatasiElonezet.Click += new EventHandler(this.btnNyomtatasiElonezet_Click);
            // 
            // nudPeldanyszam
            // 
            this.nudPeldanyszam.Location = new System.Drawing.Point(942, 44);
            this.nudPeldanyszam.Name = "nudPeldanyszam";
            this.nudPeldanyszam.Size = new System.Drawing.Size(36, 20);
            this.nudPeldanyszam.TabIndex = 8;
            // 
            // btnRaktarjegyNyomtatasa
            // 
            this.btnRaktarjegyNyomtatasa.Location = new System.Drawing.Point(727, 131);
            this.btnRaktarjegyNyomtatasa.Name = "btnRaktarjegyNyomtatasa";
            this.btnRaktarjegyNyomtatasa.Size = new System.Drawing.Size(79, 25);
            this.btnRaktarjegyNyomtatasa.TabIndex = 7;
            this.btnRaktarjegyNyomtatasa.Text = "Raktárjegy";
            this.btnRaktarjegyNyomtatasa.UseVisualStyleBackColor = true;
            this.btnRaktarjegyNyomtatasa.Click += new EventHandler(this.btnRaktarjegyNyomtatasa_Click);
            // 
            // btnNyomtat
            // 
            this.btnNyomtat.Location = new System.Drawing.Point(887, 91);
            this.btnNyomtat.Name = "btnNyomtat";
            this.btnNyomtat.Size = new System.Drawing.Size(98, 35);
            this.btnNyomtat.TabIndex = 6;
            this.btnNyomtat.Text = "Nyomtatás";
            this.btnNyomtat.UseVisualStyleBackColor = true;
            this.btnNyomtat.Click += new EventHandler(this.btnNyomtat_Click);
            // 
            // btnReszletfizetestRegisztral
            // 
            this.btnReszletfizetestRegisztral.Location = new System.Drawing.Point(593, 6);
            this.btnReszletfizetestRegisztral.Name = "btnReszletfizetestRegisztral";
            this.btnReszletfizetestRegisztral.Size = new System.Drawing.Size(130, 23);
            this.btnReszletfizetestRegisztral.TabIndex = 2;
            this.btnReszletfizetestRegisztral.Text = "Részletfizetést rögzítése";
            this.btnReszletfizetestRegisztral.UseVisualStyleBackColor = true;
            this.btnReszletfizetestRegisztral.Click += new EventHandler(this.btnReszletfizetestRegisztral_Click);
            // 
            // btnKiegyenlit
            // 
            this.btnKiegyenlit.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnKiegyenlit.Location = new System.Drawing.Point(497, 159);
            this.btnKiegyenlit.Name = "btnKiegyenlit";
            this.btnKiegyenlit.Size = new System.Drawing.Size(88, 35);
            this.btnKiegyenlit.TabIndex = 1;
            this.btnKiegyenlit.Text = "Kiegyenlít";
            this.btnKiegyenlit.UseVisualStyleBackColor = false;
            this.btnKiegyenlit.Click += new EventHandler(this.btnKiegyenlit_Click);
            // 
            // _panelTop
            // 
            this._panelTop.Controls.Add(this._mozgPanel);
            this._panelTop.Controls.Add(this.button1);
            this._panelTop.Controls.Add(this._pdfUgyfelnek);
            this._panelTop.Controls.Add(this.tetellistaNyomtatasaButton);
            this._panelTop.Controls.Add(this._btnUzletbolKivisz);
            this._panelTop.Controls.Add(this._ckbUzletbenVanMeg);
            this._panelTop.Controls.Add(this._btnTulajdonsagok);
            this._panelTop.Controls.Add(this.btnPDFNyomtatas);
            this._panelTop.Controls.Add(this.lblPeldany);
            this._panelTop.Controls.Add(this.btnRaktarjegyNyomtatasa);
            this._panelTop.Controls.Add(this._htmlNyomtatas);
            this._panelTop.Controls.Add(this.btnNyomtatasiElonezet);
            this._panelTop.Controls.Add(this._btnVisszaru);
            this._panelTop.Controls.Add(this._leveslablon);
            this._panelTop.Controls.Add(this.btnNyomtat);
            this._panelTop.Controls.Add(this.ckbNyomtatas4);
            this._panelTop.Controls.Add(this.nudPeldanyszam);
            this._panelTop.Controls.Add(this.ckbNyomtatas3);
            this._panelTop.Controls.Add(this.ckbNyomtatas2);
            this._panelTop.Controls.Add(this.ckbNyomtatas1);
            this._panelTop.Controls.Add(this._torles);
            this._panelTop.Controls.Add(this.btnKeszpenzzelKiegyenlit);
            this._panelTop.Controls.Add(this.dtpKiegyenlitesDatuma);
            this._panelTop.Controls.Add(this.btnKovetkezo);
            this._panelTop.Controls.Add(this.btnElozo);
            this._panelTop.Controls.Add(this.lblKiegyenlitesDatuma);
            this._panelTop.Controls.Add(this.txbKiegyenlitesDatuma);
            this._panelTop.Controls.Add(this.lblExtraMegjegyzes);
            this._panelTop.Controls.Add(this.btnExtramegjegyzestModosit);
            this._panelTop.Controls.Add(this.txbExtraMegjegyzes);
            this._panelTop.Controls.Add(this.lblAmiketLezart);
            this._panelTop.Controls.Add(this.lbAmiketLezart);
            this._panelTop.Controls.Add(this.btnExport);
            this._panelTop.Controls.Add(this.label4);
            this._panelTop.Controls.Add(this.btnKiegyenlit);
            this._panelTop.Controls.Add(this.txbKelt);
            this._panelTop.Controls.Add(this.btnReszletfizetestRegisztral);
            this._panelTop.Controls.Add(this.txbVevo);
            this._panelTop.Controls.Add(this.txbFelhasznalo);
            this._panelTop.Controls.Add(this.lblEddigiNyomtatasok);
            this._panelTop.Controls.Add(this.txbSorszam);
            this._panelTop.Controls.Add(this.txbFizHatIdo);
            this._panelTop.Controls.Add(this.label1);
            this._panelTop.Controls.Add(this.lblFizHatIdo);
            this._panelTop.Controls.Add(this.label2);
            this._panelTop.Controls.Add(this.txbTeljDatum);
            this._panelTop.Controls.Add(this.label3);
            this._panelTop.Controls.Add(this.lblTeljDatuma);
            this._panelTop.Controls.Add(this.txbRaktar);
            this._panelTop.Controls.Add(this.txbTeljesOsszeg);
            this._panelTop.Controls.Add(this.txbFizMod);
            this._panelTop.Controls.Add(this.label8);
            this._panelTop.Controls.Add(this.lblTorlesztesek);
            this._panelTop.Controls.Add(this.lblTeljesOsszeg);
            this._panelTop.Controls.Add(this.lblFizMod);
            this._panelTop.Controls.Add(this.ckbKiegyenlitett);
            this._panelTop.Controls.Add(this.txbElozoSorszam);
            this._panelTop.Controls.Add(this.lblElozoSorszam);
            this._panelTop.Controls.Add(this.dgwTorlesztesek);
            this._panelTop.Dock = DockStyle.Top;
            this._panelTop.Location = new System.Drawing.Point(0, 0);
            this._panelTop.Name = "_panelTop";
            this._panelTop.Size = new System.Drawing.Size(1310, 201);
            this._panelTop.TabIndex = 50;
            // 
            // _mozgPanel
            // 
            this._mozgPanel.Controls.Add(this.btnAtmozgat);
            this._mozgPanel.Controls.Add(this.label5);
            this._mozgPanel.Controls.Add(this.cbxHova);
            this._mozgPanel.Controls.Add(this.cbxHonnan);
            this._mozgPanel.Controls.Add(this.label6);
            this._mozgPanel.Location = new System.Drawing.Point(1148, 6);
            this._mozgPanel.Name = "_mozgPanel";
            this._mozgPanel.Size = new System.Drawing.Size(211, 188);
            this._mozgPanel.TabIndex = 403;
            this._mozgPanel.Visible = false;
            // 
            // btnAtmozgat
            // 
            this.btnAtmozgat.BackColor = System.Drawing.Color.Gold;
            this.btnAtmozgat.Location = new System.Drawing.Point(3, 81);
            this.btnAtmozgat.Name = "btnAtmozgat";
            this.btnAtmozgat.Size = new System.Drawing.Size(180, 46);
            this.btnAtmozgat.TabIndex = 125;
            this.btnAtmozgat.Text = "Listában szereplő tételek átmozgatása";
            this.btnAtmozgat.UseVisualStyleBackColor = false;
            this.btnAtmozgat.Click += new EventHandler(this.btnAtmozgat_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.TabIndex = 121;
            this.label5.Text = "Honnan";
            // 
            // cbxHova
            // 
            this.cbxHova.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxHova.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbxHova.FormattingEnabled = true;
            this.cbxHova.Location = new System.Drawing.Point(52, 43);
            this.cbxHova.Name = "cbxHova";
            this.cbxHova.Size = new System.Drawing.Size(130, 32);
            this.cbxHova.TabIndex = 122;
            // 
            // cbxHonnan
            // 
            this.cbxHonnan.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxHonnan.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbxHonnan.FormattingEnabled = true;
            this.cbxHonnan.Location = new System.Drawing.Point(52, 5);
            this.cbxHonnan.Name = "cbxHonnan";
            this.cbxHonnan.Size = new System.Drawing.Size(130, 32);
            this.cbxHonnan.TabIndex = 123;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 124;
            this.label6.Text = "Hova";
            // 
            // button1
            // 
            this.button1.BackgroundImage = BelsaVia.Properties.Resources.PartnerekKereseseTsbClick;
            this.button1.BackgroundImageLayout = ImageLayout.Center;
            this.button1.Location = new System.Drawing.Point(991, 146);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(48, 48);
            this.button1.TabIndex = 401;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // _pdfUgyfelnek
            // 
            this._pdfUgyfelnek.Location = new System.Drawing.Point(887, 159);
            this._pdfUgyfelnek.Name = "_pdfUgyfelnek";
            this._pdfUgyfelnek.Size = new System.Drawing.Size(98, 35);
            this._pdfUgyfelnek.TabIndex = 373;
            this._pdfUgyfelnek.Text = "PDF küldése e-mailben";
            this._pdfUgyfelnek.UseVisualStyleBackColor = true;
            this._pdfUgyfelnek.Click += new EventHandler(this._pdfUgyfelnek_Click);
            // 
            // tetellistaNyomtatasaButton
            // 
            this.tetellistaNyomtatasaButton.Location = new System.Drawing.Point(805, 131);
            this.tetellistaNyomtatasaButton.Name = "tetellistaNyomtatasaButton";
            this.tetellistaNyomtatasaButton.Size = new System.Drawing.Size(77, 25);
            this.tetellistaNyomtatasaButton.TabIndex = 372;
            this.tetellistaNyomtatasaButton.Text = "Tétellista";
            this.tetellistaNyomtatasaButton.UseVisualStyleBackColor = true;
            this.tetellistaNyomtatasaButton.Click += new EventHandler(this.tetellistaNyomtatasa_Click);
            // 
            // _btnUzletbolKivisz
            // 
            this._btnUzletbolKivisz.Location = new System.Drawing.Point(232, 159);
            this._btnUzletbolKivisz.Name = "_btnUzletbolKivisz";
            this._btnUzletbolKivisz.Size = new System.Drawing.Size(100, 35);
            this._btnUzletbolKivisz.TabIndex = 371;
            this._btnUzletbolKivisz.Text = "Üzletben maradt áru kiadása";
            this._btnUzletbolKivisz.UseVisualStyleBackColor = true;
            this._btnUzletbolKivisz.Visible = false;
            this._btnUzletbolKivisz.Click += new EventHandler(this.BtnUzletbolKiviszClick);
            // 
            // _ckbUzletbenVanMeg
            // 
            this._ckbUzletbenVanMeg.AutoSize = true;
            this._ckbUzletbenVanMeg.Enabled = false;
            this._ckbUzletbenVanMeg.Location = new System.Drawing.Point(349, 115);
            this._ckbUzletbenVanMeg.Name = "_ckbUzletbenVanMeg";
            this._ckbUzletbenVanMeg.Size = new System.Drawing.Size(103, 17);
            this._ckbUzletbenVanMeg.TabIndex = 370;
            this._ckbUzletbenVanMeg.Text = "Üzletben maradt";
            this._ckbUzletbenVanMeg.UseVisualStyleBackColor = true;
            this._ckbUzletbenVanMeg.Visible = false;
            // 
            // _btnTulajdonsagok
            // 
            this._btnTulajdonsagok.Location = new System.Drawing.Point(135, 159);
            this._btnTulajdonsagok.Name = "_btnTulajdonsagok";
            this._btnTulajdonsagok.Size = new System.Drawing.Size(94, 35);
            this._btnTulajdonsagok.TabIndex = 369;
            this._btnTulajdonsagok.Text = "Szállítási adatok";
            this._btnTulajdonsagok.UseVisualStyleBackColor = true;
            this._btnTulajdonsagok.Click += new EventHandler(this.BtnTulajdonsagokClick);
            // 
            // btnPDFNyomtatas
            // 
            this.btnPDFNyomtatas.Location = new System.Drawing.Point(887, 125);
            this.btnPDFNyomtatas.Name = "btnPDFNyomtatas";
            this.btnPDFNyomtatas.Size = new System.Drawing.Size(98, 35);
            this.btnPDFNyomtatas.TabIndex = 368;
            this.btnPDFNyomtatas.Text = "PDF nyomtatás";
            this.btnPDFNyomtatas.UseVisualStyleBackColor = true;
            this.btnPDFNyomtatas.Click += new EventHandler(this.btnPDFNyomtatas_Click);
            // 
            // lblPeldany
            // 
            this.lblPeldany.AutoSize = true;
            this.lblPeldany.Location = new System.Drawing.Point(884, 46);
            this.lblPeldany.Name = "lblPeldany";
            this.lblPeldany.Size = new System.Drawing.Size(45, 13);
            this.lblPeldany.TabIndex = 367;
            this.lblPeldany.Text = "Példány";
            // 
            // _btnVisszaru
            // 
            this._btnVisszaru.BackgroundImage = BelsaVia.Properties.Resources.HelyesbitoSzamlaToolStripMenuItemClick;
            this._btnVisszaru.BackgroundImageLayout = ImageLayout.Center;
            this._btnVisszaru.Location = new System.Drawing.Point(991, 52);
            this._btnVisszaru.Name = "_btnVisszaru";
            this._btnVisszaru.Size = new System.Drawing.Size(48, 48);
            this._btnVisszaru.TabIndex = 6;
            this._btnVisszaru.UseVisualStyleBackColor = true;
            this._btnVisszaru.Click += new EventHandler(this.button2_Click);
            // 
            // _leveslablon
            // 
            this._leveslablon.BackgroundImage = BelsaVia.Properties.Resources.LevelezesiCimlistaKesziteseToolStripMenuItem1Click;
            this._leveslablon.BackgroundImageLayout = ImageLayout.Center;
            this._leveslablon.Location = new System.Drawing.Point(991, 99);
            this._leveslablon.Name = "_leveslablon";
            this._leveslablon.Size = new System.Drawing.Size(48, 48);
            this._leveslablon.TabIndex = 6;
            this._leveslablon.UseVisualStyleBackColor = true;
            this._leveslablon.Click += new EventHandler(this._leveslablon_Click);
            // 
            // ckbNyomtatas4
            // 
            this.ckbNyomtatas4.AutoSize = true;
            this.ckbNyomtatas4.Enabled = false;
            this.ckbNyomtatas4.Location = new System.Drawing.Point(967, 22);
            this.ckbNyomtatas4.Name = "ckbNyomtatas4";
            this.ckbNyomtatas4.Size = new System.Drawing.Size(32, 17);
            this.ckbNyomtatas4.TabIndex = 366;
            this.ckbNyomtatas4.Text = "4";
            this.ckbNyomtatas4.UseVisualStyleBackColor = true;
            // 
            // ckbNyomtatas3
            // 
            this.ckbNyomtatas3.AutoSize = true;
            this.ckbNyomtatas3.Enabled = false;
            this.ckbNyomtatas3.Location = new System.Drawing.Point(940, 22);
            this.ckbNyomtatas3.Name = "ckbNyomtatas3";
            this.ckbNyomtatas3.Size = new System.Drawing.Size(32, 17);
            this.ckbNyomtatas3.TabIndex = 365;
            this.ckbNyomtatas3.Text = "3";
            this.ckbNyomtatas3.UseVisualStyleBackColor = true;
            // 
            // ckbNyomtatas2
            // 
            this.ckbNyomtatas2.AutoSize = true;
            this.ckbNyomtatas2.Enabled = false;
            this.ckbNyomtatas2.Location = new System.Drawing.Point(913, 22);
            this.ckbNyomtatas2.Name = "ckbNyomtatas2";
            this.ckbNyomtatas2.Size = new System.Drawing.Size(32, 17);
            this.ckbNyomtatas2.TabIndex = 364;
            this.ckbNyomtatas2.Text = "2";
            this.ckbNyomtatas2.UseVisualStyleBackColor = true;
            // 
            // ckbNyomtatas1
            // 
            this.ckbNyomtatas1.AutoSize = true;
            this.ckbNyomtatas1.Enabled = false;
            this.ckbNyomtatas1.Location = new System.Drawing.Point(887, 22);
            this.ckbNyomtatas1.Name = "ckbNyomtatas1";
            this.ckbNyomtatas1.Size = new System.Drawing.Size(32, 17);
            this.ckbNyomtatas1.TabIndex = 363;
            this.ckbNyomtatas1.Text = "1";
            this.ckbNyomtatas1.UseVisualStyleBackColor = true;
            // 
            // _torles
            // 
            this._torles.BackColor = System.Drawing.Color.DarkSalmon;
            this._torles.Enabled = false;
            this._torles.Location = new System.Drawing.Point(687, 159);
            this._torles.Name = "_torles";
            this._torles.Size = new System.Drawing.Size(91, 35);
            this._torles.TabIndex = 362;
            this._torles.Text = "Töröl";
            this._torles.UseVisualStyleBackColor = false;
            this._torles.Visible = false;
            this._torles.Click += new EventHandler(this._torles_Click);
            // 
            // btnKeszpenzzelKiegyenlit
            // 
            this.btnKeszpenzzelKiegyenlit.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnKeszpenzzelKiegyenlit.Location = new System.Drawing.Point(591, 159);
            this.btnKeszpenzzelKiegyenlit.Name = "btnKeszpenzzelKiegyenlit";
            this.btnKeszpenzzelKiegyenlit.Size = new System.Drawing.Size(91, 35);
            this.btnKeszpenzzelKiegyenlit.TabIndex = 362;
            this.btnKeszpenzzelKiegyenlit.Text = "Készpénzzel kiegyenlít";
            this.btnKeszpenzzelKiegyenlit.UseVisualStyleBackColor = false;
            this.btnKeszpenzzelKiegyenlit.Visible = false;
            this.btnKeszpenzzelKiegyenlit.Click += new EventHandler(this.btnKeszpenzzelKiegyenlit_Click);
            // 
            // dtpKiegyenlitesDatuma
            // 
            this.dtpKiegyenlitesDatuma.Format = DateTimePickerFormat.Short;
            this.dtpKiegyenlitesDatuma.Location = new System.Drawing.Point(388, 160);
            this.dtpKiegyenlitesDatuma.Name = "dtpKiegyenlitesDatuma";
            this.dtpKiegyenlitesDatuma.Size = new System.Drawing.Size(103, 20);
            this.dtpKiegyenlitesDatuma.TabIndex = 361;
            // 
            // btnKovetkezo
            // 
            this.btnKovetkezo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnKovetkezo.Location = new System.Drawing.Point(66, 159);
            this.btnKovetkezo.Name = "btnKovetkezo";
            this.btnKovetkezo.Size = new System.Drawing.Size(54, 35);
            this.btnKovetkezo.TabIndex = 360;
            this.btnKovetkezo.Text = ">>>";
            this.btnKovetkezo.UseVisualStyleBackColor = false;
            this.btnKovetkezo.Visible = false;
            this.btnKovetkezo.Click += new EventHandler(this.btnKovetkezo_Click);
            // 
            // btnElozo
            // 
            this.btnElozo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnElozo.Location = new System.Drawing.Point(6, 159);
            this.btnElozo.Name = "btnElozo";
            this.btnElozo.Size = new System.Drawing.Size(54, 35);
            this.btnElozo.TabIndex = 359;
            this.btnElozo.Text = "<<<";
            this.btnElozo.UseVisualStyleBackColor = false;
            this.btnElozo.Visible = false;
            this.btnElozo.Click += new EventHandler(this.btnElozo_Click);
            // 
            // lblKiegyenlitesDatuma
            // 
            this.lblKiegyenlitesDatuma.AutoSize = true;
            this.lblKiegyenlitesDatuma.Location = new System.Drawing.Point(229, 73);
            this.lblKiegyenlitesDatuma.Name = "lblKiegyenlitesDatuma";
            this.lblKiegyenlitesDatuma.Size = new System.Drawing.Size(103, 13);
            this.lblKiegyenlitesDatuma.TabIndex = 55;
            this.lblKiegyenlitesDatuma.Text = "Kiegyenlítés dátuma";
            this.lblKiegyenlitesDatuma.Visible = false;
            // 
            // txbKiegyenlitesDatuma
            // 
            this.txbKiegyenlitesDatuma.Location = new System.Drawing.Point(349, 71);
            this.txbKiegyenlitesDatuma.Name = "txbKiegyenlitesDatuma";
            this.txbKiegyenlitesDatuma.Size = new System.Drawing.Size(126, 20);
            this.txbKiegyenlitesDatuma.TabIndex = 54;
            this.txbKiegyenlitesDatuma.Visible = false;
            // 
            // lblExtraMegjegyzes
            // 
            this.lblExtraMegjegyzes.AutoSize = true;
            this.lblExtraMegjegyzes.Location = new System.Drawing.Point(5, 136);
            this.lblExtraMegjegyzes.Name = "lblExtraMegjegyzes";
            this.lblExtraMegjegyzes.Size = new System.Drawing.Size(63, 13);
            this.lblExtraMegjegyzes.TabIndex = 53;
            this.lblExtraMegjegyzes.Text = "Megjegyzés";
            this.lblExtraMegjegyzes.Visible = false;
            // 
            // btnExtramegjegyzestModosit
            // 
            this.btnExtramegjegyzestModosit.Location = new System.Drawing.Point(595, 133);
            this.btnExtramegjegyzestModosit.Name = "btnExtramegjegyzestModosit";
            this.btnExtramegjegyzestModosit.Size = new System.Drawing.Size(128, 22);
            this.btnExtramegjegyzestModosit.TabIndex = 52;
            this.btnExtramegjegyzestModosit.Text = "Megjegyzést módosít";
            this.btnExtramegjegyzestModosit.UseVisualStyleBackColor = true;
            this.btnExtramegjegyzestModosit.Visible = false;
            this.btnExtramegjegyzestModosit.Click += new EventHandler(this.btnExtramegjegyzestModosit_Click);
            // 
            // txbExtraMegjegyzes
            // 
            this.txbExtraMegjegyzes.Location = new System.Drawing.Point(97, 134);
            this.txbExtraMegjegyzes.Name = "txbExtraMegjegyzes";
            this.txbExtraMegjegyzes.Size = new System.Drawing.Size(498, 20);
            this.txbExtraMegjegyzes.TabIndex = 51;
            this.txbExtraMegjegyzes.Visible = false;
            // 
            // lblAmiketLezart
            // 
            this.lblAmiketLezart.AutoSize = true;
            this.lblAmiketLezart.Location = new System.Drawing.Point(725, 6);
            this.lblAmiketLezart.Name = "lblAmiketLezart";
            this.lblAmiketLezart.Size = new System.Drawing.Size(97, 13);
            this.lblAmiketLezart.TabIndex = 50;
            this.lblAmiketLezart.Text = "Lezártak sorszámai";
            this.lblAmiketLezart.Visible = false;
            // 
            // lbAmiketLezart
            // 
            this.lbAmiketLezart.FormattingEnabled = true;
            this.lbAmiketLezart.Location = new System.Drawing.Point(728, 23);
            this.lbAmiketLezart.Name = "lbAmiketLezart";
            this.lbAmiketLezart.Size = new System.Drawing.Size(153, 108);
            this.lbAmiketLezart.TabIndex = 49;
            this.lbAmiketLezart.Visible = false;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.SkyBlue;
            this.btnExport.Location = new System.Drawing.Point(784, 159);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(98, 35);
            this.btnExport.TabIndex = 48;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Dátum";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Összeg";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // szamlaTetelDgw1
            // 
            this.szamlaTetelDgw1.AllowUserToAddRows = false;
            this.szamlaTetelDgw1.AllowUserToDeleteRows = false;
            this.szamlaTetelDgw1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.szamlaTetelDgw1.Dock = DockStyle.Fill;
            this.szamlaTetelDgw1.Location = new System.Drawing.Point(0, 201);
            this.szamlaTetelDgw1.Name = "szamlaTetelDgw1";
            this.szamlaTetelDgw1.ReadOnly = true;
            this.szamlaTetelDgw1.Size = new System.Drawing.Size(1310, 402);
            this.szamlaTetelDgw1.TabIndex = 51;
            this.szamlaTetelDgw1.CellMouseClick += new DataGridViewCellMouseEventHandler(this.szamlaTetelDgw1_CellMouseClick);
            // 
            // _htmlNyomtatas
            // 
            this._htmlNyomtatas.Location = new System.Drawing.Point(1044, 66);
            this._htmlNyomtatas.Name = "_htmlNyomtatas";
            this._htmlNyomtatas.Size = new System.Drawing.Size(98, 27);
            this._htmlNyomtatas.TabIndex = 9;
            this._htmlNyomtatas.Text = "HTML nyomtatás";
            this._htmlNyomtatas.UseVisualStyleBackColor = true;
            this._htmlNyomtatas.Click += new EventHandler(this._htmlNyomtatas_Click);
            // 
            // szamlaAdatai
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1310, 603);
            this.Controls.Add(this.szamlaTetelDgw1);
            this.Controls.Add(this._panelTop);
            this.KeyPreview = true;
            this.Name = "szamlaAdatai";
            this.Text = "Számla adatai";
            this.KeyDown += new KeyEventHandler(this.szamlaAdatai_KeyDown);
            ((ISupportInitialize)(this.dgwTorlesztesek)).EndInit();
            ((ISupportInitialize)(this.nudPeldanyszam)).EndInit();
            this._panelTop.ResumeLayout(false);
            this._panelTop.PerformLayout();
            this._mozgPanel.ResumeLayout(false);
            this._mozgPanel.PerformLayout();
            ((ISupportInitialize)(this.szamlaTetelDgw1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
