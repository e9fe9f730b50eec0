/*
 * Collects one store's invoices by date and serial-number range and saves them as an indented XML
 * file, then opens that file in Notepad. The store list comes from Adattar.uzletnevek, and the
 * selected key picks that store's identifier from Adattar.UzletekAdatai. The filter keeps seven
 * invoice types, and the save dialog is only shown when at least one invoice matches. Each invoice
 * is converted on its own, so one failure does not stop the rest.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.AdohatosagiEllenorzesiAdatszolgaltatas;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
    public class adohatosagiEllenorzesiAdatszolgaltatas : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private DateTimePicker kezdodatum;
        private DateTimePicker zarodatum;
        private Label label2;
        private Label label3;
        private Label uzletlabel;
        public ComboBox cbxUzletKivalasztasa;
        private NumericUpDown kezdosorszam;
        private Label label4;
        private Label label5;
        private NumericUpDown zarosorszam;
        private Button _btnExport;
        private Label label6;
        private Label label22;
        private SaveFileDialog saveDialog;
        private Label label7;
        private Label label8;

        public adohatosagiEllenorzesiAdatszolgaltatas()
        {
            InitializeComponent();
            // Items are KeyValuePair<int, string>, with the value shown and the key used later in
            // the export handler.
            cbxUzletKivalasztasa.DataSource = new BindingSource(Adattar.uzletnevek, null);
            cbxUzletKivalasztasa.DisplayMember = "Value";
            cbxUzletKivalasztasa.ValueMember = "Key";
            // Subtracts one month from the current moment, time of day included; the end date
            // keeps the picker's default.
            kezdodatum.Value = DateTime.Now.AddMonths(-1);
        }

        private void _btnExport_Click(object sender, EventArgs e)
        {
            BelsaVia.Alaposztalyok.SzamlaSzuro szuro = new BelsaVia.Alaposztalyok.SzamlaSzuro();
            // The combo key is an index into UzletekAdatai, not the store identifier itself.
            szuro.UzletAzonosito = Adattar.UzletekAdatai[((KeyValuePair<int, string>)cbxUzletKivalasztasa.SelectedItem).Key].azon;
            // Serial bounds come from the two number boxes, which default to 1 and 999999.
            szuro.SorszamKisebbMint = (int)zarosorszam.Value;
            szuro.SorszamNagyobbMint = (int)kezdosorszam.Value;
            szuro.KeltTol = kezdodatum.Value;
            szuro.KeltIg = zarodatum.Value;
            szuro.MindenTipusuBizonylat = false;
            szuro.Tipusok = new List<Szamlatipus> { Szamlatipus.elolegszamla, Szamlatipus.helyesbitoszamla, Szamlatipus.helyesbitosztorno, Szamlatipus.pozitivsztornoszamla, Szamlatipus.szamla, Szamlatipus.sztornoszamla, Szamlatipus.visszaru };
            BelsaVia.Alaposztalyok.Varakoztatas.start();
            List<AbsztraktSzamla> szamlak = szuro.getSzamlak(true);
            BelsaVia.Alaposztalyok.Varakoztatas.end();


            // An empty result ends silently: no dialog and no message.
            if (szamlak.Count > 0)
            {
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    BelsaVia.Alaposztalyok.Varakoztatas.start();
                    BelsaVia.AdohatosagiEllenorzesiAdatszolgaltatas.szamlak_tipus xml_export = new BelsaVia.AdohatosagiEllenorzesiAdatszolgaltatas.szamlak_tipus();
                    // Sized to the invoice count; a slot whose conversion fails stays null and is
                    // still written out.
                    xml_export.szamla = new BelsaVia.AdohatosagiEllenorzesiAdatszolgaltatas.szamla_tipus[szamlak.Count];
                    xml_export.export_szla_db = szamlak.Count;
                    xml_export.kezdo_ido = kezdodatum.Value;
                    xml_export.zaro_ido = zarodatum.Value;
                    xml_export.export_datuma = DateTime.Now;
                    xml_export.kezdo_szla_szam = kezdosorszam.Value.ToString();
                    xml_export.zaro_szla_szam = zarosorszam.Value.ToString();

                    for (int i = 0; i < szamlak.Count; i++)
                    {
                        try
                        {
                            // Assumes every returned invoice is a Szamla; a failed cast lands in
                            // the catch like any other serialization error.
                            xml_export.szamla[i] = ((BelsaVia.Szamlak.Szamla)szamlak[i]).SerializeXML();
                        }
                        catch (Exception hiba)
                        {
                            MainWindow.HibaUzenet("Hiba a számla exportálása során: " + hiba.Message);
                        }
                    }

                    System.Xml.Serialization.XmlSerializer exporter = new System.Xml.Serialization.XmlSerializer(typeof(BelsaVia.AdohatosagiEllenorzesiAdatszolgaltatas.szamlak_tipus));
                    // Encoding.Unicode writes the file as UTF-16 with two-space indentation.
                    using (System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(saveDialog.FileName, System.Text.Encoding.Unicode))
                    {
                        writer.Formatting = System.Xml.Formatting.Indented;
                        writer.Indentation = 2;
                        exporter.Serialize(writer, xml_export);
                    }
                    BelsaVia.Alaposztalyok.Varakoztatas.end();
                    // Opens the saved file in Notepad for inspection.
                    Process.Start("notepad.exe",saveDialog.FileName);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both serial boxes allow 0 to 9999999; label1's text is read from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(adohatosagiEllenorzesiAdatszolgaltatas));
            this.label1 = new Label();
            this.kezdodatum = new DateTimePicker();
            this.zarodatum = new DateTimePicker();
            this.label2 = new Label();
            this.label3 = new Label();
            this.uzletlabel = new Label();
            this.cbxUzletKivalasztasa = new ComboBox();
            this.kezdosorszam = new NumericUpDown();
            this.label4 = new Label();
            this.label5 = new Label();
            this.zarosorszam = new NumericUpDown();
            this._btnExport = new Button();
            this.label6 = new Label();
            this.label22 = new Label();
            this.saveDialog = new SaveFileDialog();
            this.label7 = new Label();
            this.label8 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.kezdosorszam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zarosorszam)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 51);
            this.label1.MaximumSize = new System.Drawing.Size(600, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(597, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // kezdodatum
            // 
            this.kezdodatum.Format = DateTimePickerFormat.Short;
            this.kezdodatum.Location = new System.Drawing.Point(99, 178);
            this.kezdodatum.Name = "kezdodatum";
            this.kezdodatum.Size = new System.Drawing.Size(177, 20);
            this.kezdodatum.TabIndex = 1;
            // 
            // zarodatum
            // 
            this.zarodatum.Format = DateTimePickerFormat.Short;
            this.zarodatum.Location = new System.Drawing.Point(99, 204);
            this.zarodatum.Name = "zarodatum";
            this.zarodatum.Size = new System.Drawing.Size(177, 20);
            this.zarodatum.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 181);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Kezdő dátum";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 207);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Záró dátum";
            // 
            // uzletlabel
            // 
            this.uzletlabel.AutoSize = true;
            this.uzletlabel.Location = new System.Drawing.Point(12, 155);
            this.uzletlabel.Name = "uzletlabel";
            this.uzletlabel.Size = new System.Drawing.Size(39, 13);
            this.uzletlabel.TabIndex = 90;
            this.uzletlabel.Text = "Kiállító";
            // 
            // cbxUzletKivalasztasa
            // 
            this.cbxUzletKivalasztasa.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxUzletKivalasztasa.FormattingEnabled = true;
            this.cbxUzletKivalasztasa.Location = new System.Drawing.Point(99, 150);
            this.cbxUzletKivalasztasa.Name = "cbxUzletKivalasztasa";
            this.cbxUzletKivalasztasa.Size = new System.Drawing.Size(177, 21);
            this.cbxUzletKivalasztasa.TabIndex = 89;
            // 
            // kezdosorszam
            // 
            this.kezdosorszam.Location = new System.Drawing.Point(99, 231);
            this.kezdosorszam.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.kezdosorszam.Name = "kezdosorszam";
            this.kezdosorszam.Size = new System.Drawing.Size(177, 20);
            this.kezdosorszam.TabIndex = 91;
            this.kezdosorszam.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 233);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 92;
            this.label4.Text = "Kezdő sorszám";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 259);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 94;
            this.label5.Text = "Záró sorszám";
            // 
            // zarosorszam
            // 
            this.zarosorszam.Location = new System.Drawing.Point(100, 257);
            this.zarosorszam.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.zarosorszam.Name = "zarosorszam";
            this.zarosorszam.Size = new System.Drawing.Size(176, 20);
            this.zarosorszam.TabIndex = 93;
            this.zarosorszam.Value = new decimal(new int[] { 999999, 0, 0, 0 });
            // 
            // _btnExport
            // 
            this._btnExport.BackColor = System.Drawing.Color.DarkSeaGreen;
            this._btnExport.Location = new System.Drawing.Point(137, 331);
            this._btnExport.Name = "_btnExport";
            this._btnExport.Size = new System.Drawing.Size(139, 45);
            this._btnExport.TabIndex = 95;
            this._btnExport.Text = "Export";
            this._btnExport.UseVisualStyleBackColor = false;
            this._btnExport.Click += new EventHandler(this._btnExport_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 92);
            this.label6.MaximumSize = new System.Drawing.Size(600, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(520, 0);
            this.label6.TabIndex = 96;
            this.label6.Text = "Kérjük vegye figyelembe, hogy a művelet a számlák mennyiségétől függően hosszabb időt is igénybe vehet. Türelmét és megértését köszönjük!";
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label22.Location = new System.Drawing.Point(12, 9);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(419, 31);
            this.label22.TabIndex = 101;
            this.label22.Text = "23/2014. (VI.30.) NGM rendelet 11/A. §-a alapján adatexport funkció,  Adóhatósági Ellenőrzési Adatszolgáltatáshoz";
            // 
            // saveDialog
            // 
            this.saveDialog.FileName = "NAV export";
            this.saveDialog.Filter = "AEA export|*.xml";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(13, 92);
            this.label7.MaximumSize = new System.Drawing.Size(600, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(519, 0);
            this.label7.TabIndex = 102;
            this.label7.Text = "Kérjük vegye figyelembe, hogy az export a számlák mennyiségétől függően hosszabb időt is igénybe vehet! Megértésüket és türelmüket köszönjük!";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 92);
            this.label8.MaximumSize = new System.Drawing.Size(600, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(565, 26);
            this.label8.TabIndex = 103;
            this.label8.Text = "Kérjük vegye figyelembe, hogy az export a számlák mennyiségétől függően hosszab időt is igénybe vehet! Türelmét és megértését köszönjük!";
            // 
            // adohatosagiEllenorzesiAdatszolgaltatas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1020, 520);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._btnExport);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.zarosorszam);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.kezdosorszam);
            this.Controls.Add(this.uzletlabel);
            this.Controls.Add(this.cbxUzletKivalasztasa);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.zarodatum);
            this.Controls.Add(this.kezdodatum);
            this.Controls.Add(this.label1);
            this.Name = "adohatosagiEllenorzesiAdatszolgaltatas";
            this.Text = "Adóhatósági Ellenőrzési Adatszolgáltatás";
            ((System.ComponentModel.ISupportInitialize)(this.kezdosorszam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zarosorszam)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
