/*
 * Provides a search window for business documents (invoices, delivery notes and other types). The
 * filter controls are read into a SzamlaSzuro, and the results are shown either as whole documents
 * in DGWSzamlak or as their line items in DGWSzamlatetelek. Both grids sit in panel1, and only one
 * is visible at a time. The constructor fills the combo boxes and the type list first; each search
 * then runs CreateSzuroFromInput, loads the data, updates the overflow warning and the gross-total
 * label, and stores the filter in _aktSzuro. Derived forms can preselect document types, pass a
 * callback in Delegat, and use the optional button through BtnFakultativClick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Keresesek
{
    class BizonylatokKeresese : Form
    {
        #region Fields 

        public delegate void HasznotSzamolDelegate(SzamlaSzuro szuro);

        /// <summary>
        /// Every document type this window knows about, filled once in the static constructor; it
        /// is the type list offered when the caller passes no types of its own.
        /// </summary>
        private static readonly List<Szamlatipus> KezelendoSzamlatipusok;
        /// <summary>
        /// When true, a right-click opens the document details as a modal dialog instead of an MDI
        /// child.
        /// </summary>
        private readonly bool _modalisAblakbanSzamla;

        /// <summary>
        /// Item-level grid, shown instead of DGWSzamlak when the itemised checkbox is set; its
        /// extra columns are added on the first itemised search.
        /// </summary>
        protected Controls.SzamlaTetelDgw DGWSzamlatetelek = new Controls.SzamlaTetelDgw();
        /// <summary>
        /// Filter of the most recent search, set at the end of RefreshDatagridviewAndLoadData and
        /// read by the user-statistics button.
        /// </summary>
        protected SzamlaSzuro _aktSzuro;
        /// <summary>
        /// Optional callback that SetBruttoOsszeg calls with every result set it totals, so a
        /// derived form can react to each search.
        /// </summary>
        protected Action<IEnumerable<Szamlak.AbsztraktSzamla>> Delegat;
        /// <summary>
        /// True until the first itemised search has added the extra columns and hooked the
        /// cell-value handler, which must happen only once.
        /// </summary>
        private bool _first = true;
        /// <summary>
        /// Maps each listed item to the document it came from, so the virtual columns of the item
        /// grid can show document fields; rebuilt on every itemised search.
        /// </summary>
        protected Dictionary<Szamlak.SzamlaTetel, Szamlak.AbsztraktSzamla> DicsSzamlatetelSzamla = new Dictionary<Szamlak.SzamlaTetel, Szamlak.AbsztraktSzamla>();
        /// <summary>
        /// Document grid; created only when the constructor is asked for the default grid,
        /// otherwise it stays null until something else assigns it, and the search, export and key
        /// handlers dereference it.
        /// </summary>
        public SzamlaDgw DGWSzamlak;
        /// <summary>
        /// Document picked with the "Számla kiválasztása" button; when set, it goes into the filter
        /// as SzamlaKeressukMiketZartLe.
        /// </summary>
        protected Szamlak.Szamla KivalasztottSzamla;
        /// <summary>
        /// When true, CreateSzuroFromInput leaves the filter's CsakLezaratlan untouched and ignores
        /// the "Lezáratlanok" checkbox.
        /// </summary>
        protected bool NemcsakLezaratlanok;
        /// <summary>
        /// Chosen customer; null means no customer filter, and it is copied into the filter's Vevo
        /// on each search.
        /// </summary>
        protected Partner partner;
        /// <summary>
        /// Mirrors ckbTetelesen and chooses between the document view and the item view on the next
        /// search.
        /// </summary>
        private bool _tetelesen;
        /// <summary>
        /// Closing or year selection from the year-switch dialog, passed unchanged into every
        /// filter.
        /// </summary>
        private Zaras _zaras;

        private System.ComponentModel.IContainer components;

        protected Panel panelHaszon;
        protected Label lblHaszon;
        protected Label lblOsszesenBrutto;
        protected Label lblOsszesenNetto;
        protected Label lblBeszerzesiArNetto;
        protected Label lblHaszonNetto;
        protected Label lblNetto;
        protected Label lblBrutto;
        protected Label lblBeszerzesiAr;
        protected Panel panel2;
        protected Panel panel1;
        protected GroupBox _gpTop;
        protected CheckBox _ckbElozmenyekkel;
        protected CheckBox _ckbCsakExportraKeszult;
        protected Label LblEv;
        protected Button BtnZarasValtas;
        protected CheckBox ckbNyomtatasArakkal;
        protected CheckBox ckbRaktarjegy;
        protected CheckBox _ckbUzletbenMarad;
        protected CheckBox ckbOsszesetKijelol;
        protected Button _btnBizonylatReszletei;
        protected GroupBox gpDatumraSzures;
        protected RadioButton rbFizetesiHatarido;
        protected RadioButton rbTeljesitesreSzur;
        protected RadioButton rbKiegyenlitesreSzur;
        protected RadioButton rbNincsDatumraSzures;
        protected RadioButton rbKeltreSzur;
        protected Label label3;
        protected Label label2;
        protected NumericUpDown nudPeldanyszam;
        protected Label lblPeldanyszam;
        protected CheckBox ckbCsakLezaratlan;
        protected Label label4;
        protected TextBox txbGyariSzamok;
        protected CheckBox ckbOsszesSzamlatCheckol;
        protected CheckedListBox ckblSzamlaTipusa;
        protected ComboBox cbPartnercsoport;
        protected CheckBox ckbTetelesen;
        protected Label lblPenznem;
        protected ComboBox cbPenznem;
        protected ComboBox cbRaktar;
        protected Button btnSzamlaTorles;
        protected TextBox txbSzamla;
        protected Button btnSzamlaKivalasztasa;
        protected Button btnFelhasznaloStatisztikai;
        protected ComboBox cbFelhasznalo;
        /// <summary>
        /// Red "list not complete" label, shown when a search returns exactly the configured
        /// database row limit.
        /// </summary>
        public Label lblTulcsordulas;
        protected Button btnKivalasztasTorlese;
        protected Button btnExport;
        protected Button btnFakultativ;
        protected Label lblSzamlaTipusa;
        protected TextBox txbPartner;
        protected Button btnPartnerKivalasztasa;
        protected Label lblFizMod;
        protected ComboBox cbFizetesiMod;
        protected Label lblKiegyenlites;
        protected ComboBox cbKiegyenlitett;
        protected CheckBox ckbLejart;
        protected Label lblKotojel;
        protected Label lblSzamlaOsszege;
        internal TextBox txbSzamlaOsszegeIg;
        internal TextBox txbSzamlaOsszegeTol;
        protected TextBox txbBizonylatAzonositoja;
        protected Label label1;
        internal DateTimePicker dtpDatumraIg;
        internal DateTimePicker dtpDatumraTol;
        internal Button btnKeres;
        protected ComboBox cbuzletek;
        protected Label lbVegosszeg;
        protected CheckBox adougyiCheckBox;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Fills the list of handled types once per process; the order here is the order shown in
        /// the type checklist when no types are passed in.
        /// </summary>
        static BizonylatokKeresese()
        {
            KezelendoSzamlatipusok = new List<Szamlatipus>();
            KezelendoSzamlatipusok.Add(Szamlatipus.arajanlat);
            KezelendoSzamlatipusok.Add(Szamlatipus.bizomanyikihelyezes);
            KezelendoSzamlatipusok.Add(Szamlatipus.bizomanyikihelyezes_torolt);
            KezelendoSzamlatipusok.Add(Szamlatipus.bizomanyivisszahelyezes);
            KezelendoSzamlatipusok.Add(Szamlatipus.elolegszamla);
            KezelendoSzamlatipusok.Add(Szamlatipus.foglalas);
            KezelendoSzamlatipusok.Add(Szamlatipus.gyujtoszamla);
            KezelendoSzamlatipusok.Add(Szamlatipus.gyujtoszamla_torolt);
            KezelendoSzamlatipusok.Add(Szamlatipus.helyesbitoszamla);
            KezelendoSzamlatipusok.Add(Szamlatipus.helyesbitosztorno);
            KezelendoSzamlatipusok.Add(Szamlatipus.pozitivsztornoszamla);
            KezelendoSzamlatipusok.Add(Szamlatipus.proforma);
            KezelendoSzamlatipusok.Add(Szamlatipus.szallitolevel);
            KezelendoSzamlatipusok.Add(Szamlatipus.szallitolevel_kezelt);
            KezelendoSzamlatipusok.Add(Szamlatipus.szamla);
            KezelendoSzamlatipusok.Add(Szamlatipus.szamlatomboseladas);
            KezelendoSzamlatipusok.Add(Szamlatipus.szamlatomboseladassztorno);
            KezelendoSzamlatipusok.Add(Szamlatipus.szamlatomboseladasvisszaru);
            KezelendoSzamlatipusok.Add(Szamlatipus.sztornoszamla);
            KezelendoSzamlatipusok.Add(Szamlatipus.termekminta);
            KezelendoSzamlatipusok.Add(Szamlatipus.termekminta_sztorno);
            KezelendoSzamlatipusok.Add(Szamlatipus.visszaru);
            KezelendoSzamlatipusok.Add(Szamlatipus.gyartoigarancia);
        }

        /// <summary>
        /// Default window: standard title, default document grid, no selection column, all handled
        /// types, non-modal details.
        /// </summary>
        public BizonylatokKeresese() : this(null, true) {}

        public BizonylatokKeresese(string title, bool alapertelmezettDgw)
            : this(title, alapertelmezettDgw, false, new List<Szamlatipus>(), false) {}

        /// <summary>
        /// Caller-supplied types, if any, replace the default type list; kijeloloOszloppal is
        /// passed on to the SzamlaDgw constructor.
        /// </summary>
        public BizonylatokKeresese(string title, bool alapertelmezettDgw, bool kijeloloOszloppal,
                                   List<Szamlatipus> szurendoTipusok, bool modalisAblakbanSzamla)
        {
            // Any exception during setup is shown as a message, so the window may still open with
            // some controls unfilled.
            try
            {
                InitializeComponent();

                if (title != null)
                {
                    Text = title;
                }
                else
                {
                    Text = "Bizonylatok keresése";
                }
                _modalisAblakbanSzamla = modalisAblakbanSzamla;

                // Index 0 is "Összes" in the designer items, so no settlement filter applies by
                // default.
                cbKiegyenlitett.SelectedIndex = 0;
                RaktarakkalFeltolt();
                UzletekkelFeltolt();
                PenznemekkelFeltolt();
                FelhasznalokkalFeltolt();
                PartnercsoportokatFeltolt();
                FizetesiModotFeltolt();
                szamlatipusokatFeltolt(szurendoTipusok);
                partner = null;
                var ma = DateTime.Now;
                // The from-date is set to midnight today and the to-date to the current time, so
                // the default Kelt filter covers today.
                dtpDatumraTol.Value = new DateTime(ma.Year, ma.Month, ma.Day);
                dtpDatumraIg.Value = DateTime.Now;

                if (alapertelmezettDgw)
                {
                    // The grid is placed by DGWSzamlakInitBeallitasai, which docks it to fill
                    // panel1; the point and size given here are overridden by that.
                    DGWSzamlak =
                        new SzamlaDgw(new List<Szamlak.AbsztraktSzamla>(), this,
                                      new Point(12, 183), new Size(894, 375), kijeloloOszloppal, true);
                    DGWSzamlakInitBeallitasai();
                    ckbOsszesSzamlatCheckol.Enabled = true;
                }

                // Shares panel1 with DGWSzamlak; both fill the panel, and the search toggles their
                // Visible flags to choose one.
                DGWSzamlatetelek.Parent = panel1;
                DGWSzamlatetelek.Dock = DockStyle.Fill;

                // With a barcode reader configured, the date filter starts on "Nincs szűrés", so a
                // scanned identifier is found whatever its date.
                if (MainWindow.CurrentApp.FelhasznaloiBeallitasok.VonalkodLeolvaso)
                {
                    rbNincsDatumraSzures.Checked = true;
                    txbBizonylatAzonositoja.Select();
                }
                txbBizonylatAzonositoja.Select();
            }
            catch (Exception exc)
            {
                MainWindow.HibaUzenet("Hiba: " + exc.Message);
            }
        }

        /// <summary>
        /// The "Összes üzlet" string goes first at index 0 and is selected before the shop entries
        /// are appended; CreateSzuroFromInput relies on index 0 meaning no shop filter.
        /// </summary>
        private void UzletekkelFeltolt()
        {
            cbuzletek.Items.Add("Összes üzlet");
            cbuzletek.SelectedIndex = 0;
            foreach (var kvp in Adattar.UzletekAdatai)
            {
                cbuzletek.Items.Add(kvp);
            }
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Docks the document grid into panel1, wires right-click details and the virtual Orszag
        /// and Adoszam cells, then sets the overflow label from the row count.
        /// </summary>
        protected void DGWSzamlakInitBeallitasai()
        {
            DGWSzamlak.Parent = panel1;
            DGWSzamlak.Dock = DockStyle.Fill;
            DGWSzamlak.CellMouseClick += dgwSzamlak_CellMouseClick;

            DGWSzamlak.CellValueNeeded += DGWSzamlakCellValueNeeded;
            TulcsordulastAllit();
        }

        /// <summary>
        /// Right-click on a data row opens that document's details along with the full result list;
        /// RowIndex is -1 for the header row, which the check skips.
        /// </summary>
        private void dgwSzamlak_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var id = -1;
            if (e.Button == MouseButtons.Right)
            {
                if ((id = e.RowIndex) >= 0)
                {
                    if (_modalisAblakbanSzamla)
                    {
                        var a =
                            new szamlaAdatai((Szamlak.AbsztraktSzamla) DGWSzamlak.Rows[id].DataBoundItem,
                                              DGWSzamlak.getSzamlak());
                        a.ShowDialog();
                    }
                    else
                    {
                        MainWindow.CurrentApp.MDIShow(typeof (szamlaAdatai),
                                                      new[] {DGWSzamlak.Rows[id].DataBoundItem, DGWSzamlak.getSzamlak()});
                    }
                }
            }
        }

        /// <summary>
        /// Adds the types' descriptions to the checklist and checks them all; the default list
        /// skips termekminta and termekminta_sztorno, so 21 of the 23 handled types are offered.
        /// </summary>
        private void szamlatipusokatFeltolt(List<Szamlatipus> szurendoTipusok)
        {
            if (szurendoTipusok.Count > 0)
            {
                foreach (var t in szurendoTipusok)
                {
                    ckblSzamlaTipusa.Items.Add(EnumHelper<Szamlatipus>.GetEnumDescription(t.ToString()));
                }
                SetCkblSzamlatipusAllChecked(true);
            }
            else
            {
                foreach (var szamlatipus in KezelendoSzamlatipusok)
                {
                    if (szamlatipus != Szamlatipus.termekminta && szamlatipus != Szamlatipus.termekminta_sztorno)
                    {
                        ckblSzamlaTipusa.Items.Add(EnumHelper<Szamlatipus>.GetEnumDescription(szamlatipus.ToString()));
                    }
                }
                SetCkblSzamlatipusAllChecked(true);
            }
        }

        protected void SetCkblSzamlatipusAllChecked(bool isChecked)
        {
            for (int i = 0; i < ckblSzamlaTipusa.Items.Count; i++)
                ckblSzamlaTipusa.SetItemChecked(i, isChecked);
        }

        /// <summary>
        /// Finds a type by comparing its description text with the item strings; returns -1 when
        /// the type is not in the list.
        /// </summary>
        protected int GetIndexOfCkblSzamlatipus(Szamlatipus tipus)
        {
            for (int i = 0; i < ckblSzamlaTipusa.Items.Count; i++)
            {
                if (ckblSzamlaTipusa.Items[i].ToString() == EnumHelper<Szamlatipus>.GetEnumDescription(tipus.ToString()))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// First sets every item to the opposite of check, then sets the listed types to check.
        /// With check true only the listed types stay checked; with false all except them are
        /// checked. Types missing from the list give -1 and are skipped, and the list is then
        /// locked.
        /// </summary>
        protected void SetCkblSzamlatipusChecked(List<Szamlatipus> tipusok, bool check = true)
        {
            SetCkblSzamlatipusAllChecked(!check);
            var indexek = from type in tipusok
                          select GetIndexOfCkblSzamlatipus(type);
            indexek = from index in indexek
                      where index != -1
                      select index;

            foreach (var index in indexek)
                ckblSzamlaTipusa.SetItemChecked(index, check);
            ckblSzamlaTipusa.Enabled = false;
            lblSzamlaTipusa.Visible = true;
        }

        /// <summary>
        /// Adds every FizetesiMod value and selects the first, so a payment method is always part
        /// of the filter.
        /// </summary>
        private void FizetesiModotFeltolt()
        {
            foreach (FizetesiMod item in Enum.GetValues(typeof (FizetesiMod)))
            {
                cbFizetesiMod.Items.Add(item);
            }
            cbFizetesiMod.SelectedIndex = 0;
        }

        /// <summary>
        /// Index 0 is the "Összes partner" string, which CreateSzuroFromInput recognises by its
        /// text.
        /// </summary>
        private void PartnercsoportokatFeltolt()
        {
            cbPartnercsoport.Items.Add("Összes partner");
            foreach (var item in Adattar.getPartnerCsoportok(false))
            {
                cbPartnercsoport.Items.Add(item);
            }
            cbPartnercsoport.SelectedIndex = 0;
        }

        /// <summary>
        /// Handler of the hidden optional button; derived forms override it and show the button.
        /// </summary>
        protected virtual void BtnFakultativClick(object sender, EventArgs e) {}

        /// <summary>
        /// The wait indicator is closed in finally, so it ends even when the search throws; errors
        /// are shown as a message.
        /// </summary>
        protected void BtnKeresClick(object sender, EventArgs e)
        {
            try
            {
                Varakoztatas.start();
                RefreshDatagridviewAndLoadData();
            }
            catch (Exception exc)
            {
                MainWindow.HibaUzenet(exc.Message);
            }
            finally
            {
                Varakoztatas.end();
            }
        }
        
        /// <summary>
        /// Exports the visible grid to Excel, naming the file after the active filters, for example
        /// "Számlák" plus the partner name, the warehouse and a "Kelt from - to" range. A full page
        /// at the row limit means the list may be truncated, so the user must confirm first.
        /// </summary>
        protected void Button1Click(object sender, EventArgs e)
        {
            if (DGWSzamlak.Rows.Count == MainWindow.CurrentApp.FelhasznaloiBeallitasok.AdatbazisSorLimit &&
                !MainWindow.Biztosan("A lista nem teljes, biztosan így szeretne exportálni?"))
            {
                return;
            }
            string tartalom = "";
            if (partner != null)
            {
                tartalom += " " + partner.Partnernev;
            }
            // Reference comparison with the OsszesRaktar entry that RaktarakkalFeltolt puts at
            // index 0; any other item is a Raktar.
            if (cbRaktar.SelectedItem != Raktar.OsszesRaktar)
            {
                tartalom += " " + ((Raktar) cbRaktar.SelectedItem).Nev;
            }
            if (rbKeltreSzur.Checked)
            {
                tartalom += " Kelt " + dtpDatumraTol.Value.ToShortDateString() + " - " + dtpDatumraIg.Value.ToShortDateString();
            }
            if (rbKiegyenlitesreSzur.Checked)
            {
                tartalom += " Kiegyenlítés " + dtpDatumraTol.Value.ToShortDateString() + " - " +
                            dtpDatumraIg.Value.ToShortDateString();
            }
            if (rbTeljesitesreSzur.Checked)
            {
                tartalom += " Teljesítés " + dtpDatumraTol.Value.ToShortDateString() + " - " + dtpDatumraIg.Value.ToShortDateString();
            }
            if (rbFizetesiHatarido.Checked)
            {
                tartalom += " Fizhat " + dtpDatumraTol.Value.ToShortDateString() + " - " + dtpDatumraIg.Value.ToShortDateString();
            }
            if (DGWSzamlak.Visible)
            {
                ImportExport.SaveDialogDGVToExcel(DGWSzamlak, "Számlák" + tartalom + ".xlsx");
            }
            else
            {
                ImportExport.SaveDialogDGVToExcel(DGWSzamlatetelek, "Számlatételek" + tartalom + ".xlsx");
            }
        }

        /// <summary>
        /// Runs a search with the current filter settings. sorszamTeljes is used only when the
        /// identifier box did not already set SorszamTeljes. Afterwards the statistics button and
        /// _aktSzuro reflect this search.
        /// </summary>
        protected void RefreshDatagridviewAndLoadData(string sorszamTeljes = null)
        {
            // Clears the old selection before the grid reloads, so no stale rows stay selected.
            DGWSzamlak.KijelolesekMegszuntetese();
            var szuro = CreateSzuroFromInput();
            if (szuro.SorszamTeljes == null)
                szuro.SorszamTeljes = sorszamTeljes;

            // Document view: the grid reloads itself from the filter, and the total is taken from
            // the rows it now holds.
            if (!_tetelesen)
            {
                DGWSzamlatetelek.Visible = false;
                DGWSzamlak.Visible = true;
                DGWSzamlak.Update(szuro);
                TulcsordulastAllit();
                SetBruttoOsszeg(DGWSzamlak.getSzamlak());
            }
            else
            {
                // Item view: detaching the data source before rebuilding the map keeps the grid
                // from asking for values of items that are no longer mapped.
                DGWSzamlatetelek.DataSource = null;
                DicsSzamlatetelSzamla = new Dictionary<Szamlak.SzamlaTetel, Szamlak.AbsztraktSzamla>();
                DGWSzamlak.Visible = false;
                DGWSzamlatetelek.Visible = true;
                var szamlak = Adattar.GetSzamlak_OLD(null, szuro, false);
                var tetelek = new List<Szamlak.SzamlaTetel>();
                // Flattens every document's items into one list and records each item's owner;
                // Dictionary.Add throws if the same item object appears twice.
                foreach (var sz in szamlak)
                {
                    foreach (var t in sz.Tetelek)
                    {
                        DicsSzamlatetelSzamla.Add(t, sz);
                        tetelek.Add(t);
                    }
                }
                DGWSzamlatetelek.DataSource = tetelek;
                // The unbound columns and the handler are added only once, because repeating this
                // would add duplicate columns and a second handler.
                if (_first)
                {
                    _first = false;
                    DGWSzamlatetelek.ElokeszitSzamlaKesziteshez(new BindingList<Szamlak.SzamlaTetel>(tetelek));
                    DGWSzamlatetelek.VirtualMode = true;
                    DGWSzamlatetelek.Columns["KedvezmenyTermekDijraIs"].Visible = false;
                    // These columns have no bound property; their values come from
                    // DGWSzamlatetelekCellValueNeeded, and display indexes 0 to 9 place them
                    // before the bound item columns.
                    DGWSzamlatetelek.Columns.Add("Sorszam", "Számla sorszáma");
                    DGWSzamlatetelek.Columns["Sorszam"].DisplayIndex = 0;
                    DGWSzamlatetelek.Columns.Add("Szamlatipus", "Számlatípus");
                    DGWSzamlatetelek.Columns["Szamlatipus"].DisplayIndex = 1;
                    DGWSzamlatetelek.Columns.Add("Partner", "Partner");
                    DGWSzamlatetelek.Columns["Partner"].DisplayIndex = 2;
                    DGWSzamlatetelek.Columns.Add("Orszag", "Ország");
                    DGWSzamlatetelek.Columns["Orszag"].DisplayIndex = 3;
                    DGWSzamlatetelek.Columns.Add("Datum", "Dátum");
                    DGWSzamlatetelek.Columns["Datum"].DisplayIndex = 4;
                    DGWSzamlatetelek.Columns.Add("ExtraMegjegyzes", "Extra megjegyzés");
                    DGWSzamlatetelek.Columns["ExtraMegjegyzes"].DisplayIndex = 5;
                    DGWSzamlatetelek.Columns.Add("ElozoSzamlaSorszama", "Előző számla sorszáma");
                    DGWSzamlatetelek.Columns["ElozoSzamlaSorszama"].DisplayIndex = 6;
                    DGWSzamlatetelek.Columns["ElozoSzamlaSorszama"].Width = 220;
                    DGWSzamlatetelek.Columns.Add("OsszesKeszlet", "Összes készlet");
                    DGWSzamlatetelek.Columns["OsszesKeszlet"].DisplayIndex = 7;
                    // OsszesKeszlet, Fogyas and RendelesAlatt are added hidden, and the cell-value
                    // handler gives them no value.
                    DGWSzamlatetelek.Columns["OsszesKeszlet"].Visible = false;
                    DGWSzamlatetelek.Columns.Add("Fogyas", "Fogyás");
                    DGWSzamlatetelek.Columns["Fogyas"].DisplayIndex = 8;
                    DGWSzamlatetelek.Columns["Fogyas"].Visible = false;
                    DGWSzamlatetelek.Columns.Add("RendelesAlatt", "Rendelés alatt");
                    DGWSzamlatetelek.Columns["RendelesAlatt"].DisplayIndex = 9;
                    DGWSzamlatetelek.Columns["RendelesAlatt"].Visible = false;
                    DGWSzamlatetelek.CellValueNeeded += DGWSzamlatetelekCellValueNeeded;
                }
                // The check is on the document count, not the item count, because the row limit
                // applies to documents loaded from the database.
                if (szamlak.Count == MainWindow.CurrentApp.FelhasznaloiBeallitasok.AdatbazisSorLimit)
                {
                    lblTulcsordulas.Visible = true;
                }
                else
                {
                    lblTulcsordulas.Visible = false;
                }
                SetBruttoOsszeg(szamlak);
            }
            // The statistics button is offered only when a single user was filtered, since it
            // needs that user.
            btnFelhasznaloStatisztikai.Visible = cbFelhasznalo.SelectedItem != Felhasznalo.Osszes;
            _aktSzuro = szuro;
        }

        /// <summary>
        /// Sums the documents through SzamlaSzuro.SzumSzamlak, formats the sum with forint decimal
        /// places and the "Ft" suffix, adds the document count, then hands the same set to Delegat.
        /// </summary>
        protected void SetBruttoOsszeg(IEnumerable<Szamlak.AbsztraktSzamla> szamlak)
        {
            double bruttoOsszeg = SzamlaSzuro.SzumSzamlak(szamlak, false);
            string osszeg = string.Format(FormazasiBeallitasok.GetPenzformat(Penznem.Forint.Tizedesjegy), bruttoOsszeg);
            int darab = szamlak.ToList().Count();
            lbVegosszeg.Text = "Szűrőfeltételeknek megfelelő bizonylat bruttó végösszegeinek összege: " + osszeg + " Ft                   " +
                               darab +
                               " db bizonylat";
            if (Delegat != null) Delegat(szamlak);
        }

        private void FelhasznalokkalFeltolt()
        {
            cbFelhasznalo.Items.Add(Felhasznalo.Osszes);
            foreach (var item in Adattar.GetFelhasznalok())
            {
                cbFelhasznalo.Items.Add(item);
            }
            cbFelhasznalo.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the virtual Orszag and Adoszam columns from the buyer; with no buyer, the country
        /// is null and the tax number an empty string.
        /// </summary>
        private void DGWSzamlakCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var a = (Szamlak.AbsztraktSzamla) DGWSzamlak.Rows[e.RowIndex].DataBoundItem;
            if (DGWSzamlak.Columns[e.ColumnIndex].Name == "Orszag")
            {
                e.Value = a.Vevo != null ? a.Vevo.Orszag : null;
            }
            if (DGWSzamlak.Columns[e.ColumnIndex].Name == "Adoszam")
            {
                e.Value = a.Vevo != null ? a.Vevo.Adoszam : "";
            }
        }

        /// <summary>
        /// "Összes" goes first at index 0 and is selected; CreateSzuroFromInput compares the
        /// selection by reference with the same interned literal.
        /// </summary>
        private void PenznemekkelFeltolt()
        {
            cbPenznem.Items.Add("Összes");
            cbPenznem.SelectedIndex = 0;
            foreach (var item in Adattar.GetPenznemek())
            {
                cbPenznem.Items.Add(item);
            }
        }

        private void RaktarakkalFeltolt()
        {
            cbRaktar.Items.Add(Raktar.OsszesRaktar);
            cbRaktar.SelectedIndex = 0;
            foreach (var item in Adattar.GetRaktarak(false))
            {
                cbRaktar.Items.Add(item);
            }
        }

        /// <summary>
        /// Equal to the limit means the query probably stopped at the row cap, so the list may be
        /// incomplete.
        /// </summary>
        private void TulcsordulastAllit()
        {
            lblTulcsordulas.Visible = DGWSzamlak.Rows.Count == MainWindow.CurrentApp.FelhasznaloiBeallitasok.AdatbazisSorLimit;
        }

        /// <summary>
        /// Only an OK result changes the partner; an OK with no partner returned shows an error and
        /// leaves the text box as it was.
        /// </summary>
        private void BtnPartnerKivalasztasaClick(object sender, EventArgs e)
        {
            var f = new Partnerek.partnerekKeresese("szamlakimutatas");
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                partner = f.getSelectedPartner();
                if (partner == null)
                {
                    MainWindow.HibaUzenet("Nem sikerült partnert kiválasztani!");
                    return;
                }
                txbPartner.Text = partner.Partnernev;
            }
        }

        /// <summary>
        /// Passes the text through MainWindow.JustDoublePositive on every change, before
        /// CreateSzuroFromInput parses it with Double.Parse.
        /// </summary>
        private void TxbSzaTextChanged(object sender, EventArgs e)
        {
            txbSzamlaOsszegeTol.Text = MainWindow.JustDoublePositive(txbSzamlaOsszegeTol.Text);
        }

        private void TxbSzamlaOsszegeIgTextChanged(object sender, EventArgs e)
        {
            txbSzamlaOsszegeIg.Text = MainWindow.JustDoublePositive(txbSzamlaOsszegeIg.Text);
        }

        /// <summary>
        /// Supplies document fields for the item grid's unbound columns through
        /// DicsSzamlatetelSzamla; any column not listed, including the hidden stock columns, is
        /// left without a value.
        /// </summary>
        private void DGWSzamlatetelekCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var t = (Szamlak.SzamlaTetel) DGWSzamlatetelek.Rows[e.RowIndex].DataBoundItem;

            switch (DGWSzamlatetelek.Columns[e.ColumnIndex].Name)
            {
                case "Sorszam":
                    e.Value = DicsSzamlatetelSzamla[t].Sorszam;
                    break;
                case "Szamlatipus":
                    e.Value = DicsSzamlatetelSzamla[t].TipusNev();
                    break;
                case "Partner":
                    e.Value = DicsSzamlatetelSzamla[t].Vevo;
                    break;
                case "Orszag":
                    e.Value = DicsSzamlatetelSzamla[t].Vevo != null ? DicsSzamlatetelSzamla[t].Vevo.Orszag : null;
                    break;
                case "Datum":
                    e.Value = DicsSzamlatetelSzamla[t].Kelt;
                    break;
                case "ExtraMegjegyzes":
                    e.Value = DicsSzamlatetelSzamla[t].ExtraMegjegyzes;
                    break;
                case "ElozoSzamlaSorszama":
                    e.Value = DicsSzamlatetelSzamla[t].ElozoSzamlaSorszamaToString;
                    break;
            }
        }

        /// <summary>
        /// Builds a new filter from the current state of every control. A sentinel entry at index 0
        /// of a combo box means that filter is off and the field gets null.
        /// </summary>
        private SzamlaSzuro CreateSzuroFromInput()
        {
            var szuro = new SzamlaSzuro();

            if (cbFelhasznalo.SelectedItem != Felhasznalo.Osszes)
                szuro.Felhasznalo = (Felhasznalo) cbFelhasznalo.SelectedItem;
            else
                szuro.Felhasznalo = null;

            if (cbRaktar.SelectedItem != Raktar.OsszesRaktar)
                szuro.Raktar = (Raktar) cbRaktar.SelectedItem;
            else
                szuro.Raktar = null;
            // Items after index 0 are the KeyValuePair entries added by UzletekkelFeltolt, so the
            // cast yields the shop's azon.
            if (cbuzletek.SelectedIndex != 0 /*0==osszesuzlet*/)
            {
                szuro.UzletAzonosito = ((KeyValuePair<int, UzletAdatok>)cbuzletek.SelectedItem).Value.azon;
            }
                

            if (cbPenznem.SelectedItem != (object) "Összes")
                szuro.Penznem = (Penznem) cbPenznem.SelectedItem;
            else
                szuro.Penznem = null;

            if (cbPartnercsoport.SelectedItem.ToString() != "Összes partner")
                szuro.Partnercsoport = (PartnerCsoport) cbPartnercsoport.SelectedItem;
            else
                szuro.Partnercsoport = null;

            if (!NemcsakLezaratlanok)
                szuro.CsakLezaratlan = ckbCsakLezaratlan.Checked;

            if (txbGyariSzamok.Text != string.Empty)
                szuro.Gyariszam = txbGyariSzamok.Text;

            szuro.Elozmenyekkel = _ckbElozmenyekkel.Checked;
            // SelectedIndex 1 is "kiegyenlítetlen" and 2 is "kiegyenlített"; index 0 ("Összes")
            // leaves both flags false.
            szuro.CsakKiegyenlitetlen = (cbKiegyenlitett.SelectedIndex == 1);
            szuro.CsakKiegyenlitett = (cbKiegyenlitett.SelectedIndex == 2);
            szuro.UzletbenMaradt = _ckbUzletbenMarad.Checked;
            szuro.CsakExportraKeszult = _ckbCsakExportraKeszult.Checked;

            // The 15-day mode applies only when a derived form has changed this checkbox's caption
            // to that exact text and it is checked. It then filters on issue date from January 1
            // of this year to sixteen days ago and skips every other date filter in the else
            // branch.
            if (ckbLejart.Text == "15 napon túli szállítólevelek" && ckbLejart.Checked)
            {
                szuro.KeltetFigyeljen = true;
                szuro.KeltTol = new DateTime(DateTime.Now.Year, 1, 1);
                szuro.KeltIg = DateTime.Now.AddDays(-16);
                MainWindow.HibaUzenet(szuro.KeltIg.ToString());
            }
            else
            {
                szuro.CsakLejartHatarideju = ckbLejart.Checked;
                

                // The radio buttons share one group box, so at most one of the four date filters
                // below is switched on.
                if (rbKeltreSzur.Checked)
                {
                    szuro.KeltetFigyeljen = true;
                    szuro.KeltIg = dtpDatumraIg.Value;
                    szuro.KeltTol = dtpDatumraTol.Value;
                }
                else
                {
                    szuro.KeltetFigyeljen = false;
                }
                if (rbKiegyenlitesreSzur.Checked)
                {
                    szuro.KiegyenlitesDatumatFigyeljen = true;
                    // One day is added to the upper bound so that documents later in the to-date
                    // still fall inside; a to-date of 10:00 gives a bound of 10:00 the next day.
                    szuro.KiegyDatumaIg = dtpDatumraIg.Value.AddDays(1);
                    szuro.KiegyDatumaTol = dtpDatumraTol.Value;
                }
                else
                {
                    szuro.KiegyenlitesDatumatFigyeljen = false;
                }
                if (rbTeljesitesreSzur.Checked)
                {
                    szuro.TeljesitesDatumaIg = dtpDatumraIg.Value.AddDays(1);
                    szuro.TeljesitesDatumaTol = dtpDatumraTol.Value;
                }
                else
                {
                    // With no payment date filter, MinValue to MaxValue is an open range that
                    // matches every completion date.
                    szuro.TeljesitesDatumaIg = DateTime.MaxValue;
                    szuro.TeljesitesDatumaTol = DateTime.MinValue;
                }
                if (rbFizetesiHatarido.Checked)
                {
                    szuro.FizetesDatumaIg = dtpDatumraIg.Value.AddDays(1);
                    szuro.FizetesDatumaTol = dtpDatumraTol.Value;
                }
                else
                {
                    szuro.FizetesDatumaIg = DateTime.MaxValue;
                    szuro.FizetesDatumaTol = DateTime.MinValue;
                }
            }
            

            if (txbSzamlaOsszegeIg.Text != string.Empty)
                szuro.MaxOsszeg = Double.Parse(txbSzamlaOsszegeIg.Text);

            if (txbSzamlaOsszegeTol.Text != string.Empty)
                szuro.MinOsszeg = Double.Parse(txbSzamlaOsszegeTol.Text);

            // A purely numeric entry such as "123" is searched as Sorszam 123; anything else, such
            // as text with letters or dashes, becomes SorszamTeljes.
            if (txbBizonylatAzonositoja.Text.Length > 0)
            {
                var azon = txbBizonylatAzonositoja.Text;
                int intazon = 0;
                if (int.TryParse(azon, out intazon))
                    szuro.Sorszam = intazon;
                else
                    szuro.SorszamTeljes = azon;
            }
            szuro.Vevo = partner;

            // FizetesiModotFeltolt selects index 0, so this is -1 only when the enum has no
            // values.
            if (cbFizetesiMod.SelectedIndex != -1)
                szuro.FizetesiMod = (FizetesiMod) cbFizetesiMod.SelectedItem;

            szuro.Tipusok = new List<Szamlatipus>();
            // Checked items are description strings and are mapped back to enum values; matching
            // depends on the description being unique per type.
            foreach (string cbItem in ckblSzamlaTipusa.CheckedItems)
                szuro.Tipusok.Add(EnumHelper<Szamlatipus>.GetValueFromDescription(cbItem));

            if (KivalasztottSzamla != null)
                szuro.SzamlaKeressukMiketZartLe = KivalasztottSzamla;

            szuro.Zaras = _zaras;

            return szuro;
        }

        /// <summary>
        /// Clears the partner filter; the next search no longer filters by customer.
        /// </summary>
        private void BtnKivalasztasTorleseClick(object sender, EventArgs e)
        {
            partner = null;
            txbPartner.Text = string.Empty;
        }

        /// <summary>
        /// The button is made visible only by RefreshDatagridviewAndLoadData, which sets _aktSzuro
        /// in the same run, so a filter exists whenever it can be clicked.
        /// </summary>
        private void BtnFelhasznaloStatisztikaiClick(object sender, EventArgs e)
        {
            var f = new Ablakok.StatisztikakListak.felhasznaloStatisztikai(_aktSzuro.getSzamlak(), _aktSzuro.Felhasznalo);
            f.ShowDialog();
        }

        /// <summary>
        /// On OK, the chosen document becomes the filter for the documents it closed, and its
        /// number is shown in the read-only box.
        /// </summary>
        private void BtnSzamlaKivalasztasaClick(object sender, EventArgs e)
        {
            var sb = new BizonylatKivalasztasa(true);
            sb.ShowDialog();
            if (sb.DialogResult == DialogResult.OK)
            {
                KivalasztottSzamla = sb.Kivalasztott as Szamlak.Szamla;
                txbSzamla.Text = KivalasztottSzamla.Sorszam.ToString();
            }
        }

        /// <summary>
        /// Clears the chosen document, so SzamlaKeressukMiketZartLe is no longer set.
        /// </summary>
        private void Button1Click1(object sender, EventArgs e)
        {
            KivalasztottSzamla = null;
            txbSzamla.Text = "";
        }

        /// <summary>
        /// Takes effect only on the next search, which picks the grid from _tetelesen.
        /// </summary>
        private void CkbTetelesenCheckedChanged(object sender, EventArgs e)
        {
            _tetelesen = ckbTetelesen.Checked;
        }

        private void CkbOsszesetCheckolCheckedChanged(object sender, EventArgs e)
        {
            SetCkblSzamlatipusAllChecked(ckbOsszesSzamlatCheckol.Checked);
        }

        /// <summary>
        /// Selects or clears every row of the document grid.
        /// </summary>
        private void CkbOsszesetKijelolCheckedChanged(object sender, EventArgs e)
        {
            if (!ckbOsszesetKijelol.Checked)
            {
                DGWSzamlak.KijelolesekMegszuntetese();
            }
            else
            {
                DGWSzamlak.MindetKijeloli();
            }
        }

        /// <summary>
        /// GetSelectedRowId returns -1 when nothing is selected, and then no window opens.
        /// </summary>
        private void BtnBizonylatReszleteiClick(object sender, EventArgs e)
        {
            var id = MainWindow.GetSelectedRowId(DGWSzamlak);
            if (id > -1)
            {
                MainWindow.CurrentApp.MDIShow(typeof (szamlaAdatai),
                                              new[] {DGWSzamlak.Rows[id].DataBoundItem, DGWSzamlak.getSzamlak()});
            }
        }

        /// <summary>
        /// A cancelled dialog keeps the previous _zaras; otherwise the new value is shown in LblEv
        /// and used by later searches.
        /// </summary>
        private void BtnZarasValtas_Click(object sender, EventArgs e)
        {
            var f = new AdatbazisMuveletek.EvValtasaAtlepes();
            f.ShowDialog();
            if (f.DialogResult != DialogResult.OK) return;
            _zaras = f.GetZaras();
            LblEv.Text = _zaras.ToString();
        }

        /// <summary>
        /// Keeps from-date no later than to-date; moving the from-date past the to-date drags the
        /// to-date along, and the handler that change fires then finds nothing to fix.
        /// </summary>
        private void dtpDatumraTol_ValueChanged(object sender, EventArgs e)
        {
            if (dtpDatumraTol.Value > dtpDatumraIg.Value)
                dtpDatumraIg.Value = dtpDatumraTol.Value;
        }

        /// <summary>
        /// The reverse case: moving the to-date before the from-date pulls the from-date back to
        /// it.
        /// </summary>
        private void dtpDatumraIg_ValueChanged(object sender, EventArgs e)
        {
            if (dtpDatumraIg.Value < dtpDatumraTol.Value)
                dtpDatumraTol.Value = dtpDatumraIg.Value;
        }

        /// <summary>
        /// Typing an identifier switches off date filtering, so it is found whatever its date;
        /// Enter starts the search as if the button were clicked.
        /// </summary>
        private void txbBizonylatAzonositoja_KeyDown(object sender, KeyEventArgs e)
        {
            rbNincsDatumraSzures.Checked = true;
            if (e.KeyCode == Keys.Return)
            {
                btnKeres.PerformClick();
            }
        }

        /// <summary>
        /// Checking the box ticks only these seven tax-relevant types; clearing it ticks every
        /// other type and clears these. The list is re-enabled afterwards, since
        /// SetCkblSzamlatipusChecked locks it.
        /// </summary>
        private void adougyiCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var adougyi = new List<Szamlatipus>
                          {
                              Szamlatipus.elolegszamla,
                              Szamlatipus.helyesbitoszamla,
                              Szamlatipus.helyesbitosztorno,
                              Szamlatipus.pozitivsztornoszamla,
                              Szamlatipus.szamla,
                              Szamlatipus.sztornoszamla,
                              Szamlatipus.visszaru
                          };
            SetCkblSzamlatipusChecked(adougyi, ((CheckBox) sender).Checked);
            ckblSzamlaTipusa.Enabled = true;
            lblSzamlaTipusa.Visible = true;
        }

        private void txbPartner_TextChanged(object sender, EventArgs e) {}

        /// <summary>
        /// KeyPreview is set, so these shortcuts work whichever control has focus. Ctrl+P prints
        /// the selected documents and asks first if more than five are selected. Ctrl+K marks the
        /// selected row's document as settled at the current time.
        /// </summary>
        private void BizonylatokKeresese_KeyDown(object sender, KeyEventArgs e)
        {
            var selectedRowId = MainWindow.GetSelectedRowId(DGWSzamlak);

            if (e.KeyCode == Keys.P && e.Modifiers == Keys.Control)
            {
                if (DGWSzamlak.SelectedRows.Count > 0)
                {
                    if (DGWSzamlak.SelectedRows.Count > 5
                        && !MainWindow.Biztosan(
                            DGWSzamlak.SelectedRows.Count.ToString() +
                            " darab bizonylat nyomtatása hosszabb időt is igénybe vehet. Biztosan folytatja a műveletet?"))
                        return;

                    // Walks the selection backwards; a document is marked as printed only after
                    // its print call returns without error.
                    for (var i = DGWSzamlak.SelectedRows.Count - 1; i >= 0; i--)
                    {
                        var szamla = (Szamlak.AbsztraktSzamla) DGWSzamlak.SelectedRows[i].DataBoundItem;
                        try
                        {
                            bool elorenyomtatas = true;
                            Nyomtato.SzamlatNyomtat(szamla, 1, elorenyomtatas, true);
                            Adattar.nyomtatva(szamla);
                        }
                        catch (Exception exc)
                        {
                            MainWindow.HibaUzenet("A(z) " + szamla.SorszamTeljes + " sorszámú " + szamla.Tipus.ToString() +
                                                  " nyomtatása nem sikerült!\n" + exc.Message);
                            // After a failed print the user can stop the batch; answering no ends
                            // the loop.
                            if (!MainWindow.Biztosan("Folytatja a többi számla nyomtatását?")) break;
                        }
                    }
                }
            }

            if (e.KeyCode == Keys.K && e.Modifiers == Keys.Control)
            {
                if (selectedRowId > -1)
                {
                    var szamla = (Szamlak.AbsztraktSzamla) DGWSzamlak.Rows[selectedRowId].DataBoundItem;
                    Adattar.kiegyenlitve(szamla.Azonosito, DateTime.Now);
                }
            }
        }

        /// <summary>
        /// Disposes the designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a filter group docked at the top, and below it panel1 for the grids
        /// plus the total bar at the bottom. The handlers for the buttons, checkboxes, date
        /// pickers, text boxes and the form's KeyDown are all wired here.
        /// </summary>
        private void InitializeComponent() {
            this.panelHaszon = new System.Windows.Forms.Panel();
            this.lbVegosszeg = new System.Windows.Forms.Label();
            this.lblOsszesenNetto = new System.Windows.Forms.Label();
            this.lblBeszerzesiArNetto = new System.Windows.Forms.Label();
            this.lblHaszonNetto = new System.Windows.Forms.Label();
            this.lblNetto = new System.Windows.Forms.Label();
            this.lblBrutto = new System.Windows.Forms.Label();
            this.lblBeszerzesiAr = new System.Windows.Forms.Label();
            this.lblOsszesenBrutto = new System.Windows.Forms.Label();
            this.lblHaszon = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._gpTop = new System.Windows.Forms.GroupBox();
            this.cbuzletek = new System.Windows.Forms.ComboBox();
            this.LblEv = new System.Windows.Forms.Label();
            this.BtnZarasValtas = new System.Windows.Forms.Button();
            this.ckbNyomtatasArakkal = new System.Windows.Forms.CheckBox();
            this.ckbRaktarjegy = new System.Windows.Forms.CheckBox();
            this._ckbUzletbenMarad = new System.Windows.Forms.CheckBox();
            this.ckbOsszesetKijelol = new System.Windows.Forms.CheckBox();
            this._btnBizonylatReszletei = new System.Windows.Forms.Button();
            this.gpDatumraSzures = new System.Windows.Forms.GroupBox();
            this.rbFizetesiHatarido = new System.Windows.Forms.RadioButton();
            this.rbTeljesitesreSzur = new System.Windows.Forms.RadioButton();
            this.rbKiegyenlitesreSzur = new System.Windows.Forms.RadioButton();
            this.rbNincsDatumraSzures = new System.Windows.Forms.RadioButton();
            this.rbKeltreSzur = new System.Windows.Forms.RadioButton();
            this.dtpDatumraIg = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpDatumraTol = new System.Windows.Forms.DateTimePicker();
            this.nudPeldanyszam = new System.Windows.Forms.NumericUpDown();
            this.lblPeldanyszam = new System.Windows.Forms.Label();
            this.ckbCsakLezaratlan = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbGyariSzamok = new System.Windows.Forms.TextBox();
            this.adougyiCheckBox = new System.Windows.Forms.CheckBox();
            this.ckbOsszesSzamlatCheckol = new System.Windows.Forms.CheckBox();
            this.ckblSzamlaTipusa = new System.Windows.Forms.CheckedListBox();
            this.cbPartnercsoport = new System.Windows.Forms.ComboBox();
            this.ckbTetelesen = new System.Windows.Forms.CheckBox();
            this.lblPenznem = new System.Windows.Forms.Label();
            this.cbPenznem = new System.Windows.Forms.ComboBox();
            this.cbRaktar = new System.Windows.Forms.ComboBox();
            this.btnSzamlaTorles = new System.Windows.Forms.Button();
            this.txbSzamla = new System.Windows.Forms.TextBox();
            this.btnSzamlaKivalasztasa = new System.Windows.Forms.Button();
            this.btnFelhasznaloStatisztikai = new System.Windows.Forms.Button();
            this.cbFelhasznalo = new System.Windows.Forms.ComboBox();
            this.lblTulcsordulas = new System.Windows.Forms.Label();
            this.btnKivalasztasTorlese = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnFakultativ = new System.Windows.Forms.Button();
            this._ckbElozmenyekkel = new System.Windows.Forms.CheckBox();
            this._ckbCsakExportraKeszult = new System.Windows.Forms.CheckBox();
            this.btnKeres = new System.Windows.Forms.Button();
            this.lblSzamlaTipusa = new System.Windows.Forms.Label();
            this.txbPartner = new System.Windows.Forms.TextBox();
            this.btnPartnerKivalasztasa = new System.Windows.Forms.Button();
            this.lblFizMod = new System.Windows.Forms.Label();
            this.cbFizetesiMod = new System.Windows.Forms.ComboBox();
            this.lblKiegyenlites = new System.Windows.Forms.Label();
            this.cbKiegyenlitett = new System.Windows.Forms.ComboBox();
            this.ckbLejart = new System.Windows.Forms.CheckBox();
            this.lblKotojel = new System.Windows.Forms.Label();
            this.lblSzamlaOsszege = new System.Windows.Forms.Label();
            this.txbSzamlaOsszegeIg = new System.Windows.Forms.TextBox();
            this.txbSzamlaOsszegeTol = new System.Windows.Forms.TextBox();
            this.txbBizonylatAzonositoja = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelHaszon.SuspendLayout();
            this.panel2.SuspendLayout();
            this._gpTop.SuspendLayout();
            this.gpDatumraSzures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeldanyszam)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHaszon
            // 
            this.panelHaszon.Controls.Add(this.lbVegosszeg);
            this.panelHaszon.Controls.Add(this.lblOsszesenNetto);
            this.panelHaszon.Controls.Add(this.lblBeszerzesiArNetto);
            this.panelHaszon.Controls.Add(this.lblHaszonNetto);
            this.panelHaszon.Controls.Add(this.lblNetto);
            this.panelHaszon.Controls.Add(this.lblBrutto);
            this.panelHaszon.Controls.Add(this.lblBeszerzesiAr);
            this.panelHaszon.Controls.Add(this.lblOsszesenBrutto);
            this.panelHaszon.Controls.Add(this.lblHaszon);
            this.panelHaszon.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelHaszon.Location = new System.Drawing.Point(0, 362);
            this.panelHaszon.Name = "panelHaszon";
            this.panelHaszon.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panelHaszon.Size = new System.Drawing.Size(1261, 35);
            this.panelHaszon.TabIndex = 0;
            // 
            // lbVegosszeg
            // 
            this.lbVegosszeg.AutoSize = true;
            this.lbVegosszeg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbVegosszeg.Location = new System.Drawing.Point(9, 11);
            this.lbVegosszeg.Name = "lbVegosszeg";
            this.lbVegosszeg.Size = new System.Drawing.Size(45, 15);
            this.lbVegosszeg.TabIndex = 25;
            this.lbVegosszeg.Text = "Bruttó";
            // 
            // lblOsszesenNetto
            // 
            this.lblOsszesenNetto.AutoSize = true;
            this.lblOsszesenNetto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblOsszesenNetto.Location = new System.Drawing.Point(373, 37);
            this.lblOsszesenNetto.Name = "lblOsszesenNetto";
            this.lblOsszesenNetto.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOsszesenNetto.Size = new System.Drawing.Size(103, 15);
            this.lblOsszesenNetto.TabIndex = 24;
            this.lblOsszesenNetto.Text = "ÖsszesenNetto";
            this.lblOsszesenNetto.Visible = false;
            // 
            // lblBeszerzesiArNetto
            // 
            this.lblBeszerzesiArNetto.AutoSize = true;
            this.lblBeszerzesiArNetto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblBeszerzesiArNetto.Location = new System.Drawing.Point(373, 85);
            this.lblBeszerzesiArNetto.Name = "lblBeszerzesiArNetto";
            this.lblBeszerzesiArNetto.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblBeszerzesiArNetto.Size = new System.Drawing.Size(110, 13);
            this.lblBeszerzesiArNetto.TabIndex = 23;
            this.lblBeszerzesiArNetto.Text = "BeszerzesiArNetto";
            this.lblBeszerzesiArNetto.Visible = false;
            // 
            // lblHaszonNetto
            // 
            this.lblHaszonNetto.AutoSize = true;
            this.lblHaszonNetto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblHaszonNetto.Location = new System.Drawing.Point(373, 62);
            this.lblHaszonNetto.Name = "lblHaszonNetto";
            this.lblHaszonNetto.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblHaszonNetto.Size = new System.Drawing.Size(80, 13);
            this.lblHaszonNetto.TabIndex = 22;
            this.lblHaszonNetto.Text = "HaszonNetto";
            this.lblHaszonNetto.Visible = false;
            // 
            // lblNetto
            // 
            this.lblNetto.AutoSize = true;
            this.lblNetto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNetto.Location = new System.Drawing.Point(642, 11);
            this.lblNetto.Name = "lblNetto";
            this.lblNetto.Size = new System.Drawing.Size(41, 15);
            this.lblNetto.TabIndex = 21;
            this.lblNetto.Text = "Nettó";
            this.lblNetto.Visible = false;
            // 
            // lblBrutto
            // 
            this.lblBrutto.AutoSize = true;
            this.lblBrutto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblBrutto.Location = new System.Drawing.Point(591, 11);
            this.lblBrutto.Name = "lblBrutto";
            this.lblBrutto.Size = new System.Drawing.Size(45, 15);
            this.lblBrutto.TabIndex = 20;
            this.lblBrutto.Text = "Bruttó";
            this.lblBrutto.Visible = false;
            // 
            // lblBeszerzesiAr
            // 
            this.lblBeszerzesiAr.AutoSize = true;
            this.lblBeszerzesiAr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblBeszerzesiAr.Location = new System.Drawing.Point(3, 85);
            this.lblBeszerzesiAr.Name = "lblBeszerzesiAr";
            this.lblBeszerzesiAr.Size = new System.Drawing.Size(82, 13);
            this.lblBeszerzesiAr.TabIndex = 19;
            this.lblBeszerzesiAr.Text = "Beszerzési ár";
            this.lblBeszerzesiAr.Visible = false;
            // 
            // lblOsszesenBrutto
            // 
            this.lblOsszesenBrutto.AutoSize = true;
            this.lblOsszesenBrutto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblOsszesenBrutto.Location = new System.Drawing.Point(196, 37);
            this.lblOsszesenBrutto.Name = "lblOsszesenBrutto";
            this.lblOsszesenBrutto.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOsszesenBrutto.Size = new System.Drawing.Size(107, 15);
            this.lblOsszesenBrutto.TabIndex = 18;
            this.lblOsszesenBrutto.Text = "ÖsszesenBrutto";
            this.lblOsszesenBrutto.Visible = false;
            // 
            // lblHaszon
            // 
            this.lblHaszon.AutoSize = true;
            this.lblHaszon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblHaszon.Location = new System.Drawing.Point(3, 62);
            this.lblHaszon.Name = "lblHaszon";
            this.lblHaszon.Size = new System.Drawing.Size(49, 13);
            this.lblHaszon.TabIndex = 15;
            this.lblHaszon.Text = "Haszon";
            this.lblHaszon.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.panelHaszon);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 186);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1261, 397);
            this.panel2.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1261, 362);
            this.panel1.TabIndex = 15;
            // 
            // _gpTop
            // 
            this._gpTop.Controls.Add(this.cbuzletek);
            this._gpTop.Controls.Add(this.LblEv);
            this._gpTop.Controls.Add(this.BtnZarasValtas);
            this._gpTop.Controls.Add(this.ckbNyomtatasArakkal);
            this._gpTop.Controls.Add(this.ckbRaktarjegy);
            this._gpTop.Controls.Add(this._ckbUzletbenMarad);
            this._gpTop.Controls.Add(this.ckbOsszesetKijelol);
            this._gpTop.Controls.Add(this._btnBizonylatReszletei);
            this._gpTop.Controls.Add(this.gpDatumraSzures);
            this._gpTop.Controls.Add(this.nudPeldanyszam);
            this._gpTop.Controls.Add(this.lblPeldanyszam);
            this._gpTop.Controls.Add(this.ckbCsakLezaratlan);
            this._gpTop.Controls.Add(this.label4);
            this._gpTop.Controls.Add(this.txbGyariSzamok);
            this._gpTop.Controls.Add(this.adougyiCheckBox);
            this._gpTop.Controls.Add(this.ckbOsszesSzamlatCheckol);
            this._gpTop.Controls.Add(this.ckblSzamlaTipusa);
            this._gpTop.Controls.Add(this.cbPartnercsoport);
            this._gpTop.Controls.Add(this.ckbTetelesen);
            this._gpTop.Controls.Add(this.lblPenznem);
            this._gpTop.Controls.Add(this.cbPenznem);
            this._gpTop.Controls.Add(this.cbRaktar);
            this._gpTop.Controls.Add(this.btnSzamlaTorles);
            this._gpTop.Controls.Add(this.txbSzamla);
            this._gpTop.Controls.Add(this.btnSzamlaKivalasztasa);
            this._gpTop.Controls.Add(this.btnFelhasznaloStatisztikai);
            this._gpTop.Controls.Add(this.cbFelhasznalo);
            this._gpTop.Controls.Add(this.lblTulcsordulas);
            this._gpTop.Controls.Add(this.btnKivalasztasTorlese);
            this._gpTop.Controls.Add(this.btnExport);
            this._gpTop.Controls.Add(this.btnFakultativ);
            this._gpTop.Controls.Add(this._ckbElozmenyekkel);
            this._gpTop.Controls.Add(this._ckbCsakExportraKeszult);
            this._gpTop.Controls.Add(this.btnKeres);
            this._gpTop.Controls.Add(this.lblSzamlaTipusa);
            this._gpTop.Controls.Add(this.txbPartner);
            this._gpTop.Controls.Add(this.btnPartnerKivalasztasa);
            this._gpTop.Controls.Add(this.lblFizMod);
            this._gpTop.Controls.Add(this.cbFizetesiMod);
            this._gpTop.Controls.Add(this.lblKiegyenlites);
            this._gpTop.Controls.Add(this.cbKiegyenlitett);
            this._gpTop.Controls.Add(this.ckbLejart);
            this._gpTop.Controls.Add(this.lblKotojel);
            this._gpTop.Controls.Add(this.lblSzamlaOsszege);
            this._gpTop.Controls.Add(this.txbSzamlaOsszegeIg);
            this._gpTop.Controls.Add(this.txbSzamlaOsszegeTol);
            this._gpTop.Controls.Add(this.txbBizonylatAzonositoja);
            this._gpTop.Controls.Add(this.label1);
            this._gpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._gpTop.Location = new System.Drawing.Point(0, 0);
            this._gpTop.Name = "_gpTop";
            this._gpTop.Size = new System.Drawing.Size(1261, 186);
            this._gpTop.TabIndex = 13;
            this._gpTop.TabStop = false;
            this._gpTop.Text = "Szűkítési feltételek";
            // 
            // cbuzletek
            // 
            this.cbuzletek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbuzletek.FormattingEnabled = true;
            this.cbuzletek.Location = new System.Drawing.Point(137, 123);
            this.cbuzletek.Name = "cbuzletek";
            this.cbuzletek.Size = new System.Drawing.Size(129, 21);
            this.cbuzletek.TabIndex = 179;
            // 
            // LblEv
            // 
            this.LblEv.AutoSize = true;
            this.LblEv.Location = new System.Drawing.Point(82, 150);
            this.LblEv.Name = "LblEv";
            this.LblEv.Size = new System.Drawing.Size(59, 13);
            this.LblEv.TabIndex = 176;
            this.LblEv.Text = "Aktuális év";
            this.LblEv.Visible = false;
            // 
            // BtnZarasValtas
            // 
            this.BtnZarasValtas.Location = new System.Drawing.Point(8, 145);
            this.BtnZarasValtas.Name = "BtnZarasValtas";
            this.BtnZarasValtas.Size = new System.Drawing.Size(75, 23);
            this.BtnZarasValtas.TabIndex = 175;
            this.BtnZarasValtas.Text = "Év váltás";
            this.BtnZarasValtas.UseVisualStyleBackColor = true;
            this.BtnZarasValtas.Visible = false;
            this.BtnZarasValtas.Click += new System.EventHandler(this.BtnZarasValtas_Click);
            // 
            // ckbNyomtatasArakkal
            // 
            this.ckbNyomtatasArakkal.AutoSize = true;
            this.ckbNyomtatasArakkal.Location = new System.Drawing.Point(253, 165);
            this.ckbNyomtatasArakkal.Name = "ckbNyomtatasArakkal";
            this.ckbNyomtatasArakkal.Size = new System.Drawing.Size(62, 17);
            this.ckbNyomtatasArakkal.TabIndex = 143;
            this.ckbNyomtatasArakkal.Text = "Árakkal";
            this.ckbNyomtatasArakkal.UseVisualStyleBackColor = true;
            this.ckbNyomtatasArakkal.Visible = false;
            // 
            // ckbRaktarjegy
            // 
            this.ckbRaktarjegy.AutoSize = true;
            this.ckbRaktarjegy.Location = new System.Drawing.Point(358, 165);
            this.ckbRaktarjegy.Name = "ckbRaktarjegy";
            this.ckbRaktarjegy.Size = new System.Drawing.Size(77, 17);
            this.ckbRaktarjegy.TabIndex = 161;
            this.ckbRaktarjegy.Text = "Raktárjegy";
            this.ckbRaktarjegy.UseVisualStyleBackColor = true;
            this.ckbRaktarjegy.Visible = false;
            // 
            // _ckbUzletbenMarad
            // 
            this._ckbUzletbenMarad.AutoSize = true;
            this._ckbUzletbenMarad.Location = new System.Drawing.Point(143, 166);
            this._ckbUzletbenMarad.Name = "_ckbUzletbenMarad";
            this._ckbUzletbenMarad.Size = new System.Drawing.Size(115, 17);
            this._ckbUzletbenMarad.TabIndex = 174;
            this._ckbUzletbenMarad.Text = "Üzletben maradtak";
            this._ckbUzletbenMarad.UseVisualStyleBackColor = true;
            // 
            // ckbOsszesetKijelol
            // 
            this.ckbOsszesetKijelol.AutoSize = true;
            this.ckbOsszesetKijelol.Location = new System.Drawing.Point(10, 169);
            this.ckbOsszesetKijelol.Name = "ckbOsszesetKijelol";
            this.ckbOsszesetKijelol.Size = new System.Drawing.Size(60, 17);
            this.ckbOsszesetKijelol.TabIndex = 162;
            this.ckbOsszesetKijelol.Text = "Összes";
            this.ckbOsszesetKijelol.UseVisualStyleBackColor = true;
            this.ckbOsszesetKijelol.Visible = false;
            this.ckbOsszesetKijelol.CheckedChanged += new System.EventHandler(this.CkbOsszesetKijelolCheckedChanged);
            // 
            // _btnBizonylatReszletei
            // 
            this._btnBizonylatReszletei.BackColor = System.Drawing.Color.DarkSeaGreen;
            this._btnBizonylatReszletei.Location = new System.Drawing.Point(492, 132);
            this._btnBizonylatReszletei.Name = "_btnBizonylatReszletei";
            this._btnBizonylatReszletei.Size = new System.Drawing.Size(126, 50);
            this._btnBizonylatReszletei.TabIndex = 173;
            this._btnBizonylatReszletei.Text = "Bizonylat részletei";
            this._btnBizonylatReszletei.UseVisualStyleBackColor = false;
            this._btnBizonylatReszletei.Click += new System.EventHandler(this.BtnBizonylatReszleteiClick);
            // 
            // gpDatumraSzures
            // 
            this.gpDatumraSzures.Controls.Add(this.rbFizetesiHatarido);
            this.gpDatumraSzures.Controls.Add(this.rbTeljesitesreSzur);
            this.gpDatumraSzures.Controls.Add(this.rbKiegyenlitesreSzur);
            this.gpDatumraSzures.Controls.Add(this.rbNincsDatumraSzures);
            this.gpDatumraSzures.Controls.Add(this.rbKeltreSzur);
            this.gpDatumraSzures.Controls.Add(this.dtpDatumraIg);
            this.gpDatumraSzures.Controls.Add(this.label3);
            this.gpDatumraSzures.Controls.Add(this.label2);
            this.gpDatumraSzures.Controls.Add(this.dtpDatumraTol);
            this.gpDatumraSzures.Location = new System.Drawing.Point(9, 52);
            this.gpDatumraSzures.Name = "gpDatumraSzures";
            this.gpDatumraSzures.Size = new System.Drawing.Size(307, 48);
            this.gpDatumraSzures.TabIndex = 0;
            this.gpDatumraSzures.TabStop = false;
            this.gpDatumraSzures.Text = "Dátumra szűrés";
            // 
            // rbFizetesiHatarido
            // 
            this.rbFizetesiHatarido.AutoSize = true;
            this.rbFizetesiHatarido.BackColor = System.Drawing.Color.Transparent;
            this.rbFizetesiHatarido.Location = new System.Drawing.Point(227, 29);
            this.rbFizetesiHatarido.Name = "rbFizetesiHatarido";
            this.rbFizetesiHatarido.Size = new System.Drawing.Size(60, 17);
            this.rbFizetesiHatarido.TabIndex = 176;
            this.rbFizetesiHatarido.Text = "Fizetési";
            this.rbFizetesiHatarido.UseVisualStyleBackColor = false;
            // 
            // rbTeljesitesreSzur
            // 
            this.rbTeljesitesreSzur.AutoSize = true;
            this.rbTeljesitesreSzur.BackColor = System.Drawing.Color.Transparent;
            this.rbTeljesitesreSzur.Location = new System.Drawing.Point(150, 29);
            this.rbTeljesitesreSzur.Name = "rbTeljesitesreSzur";
            this.rbTeljesitesreSzur.Size = new System.Drawing.Size(71, 17);
            this.rbTeljesitesreSzur.TabIndex = 175;
            this.rbTeljesitesreSzur.Text = "Teljesítés";
            this.rbTeljesitesreSzur.UseVisualStyleBackColor = false;
            // 
            // rbKiegyenlitesreSzur
            // 
            this.rbKiegyenlitesreSzur.AutoSize = true;
            this.rbKiegyenlitesreSzur.BackColor = System.Drawing.Color.Transparent;
            this.rbKiegyenlitesreSzur.Location = new System.Drawing.Point(55, 29);
            this.rbKiegyenlitesreSzur.Name = "rbKiegyenlitesreSzur";
            this.rbKiegyenlitesreSzur.Size = new System.Drawing.Size(83, 17);
            this.rbKiegyenlitesreSzur.TabIndex = 174;
            this.rbKiegyenlitesreSzur.Text = "Kiegyenlítés";
            this.rbKiegyenlitesreSzur.UseVisualStyleBackColor = false;
            // 
            // rbNincsDatumraSzures
            // 
            this.rbNincsDatumraSzures.AutoSize = true;
            this.rbNincsDatumraSzures.Location = new System.Drawing.Point(6, 11);
            this.rbNincsDatumraSzures.Name = "rbNincsDatumraSzures";
            this.rbNincsDatumraSzures.Size = new System.Drawing.Size(85, 17);
            this.rbNincsDatumraSzures.TabIndex = 174;
            this.rbNincsDatumraSzures.Text = "Nincs szűrés";
            this.rbNincsDatumraSzures.UseVisualStyleBackColor = true;
            // 
            // rbKeltreSzur
            // 
            this.rbKeltreSzur.AutoSize = true;
            this.rbKeltreSzur.Checked = true;
            this.rbKeltreSzur.Location = new System.Drawing.Point(6, 29);
            this.rbKeltreSzur.Name = "rbKeltreSzur";
            this.rbKeltreSzur.Size = new System.Drawing.Size(43, 17);
            this.rbKeltreSzur.TabIndex = 173;
            this.rbKeltreSzur.TabStop = true;
            this.rbKeltreSzur.Text = "Kelt";
            this.rbKeltreSzur.UseVisualStyleBackColor = true;
            // 
            // dtpDatumraIg
            // 
            this.dtpDatumraIg.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatumraIg.Location = new System.Drawing.Point(202, 9);
            this.dtpDatumraIg.Name = "dtpDatumraIg";
            this.dtpDatumraIg.Size = new System.Drawing.Size(80, 20);
            this.dtpDatumraIg.TabIndex = 4;
            this.dtpDatumraIg.ValueChanged += new System.EventHandler(this.dtpDatumraIg_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(178, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(21, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "-tól";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(283, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "-ig";
            // 
            // dtpDatumraTol
            // 
            this.dtpDatumraTol.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatumraTol.Location = new System.Drawing.Point(97, 9);
            this.dtpDatumraTol.Name = "dtpDatumraTol";
            this.dtpDatumraTol.Size = new System.Drawing.Size(80, 20);
            this.dtpDatumraTol.TabIndex = 3;
            this.dtpDatumraTol.ValueChanged += new System.EventHandler(this.dtpDatumraTol_ValueChanged);
            // 
            // nudPeldanyszam
            // 
            this.nudPeldanyszam.Location = new System.Drawing.Point(275, 124);
            this.nudPeldanyszam.Name = "nudPeldanyszam";
            this.nudPeldanyszam.Size = new System.Drawing.Size(41, 20);
            this.nudPeldanyszam.TabIndex = 172;
            this.nudPeldanyszam.Visible = false;
            // 
            // lblPeldanyszam
            // 
            this.lblPeldanyszam.AutoSize = true;
            this.lblPeldanyszam.Location = new System.Drawing.Point(272, 106);
            this.lblPeldanyszam.Name = "lblPeldanyszam";
            this.lblPeldanyszam.Size = new System.Drawing.Size(45, 13);
            this.lblPeldanyszam.TabIndex = 171;
            this.lblPeldanyszam.Text = "Példány";
            this.lblPeldanyszam.Visible = false;
            // 
            // ckbCsakLezaratlan
            // 
            this.ckbCsakLezaratlan.AutoSize = true;
            this.ckbCsakLezaratlan.Location = new System.Drawing.Point(924, 28);
            this.ckbCsakLezaratlan.Name = "ckbCsakLezaratlan";
            this.ckbCsakLezaratlan.Size = new System.Drawing.Size(87, 17);
            this.ckbCsakLezaratlan.TabIndex = 165;
            this.ckbCsakLezaratlan.Text = "Lezáratlanok";
            this.ckbCsakLezaratlan.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(926, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 164;
            this.label4.Text = "Gyári szám";
            // 
            // txbGyariSzamok
            // 
            this.txbGyariSzamok.Location = new System.Drawing.Point(929, 64);
            this.txbGyariSzamok.Name = "txbGyariSzamok";
            this.txbGyariSzamok.Size = new System.Drawing.Size(93, 20);
            this.txbGyariSzamok.TabIndex = 163;
            // 
            // adougyiCheckBox
            // 
            this.adougyiCheckBox.AutoSize = true;
            this.adougyiCheckBox.Location = new System.Drawing.Point(814, 9);
            this.adougyiCheckBox.Name = "adougyiCheckBox";
            this.adougyiCheckBox.Size = new System.Drawing.Size(92, 17);
            this.adougyiCheckBox.TabIndex = 160;
            this.adougyiCheckBox.Text = "Adóügyi be/ki";
            this.adougyiCheckBox.UseVisualStyleBackColor = true;
            this.adougyiCheckBox.CheckedChanged += new System.EventHandler(this.adougyiCheckBox_CheckedChanged);
            // 
            // ckbOsszesSzamlatCheckol
            // 
            this.ckbOsszesSzamlatCheckol.AutoSize = true;
            this.ckbOsszesSzamlatCheckol.Checked = true;
            this.ckbOsszesSzamlatCheckol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbOsszesSzamlatCheckol.Location = new System.Drawing.Point(705, 9);
            this.ckbOsszesSzamlatCheckol.Name = "ckbOsszesSzamlatCheckol";
            this.ckbOsszesSzamlatCheckol.Size = new System.Drawing.Size(88, 17);
            this.ckbOsszesSzamlatCheckol.TabIndex = 160;
            this.ckbOsszesSzamlatCheckol.Text = "Összes be/ki";
            this.ckbOsszesSzamlatCheckol.UseVisualStyleBackColor = true;
            this.ckbOsszesSzamlatCheckol.CheckedChanged += new System.EventHandler(this.CkbOsszesetCheckolCheckedChanged);
            // 
            // ckblSzamlaTipusa
            // 
            this.ckblSzamlaTipusa.CheckOnClick = true;
            this.ckblSzamlaTipusa.ColumnWidth = 150;
            this.ckblSzamlaTipusa.FormattingEnabled = true;
            this.ckblSzamlaTipusa.Location = new System.Drawing.Point(620, 27);
            this.ckblSzamlaTipusa.MultiColumn = true;
            this.ckblSzamlaTipusa.Name = "ckblSzamlaTipusa";
            this.ckblSzamlaTipusa.Size = new System.Drawing.Size(300, 154);
            this.ckblSzamlaTipusa.TabIndex = 158;
            // 
            // cbPartnercsoport
            // 
            this.cbPartnercsoport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPartnercsoport.FormattingEnabled = true;
            this.cbPartnercsoport.Location = new System.Drawing.Point(137, 101);
            this.cbPartnercsoport.Name = "cbPartnercsoport";
            this.cbPartnercsoport.Size = new System.Drawing.Size(129, 21);
            this.cbPartnercsoport.TabIndex = 157;
            // 
            // ckbTetelesen
            // 
            this.ckbTetelesen.AutoSize = true;
            this.ckbTetelesen.Location = new System.Drawing.Point(542, 74);
            this.ckbTetelesen.Name = "ckbTetelesen";
            this.ckbTetelesen.Size = new System.Drawing.Size(73, 17);
            this.ckbTetelesen.TabIndex = 155;
            this.ckbTetelesen.Text = "Tételesen";
            this.ckbTetelesen.UseVisualStyleBackColor = true;
            this.ckbTetelesen.CheckedChanged += new System.EventHandler(this.CkbTetelesenCheckedChanged);
            // 
            // lblPenznem
            // 
            this.lblPenznem.AutoSize = true;
            this.lblPenznem.Location = new System.Drawing.Point(342, 75);
            this.lblPenznem.Name = "lblPenznem";
            this.lblPenznem.Size = new System.Drawing.Size(51, 13);
            this.lblPenznem.TabIndex = 153;
            this.lblPenznem.Text = "Pénznem";
            // 
            // cbPenznem
            // 
            this.cbPenznem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPenznem.FormattingEnabled = true;
            this.cbPenznem.Location = new System.Drawing.Point(438, 72);
            this.cbPenznem.Name = "cbPenznem";
            this.cbPenznem.Size = new System.Drawing.Size(83, 21);
            this.cbPenznem.TabIndex = 152;
            // 
            // cbRaktar
            // 
            this.cbRaktar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRaktar.FormattingEnabled = true;
            this.cbRaktar.Location = new System.Drawing.Point(9, 101);
            this.cbRaktar.Name = "cbRaktar";
            this.cbRaktar.Size = new System.Drawing.Size(122, 21);
            this.cbRaktar.TabIndex = 151;
            // 
            // btnSzamlaTorles
            // 
            this.btnSzamlaTorles.Location = new System.Drawing.Point(569, 96);
            this.btnSzamlaTorles.Name = "btnSzamlaTorles";
            this.btnSzamlaTorles.Size = new System.Drawing.Size(46, 23);
            this.btnSzamlaTorles.TabIndex = 150;
            this.btnSzamlaTorles.Text = "Törlés";
            this.btnSzamlaTorles.UseVisualStyleBackColor = true;
            this.btnSzamlaTorles.Visible = false;
            this.btnSzamlaTorles.Click += new System.EventHandler(this.Button1Click1);
            // 
            // txbSzamla
            // 
            this.txbSzamla.Location = new System.Drawing.Point(466, 99);
            this.txbSzamla.Name = "txbSzamla";
            this.txbSzamla.ReadOnly = true;
            this.txbSzamla.Size = new System.Drawing.Size(89, 20);
            this.txbSzamla.TabIndex = 149;
            this.txbSzamla.Visible = false;
            // 
            // btnSzamlaKivalasztasa
            // 
            this.btnSzamlaKivalasztasa.Location = new System.Drawing.Point(345, 97);
            this.btnSzamlaKivalasztasa.Name = "btnSzamlaKivalasztasa";
            this.btnSzamlaKivalasztasa.Size = new System.Drawing.Size(115, 23);
            this.btnSzamlaKivalasztasa.TabIndex = 148;
            this.btnSzamlaKivalasztasa.Text = "Számla kiválasztása";
            this.btnSzamlaKivalasztasa.UseVisualStyleBackColor = true;
            this.btnSzamlaKivalasztasa.Visible = false;
            this.btnSzamlaKivalasztasa.Click += new System.EventHandler(this.BtnSzamlaKivalasztasaClick);
            // 
            // btnFelhasznaloStatisztikai
            // 
            this.btnFelhasznaloStatisztikai.Location = new System.Drawing.Point(492, 127);
            this.btnFelhasznaloStatisztikai.Name = "btnFelhasznaloStatisztikai";
            this.btnFelhasznaloStatisztikai.Size = new System.Drawing.Size(126, 23);
            this.btnFelhasznaloStatisztikai.TabIndex = 147;
            this.btnFelhasznaloStatisztikai.Text = "Felhasználó statisztikái";
            this.btnFelhasznaloStatisztikai.UseVisualStyleBackColor = true;
            this.btnFelhasznaloStatisztikai.Visible = false;
            this.btnFelhasznaloStatisztikai.Click += new System.EventHandler(this.BtnFelhasznaloStatisztikaiClick);
            // 
            // cbFelhasznalo
            // 
            this.cbFelhasznalo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFelhasznalo.FormattingEnabled = true;
            this.cbFelhasznalo.Location = new System.Drawing.Point(9, 123);
            this.cbFelhasznalo.Name = "cbFelhasznalo";
            this.cbFelhasznalo.Size = new System.Drawing.Size(122, 21);
            this.cbFelhasznalo.TabIndex = 6;
            // 
            // lblTulcsordulas
            // 
            this.lblTulcsordulas.AutoSize = true;
            this.lblTulcsordulas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTulcsordulas.ForeColor = System.Drawing.Color.Red;
            this.lblTulcsordulas.Location = new System.Drawing.Point(919, 165);
            this.lblTulcsordulas.Name = "lblTulcsordulas";
            this.lblTulcsordulas.Size = new System.Drawing.Size(103, 13);
            this.lblTulcsordulas.TabIndex = 142;
            this.lblTulcsordulas.Text = "A lista nem teljes";
            this.lblTulcsordulas.Visible = false;
            // 
            // btnKivalasztasTorlese
            // 
            this.btnKivalasztasTorlese.Location = new System.Drawing.Point(271, 30);
            this.btnKivalasztasTorlese.Name = "btnKivalasztasTorlese";
            this.btnKivalasztasTorlese.Size = new System.Drawing.Size(46, 22);
            this.btnKivalasztasTorlese.TabIndex = 51;
            this.btnKivalasztasTorlese.Text = "Törlés";
            this.btnKivalasztasTorlese.UseVisualStyleBackColor = true;
            this.btnKivalasztasTorlese.Click += new System.EventHandler(this.BtnKivalasztasTorleseClick);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.SkyBlue;
            this.btnExport.Location = new System.Drawing.Point(924, 136);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(93, 26);
            this.btnExport.TabIndex = 50;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.Button1Click);
            // 
            // btnFakultativ
            // 
            this.btnFakultativ.Location = new System.Drawing.Point(344, 132);
            this.btnFakultativ.Name = "btnFakultativ";
            this.btnFakultativ.Size = new System.Drawing.Size(145, 50);
            this.btnFakultativ.TabIndex = 48;
            this.btnFakultativ.Text = "button1";
            this.btnFakultativ.UseVisualStyleBackColor = true;
            this.btnFakultativ.Visible = false;
            this.btnFakultativ.Click += new System.EventHandler(this.BtnFakultativClick);
            // 
            // _ckbElozmenyekkel
            // 
            this._ckbElozmenyekkel.AutoSize = true;
            this._ckbElozmenyekkel.Location = new System.Drawing.Point(253, 149);
            this._ckbElozmenyekkel.Name = "_ckbElozmenyekkel";
            this._ckbElozmenyekkel.Size = new System.Drawing.Size(97, 17);
            this._ckbElozmenyekkel.TabIndex = 178;
            this._ckbElozmenyekkel.Text = "Előzményekkel";
            this._ckbElozmenyekkel.UseVisualStyleBackColor = true;
            // 
            // _ckbCsakExportraKeszult
            // 
            this._ckbCsakExportraKeszult.AutoSize = true;
            this._ckbCsakExportraKeszult.Location = new System.Drawing.Point(143, 149);
            this._ckbCsakExportraKeszult.Name = "_ckbCsakExportraKeszult";
            this._ckbCsakExportraKeszult.Size = new System.Drawing.Size(113, 17);
            this._ckbCsakExportraKeszult.TabIndex = 177;
            this._ckbCsakExportraKeszult.Text = "Exportra készültek";
            this._ckbCsakExportraKeszult.UseVisualStyleBackColor = true;
            // 
            // btnKeres
            // 
            this.btnKeres.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnKeres.Location = new System.Drawing.Point(924, 88);
            this.btnKeres.Name = "btnKeres";
            this.btnKeres.Size = new System.Drawing.Size(93, 45);
            this.btnKeres.TabIndex = 12;
            this.btnKeres.Text = "Keresés";
            this.btnKeres.UseVisualStyleBackColor = false;
            this.btnKeres.Click += new System.EventHandler(this.BtnKeresClick);
            // 
            // lblSzamlaTipusa
            // 
            this.lblSzamlaTipusa.AutoSize = true;
            this.lblSzamlaTipusa.Location = new System.Drawing.Point(617, 10);
            this.lblSzamlaTipusa.Name = "lblSzamlaTipusa";
            this.lblSzamlaTipusa.Size = new System.Drawing.Size(74, 13);
            this.lblSzamlaTipusa.TabIndex = 44;
            this.lblSzamlaTipusa.Text = "Számla típusa";
            // 
            // txbPartner
            // 
            this.txbPartner.Enabled = false;
            this.txbPartner.Location = new System.Drawing.Point(126, 31);
            this.txbPartner.Name = "txbPartner";
            this.txbPartner.Size = new System.Drawing.Size(145, 20);
            this.txbPartner.TabIndex = 42;
            this.txbPartner.TextChanged += new System.EventHandler(this.txbPartner_TextChanged);
            // 
            // btnPartnerKivalasztasa
            // 
            this.btnPartnerKivalasztasa.Location = new System.Drawing.Point(9, 31);
            this.btnPartnerKivalasztasa.Name = "btnPartnerKivalasztasa";
            this.btnPartnerKivalasztasa.Size = new System.Drawing.Size(111, 20);
            this.btnPartnerKivalasztasa.TabIndex = 2;
            this.btnPartnerKivalasztasa.Text = "Partner kiválasztása";
            this.btnPartnerKivalasztasa.UseVisualStyleBackColor = true;
            this.btnPartnerKivalasztasa.Click += new System.EventHandler(this.BtnPartnerKivalasztasaClick);
            // 
            // lblFizMod
            // 
            this.lblFizMod.AutoSize = true;
            this.lblFizMod.Location = new System.Drawing.Point(340, 32);
            this.lblFizMod.Name = "lblFizMod";
            this.lblFizMod.Size = new System.Drawing.Size(65, 13);
            this.lblFizMod.TabIndex = 40;
            this.lblFizMod.Text = "Fizetési mód";
            // 
            // cbFizetesiMod
            // 
            this.cbFizetesiMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFizetesiMod.FormattingEnabled = true;
            this.cbFizetesiMod.Location = new System.Drawing.Point(438, 29);
            this.cbFizetesiMod.Name = "cbFizetesiMod";
            this.cbFizetesiMod.Size = new System.Drawing.Size(177, 21);
            this.cbFizetesiMod.TabIndex = 9;
            // 
            // lblKiegyenlites
            // 
            this.lblKiegyenlites.AutoSize = true;
            this.lblKiegyenlites.Location = new System.Drawing.Point(340, 12);
            this.lblKiegyenlites.Name = "lblKiegyenlites";
            this.lblKiegyenlites.Size = new System.Drawing.Size(65, 13);
            this.lblKiegyenlites.TabIndex = 38;
            this.lblKiegyenlites.Text = "Kiegyenlítés";
            // 
            // cbKiegyenlitett
            // 
            this.cbKiegyenlitett.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKiegyenlitett.FormattingEnabled = true;
            this.cbKiegyenlitett.Items.AddRange(new object[] {
            "Összes",
            "kiegyenlítetlen",
            "kiegyenlített"});
            this.cbKiegyenlitett.Location = new System.Drawing.Point(438, 7);
            this.cbKiegyenlitett.Name = "cbKiegyenlitett";
            this.cbKiegyenlitett.Size = new System.Drawing.Size(177, 21);
            this.cbKiegyenlitett.TabIndex = 7;
            // 
            // ckbLejart
            // 
            this.ckbLejart.AutoSize = true;
            this.ckbLejart.Location = new System.Drawing.Point(924, 11);
            this.ckbLejart.Name = "ckbLejart";
            this.ckbLejart.Size = new System.Drawing.Size(93, 17);
            this.ckbLejart.TabIndex = 8;
            this.ckbLejart.Text = "Lejárt számlák";
            this.ckbLejart.UseVisualStyleBackColor = true;
            // 
            // lblKotojel
            // 
            this.lblKotojel.AutoSize = true;
            this.lblKotojel.Location = new System.Drawing.Point(527, 54);
            this.lblKotojel.Name = "lblKotojel";
            this.lblKotojel.Size = new System.Drawing.Size(10, 13);
            this.lblKotojel.TabIndex = 31;
            this.lblKotojel.Text = "-";
            // 
            // lblSzamlaOsszege
            // 
            this.lblSzamlaOsszege.AutoSize = true;
            this.lblSzamlaOsszege.Location = new System.Drawing.Point(342, 54);
            this.lblSzamlaOsszege.Name = "lblSzamlaOsszege";
            this.lblSzamlaOsszege.Size = new System.Drawing.Size(83, 13);
            this.lblSzamlaOsszege.TabIndex = 28;
            this.lblSzamlaOsszege.Text = "Számla összege";
            // 
            // txbSzamlaOsszegeIg
            // 
            this.txbSzamlaOsszegeIg.Location = new System.Drawing.Point(543, 51);
            this.txbSzamlaOsszegeIg.Name = "txbSzamlaOsszegeIg";
            this.txbSzamlaOsszegeIg.Size = new System.Drawing.Size(72, 20);
            this.txbSzamlaOsszegeIg.TabIndex = 11;
            this.txbSzamlaOsszegeIg.TextChanged += new System.EventHandler(this.TxbSzamlaOsszegeIgTextChanged);
            // 
            // txbSzamlaOsszegeTol
            // 
            this.txbSzamlaOsszegeTol.Location = new System.Drawing.Point(438, 51);
            this.txbSzamlaOsszegeTol.Name = "txbSzamlaOsszegeTol";
            this.txbSzamlaOsszegeTol.Size = new System.Drawing.Size(83, 20);
            this.txbSzamlaOsszegeTol.TabIndex = 10;
            this.txbSzamlaOsszegeTol.TextChanged += new System.EventHandler(this.TxbSzaTextChanged);
            // 
            // txbBizonylatAzonositoja
            // 
            this.txbBizonylatAzonositoja.Location = new System.Drawing.Point(126, 10);
            this.txbBizonylatAzonositoja.Name = "txbBizonylatAzonositoja";
            this.txbBizonylatAzonositoja.Size = new System.Drawing.Size(190, 20);
            this.txbBizonylatAzonositoja.TabIndex = 0;
            this.txbBizonylatAzonositoja.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbBizonylatAzonositoja_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Bizonylat azonosítója";
            // 
            // BizonylatokKeresese
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1261, 583);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this._gpTop);
            this.KeyPreview = true;
            this.Name = "BizonylatokKeresese";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bizonylatok keresése";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BizonylatokKeresese_KeyDown);
            this.panelHaszon.ResumeLayout(false);
            this.panelHaszon.PerformLayout();
            this.panel2.ResumeLayout(false);
            this._gpTop.ResumeLayout(false);
            this._gpTop.PerformLayout();
            this.gpDatumraSzures.ResumeLayout(false);
            this.gpDatumraSzures.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeldanyszam)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Methods
    }
}
