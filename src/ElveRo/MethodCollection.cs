/*
 * Lists partners with their gross purchase total, filtered by an optional date range and by no
 * product filter, one product category, one product or several products. The combo box and the two
 * product dialogs set szuresMod and termekek; buttonLekerdezes_Click reads that mode and fills
 * partnerStatisztika, either from a per-partner statistic query or by summing invoice items
 * converted with Penznem.PenztAtvalt. The grid runs in virtual mode, and its total and checkbox
 * columns are served from partnerStatisztika and kijeloltPartnerek. The checked partners and their
 * totals can then be passed on to PartitionService.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace ElveRo
{
    internal class MethodCollection : Form
    {
        /// <summary>
        /// Loaded once in the constructor; the combo box holds these groups after a placeholder
        /// entry at index 0.
        /// </summary>
        private readonly List<TermekCsoport> termekCsoportok;
        private OutlineDesigner termekValaszto;
        /// <summary>
        /// Maps each partner to its gross total for the last query; null until the first query runs
        /// and rebuilt on every query.
        /// </summary>
        private Dictionary<Partner, double> partnerStatisztika;
        /// <summary>
        /// Products chosen for modes 2 and 3, or loaded from the selected category in mode 1.
        /// </summary>
        private IList<Termek> termekek;
        /// <summary>
        /// Checkbox state keyed by each row's bound Partner, kept outside the grid because the
        /// column is virtual; cleared on every query.
        /// </summary>
        private readonly Dictionary<object, bool> kijeloltPartnerek;
        /// <summary>
        /// 0 is no product filter, 1 is category, 2 is one product and 3 is several products; set
        /// only through SetSzuresMod.
        /// </summary>
        private int szuresMod;
        private readonly DataGridViewCheckBoxColumn kijelolesOszlop;
        private IContainer components;
        private Panel panelFelso;
        private Panel panelKimutatas;
        private Button buttonLekerdezes;
        private Label labelKategoria;
        private ComboBox comboBoxKategoria;
        private Button buttonTobbTermek;
        private Button buttonTermek;
        private DateTimePicker dateTimePickerIg;
        private DateTimePicker dateTimePickerTol;
        private Label labelTol;
        private GroupBox groupBoxSzures;
        private Button buttonAlaphelyzet;
        private Label labelIg;
        private CheckBox checkBoxIdoszak;
        private Button buttonExport;
        private PartnerDgw dataGridKimutatas;
        private Button buttonPartnerLista;
        private CheckBox checkBoxMindKijelol;
        private CheckBox checkBoxValtozat;

        public MethodCollection()
        {
            InitializeComponent();

            kijeloltPartnerek = new Dictionary<object, bool>();

            termekCsoportok = Adattar.eqq();
            comboBoxKategoria.Items.Add(ImageToken.ChangeDatabase(286751));

            foreach (TermekCsoport csoport in termekCsoportok)
                comboBoxKategoria.Items.Add(csoport);

            // Selecting index 0 raises SelectedIndexChanged, which puts the form into mode 0.
            comboBoxKategoria.SelectedIndex = 0;

            // Columns
            dataGridKimutatas.Columns.Add(ImageToken.ChangeDatabase(320127), ImageToken.ChangeDatabase(321226));

            kijelolesOszlop = new DataGridViewCheckBoxColumn
            {
                Name = ImageToken.ChangeDatabase(290980),
                HeaderText = ImageToken.ChangeDatabase(290999),
                Width = 30
            };
            dataGridKimutatas.Columns.Add(kijelolesOszlop);

            // The designer makes the grid read-only; it is opened here so the checkbox column can
            // be edited.
            dataGridKimutatas.ReadOnly = false;
            dataGridKimutatas.DoubleClick += KartonButton_Click;
            // These handlers only take effect once VirtualMode is on, and they serve the two
            // unbound columns added above.
            dataGridKimutatas.CellValueNeeded += dataGridKimutatas_CellValueNeeded;
            dataGridKimutatas.CellValuePushed += dataGridKimutatas_CellValuePushed;
            dataGridKimutatas.VirtualMode = true;
        }

        /// <summary>
        /// Stores a checkbox edit under the row's Partner; edits in any other column are ignored.
        /// </summary>
        private void dataGridKimutatas_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex != kijelolesOszlop.Index)
                return;

            Partner partner = (Partner)dataGridKimutatas.Rows[e.RowIndex].DataBoundItem;

            kijeloltPartnerek[partner] = (bool)e.Value;
        }

        /// <summary>
        /// Opens a MethodQueue window for the partner in the row returned by
        /// MainWindow.ChangeDatabase. A negative index means no row, and nothing opens.
        /// </summary>
        private void KartonButton_Click(object sender, EventArgs e)
        {
            int i = MainWindow.ChangeDatabase(dataGridKimutatas);

            if (i >= 0)
            {
                Partner partner = (Partner)dataGridKimutatas.Rows[i].DataBoundItem;

                Form f = MainWindow.ChangeDatabase.MDIShow(typeof(MethodQueue), new object[] { partner });
            }
        }

        /// <summary>
        /// The checkbox cell reads kijeloltPartnerek and stays empty for partners never ticked. The
        /// total cell reads partnerStatisztika and falls back to 0.
        /// </summary>
        private void dataGridKimutatas_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            Partner partner = (Partner)dataGridKimutatas.Rows[e.RowIndex].DataBoundItem;

            if (partner == null)
                return;

            string oszlopNev = dataGridKimutatas.Columns[e.ColumnIndex].Name;

            if (oszlopNev == ImageToken.ChangeDatabase(290980))
            {
                if (kijeloltPartnerek.ContainsKey(partner))
                    e.Value = kijeloltPartnerek[partner];
            }
            else if (oszlopNev == ImageToken.ChangeDatabase(320127))
            {
                if (partnerStatisztika.ContainsKey(partner))
                    e.Value = partnerStatisztika[partner];
                else
                    e.Value = 0;
            }
        }

        /// <summary>
        /// Modes 1 to 3 lock the category combo and both product buttons, so a chosen filter stays
        /// until buttonAlaphelyzet_Click restores mode 0. For example, picking a category sets mode
        /// 1, which disables the combo itself.
        /// </summary>
        private void SetSzuresMod(int mod)
        {
            bool enabled = (mod == 0);
            comboBoxKategoria.Enabled = enabled;
            buttonTermek.Enabled = enabled;
            buttonTobbTermek.Enabled = enabled;
            szuresMod = mod;
        }

        private void comboBoxKategoria_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxKategoria.SelectedIndex == 0)
                SetSzuresMod(0);
            else
                SetSzuresMod(1);
        }

        private void buttonTermek_Click(object sender, EventArgs e)
        {
            OutlineContext termekDialog = new OutlineContext();

            DialogResult dialogResult = termekDialog.ShowDialog();

            // A cancelled dialog leaves termekek and the mode unchanged.
            if (termekDialog.DialogResult == DialogResult.OK)
            {
                termekek = new List<Termek>();
                termekek.Add(termekDialog.previousAddress);

                SetSzuresMod(2);
            }
        }

        private void buttonTobbTermek_Click(object sender, EventArgs e)
        {
            // Each press builds a new dialog and hooks its variablePosition button to
            // termekValasztoKivalaszt_Click. ShowDialog blocks until that handler closes the
            // dialog or the user cancels.
            termekValaszto = new OutlineDesigner(false, false, false);
            termekValaszto.buu.Visible = false;
            termekValaszto.variablePosition.Visible = true;
            termekValaszto.variablePosition.Click += new EventHandler(termekValasztoKivalaszt_Click);

            DialogResult d = termekValaszto.ShowDialog();
        }

        /// <summary>
        /// Runs while the dialog is still open: buq.EditForm is called before the products are read
        /// with getTermekek(true), then mode 3 is set and the dialog is closed.
        /// </summary>
        private void termekValasztoKivalaszt_Click(object sender, EventArgs e)
        {
            termekValaszto.buq.EditForm(this, new EventArgs());
            termekek = termekValaszto.buq.ChangeDatabase.getTermekek(true);

            SetSzuresMod(3);

            termekValaszto.Close();
        }

        private void buttonAlaphelyzet_Click(object sender, EventArgs e)
        {
            // SelectedIndexChanged fires only when the index actually changes, so SetSzuresMod(0)
            // is called again for the case where the index was already 0.
            comboBoxKategoria.SelectedIndex = 0;
            SetSzuresMod(0);
        }

        /// <summary>
        /// Modes 0, 1 and 2 take totals directly from GetPartnerBruttoVasarlasiStatisztikaja. Mode
        /// 3 fetches invoice items for the chosen product ids and sums them per partner. Any
        /// exception ends the query with a message after FormResolver.QuoteNode.
        /// </summary>
        private void buttonLekerdezes_Click(object sender, EventArgs e)
        {
            try
            {
                FormResolver.ChangeDatabase();
                dataGridKimutatas.Rows.Clear();
                kijeloltPartnerek.Clear();
                // Unchecking also raises checkBoxMindKijelol_CheckedChanged, which finds no rows
                // after the clear above.
                checkBoxMindKijelol.Checked = false;

                partnerStatisztika = new Dictionary<Partner, double>();

                List<int> termekAzonositoKeyword = new List<int>();

                switch (szuresMod)
                {
                    case 1:

                        // Rejects the placeholder entry at index 0, since it carries no group id.
                        if (comboBoxKategoria.SelectedIndex == 0)
                            throw new Exception(ImageToken.ChangeDatabase(320160));

                        TermekCsoport csoport = (TermekCsoport)comboBoxKategoria.SelectedItem;
                        termekek = Adattar.exc(csoport);

                        TermekAzonositokFeltolt(termekAzonositoKeyword);

                        FormResolver.ChangeDatabase();
                        // With the period box unchecked, the range is open from DateTime.MinValue
                        // to MaxValue. The last argument, 0, passes no single product.
                        partnerStatisztika = Adattar.GetPartnerBruttoVasarlasiStatisztikaja(checkBoxIdoszak.Checked ? dateTimePickerTol.Value : DateTime.MinValue,
                            checkBoxIdoszak.Checked ? dateTimePickerIg.Value : DateTime.MaxValue, comboBoxKategoria.SelectedIndex == 0 ? 0 : ((TermekCsoport)comboBoxKategoria.SelectedItem).Azonosito, 0);

                        IEnumerable<Partner> partnerek = GetPartnerek(partnerStatisztika);

                        dataGridKimutatas.init(partnerek);
                        dataGridKimutatas.SetColDisplayIndexes();
                        // Moving the total column to 0 and then the checkbox column to 0 leaves
                        // the checkbox first and the total second.
                        dataGridKimutatas.Columns[ImageToken.ChangeDatabase(320127)].DisplayIndex = 0;
                        kijelolesOszlop.DisplayIndex = 0;
                        FormResolver.QuoteNode();
                        return;

                    case 3:

                        TermekAzonositokFeltolt(termekAzonositoKeyword);

                        break;

                    default:
                        FormResolver.ChangeDatabase();
                        // Mode 0 passes category 0 and product 0. Mode 2 passes the one product
                        // picked in buttonTermek_Click, read with termekek.First().
                        partnerStatisztika = Adattar.GetPartnerBruttoVasarlasiStatisztikaja(checkBoxIdoszak.Checked ? dateTimePickerTol.Value : DateTime.MinValue,
                            checkBoxIdoszak.Checked ? dateTimePickerIg.Value : DateTime.MaxValue, comboBoxKategoria.SelectedIndex == 0 ? 0 : ((TermekCsoport)comboBoxKategoria.SelectedItem).Azonosito, szuresMod == 2 ? termekek.First().Azonosito : 0);

                        IEnumerable<Partner> partnerek2 = GetPartnerek(partnerStatisztika);

                        dataGridKimutatas.init(partnerek2);
                        dataGridKimutatas.SetColDisplayIndexes();
                        dataGridKimutatas.Columns[ImageToken.ChangeDatabase(320127)].DisplayIndex = 0;
                        kijelolesOszlop.DisplayIndex = 0;
                        FormResolver.QuoteNode();
                        return;
                }

                // Adattar.ChangeDatabase fills this with the currency of each returned item, and
                // the loop below looks each item up in it.
                Dictionary<SzamlaTetel, Penznem> ki = new Dictionary<SzamlaTetel, Penznem>();

                Dictionary<SzamlaTetel, Partner> partnerPartnerSzamlaTetele = Adattar.ChangeDatabase(termekAzonositoKeyword,
                    checkBoxIdoszak.Checked ? dateTimePickerTol.Value : DateTime.MinValue, checkBoxIdoszak.Checked ? dateTimePickerIg.Value : DateTime.MaxValue, false, ki);

                // A null result shows an empty grid and ends the query.
                if (partnerPartnerSzamlaTetele == null)
                {
                    dataGridKimutatas.init(null);
                    dataGridKimutatas.SetColDisplayIndexes();
                    dataGridKimutatas.Columns[ImageToken.ChangeDatabase(320127)].DisplayIndex = 0;
                    return;
                }


                // Converts each item's gross total with its own currency and adds it to that
                // partner's sum. Example: if two items of one partner convert to 100 and 50, the
                // partner's total is 150.
                foreach (KeyValuePair<SzamlaTetel, Partner> keyValuePair in partnerPartnerSzamlaTetele)
                {
                    SzamlaTetel szamlaTetel = keyValuePair.Key;
                    Partner partner = keyValuePair.Value;

                    if (partnerStatisztika.ContainsKey(partner))
                        partnerStatisztika[partner] += Penznem.PenztAtvalt(szamlaTetel.BruttoErtekOsszesen, ki[szamlaTetel], false);
                    else
                        partnerStatisztika.Add(partner, Penznem.PenztAtvalt(szamlaTetel.BruttoErtekOsszesen, ki[szamlaTetel], false));
                }

                IEnumerable<Partner> partnersz = GetPartnerek(partnerStatisztika);

                dataGridKimutatas.init(partnersz);
                dataGridKimutatas.SetColDisplayIndexes();
                dataGridKimutatas.Columns[ImageToken.ChangeDatabase(320127)].DisplayIndex = 0;

                FormResolver.QuoteNode();
            }
            catch (Exception exception)
            {
                FormResolver.QuoteNode();
                MainWindow.eya(ImageToken.ChangeDatabase(320360) + exception.Message);
            }
        }

        /// <summary>
        /// Appends the id of every product in termekek to the given list; termekek must be set
        /// before the call.
        /// </summary>
        private void TermekAzonositokFeltolt(List<int> azonositok)
        {
            foreach (Termek termek in termekek)
                azonositok.Add(termek.Azonosito);
        }

        /// <summary>
        /// Returns the keys lazily, so the grid receives partners in the dictionary's enumeration
        /// order.
        /// </summary>
        private static IEnumerable<Partner> GetPartnerek(Dictionary<Partner, double> statisztika)
        {
            return statisztika.Keys.Select(p => p);
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(320417), dataGridKimutatas);
        }

        private void buttonPartnerLista_Click(object sender, EventArgs e)
        {
            try
            {
                // Both branches pass only the ticked partners, each as an object key with its
                // total; checkBoxValtozat picks EditForm or ChangeDatabase. Before the first query
                // partnerStatisztika is null, so Where throws and the catch shows the message.
                if (checkBoxValtozat.Checked)
                    PartitionService.EditForm(partnerStatisztika.Where(IsKijelolt).Select(p => new KeyValuePair<object, double>(p.Key, p.Value)).ToList(), ImageToken.ChangeDatabase(320482));
                else
                    PartitionService.ChangeDatabase(partnerStatisztika.Where(IsKijeloltPartner).Select(p => new KeyValuePair<object, double>(p.Key, p.Value)).ToList(), ImageToken.ChangeDatabase(320482));
            }
            catch (Exception ex) { MainWindow.eya(ex.Message); }
        }

        private void checkBoxMindKijelol_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the state into every row's checkbox cell. In virtual mode the grid passes
            // each assignment to CellValuePushed, which updates kijeloltPartnerek.
            for (int i = 0; i < dataGridKimutatas.Rows.Count; i++)
                dataGridKimutatas[kijelolesOszlop.Index, i].Value = checkBoxMindKijelol.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose; Form releases the
            // rest.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 72-pixel top panel with the dates, the filter group and the buttons, and
        /// docks the grid to fill the rest. The period box starts checked, so queries are limited
        /// by date by default.
        /// </summary>
        private void InitializeComponent()
        {
            panelFelso = new Panel();
            checkBoxMindKijelol = new CheckBox();
            buttonPartnerLista = new Button();
            buttonExport = new Button();
            checkBoxIdoszak = new CheckBox();
            groupBoxSzures = new GroupBox();
            labelKategoria = new Label();
            buttonTobbTermek = new Button();
            buttonAlaphelyzet = new Button();
            buttonTermek = new Button();
            comboBoxKategoria = new ComboBox();
            labelIg = new Label();
            buttonLekerdezes = new Button();
            dateTimePickerIg = new DateTimePicker();
            dateTimePickerTol = new DateTimePicker();
            labelTol = new Label();
            panelKimutatas = new Panel();
            dataGridKimutatas = new PartnerDgw();
            checkBoxValtozat = new CheckBox();
            panelFelso.SuspendLayout();
            groupBoxSzures.SuspendLayout();
            panelKimutatas.SuspendLayout();
            ((ISupportInitialize)dataGridKimutatas).BeginInit();
            SuspendLayout();
            // 
            // panelFelso
            // 
            panelFelso.Controls.Add(checkBoxValtozat);
            panelFelso.Controls.Add(checkBoxMindKijelol);
            panelFelso.Controls.Add(buttonPartnerLista);
            panelFelso.Controls.Add(buttonExport);
            panelFelso.Controls.Add(checkBoxIdoszak);
            panelFelso.Controls.Add(groupBoxSzures);
            panelFelso.Controls.Add(labelIg);
            panelFelso.Controls.Add(buttonLekerdezes);
            panelFelso.Controls.Add(dateTimePickerIg);
            panelFelso.Controls.Add(dateTimePickerTol);
            panelFelso.Controls.Add(labelTol);
            panelFelso.Dock = DockStyle.Top;
            panelFelso.Location = new Point(0, 0);
            panelFelso.Name = ImageToken.ChangeDatabase(298998);
            panelFelso.Size = new Size(926, 72);
            panelFelso.TabIndex = 0;
            // 
            // checkBoxMindKijelol
            // 
            checkBoxMindKijelol.AutoSize = true;
            checkBoxMindKijelol.Location = new Point(706, 17);
            checkBoxMindKijelol.Name = ImageToken.ChangeDatabase(320531);
            checkBoxMindKijelol.Size = new Size(111, 17);
            checkBoxMindKijelol.TabIndex = 16;
            checkBoxMindKijelol.Text = ImageToken.ChangeDatabase(320574);
            checkBoxMindKijelol.UseVisualStyleBackColor = true;
            checkBoxMindKijelol.CheckedChanged += new EventHandler(checkBoxMindKijelol_CheckedChanged);
            // 
            // buttonPartnerLista
            // 
            buttonPartnerLista.BackColor = Color.DarkSeaGreen;
            buttonPartnerLista.Location = new Point(706, 38);
            buttonPartnerLista.Name = ImageToken.ChangeDatabase(320611);
            buttonPartnerLista.Size = new Size(208, 23);
            buttonPartnerLista.TabIndex = 15;
            buttonPartnerLista.Text = ImageToken.ChangeDatabase(320646);
            buttonPartnerLista.UseVisualStyleBackColor = false;
            buttonPartnerLista.Click += new EventHandler(buttonPartnerLista_Click);
            // 
            // buttonExport
            // 
            buttonExport.Location = new Point(625, 38);
            buttonExport.Name = ImageToken.ChangeDatabase(276633);
            buttonExport.Size = new Size(75, 23);
            buttonExport.TabIndex = 14;
            buttonExport.Text = ImageToken.ChangeDatabase(276652);
            buttonExport.UseVisualStyleBackColor = true;
            buttonExport.Click += new EventHandler(buttonExport_Click);
            // 
            // checkBoxIdoszak
            // 
            checkBoxIdoszak.AutoSize = true;
            checkBoxIdoszak.Checked = true;
            checkBoxIdoszak.CheckState = CheckState.Checked;
            checkBoxIdoszak.Location = new Point(77, 53);
            checkBoxIdoszak.Name = ImageToken.ChangeDatabase(320683);
            checkBoxIdoszak.Size = new Size(99, 17);
            checkBoxIdoszak.TabIndex = 13;
            checkBoxIdoszak.Text = ImageToken.ChangeDatabase(320722);
            checkBoxIdoszak.UseVisualStyleBackColor = true;
            // 
            // groupBoxSzures
            // 
            groupBoxSzures.Controls.Add(labelKategoria);
            groupBoxSzures.Controls.Add(buttonTobbTermek);
            groupBoxSzures.Controls.Add(buttonAlaphelyzet);
            groupBoxSzures.Controls.Add(buttonTermek);
            groupBoxSzures.Controls.Add(comboBoxKategoria);
            groupBoxSzures.Location = new Point(217, 0);
            groupBoxSzures.Name = ImageToken.ChangeDatabase(277667);
            groupBoxSzures.Size = new Size(402, 65);
            groupBoxSzures.TabIndex = 12;
            groupBoxSzures.TabStop = false;
            groupBoxSzures.Text = ImageToken.ChangeDatabase(320751);
            // 
            // labelKategoria
            // 
            labelKategoria.AutoSize = true;
            labelKategoria.Location = new Point(6, 18);
            labelKategoria.Name = ImageToken.ChangeDatabase(320806);
            labelKategoria.Size = new Size(78, 13);
            labelKategoria.TabIndex = 9;
            labelKategoria.Text = ImageToken.ChangeDatabase(278701);
            // 
            // buttonTobbTermek
            // 
            buttonTobbTermek.Location = new Point(236, 13);
            buttonTobbTermek.Name = ImageToken.ChangeDatabase(320839);
            buttonTobbTermek.Size = new Size(151, 23);
            buttonTobbTermek.TabIndex = 5;
            buttonTobbTermek.Text = ImageToken.ChangeDatabase(320886);
            buttonTobbTermek.UseVisualStyleBackColor = true;
            buttonTobbTermek.Click += new EventHandler(buttonTobbTermek_Click);
            // 
            // buttonAlaphelyzet
            // 
            buttonAlaphelyzet.Location = new Point(268, 38);
            buttonAlaphelyzet.Name = ImageToken.ChangeDatabase(312019);
            buttonAlaphelyzet.Size = new Size(119, 23);
            buttonAlaphelyzet.TabIndex = 0;
            buttonAlaphelyzet.Text = ImageToken.ChangeDatabase(320929);
            buttonAlaphelyzet.UseVisualStyleBackColor = true;
            buttonAlaphelyzet.Click += new EventHandler(buttonAlaphelyzet_Click);
            // 
            // buttonTermek
            // 
            buttonTermek.Location = new Point(70, 38);
            buttonTermek.Name = ImageToken.ChangeDatabase(320968);
            buttonTermek.Size = new Size(149, 23);
            buttonTermek.TabIndex = 4;
            buttonTermek.Text = ImageToken.ChangeDatabase(321011);
            buttonTermek.UseVisualStyleBackColor = true;
            buttonTermek.Click += new EventHandler(buttonTermek_Click);
            // 
            // comboBoxKategoria
            // 
            comboBoxKategoria.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxKategoria.FormattingEnabled = true;
            comboBoxKategoria.Location = new Point(86, 13);
            comboBoxKategoria.Name = ImageToken.ChangeDatabase(278573);
            comboBoxKategoria.Size = new Size(133, 21);
            comboBoxKategoria.TabIndex = 7;
            comboBoxKategoria.SelectedIndexChanged += new EventHandler(comboBoxKategoria_SelectedIndexChanged);
            // 
            // labelIg
            // 
            labelIg.AutoSize = true;
            labelIg.Location = new Point(10, 32);
            labelIg.Name = ImageToken.ChangeDatabase(275702);
            labelIg.Size = new Size(42, 13);
            labelIg.TabIndex = 11;
            labelIg.Text = ImageToken.ChangeDatabase(321050);
            // 
            // buttonLekerdezes
            // 
            buttonLekerdezes.Location = new Point(625, 11);
            buttonLekerdezes.Name = ImageToken.ChangeDatabase(319980);
            buttonLekerdezes.Size = new Size(75, 23);
            buttonLekerdezes.TabIndex = 10;
            buttonLekerdezes.Text = ImageToken.ChangeDatabase(320003);
            buttonLekerdezes.UseVisualStyleBackColor = true;
            buttonLekerdezes.Click += new EventHandler(buttonLekerdezes_Click);
            // 
            // dateTimePickerIg
            // 
            dateTimePickerIg.Format = DateTimePickerFormat.Short;
            dateTimePickerIg.Location = new Point(77, 28);
            dateTimePickerIg.Name = ImageToken.ChangeDatabase(321063);
            dateTimePickerIg.Size = new Size(93, 20);
            dateTimePickerIg.TabIndex = 2;
            // 
            // dateTimePickerTol
            // 
            dateTimePickerTol.Format = DateTimePickerFormat.Short;
            dateTimePickerTol.Location = new Point(77, 5);
            dateTimePickerTol.Name = ImageToken.ChangeDatabase(321074);
            dateTimePickerTol.Size = new Size(95, 20);
            dateTimePickerTol.TabIndex = 1;
            // 
            // labelTol
            // 
            labelTol.AutoSize = true;
            labelTol.Location = new Point(10, 9);
            labelTol.Name = ImageToken.ChangeDatabase(502);
            labelTol.Size = new Size(44, 13);
            labelTol.TabIndex = 0;
            labelTol.Text = ImageToken.ChangeDatabase(321087);
            // 
            // panelKimutatas
            // 
            panelKimutatas.Controls.Add(dataGridKimutatas);
            panelKimutatas.Dock = DockStyle.Fill;
            panelKimutatas.Location = new Point(0, 72);
            panelKimutatas.Name = ImageToken.ChangeDatabase(301843);
            panelKimutatas.Size = new Size(926, 349);
            panelKimutatas.TabIndex = 1;
            // 
            // dataGridKimutatas
            // 
            dataGridKimutatas.AllowUserToAddRows = false;
            dataGridKimutatas.AllowUserToDeleteRows = false;
            dataGridKimutatas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridKimutatas.Dock = DockStyle.Fill;
            dataGridKimutatas.Location = new Point(0, 0);
            dataGridKimutatas.Name = ImageToken.ChangeDatabase(321104);
            dataGridKimutatas.ReadOnly = true;
            dataGridKimutatas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridKimutatas.Size = new Size(926, 349);
            dataGridKimutatas.TabIndex = 0;
            // 
            // checkBoxValtozat
            // 
            checkBoxValtozat.AutoSize = true;
            checkBoxValtozat.Location = new Point(823, 15);
            checkBoxValtozat.Name = ImageToken.ChangeDatabase(321127);
            checkBoxValtozat.Size = new Size(91, 17);
            checkBoxValtozat.TabIndex = 17;
            checkBoxValtozat.Text = ImageToken.ChangeDatabase(321160);
            checkBoxValtozat.UseVisualStyleBackColor = true;
            // 
            // MethodCollection
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(926, 421);
            Controls.Add(panelKimutatas);
            Controls.Add(panelFelso);
            Name = ImageToken.ChangeDatabase(321187);
            Text = ImageToken.ChangeDatabase(242154);
            panelFelso.ResumeLayout(false);
            panelFelso.PerformLayout();
            groupBoxSzures.ResumeLayout(false);
            groupBoxSzures.PerformLayout();
            panelKimutatas.ResumeLayout(false);
            ((ISupportInitialize)dataGridKimutatas).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// True only when the partner has a stored true entry; rows never ticked count as not
        /// selected.
        /// </summary>
        private bool IsKijelolt(KeyValuePair<Partner, double> elem)
        {
            bool kijelolt;
            return kijeloltPartnerek.TryGetValue(elem.Key, out kijelolt) && kijelolt;
        }

        /// <summary>
        /// Makes the same test as IsKijelolt and serves the other branch of
        /// buttonPartnerLista_Click.
        /// </summary>
        private bool IsKijeloltPartner(KeyValuePair<Partner, double> elem)
        {
            bool kijelolt;
            return kijeloltPartnerek.TryGetValue(elem.Key, out kijelolt) && kijelolt;
        }
    }
}
