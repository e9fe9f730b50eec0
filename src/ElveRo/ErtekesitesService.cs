/*
 * Runs two chained invoice dialogs. ToolboxService is a ComponentInfo form set to
 * Szamlatipus.szamla. It collects header data for a partner and several item lists. On print it
 * closes itself. When there are no attachment items, it creates the invoice directly through
 * Adattar.ChangeDatabase and may print it. Otherwise it opens PaneProvider through MDIShow and
 * passes on the lists, warehouse, partner, dates, payment data and flags. PaneProvider is an
 * AssemblyHelper form showing only the item grid; it builds and prints the invoice from its grid,
 * or builds a preview from copied items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace ElveRo
{
    class ToolboxService : ComponentInfo
    {
        /// <summary>
        /// Caller-supplied invoices; when the list has entries and urlInput is set, the invoice
        /// returned through the out parameter of Adattar.ChangeDatabase is printed too.
        /// </summary>
        private readonly List<NetworkInvoker> valuesBackup;
        private readonly List<SzamlaTetel> originalTetelek;
        private readonly List<SzamlaTetel> mellekletTetelek;
        /// <summary>
        /// Set from the constructor's _bPrintToFile argument; in PrintButton_Click it decides
        /// whether the newly created invoice is printed.
        /// </summary>
        private readonly bool updateId;
        private readonly Raktar culture;
        /// <summary>
        /// Set from the constructor's bNyomtatas argument; it gates printing of the out-parameter
        /// invoice.
        /// </summary>
        private readonly bool urlInput;
        private List<SzamlaTetel> valuesCache;
        protected Partner displayPath; // a kitöltött partnert vissza lehet kérdezni

        /// <summary>
        /// _partner is read for its name and its AtutalassalFizethet flag, so it must not be null;
        /// tetelek may be null.
        /// </summary>
        public ToolboxService(List<SzamlaTetel> _originalTetelek, List<SzamlaTetel> tetelek, List<SzamlaTetel> szTetelek, Raktar _raktar, Partner _partner, List<NetworkInvoker> _valuesBackup, bool bNyomtatas, bool _bPrintToFile ) : base(Szamlatipus.szamla)
        {
            urlInput = bNyomtatas;
            updateId = _bPrintToFile;
            valuesBackup = _valuesBackup;
            originalTetelek = _originalTetelek;

            valuesCache = tetelek;
            mellekletTetelek = szTetelek;
            culture = _raktar;

            displayPath = _partner;

            this.mibenvaluteradobox.Visible = false;
            this.UjTelepButton.Enabled = false;
            this.TelepuloBetoltes.Enabled = true;
            this.tbSearch.Enabled = true;

            this.partnerTextBox.Text = _partner.Partnernev;


            this.itemsBindingSource.Visible = false;
            this.TelepuloBetoltes.Visible = false;

            this.SelectComponent.Location = new Point(10,10);

            this.UjTelepButton.Visible = false;

            PrintNetwork(false);

            // A null or empty item list hides twelve option controls; otherwise cMod and related
            // controls are enabled and label1 and label7 are made visible.
            if (tetelek == null || tetelek.Count == 0)
            {
                this.printingTypeComboBox.Visible = false;
                this.label3.Visible = false;
                this.NumberingCountBoxesLabel.Visible = false;
                this.SeriesNameBox.Visible = false;
                this.label6.Visible = false;
                this.cboNyelv.Visible = false;
                this.numericUpDown3.Visible = false;
                this.cMod.Visible = false;
                this.toolStripLabel21.Visible = false;
                this.labelPath.Visible = false;
                this.label1.Visible = false;
                this.label7.Visible = false;
            }
            else
            {
                this.cMod.Enabled = true;
                this.labelPath.Enabled = true;
                this.SeriesNameBox.Enabled = true;
                this.NroBox.Enabled = true;
                this.label3.Enabled = true;
                this.label6.Enabled = true;
                this.label7.Visible = true;
                this.label7.Enabled = true;
                this.label1.Visible = true;
                this.label1.Enabled = true;
            }
            // The label and date picker are created in code and attached by setting Parent; the
            // picker is held only in a local, so nothing in this class reads its value.
            Label l = new Label();
            l.Text = ImageToken.ChangeDatabase(443534);
            l.Location = new Point(10, 255);
            l.Size = new Size(l.PreferredWidth, l.PreferredHeight);
            l.Parent = this;

            DateTimePicker cUtalasHatarido = new DateTimePicker();
            cUtalasHatarido.Location = new Point(170, 255);            
            cUtalasHatarido.Parent = this;
            
            // Transfer is offered only to partners with AtutalassalFizethet set; the returned
            // index is not used.
            if (_partner.AtutalassalFizethet)
            {
                int iIndex = cMod.Items.Add(FizetesiMod.Atutalas);
            }

            BatchBuildMemory(_partner);

            this.Size = new Size(400, 320);
        }

        /// <summary>
        /// Closes first and copies the header values into locals, then branches on whether there
        /// are attachment items.
        /// </summary>
        internal override void PrintButton_Click(object previousAddress, EventArgs variablePosition)
        {
            Close();

            DateTime teljDate = this.cTeljesitesDate;
            DateTime kelt = this.cKelt;
            DateTime hatarido = this.cHatarido;
            FizetesiMod fizetesiMod = this.cFizetesiMod;
            Penznem noszhatok = this.cPenznem;

            // Any exception from creating or printing the invoice is shown through MainWindow.eya
            // and not rethrown.
            if (mellekletTetelek == null || mellekletTetelek.Count == 0)
            {
                try
                {
                    // létrehozzuk az igényelt számlát
                    NetworkInvoker immediate;
                    // Returns the created invoice, which may be null, and fills immediate through
                    // its out parameter; both print flags are passed along.
                    PathResolver szamla = Adattar.ChangeDatabase(this.displayPath, originalTetelek, teljDate, "", null, valuesCache, mellekletTetelek, culture, valuesBackup, urlInput, updateId, out immediate);
                    // Printing needs a non-null invoice, updateId set and a passing eyc check; the
                    // print call then runs twice with -2 as its second argument.
                    if (szamla != null && updateId)
                    {
                        PrintDocument pndoc = new PrintDocument();
                        if (MainWindow.ChangeDatabase.eyc(""))
                        {
                            EmulatorSite.ChangeDatabase((AbsztraktSzamla)szamla, -2, true, true);
                            EmulatorSite.ChangeDatabase((AbsztraktSzamla)szamla, -2, true, true);
                        }

                    }
                    // immediate is printed the same way with -1; a null valuesBackup would throw
                    // here and be reported by the catch.
                    if ((valuesBackup.Count > 0) && urlInput)
                    {
                        PrintDocument pndoc = new PrintDocument();
                        if (MainWindow.ChangeDatabase.eyc(""))
                        {
                            EmulatorSite.ChangeDatabase((AbsztraktSzamla)immediate, -1, true, true);
                            EmulatorSite.ChangeDatabase((AbsztraktSzamla)immediate, -1, true, true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MainWindow.eya(ex.Message);
                }
            }
            else
            {
                // Each attachment item's EditForm is called on itself before the items are handed
                // to PaneProvider.
                foreach (SzamlaTetel st in mellekletTetelek)
                {
                    st.EditForm(st);
                }
                // The object array is positional, so its 17 entries must stay in PaneProvider's
                // constructor parameter order. The last entry indexes Adattar.ChangeDatabase with
                // the key of NameCountBox's selected pair. Unboxing a null SelectedItem throws, so
                // this fails when nothing is selected.
                Form f = MainWindow.ChangeDatabase.MDIShow(typeof(PaneProvider),
                    new object[] {originalTetelek,
                        valuesCache,
                        mellekletTetelek,
                        culture,
                        this.displayPath,
                        cRendelesazon,
                        teljDate,
                        kelt,
                        hatarido,
                        fizetesiMod,
                        noszhatok,
                        nyomtatas_tipus,
                        valuesBackup,
                        print_to_file,
                        urlInput,
                        updateId,
                        Adattar.ChangeDatabase[((KeyValuePair<int, string>)NameCountBox.SelectedItem).Key] });
            }
        }


    }

    class PaneProvider : AssemblyHelper
    {
        private readonly List<SzamlaTetel> originalTetelek;
        private readonly List<NetworkInvoker> fordSzamlak;
        private readonly bool printToFile;
        private readonly List<SzamlaTetel> mellekletTetelek;
        private readonly bool nyomtatas;
        private readonly List<SzamlaTetel> tetelek;
        private DateTime teljesites;
        private Raktar szamlaRaktar;
        /// <summary>
        /// The invoice's own partner; it becomes the buyer only when displayPath is null, and it is
        /// passed as the last print argument.
        /// </summary>
        private Partner szamlaPartner;

        /// <summary>
        /// Adds every attachment item to the grid and copies the dates and payment data into
        /// inherited fields. It then hides all panels except the header and the item grid, which is
        /// docked to fill its panel.
        /// </summary>
        public PaneProvider(List<SzamlaTetel> _originalTetelek, List<SzamlaTetel> _tetelek, List<SzamlaTetel> _mellekletTetelek, Raktar _raktar, Partner _partner, Partner _szamlazasiPartner, DateTime _teljesites, DateTime _kelt, DateTime _hatarido, FizetesiMod _fizetesiMod, Penznem _penznem, Szamlatipus _tipus, List<NetworkInvoker> _fordSzamlak, SzamlaNyelv _nyelv, bool _nyomtatas, bool _printToFile, UzletAdatok _uzletAdatok) : base(_partner, _teljesites, _kelt, _hatarido, _fizetesiMod, _penznem, _tipus, (string)null, _nyelv, _uzletAdatok, _raktar)
        {
            nyomtatas = _nyomtatas;
            printToFile = _printToFile;
            fordSzamlak = _fordSzamlak;
            originalTetelek = _originalTetelek;
            tetelek = _tetelek;
            mellekletTetelek = _mellekletTetelek;
            displayPath = _szamlazasiPartner;
            szamlaPartner = _partner;
            szamlaRaktar = _raktar;

            // a mellékelt tételeket felvesszük a listába
            foreach (SzamlaTetel st in mellekletTetelek)
            {
                // A null _mellekletTetelek makes this loop throw.
                this.UpdateMenuItem(st, true, true, false);
            }

            teljesites = _teljesites;
            keltDatum = _kelt;
            hataridoDatum = _hatarido;
            fizetesiMod = _fizetesiMod;
            penznem = _penznem;

            this.partnerPanel.Visible = false;
            this.keresoPanel.Visible = false;
            this.termekPanel.Visible = false;
            this.osszesitoPanel.Visible = false;
            this.fejlecPanel.Size = new Size(974, 70);
            this.tetelPanel.Dock = DockStyle.Fill;
            this.tetelGrid.Parent = this.tetelPanel;
            this.tetelGrid.Location = new Point(0, 0);
            this.tetelGrid.Dock = DockStyle.Fill;
            this.arfolyamTextBox.Visible = false;
            this.arfolyamLabel.Visible = false;
            this.datumPanel.Visible = false;
            this.SaveButton.Visible = true;

            this.Size = new Size(720, 290);
        }

        /// <summary>
        /// Builds a Szamla from the grid items, exchange rate and buyer. It turns that into the
        /// final AbsztraktSzamla with the copy count, all item lists, fordSzamlak and the print
        /// flags. A last UpdateMenuItem call takes the result. The form closes only if all three
        /// steps succeed.
        /// </summary>
        protected override void PrintButton_Click(object previousAddress, EventArgs variablePosition)
        {
            try
            {
                // The exchange-rate box is hidden but still parsed; text that is not an integer,
                // such as 1.5, throws, is reported with a prefix message, and leaves the form
                // open.
                int arfolyam = Convert.ToInt32(this.arfolyamTextBox.Text);
                int peldanyszam = Convert.ToInt32(this.numericUpDown3.Value);
                // The bound list itself is passed, not a copy, unlike in PreviewButton_Click.
                IEnumerable<SzamlaTetel> lista = itemsBindingSource;

                // ha van külön számlázási partner, akkor arra szól a számla
                Partner vevo = displayPath != null ? displayPath : szamlaPartner;

                Szamla szamla = AssemblyHelper.UpdateMenuItem(lista, (double)arfolyam, vevo, teljesitesDatum, keltDatum, hataridoDatum, fizetesiMod, penznem, szamlaTipus, kiegMobil, false, true, SzamlaTetelNyomtatasiTipus.szamla, szamlaNyelv, uzletAdatok, szamlaRaktar, false, false, (string)null);
                AbsztraktSzamla kesz = AssemblyHelper.UpdateMenuItem(szamla, (DiskSettings)null, peldanyszam, (List<SzamlaTetel>)null, (List<SzamlaTetel>)null, (System.Windows.Forms.Timer)null, Adattar.OptionsOptions.nameHandle, originalTetelek, tetelek, mellekletTetelek, fordSzamlak, print_to_file.Checked, false, nyomtatas, printToFile, NyomtatasTipus.A4es, (object)null, Pdf.Checked, (List<AbsztraktSzamla>)null, szamlaPartner);
                AssemblyHelper.UpdateMenuItem(kesz);

                closereason = CloseReason.None;
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(445200) + ex.Message);
            }
        }

        /// <summary>
        /// Builds a Szamla as printing does, but from CloneSzamlaTetelList's result and with
        /// reszletesCheckBox's state instead of false. It only shows the result through
        /// EmulatorSite.EditForm and leaves the form open.
        /// </summary>
        protected override void PreviewButton_Click(object previousAddress, EventArgs variablePosition)
        {
            try
            {
                int arfolyam = Convert.ToInt32(this.arfolyamTextBox.Text);
                Szamla szamla = AssemblyHelper.UpdateMenuItem((IEnumerable<SzamlaTetel>)SzamlaTetel.CloneSzamlaTetelList(itemsBindingSource), arfolyam, displayPath != null ? displayPath : szamlaPartner, teljesitesDatum, keltDatum, hataridoDatum, fizetesiMod, penznem, szamlaTipus, kiegMobil, reszletesCheckBox.Checked, true, SzamlaTetelNyomtatasiTipus.szamla, szamlaNyelv, uzletAdatok, szamlaRaktar, false, false, (string)null);
                EmulatorSite.EditForm((AbsztraktSzamla)szamla);
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }
    }
}
