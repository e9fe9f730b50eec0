/*
 * Defines three list dialogs built on AssemblyResolver and one Form that lists
 * TermekKeszletCsokkentes records. ActivatorSet and XmlFileProvider narrow the base list to one
 * Szamlatipus; XmlFileProvider opens the chosen Szamla in an AspectService MDI window.
 * XmlFileAttribute splits the chosen Szamla's lines by serial number, lets the user pick one in a
 * PaneScope dialog, and leaves the results in its fields after closing with OK. LineContext
 * queries Adattar by date range, user, warehouse, product and event, binds one Termek per matching
 * item to a virtual-mode grid, and uses three dictionaries to map each grid row back to its item
 * and parent record.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ElveRo
{
    class ActivatorSet : AssemblyResolver
    {
        public ActivatorSet() : base(ImageToken.ChangeDatabase(237544), true)
        {

            // Drops whatever deg held and leaves a single entry, the description text of
            // Szamlatipus.szamlamentes.
            deg.Items.Clear();
            var elsz = deg.Items.Add(EnumHelper<Szamlatipus>.GetEnumDescription(Szamlatipus.szamlamentes.ToString()));

            EditForm(true);
        }
    }
    class XmlFileProvider : AssemblyResolver
    {
        /// <summary>
        /// Szamla bound to the row chosen in the last successful ChangeDatabase call; null until
        /// then.
        /// </summary>
        internal Szamla previousAddress;

        /// <summary>
        /// The base gets a null title; des.Text is filled in right after instead.
        /// </summary>
        public XmlFileProvider() : base((string)null, true)
        {
            des.Text = ImageToken.ChangeDatabase(412550);

            EditForm(new List<Szamlatipus> { Szamlatipus.szamla }, true);

            des.Visible = true;
            dei.Visible = false;
        }

        /// <summary>
        /// A negative row index is turned into an exception so it reaches the same catch as other
        /// failures, which shows a fixed prefix followed by the exception message.
        /// </summary>
        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            try
            {
                int sel = MainWindow.ChangeDatabase(dcw);

                if (0 <= sel)
                {
                    this.previousAddress = (Szamla)dcw.Rows[sel].DataBoundItem;

                    // The chosen Szamla is passed as the single constructor argument of the
                    // AspectService window.
                    Form ablak = MainWindow.ChangeDatabase.MDIShow(typeof(AspectService), new object[] { this.previousAddress });
                }
                else
                    throw new Exception(ImageToken.ChangeDatabase(412479));
            }
            catch (Exception ex)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(409736) + ex.Message);
            }
        }
    }
    class XmlFileAttribute : AssemblyResolver
    {
        /// <summary>
        /// Vevo of the chosen Szamla, set only when the PaneScope dialog returns OK.
        /// </summary>
        internal Partner previousAddress;
        /// <summary>
        /// The chosen Szamla, with its Tetelek already replaced by the split lines.
        /// </summary>
        internal Szamla daa;
        /// <summary>
        /// The line the user picked in PaneScope, taken from its previousAddress.
        /// </summary>
        internal SzamlaTetel dab;

        public XmlFileAttribute() : base(ImageToken.ChangeDatabase(413206), true, false, new List<Szamlatipus>(), true)
        {
            EditForm(new List<Szamlatipus> { Szamlatipus.szamla }, true);

            des.Text = ImageToken.ChangeDatabase(413249);

            des.Visible = true;
            firstLog.Visible = false;
            dec.Visible = false;
            def.Enabled = false;

            // With the VonalkodLeolvaso user setting on, focus starts in dee.
            if(MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.VonalkodLeolvaso)
                dee.Select();
        }
        /// <summary>
        /// Rebuilds the selected Szamla's Tetelek so each serial number has its own line, then
        /// offers those lines in PaneScope; the caller reads daa, dab and previousAddress after
        /// this form closes with OK.
        /// </summary>
        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            int sel = MainWindow.ChangeDatabase(dcw);

            if (0 <= sel)
            {
                Szamla szamla = (Szamla)dcw.Rows[sel].DataBoundItem;

                List<SzamlaTetel> subItems = new List<SzamlaTetel>();

                // Example: Mennyiseg 5 with serials A and B gives two lines of quantity 1 (one
                // with A, one with B) and a remainder line of 3 with no serials; Mennyiseg 2 with
                // serials A, B and C gives three lines of 1 and no remainder.
                foreach (SzamlaTetel szamlaTetel in szamla.Tetelek)
                {
                    double db = 0;

                    foreach (string gyariSzam in szamlaTetel.GyariSzamokList)
                    {
                        // Each new line starts as a Clone of the original, so fields other than
                        // Mennyiseg and GyariSzamokList carry over.
                        SzamlaTetel ujszamlaTetel = (SzamlaTetel)szamlaTetel.Clone();
                        ujszamlaTetel.Mennyiseg = 1;
                        ujszamlaTetel.GyariSzamokList = new List<string> { gyariSzam };

                        subItems.Add(ujszamlaTetel);

                        db += ujszamlaTetel.Mennyiseg;
                    }

                    // A line with no serials and Mennyiseg 0 or less adds nothing here, so it is
                    // left out of the new list.
                    if (szamlaTetel.Mennyiseg > db)
                    {
                        SzamlaTetel ujszamlaTetel = (SzamlaTetel)szamlaTetel.Clone();
                        ujszamlaTetel.Mennyiseg = szamlaTetel.Mennyiseg - db;
                        ujszamlaTetel.GyariSzamokList = new List<string>();

                        subItems.Add(ujszamlaTetel);
                    }
                }

                // The replacement is made on the bound Szamla itself before the dialog opens, so
                // it stays even when PaneScope is not confirmed.
                szamla.Tetelek = subItems;

                PaneScope szamlaTetelLapCsoport = new PaneScope(szamla);

                if (DialogResult.OK == szamlaTetelLapCsoport.ShowDialog())
                {
                    daa = szamla;
                    dab = szamlaTetelLapCsoport.previousAddress;
                    this.previousAddress = szamla.Vevo;

                    // Setting DialogResult before Close lets a ShowDialog caller see OK.
                    DialogResult = DialogResult.OK;

                    Close();
                }
            }
            else
            {
                MainWindow.eya(ImageToken.ChangeDatabase(413117));
            }
        }
    }
    class LineContext : Form
    {
        /// <summary>
        /// Grid row index to the item shown in that row, filled by dataGridView1_RowsAdded and read
        /// by CellValueNeeded and button5_Click.
        /// </summary>
        protected readonly Dictionary<int, TermekKeszletCsokkentesTetel> sorTetelek;
        /// <summary>
        /// Item to the record that contains it, giving the per-record columns such as Sorszam,
        /// Raktar, Datum and Felhasznalo.
        /// </summary>
        protected readonly Dictionary<TermekKeszletCsokkentesTetel, TermekKeszletCsokkentes> tetelCsokkentesek;
        /// <summary>
        /// How many grid rows have been bound to each Termek so far; the nth row for a product maps
        /// to the nth matching item.
        /// </summary>
        protected readonly Dictionary<Termek, int> termekSorok;

        protected readonly TermekTortenetEsemenyek esemeny;

        /// <summary>
        /// Grid data source with one entry per listed item, so a product appears once for each of
        /// its items.
        /// </summary>
        protected readonly BindingList<Termek> termekek;
        /// <summary>
        /// Optional product filter; null lists every product.
        /// </summary>
        protected Termek kivalasztottTermek;
        /// <summary>
        /// Result of the last query; null until button2_Click runs, and walked by TetelKeresese.
        /// </summary>
        protected List<TermekKeszletCsokkentes> csokkentesek;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private DatabaseAttribute dataGridView1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button5;

        /// <summary>
        /// The dictionaries and termekek are created before OszlopokBeallitasa, which clears
        /// termekSorok and binds termekek.
        /// </summary>
        public LineContext(TermekTortenetEsemenyek esemeny)
        {
            sorTetelek = new Dictionary<int, TermekKeszletCsokkentesTetel>();
            tetelCsokkentesek = new Dictionary<TermekKeszletCsokkentesTetel, TermekKeszletCsokkentes>();
            termekSorok = new Dictionary<Termek, int>();
            termekek = new BindingList<Termek>();

            InitializeComponent();

            this.esemeny = esemeny;

            // Replaces the title set in InitializeComponent with the event's text plus a fixed
            // suffix.
            this.Text = MainWindow.ChangeDatabase((Enum)esemeny) + ImageToken.ChangeDatabase(413502);

            OszlopokBeallitasa();

            dataGridView1.DataSource = termekek;

            // Each combo box starts with a fixed text entry at index 0; since that entry is not a
            // Felhasznalo or Raktar, selecting it makes the lookup methods return null.
            int df = comboBox1.Items.Add(ImageToken.ChangeDatabase(84229)), ert = comboBox2.Items.Add(ImageToken.ChangeDatabase(84229));

            foreach (Felhasznalo felhasznalo in Adattar.epv())
                comboBox1.Items.Add(felhasznalo);

            comboBox1.SelectedIndex = 0;

            foreach (Raktar raktar in Adattar.esc(false))
                comboBox2.Items.Add(raktar);

            comboBox2.SelectedIndex = 0;
        }
        /// <summary>
        /// Adds seven unbound columns, fixes display order and widths, and switches the grid to
        /// virtual mode so those columns are filled per cell from the dictionaries.
        /// </summary>
        private void OszlopokBeallitasa()
        {
            dataGridView1.EditForm(new List<Termek>(), this, dataGridView1.Location, dataGridView1.Size, false, false, true, false, false);

            int sorszamOszlop = dataGridView1.Columns.Add(ImageToken.ChangeDatabase(248821), ImageToken.ChangeDatabase(272081)),
                raktarOszlop = dataGridView1.Columns.Add(ImageToken.ChangeDatabase(287364), ImageToken.ChangeDatabase(204003)),
                mennyisegOszlop = dataGridView1.Columns.Add(ImageToken.ChangeDatabase(180993), ImageToken.ChangeDatabase(197955)),
                atlagArOszlop = dataGridView1.Columns.Add(ImageToken.ChangeDatabase(413284), ImageToken.ChangeDatabase(413307)),
                datumOszlop = dataGridView1.Columns.Add(ImageToken.ChangeDatabase(308115), ImageToken.ChangeDatabase(203939)),
                felhasznaloOszlop = dataGridView1.Columns.Add(ImageToken.ChangeDatabase(287330), ImageToken.ChangeDatabase(206962)),
                megjegyzesOszlop = dataGridView1.Columns.Add(ImageToken.ChangeDatabase(271925), ImageToken.ChangeDatabase(270170)),

                index = 0;

            // The order also places two columns whose names are not added here, so they must
            // already exist after the EditForm call.
            dataGridView1.Columns[ImageToken.ChangeDatabase(248821)].DisplayIndex = index++;
            dataGridView1.Columns[ImageToken.ChangeDatabase(209156)].DisplayIndex = index++;
            dataGridView1.Columns[ImageToken.ChangeDatabase(180972)].DisplayIndex = index++;
            dataGridView1.Columns[ImageToken.ChangeDatabase(287364)].DisplayIndex = index++;
            dataGridView1.Columns[ImageToken.ChangeDatabase(180993)].DisplayIndex = index++;
            dataGridView1.Columns[ImageToken.ChangeDatabase(308115)].DisplayIndex = index++;
            dataGridView1.Columns[ImageToken.ChangeDatabase(287330)].DisplayIndex = index++;
            dataGridView1.Columns[ImageToken.ChangeDatabase(271925)].DisplayIndex = index++;
            dataGridView1.Columns[ImageToken.ChangeDatabase(413284)].DisplayIndex = index;

            dataGridView1.Columns[ImageToken.ChangeDatabase(248821)].Width = 50;
            dataGridView1.Columns[ImageToken.ChangeDatabase(180993)].Width = 50;
            dataGridView1.Columns[ImageToken.ChangeDatabase(308115)].Width = 70;
            dataGridView1.Columns[ImageToken.ChangeDatabase(271925)].Width = 150;

            // In virtual mode the unbound cells get their values only through CellValueNeeded.
            dataGridView1.VirtualMode = true;

            dataGridView1.CellValueNeeded += new DataGridViewCellValueEventHandler(dataGridView1_CellValueNeeded);
            dataGridView1.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGridView1_RowsAdded);

            termekSorok.Clear();
        }
        /// <summary>
        /// Runs for each Termek added to termekek; the per-product count picks which matching item
        /// this row stands for. Example: termekek P, Q, P gives rows 0, 1, 2, and row 2 gets the
        /// second P item.
        /// </summary>
        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            Termek termek = (Termek)dataGridView1.Rows[e.RowIndex].DataBoundItem;

            if (termek != null)
            {
                if (termekSorok.ContainsKey(termek))
                    termekSorok[termek]++;
                else
                    termekSorok.Add(termek, 1);

                KeyValuePair<TermekKeszletCsokkentesTetel, TermekKeszletCsokkentes> pair = TetelKeresese(termek, termekSorok[termek]);

                // A row index that is already mapped keeps its item; button2_Click clears the maps
                // before a new query so indices can be reused.
                if (!sorTetelek.ContainsKey(e.RowIndex))
                {
                    sorTetelek.Add(e.RowIndex, pair.Key);
                    tetelCsokkentesek.Add(pair.Key, pair.Value);
                }
            }
        }
        /// <summary>
        /// Walks the records and their items in list order and returns the hanyadik-th item
        /// (counting from 1) whose product Azonosito matches, with its record; if there are fewer,
        /// it returns a default pair with null key and value.
        /// </summary>
        private KeyValuePair<TermekKeszletCsokkentesTetel, TermekKeszletCsokkentes> TetelKeresese(Termek termek, int hanyadik)
        {
            int az = 0;

            foreach (TermekKeszletCsokkentes termekKeszletCsokkentes in csokkentesek)
                foreach (TermekKeszletCsokkentesTetel termekKeszletCsokkentesTetel in termekKeszletCsokkentes.Tetelek)
                    if (termekKeszletCsokkentesTetel.Termek.Azonosito == termek.Azonosito)
                    {
                        ++az;

                        if (hanyadik == az)
                            return new KeyValuePair<TermekKeszletCsokkentesTetel, TermekKeszletCsokkentes>(termekKeszletCsokkentesTetel, termekKeszletCsokkentes);
                    }
            return new KeyValuePair<TermekKeszletCsokkentesTetel, TermekKeszletCsokkentes>();
        }

        /// <summary>
        /// Rows with no entry in sorTetelek leave e.Value unset; column names decide which field of
        /// the item or its record is shown.
        /// </summary>
        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (sorTetelek.Count >= e.RowIndex)
            {
                if (sorTetelek.ContainsKey(e.RowIndex))
                {
                    TermekKeszletCsokkentesTetel termekKeszletCsokkentesTetel = sorTetelek[e.RowIndex];
                    TermekKeszletCsokkentes ssz = tetelCsokkentesek[termekKeszletCsokkentesTetel];

                    string oszlop = dataGridView1.Columns[e.ColumnIndex].Name;

                    if (oszlop == ImageToken.ChangeDatabase(248821))
                        e.Value = ssz.Sorszam;
                    else if (oszlop == ImageToken.ChangeDatabase(287364))
                        e.Value = ssz.Raktar;
                    else if (oszlop == ImageToken.ChangeDatabase(180993))
                        e.Value = termekKeszletCsokkentesTetel.Mennyiseg;
                    else if (oszlop == ImageToken.ChangeDatabase(308115))
                        e.Value = ssz.Datum.ToShortDateString();
                    else if (oszlop == ImageToken.ChangeDatabase(287330))
                        e.Value = ssz.Felhasznalo;
                    else if (oszlop == ImageToken.ChangeDatabase(271925))
                        e.Value = termekKeszletCsokkentesTetel.Megjegyzes;
                    else if (oszlop == ImageToken.ChangeDatabase(413284))
                        e.Value = termekKeszletCsokkentesTetel.BeszerzesiAtlagAr;
                }
            }
        }

        /// <summary>
        /// Clears every map and termekek first, then sets csokkentesek, and only then adds
        /// products, because each add raises RowsAdded, which looks items up in the new
        /// csokkentesek.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                Felhasznalo felhasznalo = KivalasztottFelhasznalo();
                Raktar raktar = KivalasztottRaktar();

                tetelCsokkentesek.Clear();
                sorTetelek.Clear();
                termekSorok.Clear();
                termekek.Clear();

                csokkentesek = Adattar.ChangeDatabase(dateTimePicker1.Value, dateTimePicker2.Value, felhasznalo, raktar, kivalasztottTermek, esemeny);

                foreach (TermekKeszletCsokkentes termekKeszletCsokkentes in csokkentesek)
                    foreach (TermekKeszletCsokkentesTetel termekKeszletCsokkentesTetel in termekKeszletCsokkentes.Tetelek)
                    {
                        // Records may hold items of other products; only items of the chosen
                        // product become rows, matching the count kept by TetelKeresese.
                        if (kivalasztottTermek != null)
                            if (termekKeszletCsokkentesTetel.Termek.Azonosito != kivalasztottTermek.Azonosito)
                                continue;

                        termekek.Add(termekKeszletCsokkentesTetel.Termek);
                    }
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }
        /// <summary>
        /// Returns null when the selected entry is the leading text entry, since the cast then
        /// throws and is caught.
        /// </summary>
        private Felhasznalo KivalasztottFelhasznalo()
        {
            try
            {
                return (Felhasznalo)comboBox1.SelectedItem;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Same as KivalasztottFelhasznalo: the leading text entry yields null.
        /// </summary>
        private Raktar KivalasztottRaktar()
        {
            try
            {
                return (Raktar)comboBox2.SelectedItem;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Clears the filter first, so a cancelled or failed pick leaves no product selected; the
        /// choice applies at the next button2_Click.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                kivalasztottTermek = null;
                textBox1.Text = "";

                OutlineContext szerkesztoablak = new OutlineContext();
                DialogResult sel = szerkesztoablak.ShowDialog();

                if (DialogResult.OK == szerkesztoablak.DialogResult)
                {
                    kivalasztottTermek = szerkesztoablak.previousAddress;
                    textBox1.Text = kivalasztottTermek.Megnevezes;
                }
            }
            catch (Exception ex)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(352875) + ex.Message);
            }
        }
        /// <summary>
        /// Removes the product filter; the grid changes only at the next query.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            kivalasztottTermek = null;
            textBox1.Text = "";
        }
        private void button3_Click(object sender, EventArgs e)
        {
            MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(116508), dataGridView1);
        }
        /// <summary>
        /// Opens the record of the selected row through AssemblyFactory; the row must have been
        /// mapped by RowsAdded, or the dictionary lookup throws.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            int sel = MainWindow.ChangeDatabase(dataGridView1);

            if (0 > sel) return;

            TermekKeszletCsokkentesTetel termekKeszletCsokkentesTetel = sorTetelek[sel];
            TermekKeszletCsokkentes ssz = tetelCsokkentesek[termekKeszletCsokkentesTetel];

            AssemblyFactory.ChangeDatabase(ssz, 1);
        }

        /// <summary>
        /// Disposes designer components only when called from Dispose, not from the finalizer.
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
        /// Lays out a 72-pixel top panel holding the filters and buttons, and a second panel
        /// filling the rest with the read-only grid that does not let users add or delete rows.
        /// </summary>
        private void InitializeComponent()
        {
            dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            comboBox1 = new System.Windows.Forms.ComboBox();
            comboBox2 = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            button1 = new System.Windows.Forms.Button();
            textBox1 = new System.Windows.Forms.TextBox();
            button2 = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            button3 = new System.Windows.Forms.Button();
            button4 = new System.Windows.Forms.Button();
            panel2 = new System.Windows.Forms.Panel();
            dataGridView1 = new DatabaseAttribute();
            button5 = new System.Windows.Forms.Button();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dateTimePicker1
            // 
            dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dateTimePicker1.Location = new System.Drawing.Point(12, 14);
            dateTimePicker1.Name = ImageToken.ChangeDatabase(321074);
            dateTimePicker1.Size = new System.Drawing.Size(87, 20);
            dateTimePicker1.TabIndex = 0;
            // 
            // dateTimePicker2
            // 
            dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dateTimePicker2.Location = new System.Drawing.Point(12, 40);
            dateTimePicker2.Name = ImageToken.ChangeDatabase(321063);
            dateTimePicker2.Size = new System.Drawing.Size(87, 20);
            dateTimePicker2.TabIndex = 1;
            // 
            // comboBox1
            // 
            comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            comboBox1.Location = new System.Drawing.Point(228, 15);
            comboBox1.Name = ImageToken.ChangeDatabase(305038);
            comboBox1.Size = new System.Drawing.Size(121, 21);
            comboBox1.TabIndex = 2;
            // 
            // comboBox2
            // 
            comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox2.FormattingEnabled = true;
            comboBox2.Location = new System.Drawing.Point(228, 43);
            comboBox2.Name = ImageToken.ChangeDatabase(304031);
            comboBox2.Size = new System.Drawing.Size(121, 21);
            comboBox2.TabIndex = 3;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(105, 18);
            label1.Name = ImageToken.ChangeDatabase(413346);
            label1.Size = new System.Drawing.Size(24, 13);
            label1.TabIndex = 4;
            label1.Text = ImageToken.ChangeDatabase(319627);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(105, 44);
            label2.Name = ImageToken.ChangeDatabase(413359);
            label2.Size = new System.Drawing.Size(21, 13);
            label2.TabIndex = 5;
            label2.Text = ImageToken.ChangeDatabase(319638);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(152, 18);
            label3.Name = ImageToken.ChangeDatabase(390744);
            label3.Size = new System.Drawing.Size(63, 13);
            label3.TabIndex = 6;
            label3.Text = ImageToken.ChangeDatabase(206962);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(152, 46);
            label4.Name = ImageToken.ChangeDatabase(304048);
            label4.Size = new System.Drawing.Size(39, 13);
            label4.TabIndex = 7;
            label4.Text = ImageToken.ChangeDatabase(204003);
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(355, 13);
            button1.Name = ImageToken.ChangeDatabase(413370);
            button1.Size = new System.Drawing.Size(113, 23);
            button1.TabIndex = 8;
            button1.Text = ImageToken.ChangeDatabase(321011);
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click);
            // 
            // textBox1
            // 
            textBox1.Location = new System.Drawing.Point(526, 15);
            textBox1.Name = ImageToken.ChangeDatabase(354599);
            textBox1.ReadOnly = true;
            textBox1.Size = new System.Drawing.Size(207, 20);
            textBox1.TabIndex = 9;
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(661, 39);
            button2.Name = ImageToken.ChangeDatabase(276446);
            button2.Size = new System.Drawing.Size(75, 23);
            button2.TabIndex = 10;
            button2.Text = ImageToken.ChangeDatabase(276467);
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(button2_Click);
            // 
            // panel1
            // 
            panel1.Controls.Add(button5);
            panel1.Controls.Add(button3);
            panel1.Controls.Add(button4);
            panel1.Controls.Add(dateTimePicker1);
            panel1.Controls.Add(dateTimePicker2);
            panel1.Controls.Add(button2);
            panel1.Controls.Add(comboBox1);
            panel1.Controls.Add(textBox1);
            panel1.Controls.Add(comboBox2);
            panel1.Controls.Add(button1);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label3);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = ImageToken.ChangeDatabase(298998);
            panel1.Size = new System.Drawing.Size(745, 72);
            panel1.TabIndex = 11;
            // 
            // button3
            // 
            button3.Location = new System.Drawing.Point(580, 39);
            button3.Name = ImageToken.ChangeDatabase(276633);
            button3.Size = new System.Drawing.Size(75, 23);
            button3.TabIndex = 12;
            button3.Text = ImageToken.ChangeDatabase(276652);
            button3.UseVisualStyleBackColor = true;
            button3.Click += new System.EventHandler(button3_Click);
            // 
            // button4
            // 
            button4.Location = new System.Drawing.Point(474, 13);
            button4.Name = ImageToken.ChangeDatabase(374759);
            button4.Size = new System.Drawing.Size(46, 23);
            button4.TabIndex = 11;
            button4.Text = ImageToken.ChangeDatabase(276539);
            button4.UseVisualStyleBackColor = true;
            button4.Click += new System.EventHandler(button4_Click);
            // 
            // panel2
            // 
            panel2.Controls.Add(dataGridView1);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 72);
            panel2.Name = ImageToken.ChangeDatabase(301843);
            panel2.Size = new System.Drawing.Size(745, 426);
            panel2.TabIndex = 12;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView1.Location = new System.Drawing.Point(0, 0);
            dataGridView1.Name = ImageToken.ChangeDatabase(374792);
            dataGridView1.ReadOnly = true;
            dataGridView1.Size = new System.Drawing.Size(745, 426);
            dataGridView1.TabIndex = 0;
            // 
            // button5
            // 
            button5.Location = new System.Drawing.Point(474, 39);
            button5.Name = ImageToken.ChangeDatabase(413389);
            button5.Size = new System.Drawing.Size(75, 23);
            button5.TabIndex = 13;
            button5.Text = ImageToken.ChangeDatabase(345669);
            button5.UseVisualStyleBackColor = true;
            button5.Click += new System.EventHandler(button5_Click);
            // 
            // LineContext
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(745, 498);
            this.Controls.Add(panel2);
            this.Controls.Add(panel1);
            this.Name = ImageToken.ChangeDatabase(413418);
            this.Text = ImageToken.ChangeDatabase(413459);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
