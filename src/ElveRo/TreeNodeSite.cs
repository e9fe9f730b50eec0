/*
 * Builds and saves one Path record from a data-entry form. PrintClient creates the controls on a
 * left-docked adatPanel and wires their events, and the constructor then binds the two combo
 * lists. Saving runs ChangeDatabase: CreateNode validates, EditForm() turns the inputs into a
 * Path, and Adattar.ChangeDatabase stores it. When penztarCheckBox is ticked, the returned
 * ComponentResolver also gets its ChangeDatabase call before the form closes. EditForm(Path) works
 * the other way: it loads a stored record and hides the controls that would save or change it, and
 * derived forms use it for display.
 */
using System;
using System.Windows.Forms;
using BelsaVia;
using System.ComponentModel;
using BelsaVia.Alaposztalyok;

using System.Drawing;
using ElveRo.Alaposztalyok;
using BelsaVia.Szamla;

namespace ElveRo
{
    internal class TreeNodeSite : Form
    {
        private IContainer components;

        private Panel adatPanel;
        /// <summary>
        /// These are protected so derived forms can read, refill and rearrange them. All are
        /// created in PrintClient, so none may be touched before it has run.
        /// </summary>
        protected Label szamlaszamLabel;
        protected Button mentesButton;
        protected DateTimePicker fizetesiHataridoPicker;
        protected TextBox szamlaszamTextBox;
        protected TextBox beszallitoTextBox;
        protected Label beszallitoLabel;
        protected TextBox nettoTextBox;
        protected Label nettoLabel;
        protected TextBox bruttoTextBox;
        protected Label bruttoLabel;
        protected ComboBox penznemComboBox;
        protected Label penznemLabel;
        protected Label fizetesiHataridoLabel;
        protected Button partnerButton;
        protected Label keltLabel;
        protected DateTimePicker keltPicker;
        protected Label erkezesLabel;
        protected DateTimePicker erkezesPicker;
        protected TextBox bankszamlaszamTextBox;
        protected Label bankszamlaszamLabel;
        protected Label fizetesiModLabel;
        protected ComboBox fizetesiModComboBox;
        /// <summary>
        /// Enabled only while Keszpenz is the chosen payment mode. When it is ticked, a successful
        /// save also calls ChangeDatabase on the object that Adattar.ChangeDatabase returns.
        /// </summary>
        protected CheckBox penztarCheckBox;
        protected RadioButton egyebRadioButton;
        /// <summary>
        /// Its Checked state is the only value this group passes into the Path. egyebRadioButton
        /// starts checked, so the flag is false unless this button is picked.
        /// </summary>
        protected RadioButton sajatFelhasznalasRadioButton;
        protected GroupBox felhasznalasGroupBox;

        /// <summary>
        /// PrintClient must run first because it creates the combos bound here. fizetesiModComboBox
        /// receives every FizetesiMod value, including Brinda, which CreateNode treats as no choice
        /// made.
        /// </summary>
        public TreeNodeSite()
        {
            PrintClient();
            penznemComboBox.DataSource = Adattar.eqm();
            fizetesiModComboBox.DataSource = Enum.GetValues(typeof(FizetesiMod));
        }

        /// <summary>
        /// TextChanged handler for nettoTextBox: the text passes through MainWindow.QuoteNode and
        /// is written back, which raises TextChanged again, so the filter also runs on its own
        /// output.
        /// </summary>
        private void CreatePath(object sender, EventArgs e)
        {
            nettoTextBox.Text = MainWindow.QuoteNode(nettoTextBox.Text);
        }

        /// <summary>
        /// The same filter for bruttoTextBox; it also runs when EditForm(Path) writes a stored
        /// amount into the box.
        /// </summary>
        private void QuoteNode(object sender, EventArgs e)
        {
            bruttoTextBox.Text = MainWindow.QuoteNode(bruttoTextBox.Text);
        }

