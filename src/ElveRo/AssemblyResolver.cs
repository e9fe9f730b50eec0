/*
 * Runs a Windows Forms search over invoices: filter controls fill a SzamlaSzuro in BuildFilter,
 * and the search button passes it to either the invoice grid (GroupLoader) or an item grid
 * (SzamlaTetelDgw). In item mode each invoice's lines are flattened into one list, and a
 * dictionary maps each line back to its invoice so virtual-mode columns can show invoice fields.
 * Both grids sit in the same panel, and the search toggles their Visible flags so only one shows
 * at a time. After each search a footer label shows the total and the count, and the optional dcv
 * callback receives the result set. The constructor fills every combo box before the first search,
 * and creates the invoice grid only when asked to; the search, export and key handlers all read
 * that grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Ablakok.AdatbazisMuveletek;
using BelsaVia.Alaposztalyok;
using BelsaVia.Controls;
using BelsaVia.Szamlak;

namespace ElveRo
{
    /// <summary>
    /// Search form whose constructors all funnel into the five-argument one. Subclasses can reach
    /// the protected controls and override the hook behind the hidden des button.
    /// </summary>
    internal class AssemblyResolver : Form
    {
        /// <summary>
        /// Filled once by the static constructor. FillInvoiceTypes uses it only when the caller
        /// passes an empty type list, and then skips the two termekminta entries.
        /// </summary>
        private static readonly List<Szamlatipus> allInvoiceTypes;
        /// <summary>
        /// Set from the constructor's last bool. When true, a right-click opens LineSite as a modal
        /// dialog instead of an MDI child.
        /// </summary>
        private readonly bool openModal;
        /// <summary>
        /// Filter of the last search, set at the end of EditForm(string). OnSummaryClick reads it.
        /// The deo button that raises that click is made visible only after a search has run.
        /// </summary>
        protected SzamlaSzuro dcu;
        /// <summary>
        /// Optional callback that EditForm(IEnumerable) calls with each result set after updating
        /// the totals label. A null value skips the call.
        /// </summary>
        protected Action<IEnumerable<AbsztraktSzamla>> dcv;
        /// <summary>
        /// Invoice grid. Only the constructor's variablePosition branch creates it, yet the search,
        /// export, key and click handlers dereference it.
        /// </summary>
        public GroupLoader dcw;
        protected SzamlaTetelDgw dcx;
        /// <summary>
        /// Maps each item shown in dcx to the invoice it came from. It is rebuilt on every
        /// item-mode search and read by OnItemCellValueNeeded.
        /// </summary>
        protected Dictionary<SzamlaTetel, AbsztraktSzamla> dcy;
        /// <summary>
        /// Stays true until the first item-mode search adds the extra columns and the
        /// CellValueNeeded handler. This keeps later searches from adding them a second time.
        /// </summary>
        private bool itemColumnsPending;
        /// <summary>
        /// Closing invoice picked with OnSelectClosingInvoiceClick. BuildFilter copies it into
        /// SzamlaKeressukMiketZartLe only when it is non-null.
        /// </summary>
        protected Szamla dda;
        /// <summary>
        /// When false, BuildFilter sends the ded checkbox as CsakLezaratlan. When true, that filter
        /// field is left untouched.
        /// </summary>
        protected bool valuesCache;
        /// <summary>
        /// Selected partner. Null means no buyer restriction, and BuildFilter always copies it into
        /// Vevo.
        /// </summary>
        protected Partner ddb;
        /// <summary>
        /// Mirrors the dei checkbox. It is read only when the next search runs, and true selects
        /// the item grid.
        /// </summary>
        private bool showItems;
        /// <summary>
        /// Closing chosen in OnSelectClosingClick. BuildFilter copies it into the filter on every
        /// search, including when it is still null.
        /// </summary>
        private Zaras closing;
        private IContainer components;
        protected Panel dde;
        protected Label ddf;
        protected Label ddg;
        protected Label ddh;
        protected Label ddi;
        protected Label activeId;
        protected Label nameHandle;
        protected Label activeData;
        protected Label pathHeader;
        protected Panel ddj;
        protected Panel ddk;
        protected GroupBox ddl;
        protected CheckBox ddm;
        protected CheckBox ddn;
        protected Label optionsHandle;
        protected Button ddo;
        protected CheckBox ddp;
        protected CheckBox ddq;
        protected CheckBox ddr;
        protected CheckBox dds;
        protected Button ddt;
        protected GroupBox ddu;
        protected RadioButton ddv;
        protected RadioButton ddw;
        protected RadioButton ddx;
        protected RadioButton ddy;
        protected RadioButton ddz;
        protected DateTimePicker dea;
        protected Label filterDisposed;
        protected Label lineToken;
        protected DateTimePicker deb;
        protected NumericUpDown dec;
        protected Label firstLog;
        protected CheckBox ded;
        protected Label nextUrl;
        protected TextBox dee;
        protected CheckBox def;
        protected CheckedListBox deg;
        protected ComboBox deh;
        protected CheckBox dei;
        protected Label valuesID;
        protected ComboBox dej;
        protected ComboBox dek;
        protected Button del;
        protected TextBox dem;
        protected Button den;
        protected Button deo;
        protected ComboBox dep;
        public Label previousPath;
        protected Button deq;
        protected Button der;
        protected Button des;
        protected Button det;
        protected Label urlSet;
        protected TextBox deu;
        protected Button dev;
        protected Label nameMap;
        protected ComboBox dew;
        protected Label queryToken;
        protected ComboBox dex;
        protected CheckBox dey;
        protected Label containerSet;
        protected Label parentTimer;
        protected TextBox dez;
        protected TextBox dfa;
        protected TextBox dfb;
        protected Label urlMap;
        protected ComboBox dfc;
        protected Label currentUrl;
        protected CheckBox dfd;

        /// <summary>
        /// Runs once, before first use of the type, so every form instance shares the same ordered
        /// list.
        /// </summary>
        static AssemblyResolver()
        {
            allInvoiceTypes = new List<Szamlatipus>();
            allInvoiceTypes.Add(Szamlatipus.arajanlat);
            allInvoiceTypes.Add(Szamlatipus.bizomanyikihelyezes);
            allInvoiceTypes.Add(Szamlatipus.bizomanyikihelyezes_torolt);
            allInvoiceTypes.Add(Szamlatipus.bizomanyivisszahelyezes);
            allInvoiceTypes.Add(Szamlatipus.elolegszamla);
            allInvoiceTypes.Add(Szamlatipus.foglalas);
            allInvoiceTypes.Add(Szamlatipus.gyujtoszamla);
            allInvoiceTypes.Add(Szamlatipus.gyujtoszamla_torolt);
            allInvoiceTypes.Add(Szamlatipus.helyesbitoszamla);
            allInvoiceTypes.Add(Szamlatipus.helyesbitosztorno);
            allInvoiceTypes.Add(Szamlatipus.pozitivsztornoszamla);
            allInvoiceTypes.Add(Szamlatipus.proforma);
            allInvoiceTypes.Add(Szamlatipus.szallitolevel);
            allInvoiceTypes.Add(Szamlatipus.szallitolevel_kezelt);
            allInvoiceTypes.Add(Szamlatipus.szamla);
            allInvoiceTypes.Add(Szamlatipus.szamlatomboseladas);
            allInvoiceTypes.Add(Szamlatipus.szamlatomboseladassztorno);
            allInvoiceTypes.Add(Szamlatipus.szamlatomboseladasvisszaru);
            allInvoiceTypes.Add(Szamlatipus.sztornoszamla);
            allInvoiceTypes.Add(Szamlatipus.termekminta);
            allInvoiceTypes.Add(Szamlatipus.termekminta_sztorno);
            allInvoiceTypes.Add(Szamlatipus.visszaru);
            allInvoiceTypes.Add(Szamlatipus.gyartoigarancia);
        }

        /// <summary>
        /// Gives a null title, so the constructor uses the default text, and passes true, so the
        /// invoice grid is created.
        /// </summary>
        public AssemblyResolver()
            : this((string)null, true)
        {
        }

        /// <summary>
        /// Forwards with valuesCache false, an empty type list (so the default list without
        /// termekminta is shown) and false, so invoices open as MDI children.
        /// </summary>
        public AssemblyResolver(string previousAddress , bool variablePosition)
            : this(previousAddress, variablePosition, false, new List<Szamlatipus>(), false)
        {
        }

        /// <summary>
        /// Builds the controls, fills the lookup lists, sets the default dates and optionally
        /// creates the invoice grid. Any exception stops the remaining steps, and the form still
        /// opens with whatever was set up so far.
        /// </summary>
        public AssemblyResolver(string previousAddress , bool variablePosition , bool valuesCache , List<Szamlatipus> parentValues , bool activeId)
        {
            dcx = new SzamlaTetelDgw();
            dcy = new Dictionary<SzamlaTetel, AbsztraktSzamla>();
            // Item-grid columns are added lazily on the first item-mode search, not here.
            itemColumnsPending = true;
            try
            {
                InitializeComponent();
                if (previousAddress != null)
                {
                    Text = previousAddress;
                }
                else
                {
                    Text = ImageToken.ChangeDatabase(262533);
                }
                openModal = activeId;
                // Index 0 makes BuildFilter set neither CsakKiegyenlitetlen (index 1) nor
                // CsakKiegyenlitett (index 2).
                dex.SelectedIndex = 0;
                // Each Fill method selects its first entry, which BuildFilter reads as "no
                // restriction" for warehouse, shop, currency, user and partner group.
                FillWarehouses();
                FillShops();
                FillCurrencies();
                FillUsers();
                FillPartnerGroups();
                FillPaymentMethods();
                // Runs after the other fills and checks every listed type, so a default search
                // covers all shown types.
                FillInvoiceTypes(parentValues);
                ddb = null;
                DateTime timeNow = DateTime.Now;
                // The start picker gets today at midnight and the end picker gets the current
                // time, so the default range is today. At 14:30 that gives 00:00 to 14:30, and deb
                // is set first so OnFromDateChanged finds deb not later than dea and leaves dea
                // alone.
                deb.Value = new DateTime(timeNow.Year, timeNow.Month, timeNow.Day);
                dea.Value = DateTime.Now;
                if (variablePosition)
                {
                    // The grid starts with an empty list. QuoteNode then docks it into ddk and
                    // hooks its cell events, so QuoteNode must follow this creation.
                    dcw = new GroupLoader(new List<AbsztraktSzamla>(), this, new Point(12, 183), new Size(894, 375), valuesCache, true);
                    QuoteNode();
                    def.Enabled = true;
                }

                // The item grid shares panel ddk with dcw, and both fill it. EditForm(string)
                // decides which one is visible.
                dcx.Parent = ddk;
                dcx.Dock = DockStyle.Fill;
                // With the barcode-reader setting on, checking ddy unchecks ddz in the same radio
                // group, so the issue-date range is off and focus starts in the serial-number box.
                if (MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.VonalkodLeolvaso)
                {
                    ddy.Checked = true;
                    dfb.Select();
                }
                dfb.Select();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Index 0 holds a placeholder string, and BuildFilter skips the shop filter at that index.
        /// The other items are KeyValuePair entries whose Value.azon becomes UzletAzonosito.
        /// </summary>
        private void FillShops()
        {
            dfc.Items.Add(ImageToken.ChangeDatabase(409711));
            dfc.SelectedIndex = 0;
            foreach (KeyValuePair<int, UzletAdatok> val in Adattar.ChangeDatabase)
            {
                dfc.Items.Add(val);
            }
        }

        /// <summary>
        /// Docks dcw into ddk and subscribes its cell events. It must run only once per grid,
        /// because every call adds the handlers again.
        /// </summary>
        protected void QuoteNode()
        {
            dcw.Parent = ddk;
            dcw.Dock = DockStyle.Fill;
            dcw.CellMouseClick += new DataGridViewCellMouseEventHandler(OnInvoiceCellMouseClick);
            dcw.CellValueNeeded += new DataGridViewCellValueEventHandler(OnInvoiceCellValueNeeded);
            UpdateRowLimitWarning();
        }

        /// <summary>
        /// Acts only on right-clicks. MainWindow.ChangeDatabase(dcw) yields the current row index,
        /// or a negative value when there is none, and that row's invoice opens in LineSite either
        /// modally or as an MDI child, depending on openModal.
        /// </summary>
        private void OnInvoiceCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int i = -1;
            if (e.Button == MouseButtons.Right)
            {
                if ((i = MainWindow.ChangeDatabase(dcw)) >= 0)
                {
                    if (openModal)
                    {
                        LineSite ob = new LineSite((AbsztraktSzamla)dcw.Rows[i].DataBoundItem, dcw.EditForm());
                        ob.ShowDialog();
                        return;
                    }

                    MainWindow.ChangeDatabase.MDIShow(typeof(LineSite), new object[] { dcw.Rows[i].DataBoundItem, dcw.EditForm() });
                }
            }
        }

        /// <summary>
        /// A non-empty caller list is shown as given, termekminta included. An empty list falls
        /// back to the static list minus the two termekminta types. Items are description strings
        /// that BuildFilter turns back into enum values, and every item ends up checked.
        /// </summary>
        private void FillInvoiceTypes(List<Szamlatipus> types)
        {
            if (types.Count > 0)
            {
                foreach (Szamlatipus st in types)
                {
                    deg.Items.Add(EnumHelper<Szamlatipus>.GetEnumDescription(st.ToString()));
                }

                EditForm(true);
                return;
            }

            foreach (Szamlatipus st in allInvoiceTypes)
            {
                if (st != Szamlatipus.termekminta && st != Szamlatipus.termekminta_sztorno)
                {
                    deg.Items.Add(EnumHelper<Szamlatipus>.GetEnumDescription(st.ToString()));
                }
            }

            EditForm(true);
        }

        /// <summary>
        /// Checks or unchecks every entry of the type list.
        /// </summary>
        protected void EditForm(bool previousAddress)
        {
            int i = 0;
            while (i < deg.Items.Count)
            {
                deg.SetItemChecked(i, previousAddress);
                i++;
            }
        }

        /// <summary>
        /// Finds an entry by comparing its text with the type's description. It returns -1 when the
        /// type is not listed, for example termekminta in the default list.
        /// </summary>
        protected int EditForm(Szamlatipus previousAddress)
        {
            int i = 0;
            while (i < deg.Items.Count)
            {
                if (deg.Items[i].ToString() == EnumHelper<Szamlatipus>.GetEnumDescription(previousAddress.ToString()))
                {
                    return i;
                }

                i++;
            }

            return -1;
        }

        /// <summary>
        /// First sets every entry to the opposite of variablePosition, then sets the listed types
        /// to variablePosition. True leaves only the listed types checked, and false leaves all but
        /// them checked. Types missing from the list box (-1) are skipped, and the list box is then
        /// locked.
        /// </summary>
        protected void EditForm(List<Szamlatipus> previousAddress , bool variablePosition = true)
        {
            EditForm(!variablePosition);
            IEnumerable<int> ieni = previousAddress.Select(t => EditForm(t));
            foreach (int i in ieni.Where(index => index != -1))
            {
                deg.SetItemChecked(i, variablePosition);
            }

            deg.Enabled = false;
            urlSet.Visible = true;
        }

        /// <summary>
        /// Adds every FizetesiMod value and selects the first. The drop-down style keeps the index
        /// off -1, so BuildFilter always sends a payment method.
        /// </summary>
        private void FillPaymentMethods()
        {
            foreach (FizetesiMod current in Enum.GetValues(typeof(FizetesiMod)))
            {
                dew.Items.Add(current);
            }

            dew.SelectedIndex = 0;
        }

        /// <summary>
        /// The placeholder at index 0 is a string. BuildFilter detects it by comparing the selected
        /// item's text, not by reference.
        /// </summary>
        private void FillPartnerGroups()
        {
            deh.Items.Add(ImageToken.ChangeDatabase(318971));
            foreach (PartnerCsoport pc in Adattar.eql())
            {
                deh.Items.Add(pc);
            }

            deh.SelectedIndex = 0;
        }

        /// <summary>
        /// Hook for the des button, which InitializeComponent hides. The base does nothing.
        /// </summary>
        protected virtual void ChangeDatabase(object previousAddress, EventArgs variablePosition)
        {
        }

        /// <summary>
        /// Click handler of the search button (det). The finally block makes FormResolver.QuoteNode
        /// run after FormResolver.ChangeDatabase even when the search throws, and any error message
        /// goes to MainWindow.eya.
        /// </summary>
        protected void EditForm(object previousAddress , EventArgs variablePosition)
        {
            try
            {
                FormResolver.ChangeDatabase();
                EditForm((string)null);
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
            finally
            {
                FormResolver.QuoteNode();
            }
        }

        /// <summary>
        /// Click handler of der. When the invoice grid holds exactly the row limit it first asks
        /// for confirmation, and a refusal returns. It then builds a text from the partner, the
        /// warehouse and whichever date radio is checked, and passes it with the visible grid to
        /// MainWindow.ChangeDatabase.
        /// </summary>
        protected void QuoteNode(object previousAddress , EventArgs variablePosition)
        {
            if (dcw.Rows.Count == MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.AdatbazisSorLimit)
            {
                if (!MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(415826)))
                {
                    return;
                }
            }

            string html = "";
            if (ddb != null)
            {
                html += ImageToken.ChangeDatabase(795) + ddb.Partnernev;
            }

            // Compared by reference with the OsszesRaktar entry that FillWarehouses puts first.
            if (dek.SelectedItem != Raktar.OsszesRaktar)
            {
                html = html + ImageToken.ChangeDatabase(795) + ((Raktar)dek.SelectedItem).Nev;
            }

            // These radios share the ddu group, so at most one of the four date texts is appended.
            // When ddy is the checked one, none is appended.
            if (ddz.Checked)
            {
                html = html + ImageToken.ChangeDatabase(415933) + deb.Value.ToShortDateString() + ImageToken.ChangeDatabase(209094) + dea.Value.ToShortDateString();
            }

            if (ddx.Checked)
            {
                html = html + ImageToken.ChangeDatabase(415946) + deb.Value.ToShortDateString() + ImageToken.ChangeDatabase(209094) + dea.Value.ToShortDateString();
            }

            if (ddw.Checked)
            {
                html = html + ImageToken.ChangeDatabase(415975) + deb.Value.ToShortDateString() + ImageToken.ChangeDatabase(209094) + dea.Value.ToShortDateString();
            }

            if (ddv.Checked)
            {
                html = html + ImageToken.ChangeDatabase(416000) + deb.Value.ToShortDateString() + ImageToken.ChangeDatabase(209094) + dea.Value.ToShortDateString();
            }

            // Item mode hides dcw, so its visibility chooses which grid and which leading text are
            // passed on.
            if (dcw.Visible)
            {
                MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(416017) + html + ImageToken.ChangeDatabase(205592), dcw);
                return;
            }

            MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(69739) + html + ImageToken.ChangeDatabase(205592), dcx);
        }

        /// <summary>
        /// The search itself. previousAddress is used only when the filter has no full serial,
        /// which happens when the serial box is empty or numeric. For example, "1234" sets Sorszam
        /// to 1234 and leaves SorszamTeljes null, so previousAddress fills it. It needs dcw even in
        /// item mode.
        /// </summary>
        protected void EditForm(string previousAddress = null)
        {
            dcw.QuoteNode();
            SzamlaSzuro szamlaSzuro = BuildFilter();
            if (szamlaSzuro.SorszamTeljes == null)
            {
                szamlaSzuro.SorszamTeljes = previousAddress;
            }

            // Invoice mode: dcw runs the query itself, then the warning label and totals are
            // refreshed from the rows it now holds.
            if (!showItems)
            {
                dcx.Visible = false;
                dcw.Visible = true;
                dcw.ChangeDatabase(szamlaSzuro);
                UpdateRowLimitWarning();
                EditForm(dcw.EditForm());
            }
            else
            {
                // The data source is detached before the map and list are rebuilt, so the grid
                // does not ask for cell values against the old dictionary.
                dcx.DataSource = null;
                dcy = new Dictionary<SzamlaTetel, AbsztraktSzamla>();
                dcw.Visible = false;
                dcx.Visible = true;
                List<AbsztraktSzamla> list = Adattar.ChangeDatabase((List<int>)null, szamlaSzuro, false);
                List<SzamlaTetel> list2 = new List<SzamlaTetel>();
                foreach (AbsztraktSzamla current in list)
                {
                    foreach (SzamlaTetel current2 in current.Tetelek)
                    {
                        // Dictionary.Add throws on a repeated key, so each item object may appear
                        // under only one invoice in a result set.
                        dcy.Add(current2, current);
                        list2.Add(current2);
                    }
                }

                dcx.DataSource = list2;
                // One-time setup: one bound column is hidden and ten unbound columns are added at
                // display positions 0–9, three of them hidden. VirtualMode lets
                // OnItemCellValueNeeded supply their values from the owning invoice.
                if (itemColumnsPending)
                {
                    itemColumnsPending = false;
                    dcx.ElokeszitSzamlaKesziteshez(new BindingList<SzamlaTetel>(list2));
                    dcx.VirtualMode = true;
                    dcx.Columns[ImageToken.ChangeDatabase(279616)].Visible = false;
                    dcx.Columns.Add(ImageToken.ChangeDatabase(248821), ImageToken.ChangeDatabase(270699));
                    dcx.Columns[ImageToken.ChangeDatabase(248821)].DisplayIndex = 0;
                    dcx.Columns.Add(ImageToken.ChangeDatabase(321275), ImageToken.ChangeDatabase(321629));
                    dcx.Columns[ImageToken.ChangeDatabase(321275)].DisplayIndex = 1;
                    dcx.Columns.Add(ImageToken.ChangeDatabase(311385), ImageToken.ChangeDatabase(311385));
                    dcx.Columns[ImageToken.ChangeDatabase(311385)].DisplayIndex = 2;
                    dcx.Columns.Add(ImageToken.ChangeDatabase(286997), ImageToken.ChangeDatabase(287010));
                    dcx.Columns[ImageToken.ChangeDatabase(286997)].DisplayIndex = 3;
                    dcx.Columns.Add(ImageToken.ChangeDatabase(308115), ImageToken.ChangeDatabase(203939));
                    dcx.Columns[ImageToken.ChangeDatabase(308115)].DisplayIndex = 4;
                    dcx.Columns.Add(ImageToken.ChangeDatabase(288053), ImageToken.ChangeDatabase(321697));
                    dcx.Columns[ImageToken.ChangeDatabase(288053)].DisplayIndex = 5;
                    dcx.Columns.Add(ImageToken.ChangeDatabase(416032), ImageToken.ChangeDatabase(287498));
                    dcx.Columns[ImageToken.ChangeDatabase(416032)].DisplayIndex = 6;
                    dcx.Columns[ImageToken.ChangeDatabase(416032)].Width = 220;
                    dcx.Columns.Add(ImageToken.ChangeDatabase(289958), ImageToken.ChangeDatabase(289854));
                    dcx.Columns[ImageToken.ChangeDatabase(289958)].DisplayIndex = 7;
                    dcx.Columns[ImageToken.ChangeDatabase(289958)].Visible = false;
                    dcx.Columns.Add(ImageToken.ChangeDatabase(289799), ImageToken.ChangeDatabase(289812));
                    dcx.Columns[ImageToken.ChangeDatabase(289799)].DisplayIndex = 8;
                    dcx.Columns[ImageToken.ChangeDatabase(289799)].Visible = false;
                    dcx.Columns.Add(ImageToken.ChangeDatabase(289281), ImageToken.ChangeDatabase(289825));
                    dcx.Columns[ImageToken.ChangeDatabase(289281)].DisplayIndex = 9;
                    dcx.Columns[ImageToken.ChangeDatabase(289281)].Visible = false;
                    dcx.CellValueNeeded += new DataGridViewCellValueEventHandler(OnItemCellValueNeeded);
                }

                // Compares the invoice count, not the item count, with the row limit. An item list
                // built from a capped invoice query still shows the warning.
                if (list.Count == MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.AdatbazisSorLimit)
                {
                    previousPath.Visible = true;
                }
                else
                {
                    previousPath.Visible = false;
                }

                // Totals in item mode are computed over the invoices, not over the item lines.
                EditForm(list);
            }

            // The summary button appears only when a specific user is chosen instead of the first
            // dep entry, Felhasznalo.c_.
            deo.Visible = !(dep.SelectedItem == Felhasznalo.c_);
            dcu = szamlaSzuro;
        }

        /// <summary>
        /// Sums the invoices with SzumSzamlak, formats the sum with the decimal places of
        /// Penznem.Forint, and counts them. The sequence is walked twice, once for the sum and once
        /// by ToList, before the label text is assembled and dcv is called.
        /// </summary>
        protected void EditForm(IEnumerable<AbsztraktSzamla> previousAddress)
        {
            double num = SzamlaSzuro.SzumSzamlak(previousAddress, false);
            string text = string.Format(LineInvoker.EditForm(Penznem.Forint.Tizedesjegy), num);
            int num2 = previousAddress.ToList().Count<AbsztraktSzamla>();
            currentUrl.Text = string.Concat(new object[]
            {
                ImageToken.ChangeDatabase(416071),
                text,
                ImageToken.ChangeDatabase(416213),
                num2,
                ImageToken.ChangeDatabase(416258)
            });
            if (dcv != null)
            {
                dcv(previousAddress);
            }
        }

        /// <summary>
        /// The first entry is Felhasznalo.c_, which BuildFilter maps to no user filter and
        /// EditForm(string) uses to hide the summary button.
        /// </summary>
        private void FillUsers()
        {
            dep.Items.Add(Felhasznalo.c_);
            foreach (Felhasznalo user in Adattar.epv())
            {
                dep.Items.Add(user);
            }
            dep.SelectedIndex = 0;
        }

        /// <summary>
        /// Virtual-mode supplier for the invoice grid. It fills only one named column, with the
        /// buyer's country, and other columns get no value here.
        /// </summary>
        private void OnInvoiceCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            AbsztraktSzamla szamla = (AbsztraktSzamla)dcw.Rows[e.RowIndex].DataBoundItem;
            if (dcw.Columns[e.ColumnIndex].Name == ImageToken.ChangeDatabase(286997))
            {
                e.Value = szamla.Vevo.Orszag;
            }
        }

        /// <summary>
        /// The placeholder string at index 0 stands for no currency filter in BuildFilter.
        /// </summary>
        private void FillCurrencies()
        {
            dej.Items.Add(ImageToken.ChangeDatabase(84229));
            dej.SelectedIndex = 0;
            foreach (Penznem current in Adattar.eqm())
            {
                dej.Items.Add(current);
            }
        }

        /// <summary>
        /// Raktar.OsszesRaktar goes first and is selected, and BuildFilter and the export text
        /// treat it as no warehouse filter.
        /// </summary>
        private void FillWarehouses()
        {
            dek.Items.Add(Raktar.OsszesRaktar);
            dek.SelectedIndex = 0;
            foreach (Raktar current in Adattar.esc(false))
            {
                dek.Items.Add(current);
            }
        }

        /// <summary>
        /// Shows the red warning only when the row count equals AdatbazisSorLimit exactly.
        /// </summary>
        private void UpdateRowLimitWarning()
        {
            previousPath.Visible = (dcw.Rows.Count == MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.AdatbazisSorLimit);
        }

        /// <summary>
        /// On OK the dialog's partner is stored. A null result shows a message and leaves the text
        /// box unchanged.
        /// </summary>
        private void OnSelectPartnerClick(object sender , EventArgs e)
        {
            DialogSerializer partnerDialog = new DialogSerializer(ImageToken.ChangeDatabase(315419));
            partnerDialog.ShowDialog();
            if (partnerDialog.DialogResult == DialogResult.OK)
            {
                ddb = partnerDialog.fbf();
                if (ddb == null)
                {
                    MainWindow.eya(ImageToken.ChangeDatabase(225910));
                    return;
                }

                deu.Text = ddb.Partnernev;
            }
        }

        /// <summary>
        /// Rewrites the minimum-amount text through MainWindow.EditForm. Setting Text to an equal
        /// value raises no new TextChanged, so the handler stops once the text stops changing.
        /// </summary>
        private void OnMinAmountTextChanged(object sender , EventArgs e)
        {
            dfa.Text = MainWindow.EditForm(dfa.Text);
        }

        /// <summary>
        /// The maximum-amount box gets the same rewrite. BuildFilter later reads both boxes with
        /// double.Parse.
        /// </summary>
        private void OnMaxAmountTextChanged(object sender , EventArgs e)
        {
            dez.Text = MainWindow.EditForm(dez.Text);
        }

        /// <summary>
        /// Looks up the owning invoice through dcy and fills seven of the added columns from it.
        /// The three hidden added columns get no value.
        /// </summary>
        private void OnItemCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            SzamlaTetel szamlaTetel = (SzamlaTetel)dcx.Rows[e.RowIndex].DataBoundItem;
            string name = dcx.Columns[e.ColumnIndex].Name;
            if (name == ImageToken.ChangeDatabase(248821))
            {
                e.Value = dcy[szamlaTetel].Sorszam;
            }
            else if (name == ImageToken.ChangeDatabase(321275))
            {
                e.Value = dcy[szamlaTetel].TipusNev();
            }
            else if (name == ImageToken.ChangeDatabase(311385))
            {
                e.Value = dcy[szamlaTetel].Vevo;
            }
            else if (name == ImageToken.ChangeDatabase(286997))
            {
                e.Value = dcy[szamlaTetel].Vevo.Orszag;
            }
            else if (name == ImageToken.ChangeDatabase(308115))
            {
                e.Value = dcy[szamlaTetel].Kelt;
            }
            else if (name == ImageToken.ChangeDatabase(288053))
            {
                e.Value = dcy[szamlaTetel].ExtraMegjegyzes;
            }
            else if (name == ImageToken.ChangeDatabase(416032))
            {
                e.Value = dcy[szamlaTetel].ElozoSzamlaSorszamaToString;
            }
        }

        /// <summary>
        /// Turns the current control state into a new SzamlaSzuro. First entries of the combo boxes
        /// mean "no restriction" and become null or are skipped.
        /// </summary>
        private SzamlaSzuro BuildFilter()
        {
            SzamlaSzuro szamlaSzuro = new SzamlaSzuro();
            if (dep.SelectedItem != Felhasznalo.c_)
            {
                szamlaSzuro.Felhasznalo = (Felhasznalo)dep.SelectedItem;
            }
            else
            {
                szamlaSzuro.Felhasznalo = null;
            }

            if (dek.SelectedItem != Raktar.OsszesRaktar)
            {
                szamlaSzuro.Raktar = (Raktar)dek.SelectedItem;
            }
            else
            {
                szamlaSzuro.Raktar = null;
            }

            // Shop index 0 is the placeholder, so UzletAzonosito keeps its default.
            if (dfc.SelectedIndex != 0)
            {
                szamlaSzuro.UzletAzonosito = ((KeyValuePair<int, UzletAdatok>)dfc.SelectedItem).Value.azon;
            }

            if (dej.SelectedItem != (object)ImageToken.ChangeDatabase(84229))
            {
                szamlaSzuro.Penznem = (Penznem)dej.SelectedItem;
            }
            else
            {
                szamlaSzuro.Penznem = null;
            }

            if (deh.SelectedItem.ToString() != ImageToken.ChangeDatabase(318971))
            {
                szamlaSzuro.Partnercsoport = (PartnerCsoport)deh.SelectedItem;
            }
            else
            {
                szamlaSzuro.Partnercsoport = null;
            }

            // The unsettled-only flag is written only when valuesCache is false.
            if (!valuesCache)
            {
                szamlaSzuro.CsakLezaratlan = ded.Checked;
            }

            if (dee.Text != string.Empty)
            {
                szamlaSzuro.Gyariszam = dee.Text;
            }

            szamlaSzuro.Elozmenyekkel = ddm.Checked;
            szamlaSzuro.CsakKiegyenlitetlen = (dex.SelectedIndex == 1);
            szamlaSzuro.CsakKiegyenlitett = (dex.SelectedIndex == 2);
            szamlaSzuro.UzletbenMaradt = ddr.Checked;
            szamlaSzuro.CsakExportraKeszult = ddn.Checked;
            // Special case when dey shows a given text and is checked: issue dates run from the
            // first day of the current year up to now minus 16 days, and the other date radios are
            // ignored. If run 20 days into the year, KeltIg falls 4 days after New Year at the
            // current time of day.
            if (dey.Text == ImageToken.ChangeDatabase(416285) && dey.Checked)
            {
                szamlaSzuro.KeltetFigyeljen = true;
                szamlaSzuro.KeltTol = new DateTime(DateTime.Now.Year, 1, 1);
                szamlaSzuro.KeltIg = DateTime.Now.AddDays(-16.0);
                MainWindow.eya(szamlaSzuro.KeltIg.ToString());
            }
            else
            {
                // The ordinary path applies the overdue-only flag and then at most one date range,
                // taken from the checked radio.
                szamlaSzuro.CsakLejartHatarideju = dey.Checked;
                if (ddz.Checked)
                {
                    szamlaSzuro.KeltetFigyeljen = true;
                    szamlaSzuro.KeltIg = dea.Value;
                    szamlaSzuro.KeltTol = deb.Value;
                }
                else
                {
                    szamlaSzuro.KeltetFigyeljen = false;
                }

                // The settlement, performance and payment upper bounds add one day to the end
                // picker, so a range ending 14:30 on one day reaches 14:30 on the next. The issue
                // range uses the picker values unchanged.
                if (ddx.Checked)
                {
                    szamlaSzuro.KiegyenlitesDatumatFigyeljen = true;
                    szamlaSzuro.KiegyDatumaIg = dea.Value.AddDays(1.0);
                    szamlaSzuro.KiegyDatumaTol = deb.Value;
                }
                else
                {
                    szamlaSzuro.KiegyenlitesDatumatFigyeljen = false;
                }

                if (ddw.Checked)
                {
                    szamlaSzuro.TeljesitesDatumaIg = dea.Value.AddDays(1.0);
                    szamlaSzuro.TeljesitesDatumaTol = deb.Value;
                }
                else
                {
                    // Unchecked performance and payment ranges are widened to MinValue–MaxValue
                    // instead of being flagged off.
                    szamlaSzuro.TeljesitesDatumaIg = DateTime.MaxValue;
                    szamlaSzuro.TeljesitesDatumaTol = DateTime.MinValue;
                }

                if (ddv.Checked)
                {
                    szamlaSzuro.FizetesDatumaIg = dea.Value.AddDays(1.0);
                    szamlaSzuro.FizetesDatumaTol = deb.Value;
                }
                else
                {
                    szamlaSzuro.FizetesDatumaIg = DateTime.MaxValue;
                    szamlaSzuro.FizetesDatumaTol = DateTime.MinValue;
                }
            }

            // double.Parse uses the current culture and throws on text it cannot read. In the
            // search path that exception reaches the catch in the det handler.
            if (dez.Text != string.Empty)
            {
                szamlaSzuro.MaxOsszeg = double.Parse(dez.Text);
            }

            if (dfa.Text != string.Empty)
            {
                szamlaSzuro.MinOsszeg = double.Parse(dfa.Text);
            }

            // Whole-number text goes to Sorszam, and anything else goes to SorszamTeljes. "0042"
            // becomes 42, while "A-42" stays a string.
            if (dfb.Text.Length > 0)
            {
                string text = dfb.Text;
                int num = 0;
                if (!int.TryParse(text, out num))
                {
                    szamlaSzuro.SorszamTeljes = text;
                }
                else
                {
                    szamlaSzuro.Sorszam = num;
                }
            }

            szamlaSzuro.Vevo = ddb;
            if (dew.SelectedIndex != -1)
            {
                szamlaSzuro.FizetesiMod = (FizetesiMod)dew.SelectedItem;
            }

            // Checked descriptions are mapped back to enum values. With nothing checked the type
            // list is empty.
            szamlaSzuro.Tipusok = new List<Szamlatipus>();
            foreach (string item in deg.CheckedItems)
            {
                szamlaSzuro.Tipusok.Add(EnumHelper<Szamlatipus>.GetValueFromDescription(item));
            }

            if (dda != null)
            {
                szamlaSzuro.SzamlaKeressukMiketZartLe = dda;
            }

            szamlaSzuro.Zaras = closing;

            return szamlaSzuro;
        }

        /// <summary>
        /// Clears the partner restriction and its display text.
        /// </summary>
        private void OnClearPartnerClick(object sender, EventArgs e)
        {
            ddb = null;
            deu.Text = string.Empty;
        }

        /// <summary>
        /// Opens TemplateSettings with data from the last search's filter and its user, which may
        /// be null.
        /// </summary>
        private void OnSummaryClick(object sender , EventArgs e)
        {
            TemplateSettings bc = new TemplateSettings(dcu.ChangeDatabase(), dcu.Felhasznalo);
            bc.ShowDialog();
        }

        /// <summary>
        /// On OK the picked invoice is stored as the closing invoice and its number is shown in the
        /// read-only box.
        /// </summary>
        private void OnSelectClosingInvoiceClick(object sender , EventArgs e)
        {
            SolutionSet bl = new SolutionSet(true);
            bl.ShowDialog();
            if (bl.DialogResult == DialogResult.OK)
            {
                dda = bl.previousAddress as Szamla;
                dem.Text = dda.Sorszam.ToString();
            }
        }

        private void OnClearClosingInvoiceClick(object sender , EventArgs e)
        {
            dda = null;
            dem.Text = "";
        }

        /// <summary>
        /// Only records the mode. The grids change on the next search.
        /// </summary>
        private void OnShowItemsCheckedChanged(object sender , EventArgs e)
        {
            showItems = dei.Checked;
        }

        /// <summary>
        /// Checks or unchecks every type together with def.
        /// </summary>
        private void OnAllTypesCheckedChanged(object sender , EventArgs e)
        {
            EditForm(def.Checked);
        }

        /// <summary>
        /// Switches dcw between UpdateMenuItem (checked) and QuoteNode (unchecked).
        /// </summary>
        private void OnShowAllCheckedChanged(object sender, EventArgs e)
        {
            if (dds.Checked)
            {
                dcw.UpdateMenuItem();
                return;
            }

            dcw.QuoteNode();
        }

        /// <summary>
        /// Opens the current row's invoice as an MDI child regardless of openModal.
        /// </summary>
        private void OnOpenInvoiceClick(object sender , EventArgs e)
        {
            int i = MainWindow.ChangeDatabase(dcw);
            if (i > -1)
            {
                MainWindow.ChangeDatabase.MDIShow(typeof(LineSite), new object[] { dcw.Rows[i].DataBoundItem, dcw.EditForm() });
            }
        }

        /// <summary>
        /// Stores the chosen closing and shows its text. Cancelling keeps the previous value.
        /// </summary>
        private void OnSelectClosingClick(object sender, EventArgs e)
        {
            EvValtasaAtlepes closingForm = new EvValtasaAtlepes();
            closingForm.ShowDialog();
            if (closingForm.DialogResult != DialogResult.OK)
            {
                return;
            }

            closing = closingForm.ChangeDatabase();
            optionsHandle.Text = closing.ToString();
        }

        /// <summary>
        /// Keeps start not later than end by moving the end forward. The nested OnToDateChanged
        /// then sees equal values and makes no change, so the two handlers do not loop.
        /// </summary>
        private void OnFromDateChanged(object sender, EventArgs e)
        {
            if (deb.Value > dea.Value)
            {
                dea.Value = deb.Value;
            }
        }

        /// <summary>
        /// Mirror rule: an end earlier than the start pulls the start back.
        /// </summary>
        private void OnToDateChanged(object sender, EventArgs e)
        {
            if (dea.Value < deb.Value)
            {
                deb.Value = dea.Value;
            }
        }

        /// <summary>
        /// Any key in the serial box checks ddy, which turns off the date radios. Enter clicks det,
        /// which runs a search.
        /// </summary>
        private void OnSerialKeyDown(object sender, KeyEventArgs e)
        {
            ddy.Checked = true;
            if (e.KeyCode == Keys.Return)
            {
                det.PerformClick();
            }
        }

        /// <summary>
        /// Seven invoice types. Checking the box leaves only these checked, and unchecking it
        /// leaves all other listed types checked. The list box is re-enabled after EditForm locks
        /// it.
        /// </summary>
        private void OnInvoicesOnlyCheckedChanged(object sender, EventArgs e)
        {
            List<Szamlatipus> list = new List<Szamlatipus>();
            list.Add(Szamlatipus.elolegszamla);
            list.Add(Szamlatipus.helyesbitoszamla);
            list.Add(Szamlatipus.helyesbitosztorno);
            list.Add(Szamlatipus.pozitivsztornoszamla);
            list.Add(Szamlatipus.szamla);
            list.Add(Szamlatipus.sztornoszamla);
            list.Add(Szamlatipus.visszaru);
            EditForm(list, ((CheckBox)sender).Checked);
            deg.Enabled = true;
            urlSet.Visible = true;
        }

        private void OnPartnerTextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// KeyPreview lets the form see keys first. Ctrl+P processes the selected invoices from
        /// last to first and asks for confirmation above five. A failure shows the invoice number,
        /// type and message, and a refusal to continue ends the loop. Ctrl+K passes the current
        /// row's Azonosito and the current time to Adattar.ChangeDatabase.
        /// </summary>
        private void OnFormKeyDown(object sender, KeyEventArgs e)
        {
            int index = MainWindow.ChangeDatabase(dcw);
            if (e.KeyCode == Keys.P && e.Modifiers == Keys.Control && dcw.SelectedRows.Count > 0 && (dcw.SelectedRows.Count <= 5 || MainWindow.ChangeDatabase(dcw.SelectedRows.Count + ImageToken.ChangeDatabase(416344))))
            {
                for (int i = dcw.SelectedRows.Count - 1; i >= 0; i--)
                {
                    AbsztraktSzamla szamla = (AbsztraktSzamla)dcw.SelectedRows[i].DataBoundItem;
                    try
                    {
                        bool extractQuote = true;
                        EmulatorSite.ChangeDatabase(szamla, 1, extractQuote, true);
                        Adattar.EditForm(szamla);
                    }
                    catch (Exception ex)
                    {
                        MainWindow.eya(string.Concat(new string[]
                        {
                            ImageToken.ChangeDatabase(193544),
                            szamla.SorszamTeljes,
                            ImageToken.ChangeDatabase(416528),
                            szamla.Tipus.ToString(),
                            ImageToken.ChangeDatabase(416549),
                            ex.Message
                        }));
                        if (!MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(416602)))
                        {
                            break;
                        }
                    }
                }
            }

            if (e.KeyCode == Keys.K && e.Modifiers == Keys.Control && index > -1)
            {
                AbsztraktSzamla szamla = (AbsztraktSzamla)dcw.Rows[index].DataBoundItem;
                Adattar.ChangeDatabase(szamla.Azonosito, DateTime.Now);
            }
        }

        /// <summary>
        /// Disposes components only when called from Dispose and the container exists, then lets
        /// Form release the controls.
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
        /// Builds the layout: ddl holds the filter controls docked at the top, ddj fills the rest
        /// with ddk hosting the grids and dde as the footer. The controls' event handlers are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            dde = new Panel();
            currentUrl = new Label();
            ddh = new Label();
            ddi = new Label();
            activeId = new Label();
            nameHandle = new Label();
            activeData = new Label();
            pathHeader = new Label();
            ddg = new Label();
            ddf = new Label();
            ddj = new Panel();
            ddk = new Panel();
            ddl = new GroupBox();
            dfc = new ComboBox();
            optionsHandle = new Label();
            ddo = new Button();
            ddp = new CheckBox();
            ddq = new CheckBox();
            ddr = new CheckBox();
            dds = new CheckBox();
            ddt = new Button();
            ddu = new GroupBox();
            ddv = new RadioButton();
            ddw = new RadioButton();
            ddx = new RadioButton();
            ddy = new RadioButton();
            ddz = new RadioButton();
            dea = new DateTimePicker();
            filterDisposed = new Label();
            lineToken = new Label();
            deb = new DateTimePicker();
            dec = new NumericUpDown();
            firstLog = new Label();
            ded = new CheckBox();
            nextUrl = new Label();
            dee = new TextBox();
            dfd = new CheckBox();
            def = new CheckBox();
            deg = new CheckedListBox();
            deh = new ComboBox();
            dei = new CheckBox();
            valuesID = new Label();
            dej = new ComboBox();
            dek = new ComboBox();
            del = new Button();
            dem = new TextBox();
            den = new Button();
            deo = new Button();
            dep = new ComboBox();
            previousPath = new Label();
            deq = new Button();
            der = new Button();
            des = new Button();
            ddm = new CheckBox();
            ddn = new CheckBox();
            det = new Button();
            urlSet = new Label();
            deu = new TextBox();
            dev = new Button();
            nameMap = new Label();
            dew = new ComboBox();
            queryToken = new Label();
            dex = new ComboBox();
            dey = new CheckBox();
            containerSet = new Label();
            parentTimer = new Label();
            dez = new TextBox();
            dfa = new TextBox();
            dfb = new TextBox();
            urlMap = new Label();
            dde.SuspendLayout();
            ddj.SuspendLayout();
            ddl.SuspendLayout();
            ddu.SuspendLayout();
            ((ISupportInitialize)dec).BeginInit();
            SuspendLayout();
            //
            // dde
            //
            dde.Controls.Add(currentUrl);
            dde.Controls.Add(ddh);
            dde.Controls.Add(ddi);
            dde.Controls.Add(activeId);
            dde.Controls.Add(nameHandle);
            dde.Controls.Add(activeData);
            dde.Controls.Add(pathHeader);
            dde.Controls.Add(ddg);
            dde.Controls.Add(ddf);
            dde.Dock = DockStyle.Bottom;
            dde.Location = new Point(0, 362);
            dde.Name = ImageToken.ChangeDatabase(416677);
            dde.RightToLeft = RightToLeft.Yes;
            dde.Size = new Size(1261, 35);
            dde.TabIndex = 0;
            //
            // currentUrl
            //
            currentUrl.AutoSize = true;
            currentUrl.Font = new Font(ImageToken.ChangeDatabase(461), 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            currentUrl.Location = new Point(9, 11);
            currentUrl.Name = ImageToken.ChangeDatabase(416700);
            currentUrl.Size = new Size(45, 15);
            currentUrl.TabIndex = 25;
            currentUrl.Text = ImageToken.ChangeDatabase(270797);
            //
            // ddh
            //
            ddh.AutoSize = true;
            ddh.Font = new Font(ImageToken.ChangeDatabase(461), 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            ddh.Location = new Point(373, 37);
            ddh.Name = ImageToken.ChangeDatabase(416723);
            ddh.RightToLeft = RightToLeft.No;
            ddh.Size = new Size(103, 15);
            ddh.TabIndex = 24;
            ddh.Text = ImageToken.ChangeDatabase(416756);
            ddh.Visible = false;
            //
            // ddi
            //
            ddi.AutoSize = true;
            ddi.Font = new Font(ImageToken.ChangeDatabase(461), 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            ddi.Location = new Point(373, 85);
            ddi.Name = ImageToken.ChangeDatabase(416783);
            ddi.RightToLeft = RightToLeft.No;
            ddi.Size = new Size(110, 13);
            ddi.TabIndex = 23;
            ddi.Text = ImageToken.ChangeDatabase(416824);
            ddi.Visible = false;
            //
            // activeId
            //
            activeId.AutoSize = true;
            activeId.Font = new Font(ImageToken.ChangeDatabase(461), 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            activeId.Location = new Point(373, 62);
            activeId.Name = ImageToken.ChangeDatabase(416859);
            activeId.RightToLeft = RightToLeft.No;
            activeId.Size = new Size(80, 13);
            activeId.TabIndex = 22;
            activeId.Text = ImageToken.ChangeDatabase(416888);
            activeId.Visible = false;
            //
            // nameHandle
            //
            nameHandle.AutoSize = true;
            nameHandle.Font = new Font(ImageToken.ChangeDatabase(461), 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            nameHandle.Location = new Point(642, 11);
            nameHandle.Name = ImageToken.ChangeDatabase(367843);
            nameHandle.Size = new Size(41, 15);
            nameHandle.TabIndex = 21;
            nameHandle.Text = ImageToken.ChangeDatabase(287617);
            nameHandle.Visible = false;
            //
            // activeData
            //
            activeData.AutoSize = true;
            activeData.Font = new Font(ImageToken.ChangeDatabase(461), 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            activeData.Location = new Point(591, 11);
            activeData.Name = ImageToken.ChangeDatabase(367782);
            activeData.Size = new Size(45, 15);
            activeData.TabIndex = 20;
            activeData.Text = ImageToken.ChangeDatabase(270797);
            activeData.Visible = false;
            //
            // pathHeader
            //
            pathHeader.AutoSize = true;
            pathHeader.Font = new Font(ImageToken.ChangeDatabase(461), 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            pathHeader.Location = new Point(3, 85);
            pathHeader.Name = ImageToken.ChangeDatabase(416911);
            pathHeader.Size = new Size(82, 13);
            pathHeader.TabIndex = 19;
            pathHeader.Text = ImageToken.ChangeDatabase(416942);
            pathHeader.Visible = false;
            //
            // ddg
            //
            ddg.AutoSize = true;
            ddg.Font = new Font(ImageToken.ChangeDatabase(461), 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            ddg.Location = new Point(196, 37);
            ddg.Name = ImageToken.ChangeDatabase(416969);
            ddg.RightToLeft = RightToLeft.No;
            ddg.Size = new Size(107, 15);
            ddg.TabIndex = 18;
            ddg.Text = ImageToken.ChangeDatabase(417004);
            ddg.Visible = false;
            //
            // ddf
            //
            ddf.AutoSize = true;
            ddf.Font = new Font(ImageToken.ChangeDatabase(461), 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            ddf.Location = new Point(3, 62);
            ddf.Name = ImageToken.ChangeDatabase(417033);
            ddf.Size = new Size(49, 13);
            ddf.TabIndex = 15;
            ddf.Text = ImageToken.ChangeDatabase(417052);
            ddf.Visible = false;
            //
            // ddj
            //
            ddj.Controls.Add(ddk);
            ddj.Controls.Add(dde);
            ddj.Dock = DockStyle.Fill;
            ddj.Location = new Point(0, 186);
            ddj.Name = ImageToken.ChangeDatabase(301843);
            ddj.Size = new Size(1261, 397);
            ddj.TabIndex = 16;
            //
            // ddk
            //
            ddk.Dock = DockStyle.Fill;
            ddk.Location = new Point(0, 0);
            ddk.Name = ImageToken.ChangeDatabase(298998);
            ddk.Size = new Size(1261, 362);
            ddk.TabIndex = 15;
            //
            // ddl
            //
            ddl.Controls.Add(dfc);
            ddl.Controls.Add(optionsHandle);
            ddl.Controls.Add(ddo);
            ddl.Controls.Add(ddp);
            ddl.Controls.Add(ddq);
            ddl.Controls.Add(ddr);
            ddl.Controls.Add(dds);
            ddl.Controls.Add(ddt);
            ddl.Controls.Add(ddu);
            ddl.Controls.Add(dec);
            ddl.Controls.Add(firstLog);
            ddl.Controls.Add(ded);
            ddl.Controls.Add(nextUrl);
            ddl.Controls.Add(dee);
            ddl.Controls.Add(dfd);
            ddl.Controls.Add(def);
            ddl.Controls.Add(deg);
            ddl.Controls.Add(deh);
            ddl.Controls.Add(dei);
            ddl.Controls.Add(valuesID);
            ddl.Controls.Add(dej);
            ddl.Controls.Add(dek);
            ddl.Controls.Add(del);
            ddl.Controls.Add(dem);
            ddl.Controls.Add(den);
            ddl.Controls.Add(deo);
            ddl.Controls.Add(dep);
            ddl.Controls.Add(previousPath);
            ddl.Controls.Add(deq);
            ddl.Controls.Add(der);
            ddl.Controls.Add(des);
            ddl.Controls.Add(ddm);
            ddl.Controls.Add(ddn);
            ddl.Controls.Add(det);
            ddl.Controls.Add(urlSet);
            ddl.Controls.Add(deu);
            ddl.Controls.Add(dev);
            ddl.Controls.Add(nameMap);
            ddl.Controls.Add(dew);
            ddl.Controls.Add(queryToken);
            ddl.Controls.Add(dex);
            ddl.Controls.Add(dey);
            ddl.Controls.Add(containerSet);
            ddl.Controls.Add(parentTimer);
            ddl.Controls.Add(dez);
            ddl.Controls.Add(dfa);
            ddl.Controls.Add(dfb);
            ddl.Controls.Add(urlMap);
            ddl.Dock = DockStyle.Top;
            ddl.Location = new Point(0, 0);
            ddl.Name = ImageToken.ChangeDatabase(417065);
            ddl.Size = new Size(1261, 186);
            ddl.TabIndex = 13;
            ddl.TabStop = false;
            ddl.Text = ImageToken.ChangeDatabase(417078);
            //
            // dfc
            //
            dfc.DropDownStyle = ComboBoxStyle.DropDownList;
            dfc.FormattingEnabled = true;
            dfc.Location = new Point(137, 123);
            dfc.Name = ImageToken.ChangeDatabase(417119);
            dfc.Size = new Size(129, 21);
            dfc.TabIndex = 179;
            //
            // optionsHandle
            //
            optionsHandle.AutoSize = true;
            optionsHandle.Location = new Point(82, 150);
            optionsHandle.Name = ImageToken.ChangeDatabase(417138);
            optionsHandle.Size = new Size(59, 13);
            optionsHandle.TabIndex = 176;
            optionsHandle.Text = ImageToken.ChangeDatabase(286340);
            optionsHandle.Visible = false;
            //
            // ddo
            //
            ddo.Location = new Point(8, 145);
            ddo.Name = ImageToken.ChangeDatabase(417149);
            ddo.Size = new Size(75, 23);
            ddo.TabIndex = 175;
            ddo.Text = ImageToken.ChangeDatabase(413591);
            ddo.UseVisualStyleBackColor = true;
            ddo.Visible = false;
            ddo.Click += new EventHandler(OnSelectClosingClick);
            //
            // ddp
            //
            ddp.AutoSize = true;
            ddp.Location = new Point(253, 165);
            ddp.Name = ImageToken.ChangeDatabase(417178);
            ddp.Size = new Size(62, 17);
            ddp.TabIndex = 143;
            ddp.Text = ImageToken.ChangeDatabase(368654);
            ddp.UseVisualStyleBackColor = true;
            ddp.Visible = false;
            //
            // ddq
            //
            ddq.AutoSize = true;
            ddq.Location = new Point(358, 165);
            ddq.Name = ImageToken.ChangeDatabase(417217);
            ddq.Size = new Size(77, 17);
            ddq.TabIndex = 161;
            ddq.Text = ImageToken.ChangeDatabase(308456);
            ddq.UseVisualStyleBackColor = true;
            ddq.Visible = false;
            //
            // ddr
            //
            ddr.AutoSize = true;
            ddr.Location = new Point(143, 166);
            ddr.Name = ImageToken.ChangeDatabase(417244);
            ddr.Size = new Size(115, 17);
            ddr.TabIndex = 174;
            ddr.Text = ImageToken.ChangeDatabase(417279);
            ddr.UseVisualStyleBackColor = true;
            //
            // dds
            //
            dds.AutoSize = true;
            dds.Location = new Point(10, 169);
            dds.Name = ImageToken.ChangeDatabase(372533);
            dds.Size = new Size(60, 17);
            dds.TabIndex = 162;
            dds.Text = ImageToken.ChangeDatabase(84229);
            dds.UseVisualStyleBackColor = true;
            dds.Visible = false;
            dds.CheckedChanged += new EventHandler(OnShowAllCheckedChanged);
            //
            // ddt
            //
            ddt.BackColor = Color.DarkSeaGreen;
            ddt.Location = new Point(492, 132);
            ddt.Name = ImageToken.ChangeDatabase(417314);
            ddt.Size = new Size(126, 50);
            ddt.TabIndex = 173;
            ddt.Text = ImageToken.ChangeDatabase(417359);
            ddt.UseVisualStyleBackColor = false;
            ddt.Click += new EventHandler(OnOpenInvoiceClick);
            //
            // ddu
            //
            ddu.Controls.Add(ddv);
            ddu.Controls.Add(ddw);
            ddu.Controls.Add(ddx);
            ddu.Controls.Add(ddy);
            ddu.Controls.Add(ddz);
            ddu.Controls.Add(dea);
            ddu.Controls.Add(filterDisposed);
            ddu.Controls.Add(lineToken);
            ddu.Controls.Add(deb);
            ddu.Location = new Point(9, 52);
            ddu.Name = ImageToken.ChangeDatabase(417398);
            ddu.Size = new Size(307, 48);
            ddu.TabIndex = 0;
            ddu.TabStop = false;
            ddu.Text = ImageToken.ChangeDatabase(320722);
            //
            // ddv
            //
            ddv.AutoSize = true;
            ddv.BackColor = Color.Transparent;
            ddv.Location = new Point(227, 29);
            ddv.Name = ImageToken.ChangeDatabase(417429);
            ddv.Size = new Size(60, 17);
            ddv.TabIndex = 176;
            ddv.Text = ImageToken.ChangeDatabase(417466);
            ddv.UseVisualStyleBackColor = false;
            //
            // ddw
            //
            ddw.AutoSize = true;
            ddw.BackColor = Color.Transparent;
            ddw.Location = new Point(150, 29);
            ddw.Name = ImageToken.ChangeDatabase(417483);
            ddw.Size = new Size(71, 17);
            ddw.TabIndex = 175;
            ddw.Text = ImageToken.ChangeDatabase(275952);
            ddw.UseVisualStyleBackColor = false;
            //
            // ddx
            //
            ddx.AutoSize = true;
            ddx.BackColor = Color.Transparent;
            ddx.Location = new Point(55, 29);
            ddx.Name = ImageToken.ChangeDatabase(417520);
            ddx.Size = new Size(83, 17);
            ddx.TabIndex = 174;
            ddx.Text = ImageToken.ChangeDatabase(417561);
            ddx.UseVisualStyleBackColor = false;
            //
            // ddy
            //
            ddy.AutoSize = true;
            ddy.Location = new Point(6, 11);
            ddy.Name = ImageToken.ChangeDatabase(417586);
            ddy.Size = new Size(85, 17);
            ddy.TabIndex = 174;
            ddy.Text = ImageToken.ChangeDatabase(417627);
            ddy.UseVisualStyleBackColor = true;
            //
            // ddz
            //
            ddz.AutoSize = true;
            ddz.Checked = true;
            ddz.Location = new Point(6, 29);
            ddz.Name = ImageToken.ChangeDatabase(417652);
            ddz.Size = new Size(43, 17);
            ddz.TabIndex = 173;
            ddz.TabStop = true;
            ddz.Text = ImageToken.ChangeDatabase(207918);
            ddz.UseVisualStyleBackColor = true;
            //
            // dea
            //
            dea.Format = DateTimePickerFormat.Short;
            dea.Location = new Point(202, 9);
            dea.Name = ImageToken.ChangeDatabase(354301);
            dea.Size = new Size(80, 20);
            dea.TabIndex = 4;
            dea.ValueChanged += new EventHandler(OnToDateChanged);
            //
            // filterDisposed
            //
            filterDisposed.AutoSize = true;
            filterDisposed.Location = new Point(178, 12);
            filterDisposed.Name = ImageToken.ChangeDatabase(295323);
            filterDisposed.Size = new Size(21, 13);
            filterDisposed.TabIndex = 5;
            filterDisposed.Text = ImageToken.ChangeDatabase(323408);
            //
            // lineToken
            //
            lineToken.AutoSize = true;
            lineToken.Location = new Point(283, 13);
            lineToken.Name = ImageToken.ChangeDatabase(275702);
            lineToken.Size = new Size(18, 13);
            lineToken.TabIndex = 4;
            lineToken.Text = ImageToken.ChangeDatabase(323401);
            //
            // deb
            //
            deb.Format = DateTimePickerFormat.Short;
            deb.Location = new Point(97, 9);
            deb.Name = ImageToken.ChangeDatabase(354326);
            deb.Size = new Size(80, 20);
            deb.TabIndex = 3;
            deb.ValueChanged += new EventHandler(OnFromDateChanged);
            //
            // dec
            //
            dec.Location = new Point(275, 124);
            dec.Name = ImageToken.ChangeDatabase(308380);
            dec.Size = new Size(41, 20);
            dec.TabIndex = 172;
            dec.Visible = false;
            //
            // firstLog
            //
            firstLog.AutoSize = true;
            firstLog.Location = new Point(272, 106);
            firstLog.Name = ImageToken.ChangeDatabase(344765);
            firstLog.Size = new Size(45, 13);
            firstLog.TabIndex = 171;
            firstLog.Text = ImageToken.ChangeDatabase(309279);
            firstLog.Visible = false;
            //
            // ded
            //
            ded.AutoSize = true;
            ded.Location = new Point(924, 28);
            ded.Name = ImageToken.ChangeDatabase(417677);
            ded.Size = new Size(87, 17);
            ded.TabIndex = 165;
            ded.Text = ImageToken.ChangeDatabase(417712);
            ded.UseVisualStyleBackColor = true;
            //
            // nextUrl
            //
            nextUrl.AutoSize = true;
            nextUrl.Location = new Point(926, 48);
            nextUrl.Name = ImageToken.ChangeDatabase(296922);
            nextUrl.Size = new Size(58, 13);
            nextUrl.TabIndex = 164;
            nextUrl.Text = ImageToken.ChangeDatabase(273182);
            //
            // dee
            //
            dee.Location = new Point(929, 64);
            dee.Name = ImageToken.ChangeDatabase(417737);
            dee.Size = new Size(93, 20);
            dee.TabIndex = 163;
            //
            // dfd
            //
            dfd.AutoSize = true;
            dfd.Location = new Point(814, 9);
            dfd.Name = ImageToken.ChangeDatabase(417766);
            dfd.Size = new Size(92, 17);
            dfd.TabIndex = 160;
            dfd.Text = ImageToken.ChangeDatabase(417797);
            dfd.UseVisualStyleBackColor = true;
            dfd.CheckedChanged += new EventHandler(OnInvoicesOnlyCheckedChanged);
            //
            // def
            //
            def.AutoSize = true;
            def.Checked = true;
            def.CheckState = CheckState.Checked;
            def.Location = new Point(705, 9);
            def.Name = ImageToken.ChangeDatabase(417824);
            def.Size = new Size(88, 17);
            def.TabIndex = 160;
            def.Text = ImageToken.ChangeDatabase(417871);
            def.UseVisualStyleBackColor = true;
            def.CheckedChanged += new EventHandler(OnAllTypesCheckedChanged);
            //
            // deg
            //
            deg.CheckOnClick = true;
            deg.ColumnWidth = 150;
            deg.FormattingEnabled = true;
            deg.Location = new Point(620, 27);
            deg.MultiColumn = true;
            deg.Name = ImageToken.ChangeDatabase(417896);
            deg.Size = new Size(300, 154);
            deg.TabIndex = 158;
            //
            // deh
            //
            deh.DropDownStyle = ComboBoxStyle.DropDownList;
            deh.FormattingEnabled = true;
            deh.Location = new Point(137, 101);
            deh.Name = ImageToken.ChangeDatabase(319299);
            deh.Size = new Size(129, 21);
            deh.TabIndex = 157;
            //
            // dei
            //
            dei.AutoSize = true;
            dei.Location = new Point(542, 74);
            dei.Name = ImageToken.ChangeDatabase(414198);
            dei.Size = new Size(73, 17);
            dei.TabIndex = 155;
            dei.Text = ImageToken.ChangeDatabase(417929);
            dei.UseVisualStyleBackColor = true;
            dei.CheckedChanged += new EventHandler(OnShowItemsCheckedChanged);
            //
            // valuesID
            //
            valuesID.AutoSize = true;
            valuesID.Location = new Point(342, 75);
            valuesID.Name = ImageToken.ChangeDatabase(275846);
            valuesID.Size = new Size(51, 13);
            valuesID.TabIndex = 153;
            valuesID.Text = ImageToken.ChangeDatabase(198189);
            //
            // dej
            //
            dej.DropDownStyle = ComboBoxStyle.DropDownList;
            dej.FormattingEnabled = true;
            dej.Location = new Point(438, 72);
            dej.Name = ImageToken.ChangeDatabase(336719);
            dej.Size = new Size(83, 21);
            dej.TabIndex = 152;
            //
            // dek
            //
            dek.DropDownStyle = ComboBoxStyle.DropDownList;
            dek.FormattingEnabled = true;
            dek.Location = new Point(9, 101);
            dek.Name = ImageToken.ChangeDatabase(304031);
            dek.Size = new Size(122, 21);
            dek.TabIndex = 151;
            //
            // del
            //
            del.Location = new Point(569, 96);
            del.Name = ImageToken.ChangeDatabase(417948);
            del.Size = new Size(46, 23);
            del.TabIndex = 150;
            del.Text = ImageToken.ChangeDatabase(325147);
            del.UseVisualStyleBackColor = true;
            del.Visible = false;
            del.Click += new EventHandler(OnClearClosingInvoiceClick);
            //
            // dem
            //
            dem.Location = new Point(466, 99);
            dem.Name = ImageToken.ChangeDatabase(417979);
            dem.ReadOnly = true;
            dem.Size = new Size(89, 20);
            dem.TabIndex = 149;
            dem.Visible = false;
            //
            // den
            //
            den.Location = new Point(345, 97);
            den.Name = ImageToken.ChangeDatabase(417998);
            den.Size = new Size(115, 23);
            den.TabIndex = 148;
            den.Text = ImageToken.ChangeDatabase(412550);
            den.UseVisualStyleBackColor = true;
            den.Visible = false;
            den.Click += new EventHandler(OnSelectClosingInvoiceClick);
            //
            // deo
            //
            deo.Location = new Point(492, 127);
            deo.Name = ImageToken.ChangeDatabase(418041);
            deo.Size = new Size(126, 23);
            deo.TabIndex = 147;
            deo.Text = ImageToken.ChangeDatabase(418094);
            deo.UseVisualStyleBackColor = true;
            deo.Visible = false;
            deo.Click += new EventHandler(OnSummaryClick);
            //
            // dep
            //
            dep.DropDownStyle = ComboBoxStyle.DropDownList;
            dep.FormattingEnabled = true;
            dep.Location = new Point(9, 123);
            dep.Name = ImageToken.ChangeDatabase(305038);
            dep.Size = new Size(122, 21);
            dep.TabIndex = 6;
            //
            // previousPath
            //
            previousPath.AutoSize = true;
            previousPath.Font = new Font(ImageToken.ChangeDatabase(461), 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            previousPath.ForeColor = Color.Red;
            previousPath.Location = new Point(919, 165);
            previousPath.Name = ImageToken.ChangeDatabase(276550);
            previousPath.Size = new Size(103, 13);
            previousPath.TabIndex = 142;
            previousPath.Text = ImageToken.ChangeDatabase(276581);
            previousPath.Visible = false;
            //
            // deq
            //
            deq.Location = new Point(271, 30);
            deq.Name = ImageToken.ChangeDatabase(418143);
            deq.Size = new Size(46, 22);
            deq.TabIndex = 51;
            deq.Text = ImageToken.ChangeDatabase(325147);
            deq.UseVisualStyleBackColor = true;
            deq.Click += new EventHandler(OnClearPartnerClick);
            //
            // der
            //
            der.BackColor = Color.SkyBlue;
            der.Location = new Point(924, 136);
            der.Name = ImageToken.ChangeDatabase(276633);
            der.Size = new Size(93, 26);
            der.TabIndex = 50;
            der.Text = ImageToken.ChangeDatabase(276652);
            der.UseVisualStyleBackColor = false;
            der.Click += new EventHandler(QuoteNode);
            //
            // des
            //
            des.Location = new Point(344, 132);
            des.Name = ImageToken.ChangeDatabase(418186);
            des.Size = new Size(145, 50);
            des.TabIndex = 48;
            des.Text = ImageToken.ChangeDatabase(299053);
            des.UseVisualStyleBackColor = true;
            des.Visible = false;
            des.Click += new EventHandler(ChangeDatabase);
            //
            // ddm
            //
            ddm.AutoSize = true;
            ddm.Location = new Point(253, 149);
            ddm.Name = ImageToken.ChangeDatabase(418213);
            ddm.Size = new Size(97, 17);
            ddm.TabIndex = 178;
            ddm.Text = ImageToken.ChangeDatabase(418248);
            ddm.UseVisualStyleBackColor = true;
            //
            // ddn
            //
            ddn.AutoSize = true;
            ddn.Location = new Point(143, 149);
            ddn.Name = ImageToken.ChangeDatabase(418275);
            ddn.Size = new Size(113, 17);
            ddn.TabIndex = 177;
            ddn.Text = ImageToken.ChangeDatabase(418322);
            ddn.UseVisualStyleBackColor = true;
            //
            // det
            //
            det.BackColor = Color.DarkSeaGreen;
            det.Location = new Point(924, 88);
            det.Name = ImageToken.ChangeDatabase(278838);
            det.Size = new Size(93, 45);
            det.TabIndex = 12;
            det.Text = ImageToken.ChangeDatabase(276467);
            det.UseVisualStyleBackColor = false;
            det.Click += new EventHandler(EditForm);
            //
            // urlSet
            //
            urlSet.AutoSize = true;
            urlSet.Location = new Point(617, 10);
            urlSet.Name = ImageToken.ChangeDatabase(418359);
            urlSet.Size = new Size(74, 13);
            urlSet.TabIndex = 44;
            urlSet.Text = ImageToken.ChangeDatabase(418390);
            //
            // deu
            //
            deu.Enabled = false;
            deu.Location = new Point(126, 31);
            deu.Name = ImageToken.ChangeDatabase(319499);
            deu.Size = new Size(145, 20);
            deu.TabIndex = 42;
            deu.TextChanged += new EventHandler(OnPartnerTextChanged);
            //
            // dev
            //
            dev.Location = new Point(9, 31);
            dev.Name = ImageToken.ChangeDatabase(319520);
            dev.Size = new Size(111, 20);
            dev.TabIndex = 2;
            dev.Text = ImageToken.ChangeDatabase(323360);
            dev.UseVisualStyleBackColor = true;
            dev.Click += new EventHandler(OnSelectPartnerClick);
            //
            // nameMap
            //
            nameMap.AutoSize = true;
            nameMap.Location = new Point(340, 32);
            nameMap.Name = ImageToken.ChangeDatabase(275973);
            nameMap.Size = new Size(65, 13);
            nameMap.TabIndex = 40;
            nameMap.Text = ImageToken.ChangeDatabase(275992);
            //
            // dew
            //
            dew.DropDownStyle = ComboBoxStyle.DropDownList;
            dew.FormattingEnabled = true;
            dew.Location = new Point(438, 29);
            dew.Name = ImageToken.ChangeDatabase(336910);
            dew.Size = new Size(177, 21);
            dew.TabIndex = 9;
            //
            // queryToken
            //
            queryToken.AutoSize = true;
            queryToken.Location = new Point(340, 12);
            queryToken.Name = ImageToken.ChangeDatabase(418417);
            queryToken.Size = new Size(65, 13);
            queryToken.TabIndex = 38;
            queryToken.Text = ImageToken.ChangeDatabase(417561);
            //
            // dex
            //
            dex.DropDownStyle = ComboBoxStyle.DropDownList;
            dex.FormattingEnabled = true;
            dex.Items.AddRange(new object[]
            {
                ImageToken.ChangeDatabase(84229),
                ImageToken.ChangeDatabase(418448),
                ImageToken.ChangeDatabase(418479)
            });
            dex.Location = new Point(438, 7);
            dex.Name = ImageToken.ChangeDatabase(418506);
            dex.Size = new Size(177, 21);
            dex.TabIndex = 7;
            //
            // dey
            //
            dey.AutoSize = true;
            dey.Location = new Point(924, 11);
            dey.Name = ImageToken.ChangeDatabase(418537);
            dey.Size = new Size(93, 17);
            dey.TabIndex = 8;
            dey.Text = ImageToken.ChangeDatabase(418556);
            dey.UseVisualStyleBackColor = true;
            //
            // containerSet
            //
            containerSet.AutoSize = true;
            containerSet.Location = new Point(527, 54);
            containerSet.Name = ImageToken.ChangeDatabase(418585);
            containerSet.Size = new Size(10, 13);
            containerSet.TabIndex = 31;
            containerSet.Text = ImageToken.ChangeDatabase(12908);
            //
            // parentTimer
            //
            parentTimer.AutoSize = true;
            parentTimer.Location = new Point(342, 54);
            parentTimer.Name = ImageToken.ChangeDatabase(418606);
            parentTimer.Size = new Size(83, 13);
            parentTimer.TabIndex = 28;
            parentTimer.Text = ImageToken.ChangeDatabase(418639);
            //
            // dez
            //
            dez.Location = new Point(543, 51);
            dez.Name = ImageToken.ChangeDatabase(418668);
            dez.Size = new Size(72, 20);
            dez.TabIndex = 11;
            dez.TextChanged += new EventHandler(OnMaxAmountTextChanged);
            //
            // dfa
            //
            dfa.Location = new Point(438, 51);
            dfa.Name = ImageToken.ChangeDatabase(418705);
            dfa.Size = new Size(83, 20);
            dfa.TabIndex = 10;
            dfa.TextChanged += new EventHandler(OnMinAmountTextChanged);
            //
            // dfb
            //
            dfb.Location = new Point(126, 10);
            dfb.Name = ImageToken.ChangeDatabase(418744);
            dfb.Size = new Size(190, 20);
            dfb.TabIndex = 0;
            dfb.KeyDown += new KeyEventHandler(OnSerialKeyDown);
            //
            // urlMap
            //
            urlMap.AutoSize = true;
            urlMap.Location = new Point(6, 13);
            urlMap.Name = ImageToken.ChangeDatabase(502);
            urlMap.Size = new Size(107, 13);
            urlMap.TabIndex = 3;
            urlMap.Text = ImageToken.ChangeDatabase(418791);
            //
            // AssemblyResolver
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1261, 583);
            Controls.Add(ddj);
            Controls.Add(ddl);
            KeyPreview = true;
            Name = ImageToken.ChangeDatabase(418834);
            StartPosition = FormStartPosition.CenterScreen;
            Text = ImageToken.ChangeDatabase(262533);
            KeyDown += new KeyEventHandler(OnFormKeyDown);
            dde.ResumeLayout(false);
            dde.PerformLayout();
            ddj.ResumeLayout(false);
            ddl.ResumeLayout(false);
            ddl.PerformLayout();
            ddu.ResumeLayout(false);
            ddu.PerformLayout();
            ((ISupportInitialize)dec).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Delegate shape for a handler that receives a built SzamlaSzuro.
        /// </summary>
        public delegate void StubQueue(SzamlaSzuro szuro);
    }
}
