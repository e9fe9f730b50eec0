/*
 * Loads and saves two sets of product settings through Adattar in one form. At construction, after
 * the designer builds the controls, the ten price category name boxes and currency combos are
 * filled, then one EgyeniTulajdonsagControl per stored custom attribute is added to _EtulPanel.
 * Blank attribute rows can be added with _addNew. After a confirmation, btnOk sends every row's
 * value to the store in list order. btnMentes rebuilds all ten price categories from the boxes and
 * combos and saves them in one call. Store errors caught here are shown through
 * MainWindow.HibaUzenet rather than thrown.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Beallitas
{
    /// <summary>
    /// Settings form with two independent parts: custom product attribute names, saved through
    /// btnOk, and ten price category names with currencies, saved through btnMentes.
    /// </summary>
    internal class egyediTermektulajdonsagok : Form
    {
        readonly TextBox[] textBoxes = new TextBox[12];
        /// <summary>
        /// Maps price category numbers 1 to 10 to their name boxes. termekArkategoriakInit fills it
        /// and uses it only when loading names.
        /// </summary>
        private Dictionary<int, TextBox> dicArkategoriaTextbox;


        /// <summary>
        /// This list parallels the controls in _EtulPanel. Its order is the order in which the
        /// names are saved.
        /// </summary>
        private List<EgyeniTulajdonsagControl> egyeniTulajdonsagokControlLista = new List<EgyeniTulajdonsagControl>();
        List<EgyeniTermekTulajdonsag> egyeniTulajdonsagok;

        public egyediTermektulajdonsagok()
        {
            // InitializeComponent must run first because both init methods use designer controls,
            // which are null before it. Price categories load before attributes, so an exception
            // while loading them ends the constructor before any attribute row is added.
            InitializeComponent();
            termekArkategoriakInit();
            termekEgyeniTulajdonsagokInit();
        }

        private void termekEgyeniTulajdonsagokInit()
        {
            try
            {
                egyeniTulajdonsagok = Adattar.getEgyeniTermektulajdonsagok();
            }
            catch (ArtException aex)
            {
                MainWindow.HibaUzenet("Az egyedi terméktulajdonságok nevei nem olvashatóak\n"+aex.Message);
                // On a read failure the panel stays empty and the form still opens.
                return;
            }
            
            // The catch above covers only the first read. This loop reads the store again, so an
            // ArtException thrown here is not caught by this method.
            foreach (EgyeniTermekTulajdonsag item in Adattar.getEgyeniTermektulajdonsagok())
            {
                // The label shows azon + 1, so azon 0 appears as "Tulajdonság 1".
                EgyeniTulajdonsagControl egyeniTulajdonsagControl = new EgyeniTulajdonsagControl("Tulajdonság " + (item.azon+1),"string");
                egyeniTulajdonsagokControlLista.Add(egyeniTulajdonsagControl);
                egyeniTulajdonsagControl.setValue(item.Nev);
                _EtulPanel.Controls.Add(egyeniTulajdonsagControl);
            }
        }

        private void termekArkategoriakInit()
        {
            dicArkategoriaTextbox = new Dictionary<int, TextBox>();

            dicArkategoriaTextbox.Add(1, txbArkategoriaElnevezes1);
            dicArkategoriaTextbox.Add(2, txbArkategoriaElnevezes2);
            dicArkategoriaTextbox.Add(3, txbArkategoriaElnevezes3);
            dicArkategoriaTextbox.Add(4, txbArkategoriaElnevezes4);
            dicArkategoriaTextbox.Add(5, txbArkategoriaElnevezes5);
            dicArkategoriaTextbox.Add(6, txbArkategoriaElnevezes6);
            dicArkategoriaTextbox.Add(7, txbArkategoriaElnevezes7);
            dicArkategoriaTextbox.Add(8, txbArkategoriaElnevezes8);
            dicArkategoriaTextbox.Add(9, txbArkategoriaElnevezes9);
            dicArkategoriaTextbox.Add(10, txbArkategoriaElnevezes10);

            // Only ten combos exist, so a KATEGORIAK_SZAMA above 10 makes the Find below throw.
            for (int i = 1; i <= KedvezmenyKategoria.KATEGORIAK_SZAMA; i++)
            {
                // The search includes child controls because the combos sit inside groupBox2. The
                // [0] index throws if no control has this name, so the designer names must stay
                // "cbxArkategoriaPenznem1" to "cbxArkategoriaPenznem10".
                var combo = (ComboBox)Controls.Find("cbxArkategoriaPenznem" + i, true)[0];
                // Each combo gets its own list instance. Combos bound to the same list object
                // share one binding position, so picking a currency in one would change all ten.
                List<Penznem> penznemLista = new List<Penznem>(Adattar.GetPenznemek());
                combo.DataSource = penznemLista;
            }

            // Categories missing from this result keep an empty name and whatever item their combo
            // selected when its list was bound.
            List<Arkategoria> arkategoriak = Adattar.GetTermekArkategoriaElnevezesek();
            foreach (Arkategoria row in arkategoriak)
            {
                // An Azonosito outside 1..10 throws KeyNotFoundException here, and nothing in the
                // constructor catches it.
                dicArkategoriaTextbox[row.Azonosito].Text = row.Nev;
                var combo = (ComboBox)Controls.Find("cbxArkategoriaPenznem" + row.Azonosito, true)[0];
                // No DisplayMember is set, so each item's text is Penznem.ToString(). The match
                // only works when that text equals Jel. If nothing matches, the index is -1, no
                // currency is selected and SelectedItem is null on save.
                combo.SelectedIndex = combo.FindStringExact(row.Penznem.Jel);
            }
        }

        /// <summary>
        /// Reads values in egyeniTulajdonsagokControlLista order, not _EtulPanel order, so a row
        /// must be added to both. Empty rows are kept: with three loaded rows and one added but
        /// left blank, four entries go out and the last has an empty Nev.
        /// </summary>
        public List<EgyeniTermekTulajdonsag> getDataFromInput()
        {
            List<EgyeniTermekTulajdonsag> etulajok = new List<EgyeniTermekTulajdonsag>();
            for (int i = 0; i < egyeniTulajdonsagokControlLista.Count; i++)
            {
                EgyeniTermekTulajdonsag etul = new EgyeniTermekTulajdonsag();
                // Every entry goes out with azon 0 and tipus "string". Only the list order ties an
                // entry to a control.
                etul.azon = 0;
                etul.Nev = egyeniTulajdonsagokControlLista[i].getValue();
                etul.tipus = "string";
                etulajok.Add(etul);
            }
            return etulajok;
        }

        /// <summary>
        /// Returns true only when the store call did not throw ArtException. Other exceptions
        /// propagate.
        /// </summary>
        private bool saveTextualData()
        {
            List<EgyeniTermekTulajdonsag> etulajok = getDataFromInput();
            try
            {
                // The whole list is passed, including rows the user did not change.
                Adattar.egyeniTermektulajdonsagokRegisztral(etulajok);
                return true;
            }
            catch (ArtException ex)
            {
                MainWindow.HibaUzenet("Az egyedi terméktulajdonságok nevei nem kerültek elmentésre\n" + ex.Message);
                return false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The save runs only after the user confirms. If the save fails, Close() is skipped.
            if (!MainWindow.Biztosan() || !saveTextualData())
                return;
            Close();
        }

        private void btnMegse_Click(object sender, EventArgs e)
        {
            // Closes without saving, so rows added with _addNew and edits in either section are
            // not stored.
            Close();
        }

        private void btnMentes_Click(object sender, EventArgs e)
        {
            // The try also covers the control lookups. A missing designer control stops the loop
            // before the store call and shows the same message box as a store failure.
            try
            {
                List<Arkategoria> arkategoriak = new List<Arkategoria>();
                // All ten categories are rebuilt from the screen and sent, not just the edited
                // ones. Azonosito is the loop number i, which matches the keys used when loading.
                for (int i = 1; i <= KedvezmenyKategoria.KATEGORIAK_SZAMA; i++)
                {
                    var combo = (ComboBox)Controls.Find("cbxArkategoriaPenznem" + i, true)[0];
                    var text = (TextBox)Controls.Find("txbArkategoriaElnevezes" + i, true)[0];

                    // If the combo has no selection, Penznem is null.
                    Arkategoria ak = new Arkategoria() { Azonosito = i, Nev = text.Text, Penznem = (Penznem)combo.SelectedItem };
                    arkategoriak.Add(ak);
                }
                Adattar.ModifyTermekArkategoriaElnevezesek(arkategoriak);
                MainWindow.Sikerult("A termék árkategóriáinak elnevezéseit elmentettük!");
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }

        }

        /// <summary>
        /// Loaded rows are numbered by azon + 1, but this number follows the panel count. With
        /// stored azon values 0, 1 and 5, the loaded labels read 1, 2 and 6, and a new row reads
        /// "Tulajdonság 4".
        /// </summary>
        private void _addNew_Click(object sender, EventArgs e)
        {
            // The label number is the panel's current count plus one: with 3 controls, the new one
            // reads "Tulajdonság 4". New controls start with an empty name.
            EgyeniTulajdonsagControl egyeniTulajdonsagControl = new EgyeniTulajdonsagControl("Tulajdonság " + (_EtulPanel.Controls.Count + 1), "string");
            egyeniTulajdonsagokControlLista.Add(egyeniTulajdonsagControl);
            egyeniTulajdonsagControl.setValue("");
            _EtulPanel.Controls.Add(egyeniTulajdonsagControl);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// base.Dispose also disposes the form's child controls, including rows added to _EtulPanel
        /// at runtime.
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
        /// Designer layout: the attribute rows, _addNew and btnOk sit in groupBox1, and the price
        /// category boxes, combos and btnMentes sit in groupBox2. The combos use the DropDownList
        /// style, so the user can pick only a listed currency and SelectedItem is either a Penznem
        /// or null.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnMentes = new System.Windows.Forms.Button();
            this.txbArkategoriaElnevezes9 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txbArkategoriaElnevezes10 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbArkategoriaElnevezes2 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txbArkategoriaElnevezes3 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txbArkategoriaElnevezes4 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txbArkategoriaElnevezes5 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txbArkategoriaElnevezes6 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txbArkategoriaElnevezes7 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txbArkategoriaElnevezes8 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txbArkategoriaElnevezes1 = new System.Windows.Forms.TextBox();
            this.lblArkategoria1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._EtulPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxArkategoriaPenznem10 = new System.Windows.Forms.ComboBox();
            this.cbxArkategoriaPenznem9 = new System.Windows.Forms.ComboBox();
            this.cbxArkategoriaPenznem8 = new System.Windows.Forms.ComboBox();
            this.cbxArkategoriaPenznem7 = new System.Windows.Forms.ComboBox();
            this.cbxArkategoriaPenznem6 = new System.Windows.Forms.ComboBox();
            this.cbxArkategoriaPenznem5 = new System.Windows.Forms.ComboBox();
            this.cbxArkategoriaPenznem4 = new System.Windows.Forms.ComboBox();
            this.cbxArkategoriaPenznem3 = new System.Windows.Forms.ComboBox();
            this.cbxArkategoriaPenznem2 = new System.Windows.Forms.ComboBox();
            this.cbxArkategoriaPenznem1 = new System.Windows.Forms.ComboBox();
            this._addNew = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Location = new System.Drawing.Point(738, 210);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(118, 40);
            this.btnOk.TabIndex = 64;
            this.btnOk.Text = "Mentés";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnMentes
            // 
            this.btnMentes.Location = new System.Drawing.Point(738, 88);
            this.btnMentes.Name = "btnMentes";
            this.btnMentes.Size = new System.Drawing.Size(118, 40);
            this.btnMentes.TabIndex = 87;
            this.btnMentes.Text = "Mentés";
            this.btnMentes.UseVisualStyleBackColor = true;
            this.btnMentes.Click += new System.EventHandler(this.btnMentes_Click);
            // 
            // txbArkategoriaElnevezes9
            // 
            this.txbArkategoriaElnevezes9.Location = new System.Drawing.Point(665, 28);
            this.txbArkategoriaElnevezes9.Name = "txbArkategoriaElnevezes9";
            this.txbArkategoriaElnevezes9.Size = new System.Drawing.Size(119, 20);
            this.txbArkategoriaElnevezes9.TabIndex = 79;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(581, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 86;
            this.label1.Text = "Árkategória 9";
            // 
            // txbArkategoriaElnevezes10
            // 
            this.txbArkategoriaElnevezes10.Location = new System.Drawing.Point(665, 54);
            this.txbArkategoriaElnevezes10.Name = "txbArkategoriaElnevezes10";
            this.txbArkategoriaElnevezes10.Size = new System.Drawing.Size(119, 20);
            this.txbArkategoriaElnevezes10.TabIndex = 81;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(581, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 85;
            this.label2.Text = "Árkategória 10";
            // 
            // txbArkategoriaElnevezes2
            // 
            this.txbArkategoriaElnevezes2.Location = new System.Drawing.Point(105, 54);
            this.txbArkategoriaElnevezes2.Name = "txbArkategoriaElnevezes2";
            this.txbArkategoriaElnevezes2.Size = new System.Drawing.Size(119, 20);
            this.txbArkategoriaElnevezes2.TabIndex = 69;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(22, 57);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(70, 13);
            this.label16.TabIndex = 84;
            this.label16.Text = "Árkategória 2";
            // 
            // txbArkategoriaElnevezes3
            // 
            this.txbArkategoriaElnevezes3.Location = new System.Drawing.Point(105, 80);
            this.txbArkategoriaElnevezes3.Name = "txbArkategoriaElnevezes3";
            this.txbArkategoriaElnevezes3.Size = new System.Drawing.Size(119, 20);
            this.txbArkategoriaElnevezes3.TabIndex = 71;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(22, 83);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(70, 13);
            this.label17.TabIndex = 83;
            this.label17.Text = "Árkategória 3";
            // 
            // txbArkategoriaElnevezes4
            // 
            this.txbArkategoriaElnevezes4.Location = new System.Drawing.Point(105, 106);
            this.txbArkategoriaElnevezes4.Name = "txbArkategoriaElnevezes4";
            this.txbArkategoriaElnevezes4.Size = new System.Drawing.Size(119, 20);
            this.txbArkategoriaElnevezes4.TabIndex = 72;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(22, 109);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 13);
            this.label18.TabIndex = 82;
            this.label18.Text = "Árkategória 4";
            // 
            // txbArkategoriaElnevezes5
            // 
            this.txbArkategoriaElnevezes5.Location = new System.Drawing.Point(380, 28);
            this.txbArkategoriaElnevezes5.Name = "txbArkategoriaElnevezes5";
            this.txbArkategoriaElnevezes5.Size = new System.Drawing.Size(119, 20);
            this.txbArkategoriaElnevezes5.TabIndex = 73;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(296, 31);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(70, 13);
            this.label19.TabIndex = 80;
            this.label19.Text = "Árkategória 5";
            // 
            // txbArkategoriaElnevezes6
            // 
            this.txbArkategoriaElnevezes6.Location = new System.Drawing.Point(380, 54);
            this.txbArkategoriaElnevezes6.Name = "txbArkategoriaElnevezes6";
            this.txbArkategoriaElnevezes6.Size = new System.Drawing.Size(119, 20);
            this.txbArkategoriaElnevezes6.TabIndex = 75;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(296, 57);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 13);
            this.label20.TabIndex = 76;
            this.label20.Text = "Árkategória 6";
            // 
            // txbArkategoriaElnevezes7
            // 
            this.txbArkategoriaElnevezes7.Location = new System.Drawing.Point(380, 80);
            this.txbArkategoriaElnevezes7.Name = "txbArkategoriaElnevezes7";
            this.txbArkategoriaElnevezes7.Size = new System.Drawing.Size(119, 20);
            this.txbArkategoriaElnevezes7.TabIndex = 77;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(296, 83);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(70, 13);
            this.label21.TabIndex = 74;
            this.label21.Text = "Árkategória 7";
            // 
            // txbArkategoriaElnevezes8
            // 
            this.txbArkategoriaElnevezes8.Location = new System.Drawing.Point(380, 106);
            this.txbArkategoriaElnevezes8.Name = "txbArkategoriaElnevezes8";
            this.txbArkategoriaElnevezes8.Size = new System.Drawing.Size(119, 20);
            this.txbArkategoriaElnevezes8.TabIndex = 78;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(296, 109);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(70, 13);
            this.label22.TabIndex = 70;
            this.label22.Text = "Árkategória 8";
            // 
            // txbArkategoriaElnevezes1
            // 
            this.txbArkategoriaElnevezes1.Location = new System.Drawing.Point(105, 28);
            this.txbArkategoriaElnevezes1.Name = "txbArkategoriaElnevezes1";
            this.txbArkategoriaElnevezes1.Size = new System.Drawing.Size(119, 20);
            this.txbArkategoriaElnevezes1.TabIndex = 67;
            // 
            // lblArkategoria1
            // 
            this.lblArkategoria1.AutoSize = true;
            this.lblArkategoria1.Location = new System.Drawing.Point(22, 31);
            this.lblArkategoria1.Name = "lblArkategoria1";
            this.lblArkategoria1.Size = new System.Drawing.Size(70, 13);
            this.lblArkategoria1.TabIndex = 68;
            this.lblArkategoria1.Text = "Árkategória 1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._addNew);
            this.groupBox1.Controls.Add(this._EtulPanel);
            this.groupBox1.Controls.Add(this.btnOk);
            this.groupBox1.Location = new System.Drawing.Point(2, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(862, 258);
            this.groupBox1.TabIndex = 88;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Termék egyéni tulajdonságok elnevezései";
            // 
            // _EtulPanel
            // 
            this._EtulPanel.Location = new System.Drawing.Point(10, 19);
            this._EtulPanel.Name = "_EtulPanel";
            this._EtulPanel.Size = new System.Drawing.Size(722, 231);
            this._EtulPanel.TabIndex = 65;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbxArkategoriaPenznem10);
            this.groupBox2.Controls.Add(this.cbxArkategoriaPenznem9);
            this.groupBox2.Controls.Add(this.cbxArkategoriaPenznem8);
            this.groupBox2.Controls.Add(this.cbxArkategoriaPenznem7);
            this.groupBox2.Controls.Add(this.cbxArkategoriaPenznem6);
            this.groupBox2.Controls.Add(this.cbxArkategoriaPenznem5);
            this.groupBox2.Controls.Add(this.cbxArkategoriaPenznem4);
            this.groupBox2.Controls.Add(this.cbxArkategoriaPenznem3);
            this.groupBox2.Controls.Add(this.cbxArkategoriaPenznem2);
            this.groupBox2.Controls.Add(this.cbxArkategoriaPenznem1);
            this.groupBox2.Controls.Add(this.btnMentes);
            this.groupBox2.Controls.Add(this.txbArkategoriaElnevezes9);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txbArkategoriaElnevezes10);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txbArkategoriaElnevezes2);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.txbArkategoriaElnevezes3);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.txbArkategoriaElnevezes4);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.txbArkategoriaElnevezes5);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.txbArkategoriaElnevezes6);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.txbArkategoriaElnevezes7);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.txbArkategoriaElnevezes8);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.txbArkategoriaElnevezes1);
            this.groupBox2.Controls.Add(this.lblArkategoria1);
            this.groupBox2.Location = new System.Drawing.Point(2, 285);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(862, 143);
            this.groupBox2.TabIndex = 89;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Termék árkategóriák elnevezései";
            // 
            // cbxArkategoriaPenznem10
            // 
            this.cbxArkategoriaPenznem10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArkategoriaPenznem10.FormattingEnabled = true;
            this.cbxArkategoriaPenznem10.Location = new System.Drawing.Point(790, 53);
            this.cbxArkategoriaPenznem10.Name = "cbxArkategoriaPenznem10";
            this.cbxArkategoriaPenznem10.Size = new System.Drawing.Size(49, 21);
            this.cbxArkategoriaPenznem10.TabIndex = 88;
            // 
            // cbxArkategoriaPenznem9
            // 
            this.cbxArkategoriaPenznem9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArkategoriaPenznem9.FormattingEnabled = true;
            this.cbxArkategoriaPenznem9.Location = new System.Drawing.Point(790, 27);
            this.cbxArkategoriaPenznem9.Name = "cbxArkategoriaPenznem9";
            this.cbxArkategoriaPenznem9.Size = new System.Drawing.Size(49, 21);
            this.cbxArkategoriaPenznem9.TabIndex = 88;
            // 
            // cbxArkategoriaPenznem8
            // 
            this.cbxArkategoriaPenznem8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArkategoriaPenznem8.FormattingEnabled = true;
            this.cbxArkategoriaPenznem8.Location = new System.Drawing.Point(505, 105);
            this.cbxArkategoriaPenznem8.Name = "cbxArkategoriaPenznem8";
            this.cbxArkategoriaPenznem8.Size = new System.Drawing.Size(49, 21);
            this.cbxArkategoriaPenznem8.TabIndex = 88;
            // 
            // cbxArkategoriaPenznem7
            // 
            this.cbxArkategoriaPenznem7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArkategoriaPenznem7.FormattingEnabled = true;
            this.cbxArkategoriaPenznem7.Location = new System.Drawing.Point(505, 79);
            this.cbxArkategoriaPenznem7.Name = "cbxArkategoriaPenznem7";
            this.cbxArkategoriaPenznem7.Size = new System.Drawing.Size(49, 21);
            this.cbxArkategoriaPenznem7.TabIndex = 88;
            // 
            // cbxArkategoriaPenznem6
            // 
            this.cbxArkategoriaPenznem6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArkategoriaPenznem6.FormattingEnabled = true;
            this.cbxArkategoriaPenznem6.Location = new System.Drawing.Point(505, 53);
            this.cbxArkategoriaPenznem6.Name = "cbxArkategoriaPenznem6";
            this.cbxArkategoriaPenznem6.Size = new System.Drawing.Size(49, 21);
            this.cbxArkategoriaPenznem6.TabIndex = 88;
            // 
            // cbxArkategoriaPenznem5
            // 
            this.cbxArkategoriaPenznem5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArkategoriaPenznem5.FormattingEnabled = true;
            this.cbxArkategoriaPenznem5.Location = new System.Drawing.Point(505, 27);
            this.cbxArkategoriaPenznem5.Name = "cbxArkategoriaPenznem5";
            this.cbxArkategoriaPenznem5.Size = new System.Drawing.Size(49, 21);
            this.cbxArkategoriaPenznem5.TabIndex = 88;
            // 
            // cbxArkategoriaPenznem4
            // 
            this.cbxArkategoriaPenznem4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArkategoriaPenznem4.FormattingEnabled = true;
            this.cbxArkategoriaPenznem4.Location = new System.Drawing.Point(230, 106);
            this.cbxArkategoriaPenznem4.Name = "cbxArkategoriaPenznem4";
            this.cbxArkategoriaPenznem4.Size = new System.Drawing.Size(49, 21);
            this.cbxArkategoriaPenznem4.TabIndex = 88;
            // 
            // cbxArkategoriaPenznem3
            // 
            this.cbxArkategoriaPenznem3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArkategoriaPenznem3.FormattingEnabled = true;
            this.cbxArkategoriaPenznem3.Location = new System.Drawing.Point(230, 79);
            this.cbxArkategoriaPenznem3.Name = "cbxArkategoriaPenznem3";
            this.cbxArkategoriaPenznem3.Size = new System.Drawing.Size(49, 21);
            this.cbxArkategoriaPenznem3.TabIndex = 88;
            // 
            // cbxArkategoriaPenznem2
            // 
            this.cbxArkategoriaPenznem2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArkategoriaPenznem2.FormattingEnabled = true;
            this.cbxArkategoriaPenznem2.Location = new System.Drawing.Point(230, 53);
            this.cbxArkategoriaPenznem2.Name = "cbxArkategoriaPenznem2";
            this.cbxArkategoriaPenznem2.Size = new System.Drawing.Size(49, 21);
            this.cbxArkategoriaPenznem2.TabIndex = 88;
            // 
            // cbxArkategoriaPenznem1
            // 
            this.cbxArkategoriaPenznem1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArkategoriaPenznem1.FormattingEnabled = true;
            this.cbxArkategoriaPenznem1.Location = new System.Drawing.Point(230, 27);
            this.cbxArkategoriaPenznem1.Name = "cbxArkategoriaPenznem1";
            this.cbxArkategoriaPenznem1.Size = new System.Drawing.Size(49, 21);
            this.cbxArkategoriaPenznem1.TabIndex = 88;
            // 
            // _addNew
            // 
            this._addNew.Location = new System.Drawing.Point(738, 160);
            this._addNew.Name = "_addNew";
            this._addNew.Size = new System.Drawing.Size(118, 44);
            this._addNew.TabIndex = 0;
            this._addNew.Text = "Új egyéni tulajdonság hozzáadása";
            this._addNew.UseVisualStyleBackColor = true;
            this._addNew.Click += new System.EventHandler(this._addNew_Click);
            // 
            // egyediTermektulajdonsagok
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 425);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "egyediTermektulajdonsagok";
            this.Text = "Termék tulajdonságok elnevezései";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnMentes;
        private System.Windows.Forms.TextBox txbArkategoriaElnevezes9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbArkategoriaElnevezes10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbArkategoriaElnevezes2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txbArkategoriaElnevezes3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txbArkategoriaElnevezes4;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txbArkategoriaElnevezes5;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txbArkategoriaElnevezes6;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txbArkategoriaElnevezes7;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txbArkategoriaElnevezes8;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txbArkategoriaElnevezes1;
        private System.Windows.Forms.Label lblArkategoria1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// The code reaches these combos and the name boxes by building their names from a number,
        /// not through these fields.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxArkategoriaPenznem10;
        private System.Windows.Forms.ComboBox cbxArkategoriaPenznem9;
        private System.Windows.Forms.ComboBox cbxArkategoriaPenznem8;
        private System.Windows.Forms.ComboBox cbxArkategoriaPenznem7;
        private System.Windows.Forms.ComboBox cbxArkategoriaPenznem6;
        private System.Windows.Forms.ComboBox cbxArkategoriaPenznem5;
        private System.Windows.Forms.ComboBox cbxArkategoriaPenznem4;
        private System.Windows.Forms.ComboBox cbxArkategoriaPenznem3;
        private System.Windows.Forms.ComboBox cbxArkategoriaPenznem2;
        private System.Windows.Forms.ComboBox cbxArkategoriaPenznem1;
        /// <summary>
        /// A FlowLayoutPanel, so rows added at runtime line up in the order they were added. Its
        /// Controls.Count sets the label number of the next new row.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel _EtulPanel;
        private System.Windows.Forms.Button _addNew;
    }
}