        /// <summary>
        /// Partner button: opens DialogSerializer modally and copies the chosen partner's
        /// Partnernev into beszallitoTextBox. A result other than OK leaves the text unchanged, and
        /// so does OK without a partner, which also shows an error.
        /// </summary>
        private void UpdateMenuItem(object sender, EventArgs e)
        {
            
            DialogSerializer alapAblak = new DialogSerializer("");

            DialogResult visszateres = alapAblak.ShowDialog();
            if (alapAblak.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                Partner Beszallito = alapAblak.fbf();

                if (Beszallito == null)
                {
                    MainWindow.eya("Nincs kiválasztva partner!");
                    return;
                }

                this.beszallitoTextBox.Text = Beszallito.Partnernev;
            }
        }

        protected virtual void ChangeDatabase(object sender, EventArgs e)
        {
            if (!CreateNode())
                return;

            try
            {
                Path ujSzamlaAdatok = EditForm();

                ComponentResolver ujKPcuccok = Adattar.ChangeDatabase(ujSzamlaAdatok);

                // The cash step runs only after the record is stored, and only when the box is
                // ticked, which PrintNetwork allows for Keszpenz alone.
                if(penztarCheckBox.Checked==true)
                    ujKPcuccok.ChangeDatabase();

                MainWindow.eyb("A kiadás sikeres volt");

                // Reached only when every step above succeeded.
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);

            }
        }

        protected Path EditForm()
        {
            double NettoFloat = Convert.ToDouble(nettoTextBox.Text);
            double BruttoFloat = Convert.ToDouble(bruttoTextBox.Text);
            // On the save path CreateNode has already checked SelectedIndex, so SelectedItem is
            // set when this cast runs.
            Penznem penz = (Penznem)penznemComboBox.SelectedItem;

            // The argument order must match the Path constructor: the szamlaszam and beszallito
            // texts, the two amounts, the due-date picker, the bank account, the sajatFelhasznalas
            // flag, then keltPicker, erkezesPicker, currency and payment mode.
            return new Path(szamlaszamTextBox.Text, beszallitoTextBox.Text, NettoFloat, BruttoFloat, fizetesiHataridoPicker.Value, bankszamlaszamTextBox.Text, sajatFelhasznalasRadioButton.Checked,
                                keltPicker.Value, erkezesPicker.Value, penz, (FizetesiMod)fizetesiModComboBox.SelectedItem);
        }

