/*
 * Collects the details of an advance payment in a modal dialog: the gross amount, VAT rate, item
 * note, number of copies, print format, invoice item print type and a PDF flag. The constructor
 * preloads defaults from the user's settings and the shop's stored data. After the user confirms
 * with the close button, the caller reads the choices through the Get methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    public class ElolegLezarasa : Form
    {
        private IContainer components;
        private Button _btnLezar;
        protected CheckBox _ckbPDF;
        protected NumericUpDown _nudPeldanyszam;
        protected Label lbPeldanyszam;
        private RadioButton _rbA4esNyomtatas;
        private RadioButton _rbBlokkNyomtatas;
        private RadioButton _rbMasodlagos;
        /// <summary>
        /// Together with _rbMasodlagos, this radio button sits directly on the form, so the two
        /// form one group, separate from the print-format pair inside _gpNyomtatas.
        /// </summary>
        private RadioButton _rbAlap;
        private GroupBox _gpNyomtatas;
        private Label _lblElolegOsszege;
        private TextBox _txbEloleg;
        private TextBox _txbMegjegyzes;
        private Label _lblMegjegyzes;
        private Button _btnTermekKivalasztasa;
        private Label _lblAfa;
        private ComboBox _cbAfakulcs;

        public ElolegLezarasa()
        {
            InitializeComponent();

            this._rbAlap.Text = MainWindow.GetDescription(SzamlaTetelNyomtatasiTipus.szamla);
            this._rbMasodlagos.Text = MainWindow.GetDescription(SzamlaTetelNyomtatasiTipus.szamla2);

            _rbA4esNyomtatas.Checked = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtatasa == NyomtatasTipus.A4es;
            _rbBlokkNyomtatas.Checked = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtatasa == NyomtatasTipus.BlokkNyomtatas;
            // A simplified-print setting has no radio button of its own, so it falls back to A4.
            // GetNyomtatasiTipus then returns A4es for it, not Egyszerusitett.
            if (MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtatasa == NyomtatasTipus.Egyszerusitett)
            {
                _rbA4esNyomtatas.Checked = true;
            }

            _nudPeldanyszam.Minimum = 0;
            // Maximum is set before Value because NumericUpDown throws if Value is assigned
            // outside its current range.
            _nudPeldanyszam.Maximum = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.szamla].Osszpeldanyszam;
            _nudPeldanyszam.Value = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.szamla].Alapertelmezettpeldanyszam;
            Adattar.GetAfaKulcsok().ForEach(a =>
            {
                _cbAfakulcs.Items.Add(a);
            });
            // Selects the first VAT rate. If GetAfaKulcsok returns nothing, Items[0] throws and
            // the dialog cannot be created.
            _cbAfakulcs.SelectedItem = _cbAfakulcs.Items[0];
        }



        public BelsaVia.Alaposztalyok.Afakulcs GetAfakulcs()
        {
            return (BelsaVia.Alaposztalyok.Afakulcs)_cbAfakulcs.SelectedItem;
        }

        public double GetEloleg()
        {
            // The text is parsed as is. Empty or non-numeric text throws a FormatException, which
            // the caller's try/catch reports.
            return Convert.ToDouble(_txbEloleg.Text);
        }

        public string GetMegjegyzes()
        {
            return _txbMegjegyzes.Text;
        }
        public int GetPeldanyszam()
        {
            // Converts the decimal spinner value to an int. The value stays within 0 and the
            // shop's total copy count set in the constructor.
            return Convert.ToInt32(_nudPeldanyszam.Value);
        }

        public NyomtatasTipus GetNyomtatasiTipus()
        {
            if (_rbA4esNyomtatas.Checked)
                return NyomtatasTipus.A4es;
            if (_rbBlokkNyomtatas.Checked)
                return NyomtatasTipus.BlokkNyomtatas;
            return NyomtatasTipus.Egyszerusitett;
        }

        public SzamlaTetelNyomtatasiTipus GetSzamlatetelNyomtatasiTipus()
        {
            // Any state other than the default button being checked, including neither, yields
            // szamla2.
            return !_rbAlap.Checked ? SzamlaTetelNyomtatasiTipus.szamla2 : SzamlaTetelNyomtatasiTipus.szamla;
        }

        public bool GetPdfNyomtatas()
        {
            return _ckbPDF.Checked;
        }

        void BtnTermekKivalasztasaClick(object sender, EventArgs e)
        {
            var ablak = new BelsaVia.Ablakok.Termekek.termekekKivalasztasa(true);
            ablak.ShowDialog();
            if (ablak.DialogResult == DialogResult.OK)
            {
                // Overwrites any typed note with the chosen product's string form. Cancelling
                // leaves the note unchanged.
                _txbMegjegyzes.Text = ablak.selectedTermek.ToString();
            }
        }
        void TxbElolegTextChanged(object sender, EventArgs e)
        {
            // Every edit is passed through MainWindow.JustDoublePositive and written back, so
            // GetEloleg reads the filtered text.
            _txbEloleg.Text = MainWindow.JustDoublePositive(_txbEloleg.Text);

        }

        void BtnLezarClick(object sender, EventArgs e)
        {
            // Declining the confirmation keeps the dialog open. Only confirming sets OK, which the
            // caller requires before it builds the invoice.
            if (!MainWindow.Biztosan("Lezárja a bizonylatot?"))
                return;
            DialogResult = DialogResult.OK;
            Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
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
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this._btnLezar = new System.Windows.Forms.Button();
            this._ckbPDF = new System.Windows.Forms.CheckBox();
            this._nudPeldanyszam = new System.Windows.Forms.NumericUpDown();
            this.lbPeldanyszam = new System.Windows.Forms.Label();
            this._rbA4esNyomtatas = new System.Windows.Forms.RadioButton();
            this._rbBlokkNyomtatas = new System.Windows.Forms.RadioButton();
            this._rbMasodlagos = new System.Windows.Forms.RadioButton();
            this._rbAlap = new System.Windows.Forms.RadioButton();
            this._gpNyomtatas = new System.Windows.Forms.GroupBox();
            this._lblElolegOsszege = new System.Windows.Forms.Label();
            this._txbEloleg = new System.Windows.Forms.TextBox();
            this._txbMegjegyzes = new System.Windows.Forms.TextBox();
            this._lblMegjegyzes = new System.Windows.Forms.Label();
            this._btnTermekKivalasztasa = new System.Windows.Forms.Button();
            this._lblAfa = new System.Windows.Forms.Label();
            this._cbAfakulcs = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this._nudPeldanyszam)).BeginInit();
            this._gpNyomtatas.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnLezar
            // 
            this._btnLezar.BackColor = System.Drawing.Color.DarkSeaGreen;
            this._btnLezar.Location = new System.Drawing.Point(261, 13);
            this._btnLezar.Name = "_btnLezar";
            this._btnLezar.Size = new System.Drawing.Size(94, 52);
            this._btnLezar.TabIndex = 0;
            this._btnLezar.Text = "Lezár";
            this._btnLezar.UseVisualStyleBackColor = false;
            this._btnLezar.Click += new System.EventHandler(this.BtnLezarClick);
            // 
            // _ckbPDF
            // 
            this._ckbPDF.AutoSize = true;
            this._ckbPDF.Location = new System.Drawing.Point(261, 140);
            this._ckbPDF.Name = "_ckbPDF";
            this._ckbPDF.Size = new System.Drawing.Size(47, 17);
            this._ckbPDF.TabIndex = 116;
            this._ckbPDF.Text = "PDF";
            this._ckbPDF.UseVisualStyleBackColor = true;
            // 
            // _nudPeldanyszam
            // 
            this._nudPeldanyszam.Location = new System.Drawing.Point(220, 137);
            this._nudPeldanyszam.Name = "_nudPeldanyszam";
            this._nudPeldanyszam.Size = new System.Drawing.Size(35, 20);
            this._nudPeldanyszam.TabIndex = 118;
            // 
            // lbPeldanyszam
            // 
            this.lbPeldanyszam.AutoSize = true;
            this.lbPeldanyszam.Location = new System.Drawing.Point(150, 139);
            this.lbPeldanyszam.Name = "lbPeldanyszam";
            this.lbPeldanyszam.Size = new System.Drawing.Size(69, 13);
            this.lbPeldanyszam.TabIndex = 117;
            this.lbPeldanyszam.Text = "Példányszám";
            // 
            // _rbA4esNyomtatas
            // 
            this._rbA4esNyomtatas.AutoSize = true;
            this._rbA4esNyomtatas.Location = new System.Drawing.Point(6, 19);
            this._rbA4esNyomtatas.Name = "_rbA4esNyomtatas";
            this._rbA4esNyomtatas.Size = new System.Drawing.Size(103, 17);
            this._rbA4esNyomtatas.TabIndex = 119;
            this._rbA4esNyomtatas.TabStop = true;
            this._rbA4esNyomtatas.Text = "A4-es nyomtatás";
            this._rbA4esNyomtatas.UseVisualStyleBackColor = true;
            // 
            // _rbBlokkNyomtatas
            // 
            this._rbBlokkNyomtatas.AutoSize = true;
            this._rbBlokkNyomtatas.Location = new System.Drawing.Point(6, 43);
            this._rbBlokkNyomtatas.Name = "_rbBlokkNyomtatas";
            this._rbBlokkNyomtatas.Size = new System.Drawing.Size(100, 17);
            this._rbBlokkNyomtatas.TabIndex = 120;
            this._rbBlokkNyomtatas.TabStop = true;
            this._rbBlokkNyomtatas.Text = "Blokknyomtatás";
            this._rbBlokkNyomtatas.UseVisualStyleBackColor = true;
            // 
            // _rbMasodlagos
            // 
            this._rbMasodlagos.AutoSize = true;
            this._rbMasodlagos.Location = new System.Drawing.Point(150, 180);
            this._rbMasodlagos.Name = "_rbMasodlagos";
            this._rbMasodlagos.Size = new System.Drawing.Size(141, 17);
            this._rbMasodlagos.TabIndex = 123;
            this._rbMasodlagos.TabStop = true;
            this._rbMasodlagos.Text = "Másodlagos számlatípus";
            this._rbMasodlagos.UseVisualStyleBackColor = true;
            // 
            // _rbAlap
            // 
            this._rbAlap.AutoSize = true;
            this._rbAlap.Checked = true;
            this._rbAlap.Location = new System.Drawing.Point(150, 160);
            this._rbAlap.Name = "_rbAlap";
            this._rbAlap.Size = new System.Drawing.Size(105, 17);
            this._rbAlap.TabIndex = 122;
            this._rbAlap.TabStop = true;
            this._rbAlap.Text = "Alap számlatípus";
            this._rbAlap.UseVisualStyleBackColor = true;
            // 
            // _gpNyomtatas
            // 
            this._gpNyomtatas.Controls.Add(this._rbBlokkNyomtatas);
            this._gpNyomtatas.Controls.Add(this._rbA4esNyomtatas);
            this._gpNyomtatas.Location = new System.Drawing.Point(26, 134);
            this._gpNyomtatas.Name = "_gpNyomtatas";
            this._gpNyomtatas.Size = new System.Drawing.Size(118, 70);
            this._gpNyomtatas.TabIndex = 124;
            this._gpNyomtatas.TabStop = false;
            this._gpNyomtatas.Text = "Nyomtatás";
            // 
            // _lblElolegOsszege
            // 
            this._lblElolegOsszege.AutoSize = true;
            this._lblElolegOsszege.Location = new System.Drawing.Point(23, 13);
            this._lblElolegOsszege.Name = "_lblElolegOsszege";
            this._lblElolegOsszege.Size = new System.Drawing.Size(114, 13);
            this._lblElolegOsszege.TabIndex = 125;
            this._lblElolegOsszege.Text = "Előleg összege (bruttó)";
            // 
            // _txbEloleg
            // 
            this._txbEloleg.Location = new System.Drawing.Point(26, 29);
            this._txbEloleg.Name = "_txbEloleg";
            this._txbEloleg.Size = new System.Drawing.Size(98, 20);
            this._txbEloleg.TabIndex = 126;
            this._txbEloleg.TextChanged += new System.EventHandler(this.TxbElolegTextChanged);
            // 
            // _txbMegjegyzes
            // 
            this._txbMegjegyzes.Location = new System.Drawing.Point(26, 108);
            this._txbMegjegyzes.Name = "_txbMegjegyzes";
            this._txbMegjegyzes.Size = new System.Drawing.Size(198, 20);
            this._txbMegjegyzes.TabIndex = 128;
            // 
            // _lblMegjegyzes
            // 
            this._lblMegjegyzes.AutoSize = true;
            this._lblMegjegyzes.Location = new System.Drawing.Point(23, 92);
            this._lblMegjegyzes.Name = "_lblMegjegyzes";
            this._lblMegjegyzes.Size = new System.Drawing.Size(95, 13);
            this._lblMegjegyzes.TabIndex = 127;
            this._lblMegjegyzes.Text = "Tétel megjegyzése";
            // 
            // _btnTermekKivalasztasa
            // 
            this._btnTermekKivalasztasa.Location = new System.Drawing.Point(230, 106);
            this._btnTermekKivalasztasa.Name = "_btnTermekKivalasztasa";
            this._btnTermekKivalasztasa.Size = new System.Drawing.Size(125, 23);
            this._btnTermekKivalasztasa.TabIndex = 129;
            this._btnTermekKivalasztasa.Text = "Termék kiválasztása";
            this._btnTermekKivalasztasa.UseVisualStyleBackColor = true;
            this._btnTermekKivalasztasa.Click += new System.EventHandler(this.BtnTermekKivalasztasaClick);
            // 
            // _lblAfa
            // 
            this._lblAfa.AutoSize = true;
            this._lblAfa.Location = new System.Drawing.Point(23, 52);
            this._lblAfa.Name = "_lblAfa";
            this._lblAfa.Size = new System.Drawing.Size(23, 13);
            this._lblAfa.TabIndex = 130;
            this._lblAfa.Text = "Áfa";
            // 
            // _cbAfakulcs
            // 
            this._cbAfakulcs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbAfakulcs.FormattingEnabled = true;
            this._cbAfakulcs.Location = new System.Drawing.Point(26, 68);
            this._cbAfakulcs.Name = "_cbAfakulcs";
            this._cbAfakulcs.Size = new System.Drawing.Size(121, 21);
            this._cbAfakulcs.TabIndex = 131;
            // 
            // ElolegLezarasa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 212);
            this.Controls.Add(this._cbAfakulcs);
            this.Controls.Add(this._lblAfa);
            this.Controls.Add(this._btnTermekKivalasztasa);
            this.Controls.Add(this._txbMegjegyzes);
            this.Controls.Add(this._lblMegjegyzes);
            this.Controls.Add(this._txbEloleg);
            this.Controls.Add(this._lblElolegOsszege);
            this.Controls.Add(this._gpNyomtatas);
            this.Controls.Add(this._rbMasodlagos);
            this.Controls.Add(this._rbAlap);
            this.Controls.Add(this._nudPeldanyszam);
            this.Controls.Add(this.lbPeldanyszam);
            this.Controls.Add(this._ckbPDF);
            this.Controls.Add(this._btnLezar);
            this.Name = "ElolegLezarasa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Előleg lezárása";
            ((System.ComponentModel.ISupportInitialize)(this._nudPeldanyszam)).EndInit();
            this._gpNyomtatas.ResumeLayout(false);
            this._gpNyomtatas.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