        /// <summary>
        /// Checks the inputs in a fixed order and stops at the first problem, showing one message
        /// and returning false. It tests only for empty text and unset choices; whether the amounts
        /// parse as numbers is left to EditForm(). For example, with both szamlaszamTextBox and
        /// beszallitoTextBox empty, only the first message appears.
        /// </summary>
        protected bool CreateNode()
        {
            if (szamlaszamTextBox.Text == string.Empty)
            {
                MainWindow.eya("Nincs szamlaszam megadva!");
                return false;
            }
            if (beszallitoTextBox.Text == string.Empty)
            {
                MainWindow.eya("Nincsen Beszallito kivalasztva!");
                return false;
            }
            if (nettoTextBox.Text == string.Empty)
            {
                MainWindow.eya("Nincs brutto osszeg megadva!");
                return false;
            }
            if (bruttoTextBox.Text == string.Empty)
            {
                MainWindow.eya("Nincs netto osszeg megadva!");
                return false;
            }
            // -1 means nothing is selected; with the DropDownList style no free text can be typed,
            // so any non-negative index points at a bound item.
            if (penznemComboBox.SelectedIndex < 0)
            {
                MainWindow.eya("Nincs penznem kivalasztva!");
                return false;
            }
            // Brinda acts as the not-chosen value of the enum list; every other value passes.
            if ((FizetesiMod)fizetesiModComboBox.SelectedItem == FizetesiMod.Brinda)
            {
                MainWindow.eya("Nincs fizetesi mod kivalasztva!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads a stored record and turns the form into a display. Both combos are disabled and
        /// the save, partner and cash controls are hidden, so this instance can no longer create a
        /// record.
        /// </summary>
        protected void EditForm(Path foszamla)
        {
            beszallitoTextBox.Text = foszamla.Beszallito;
            bruttoTextBox.Text = foszamla.BruttoOsszeg.ToString();
            nettoTextBox.Text = foszamla.NettoOsszeg.ToString();
            szamlaszamTextBox.Text = foszamla.Szamlasorszam;
            bankszamlaszamTextBox.Text = foszamla.Bankszamlaszam;
            fizetesiModComboBox.Enabled = false;
            // On a DropDownList combo, setting Text selects the entry whose display text matches.
            fizetesiModComboBox.Text = foszamla.FizetesiMod.ToString();
            penznemComboBox.Enabled = false;
            penznemComboBox.Text = foszamla.Penznem.ToString();
            mentesButton.Visible = false;
            partnerButton.Visible = false;
            penztarCheckBox.Visible = false;
            // Only sajatFelhasznalasRadioButton is set; when the flag is false, egyebRadioButton
            // keeps its designer default.
            sajatFelhasznalasRadioButton.Checked= foszamla.SajatFelhasznalas;

            // DateTimePicker.Value throws ArgumentOutOfRangeException for dates outside MinDate
            // and MaxDate, so stored dates must fall within that range.
            fizetesiHataridoPicker.Value = foszamla.FizetesiHatarido;
            keltPicker.Value = foszamla.Kelt;
            erkezesPicker.Value = foszamla.Erkezes;
        }

        /// <summary>
        /// Payment-mode change handler: the cash option is offered only for Keszpenz. For any other
        /// mode it is disabled and cleared, so a tick left over from an earlier choice cannot
        /// trigger the cash step in ChangeDatabase.
        /// </summary>
        private void PrintNetwork(object sender, EventArgs e)
        {
            if ((FizetesiMod)fizetesiModComboBox.SelectedItem == FizetesiMod.Keszpenz)
            {
                penztarCheckBox.Enabled = true;
            }
            else
            {
                penztarCheckBox.Enabled = false;
                penztarCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Releases the components container when disposing explicitly and one exists, then
        /// disposes the base form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control, sets names and captions, and wires the events the
        /// handlers above rely on. Layout is suspended on adatPanel, felhasznalasGroupBox and the
        /// form during setup and resumed at the end.
        /// </summary>
        private void PrintClient()
        {
            this.szamlaszamLabel = new System.Windows.Forms.Label();
            this.mentesButton = new System.Windows.Forms.Button();
            this.fizetesiHataridoPicker = new System.Windows.Forms.DateTimePicker();
            this.szamlaszamTextBox = new System.Windows.Forms.TextBox();
            this.beszallitoTextBox = new System.Windows.Forms.TextBox();
            this.beszallitoLabel = new System.Windows.Forms.Label();
            this.nettoTextBox = new System.Windows.Forms.TextBox();
            this.nettoLabel = new System.Windows.Forms.Label();
            this.bruttoTextBox = new System.Windows.Forms.TextBox();
            this.bruttoLabel = new System.Windows.Forms.Label();
            this.penznemComboBox = new System.Windows.Forms.ComboBox();
            this.penznemLabel = new System.Windows.Forms.Label();
            this.fizetesiHataridoLabel = new System.Windows.Forms.Label();
            this.partnerButton = new System.Windows.Forms.Button();
            this.keltLabel = new System.Windows.Forms.Label();
            this.keltPicker = new System.Windows.Forms.DateTimePicker();
            this.erkezesLabel = new System.Windows.Forms.Label();
            this.erkezesPicker = new System.Windows.Forms.DateTimePicker();
            this.bankszamlaszamTextBox = new System.Windows.Forms.TextBox();
            this.bankszamlaszamLabel = new System.Windows.Forms.Label();
            this.fizetesiModLabel = new System.Windows.Forms.Label();
            this.fizetesiModComboBox = new System.Windows.Forms.ComboBox();
            this.penztarCheckBox = new System.Windows.Forms.CheckBox();
            this.adatPanel = new System.Windows.Forms.Panel();
            this.felhasznalasGroupBox = new System.Windows.Forms.GroupBox();
            this.egyebRadioButton = new System.Windows.Forms.RadioButton();
            this.sajatFelhasznalasRadioButton = new System.Windows.Forms.RadioButton();
            this.adatPanel.SuspendLayout();
            this.felhasznalasGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // szamlaszamLabel
            // 
            this.szamlaszamLabel.AutoSize = true;
            this.szamlaszamLabel.Location = new System.Drawing.Point(12, 15);
            // Names and captions come from ImageToken.ChangeDatabase by numeric key rather than
            // from literals.
            this.szamlaszamLabel.Name = ImageToken.ChangeDatabase(502);
            this.szamlaszamLabel.Size = new System.Drawing.Size(92, 13);
            this.szamlaszamLabel.TabIndex = 0;
            this.szamlaszamLabel.Text = ImageToken.ChangeDatabase(336465);
            // 
            // mentesButton
            // 
            this.mentesButton.Location = new System.Drawing.Point(244, 303);
            this.mentesButton.Name = ImageToken.ChangeDatabase(336498);
            this.mentesButton.Size = new System.Drawing.Size(81, 23);
            this.mentesButton.TabIndex = 1;
            this.mentesButton.Text = ImageToken.ChangeDatabase(336519);
            this.mentesButton.UseVisualStyleBackColor = true;
            // The click goes to the virtual ChangeDatabase, so an override in a derived form
            // receives it.
            this.mentesButton.Click += new System.EventHandler(this.ChangeDatabase);
            // 
            // fizetesiHataridoPicker
            // 
            this.fizetesiHataridoPicker.Location = new System.Drawing.Point(108, 224);
            this.fizetesiHataridoPicker.Name = ImageToken.ChangeDatabase(336534);
            this.fizetesiHataridoPicker.Size = new System.Drawing.Size(217, 20);
            this.fizetesiHataridoPicker.TabIndex = 3;
            // 
            // szamlaszamTextBox
            // 
            this.szamlaszamTextBox.Location = new System.Drawing.Point(108, 12);
            this.szamlaszamTextBox.Name = ImageToken.ChangeDatabase(312143);
            this.szamlaszamTextBox.Size = new System.Drawing.Size(217, 20);
            this.szamlaszamTextBox.TabIndex = 4;
            // 
            // beszallitoTextBox
            // 
            this.beszallitoTextBox.Location = new System.Drawing.Point(108, 38);
            this.beszallitoTextBox.Name = ImageToken.ChangeDatabase(336553);
            this.beszallitoTextBox.Size = new System.Drawing.Size(217, 20);
            this.beszallitoTextBox.TabIndex = 6;
            // 
            // beszallitoLabel
            // 
            this.beszallitoLabel.AutoSize = true;
            this.beszallitoLabel.Location = new System.Drawing.Point(12, 41);
            this.beszallitoLabel.Name = ImageToken.ChangeDatabase(275702);
            this.beszallitoLabel.Size = new System.Drawing.Size(57, 13);
            this.beszallitoLabel.TabIndex = 5;
            this.beszallitoLabel.Text = ImageToken.ChangeDatabase(336580);
            // 
            // nettoTextBox
            // 
            this.nettoTextBox.Location = new System.Drawing.Point(108, 92);
            this.nettoTextBox.Name = ImageToken.ChangeDatabase(336603);
            this.nettoTextBox.Size = new System.Drawing.Size(217, 20);
            this.nettoTextBox.TabIndex = 8;
            this.nettoTextBox.TextChanged += new System.EventHandler(this.CreatePath);
            // 
            // nettoLabel
            // 
            this.nettoLabel.AutoSize = true;
            this.nettoLabel.Location = new System.Drawing.Point(12, 95);
            this.nettoLabel.Name = ImageToken.ChangeDatabase(295323);
            this.nettoLabel.Size = new System.Drawing.Size(73, 13);
            this.nettoLabel.TabIndex = 7;
            this.nettoLabel.Text = ImageToken.ChangeDatabase(336632);
            // 
            // bruttoTextBox
            // 
            this.bruttoTextBox.Location = new System.Drawing.Point(108, 118);
            this.bruttoTextBox.Name = ImageToken.ChangeDatabase(336659);
            this.bruttoTextBox.Size = new System.Drawing.Size(217, 20);
            this.bruttoTextBox.TabIndex = 10;
            this.bruttoTextBox.TextChanged += new System.EventHandler(this.QuoteNode);
            // 
            // bruttoLabel
            // 
            this.bruttoLabel.AutoSize = true;
            this.bruttoLabel.Location = new System.Drawing.Point(12, 121);
            this.bruttoLabel.Name = ImageToken.ChangeDatabase(296922);
            this.bruttoLabel.Size = new System.Drawing.Size(75, 13);
            this.bruttoLabel.TabIndex = 9;
            this.bruttoLabel.Text = ImageToken.ChangeDatabase(336690);
            // 
            // penznemComboBox
            // 
            this.penznemComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.penznemComboBox.FormattingEnabled = true;
            this.penznemComboBox.Location = new System.Drawing.Point(108, 145);
            this.penznemComboBox.Name = ImageToken.ChangeDatabase(336719);
            this.penznemComboBox.Size = new System.Drawing.Size(217, 21);
            this.penznemComboBox.TabIndex = 11;
            // 
            // penznemLabel
            // 
            this.penznemLabel.AutoSize = true;
            this.penznemLabel.Location = new System.Drawing.Point(12, 148);
            this.penznemLabel.Name = ImageToken.ChangeDatabase(296909);
            this.penznemLabel.Size = new System.Drawing.Size(55, 13);
            this.penznemLabel.TabIndex = 12;
            this.penznemLabel.Text = ImageToken.ChangeDatabase(336738);
            // 
            // fizetesiHataridoLabel
            // 
            this.fizetesiHataridoLabel.AutoSize = true;
            this.fizetesiHataridoLabel.Location = new System.Drawing.Point(12, 230);
            this.fizetesiHataridoLabel.Name = ImageToken.ChangeDatabase(297200);
            this.fizetesiHataridoLabel.Size = new System.Drawing.Size(87, 13);
            this.fizetesiHataridoLabel.TabIndex = 13;
            this.fizetesiHataridoLabel.Text = ImageToken.ChangeDatabase(336755);
            // 
            // partnerButton
            // 
            this.partnerButton.Location = new System.Drawing.Point(206, 60);
            this.partnerButton.Name = ImageToken.ChangeDatabase(319520);
            this.partnerButton.Size = new System.Drawing.Size(119, 23);
            this.partnerButton.TabIndex = 14;
            this.partnerButton.Text = ImageToken.ChangeDatabase(323360);
            this.partnerButton.UseVisualStyleBackColor = true;
            this.partnerButton.Click += new System.EventHandler(this.UpdateMenuItem);
            // 
            // keltLabel
            // 
            this.keltLabel.AutoSize = true;
            this.keltLabel.Location = new System.Drawing.Point(12, 178);
            this.keltLabel.Name = ImageToken.ChangeDatabase(299343);
            this.keltLabel.Size = new System.Drawing.Size(29, 13);
            this.keltLabel.TabIndex = 16;
            this.keltLabel.Text = ImageToken.ChangeDatabase(336792);
            // 
            // keltPicker
            // 
            this.keltPicker.Location = new System.Drawing.Point(108, 172);
            this.keltPicker.Name = ImageToken.ChangeDatabase(336803);
            this.keltPicker.Size = new System.Drawing.Size(217, 20);
            this.keltPicker.TabIndex = 15;
            // 
            // erkezesLabel
            // 
            this.erkezesLabel.AutoSize = true;
            this.erkezesLabel.Location = new System.Drawing.Point(12, 204);
            this.erkezesLabel.Name = ImageToken.ChangeDatabase(299244);
            this.erkezesLabel.Size = new System.Drawing.Size(49, 13);
            this.erkezesLabel.TabIndex = 18;
            this.erkezesLabel.Text = ImageToken.ChangeDatabase(336818);
            // 
            // erkezesPicker
            // 
            this.erkezesPicker.Location = new System.Drawing.Point(108, 198);
            this.erkezesPicker.Name = ImageToken.ChangeDatabase(336835);
            this.erkezesPicker.Size = new System.Drawing.Size(217, 20);
            this.erkezesPicker.TabIndex = 17;
            // 
            // bankszamlaszamTextBox
            // 
            this.bankszamlaszamTextBox.Location = new System.Drawing.Point(108, 277);
            this.bankszamlaszamTextBox.Name = ImageToken.ChangeDatabase(336856);
            this.bankszamlaszamTextBox.Size = new System.Drawing.Size(217, 20);
            this.bankszamlaszamTextBox.TabIndex = 20;
            // 
            // bankszamlaszamLabel
            // 
            this.bankszamlaszamLabel.AutoSize = true;
            this.bankszamlaszamLabel.Location = new System.Drawing.Point(12, 280);
            this.bankszamlaszamLabel.Name = ImageToken.ChangeDatabase(299432);
            this.bankszamlaszamLabel.Size = new System.Drawing.Size(65, 13);
            this.bankszamlaszamLabel.TabIndex = 19;
            this.bankszamlaszamLabel.Text = ImageToken.ChangeDatabase(268693);
            // 
            // fizetesiModLabel
            // 
            this.fizetesiModLabel.AutoSize = true;
            this.fizetesiModLabel.Location = new System.Drawing.Point(12, 253);
            this.fizetesiModLabel.Name = ImageToken.ChangeDatabase(299466);
            this.fizetesiModLabel.Size = new System.Drawing.Size(69, 13);
            this.fizetesiModLabel.TabIndex = 21;
            this.fizetesiModLabel.Text = ImageToken.ChangeDatabase(336883);
            // 
            // fizetesiModComboBox
            // 
            this.fizetesiModComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fizetesiModComboBox.FormattingEnabled = true;
            this.fizetesiModComboBox.Location = new System.Drawing.Point(108, 250);
            this.fizetesiModComboBox.Name = ImageToken.ChangeDatabase(336910);
            this.fizetesiModComboBox.Size = new System.Drawing.Size(217, 21);
            this.fizetesiModComboBox.TabIndex = 22;
            // Keeps penztarCheckBox in step with every payment-mode change.
            this.fizetesiModComboBox.SelectedIndexChanged += new System.EventHandler(this.PrintNetwork);
            // 
            // penztarCheckBox
            // 
            this.penztarCheckBox.AutoSize = true;
            this.penztarCheckBox.Location = new System.Drawing.Point(12, 366);
            this.penztarCheckBox.Name = ImageToken.ChangeDatabase(336937);
            this.penztarCheckBox.Size = new System.Drawing.Size(152, 17);
            this.penztarCheckBox.TabIndex = 23;
            this.penztarCheckBox.Text = ImageToken.ChangeDatabase(336958);
            this.penztarCheckBox.UseVisualStyleBackColor = true;
            // 
            // adatPanel
            // 
            this.adatPanel.Controls.Add(this.felhasznalasGroupBox);
            this.adatPanel.Controls.Add(this.penztarCheckBox);
            this.adatPanel.Controls.Add(this.fizetesiModComboBox);
            this.adatPanel.Controls.Add(this.fizetesiModLabel);
            this.adatPanel.Controls.Add(this.bankszamlaszamTextBox);
            this.adatPanel.Controls.Add(this.bankszamlaszamLabel);
            this.adatPanel.Controls.Add(this.erkezesLabel);
            this.adatPanel.Controls.Add(this.erkezesPicker);
            this.adatPanel.Controls.Add(this.keltLabel);
            this.adatPanel.Controls.Add(this.keltPicker);
            this.adatPanel.Controls.Add(this.partnerButton);
            this.adatPanel.Controls.Add(this.fizetesiHataridoLabel);
            this.adatPanel.Controls.Add(this.penznemLabel);
            this.adatPanel.Controls.Add(this.penznemComboBox);
            this.adatPanel.Controls.Add(this.bruttoTextBox);
            this.adatPanel.Controls.Add(this.bruttoLabel);
            this.adatPanel.Controls.Add(this.nettoTextBox);
            this.adatPanel.Controls.Add(this.nettoLabel);
            this.adatPanel.Controls.Add(this.beszallitoTextBox);
            this.adatPanel.Controls.Add(this.beszallitoLabel);
            this.adatPanel.Controls.Add(this.szamlaszamTextBox);
            this.adatPanel.Controls.Add(this.fizetesiHataridoPicker);
            this.adatPanel.Controls.Add(this.mentesButton);
            this.adatPanel.Controls.Add(this.szamlaszamLabel);
            this.adatPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.adatPanel.Location = new System.Drawing.Point(0, 0);
            this.adatPanel.Name = ImageToken.ChangeDatabase(298998);
            this.adatPanel.Size = new System.Drawing.Size(351, 394);
            this.adatPanel.TabIndex = 24;
            // 
            // felhasznalasGroupBox
            // 
            this.felhasznalasGroupBox.Controls.Add(this.egyebRadioButton);
            this.felhasznalasGroupBox.Controls.Add(this.sajatFelhasznalasRadioButton);
            this.felhasznalasGroupBox.Location = new System.Drawing.Point(11, 301);
            this.felhasznalasGroupBox.Name = ImageToken.ChangeDatabase(337011);
            this.felhasznalasGroupBox.Size = new System.Drawing.Size(152, 59);
            this.felhasznalasGroupBox.TabIndex = 26;
            this.felhasznalasGroupBox.TabStop = false;
            this.felhasznalasGroupBox.Text = ImageToken.ChangeDatabase(258432);
            // 
            // egyebRadioButton
            // 
            this.egyebRadioButton.AutoSize = true;
            this.egyebRadioButton.Checked = true;
            this.egyebRadioButton.Location = new System.Drawing.Point(8, 39);
            this.egyebRadioButton.Name = ImageToken.ChangeDatabase(337026);
            this.egyebRadioButton.Size = new System.Drawing.Size(41, 17);
            this.egyebRadioButton.TabIndex = 25;
            this.egyebRadioButton.TabStop = true;
            this.egyebRadioButton.Text = ImageToken.ChangeDatabase(337037);
            this.egyebRadioButton.UseVisualStyleBackColor = true;
            // 
            // sajatFelhasznalasRadioButton
            // 
            this.sajatFelhasznalasRadioButton.AutoSize = true;
            this.sajatFelhasznalasRadioButton.Location = new System.Drawing.Point(8, 19);
            this.sajatFelhasznalasRadioButton.Name = ImageToken.ChangeDatabase(337044);
            this.sajatFelhasznalasRadioButton.Size = new System.Drawing.Size(110, 17);
            this.sajatFelhasznalasRadioButton.TabIndex = 24;
            this.sajatFelhasznalasRadioButton.Text = ImageToken.ChangeDatabase(337083);
            this.sajatFelhasznalasRadioButton.UseVisualStyleBackColor = true;
            // 
            // TreeNodeSite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The client area is barely wider than adatPanel, so this form shows little beyond the
            // input panel; NodeFactory enlarges it for its payment panel.
            this.ClientSize = new System.Drawing.Size(356, 394);
            this.Controls.Add(this.adatPanel);
            this.Name = ImageToken.ChangeDatabase(337120);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ImageToken.ChangeDatabase(230355);
            // Layouts resume in the order they were suspended. PerformLayout applies the changes
            // made on the panel and the group box, and the form resumes last.
            this.adatPanel.ResumeLayout(false);
            this.adatPanel.PerformLayout();
            this.felhasznalasGroupBox.ResumeLayout(false);
            this.felhasznalasGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
