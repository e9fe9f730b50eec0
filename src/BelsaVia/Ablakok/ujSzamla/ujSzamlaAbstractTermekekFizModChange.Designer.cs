namespace BelsaVia.Ablakok.ujSzamla
{
    partial class ujSzamlaAbstractTermekekFizModChange
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gpSzamlaAdatai = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this._cbxRaktar = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.uzletlabel = new System.Windows.Forms.Label();
            this.cbxUzletKivalasztasa = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lblFizHatIdo = new System.Windows.Forms.Label();
            this.dtpSzamlaKelt = new System.Windows.Forms.DateTimePicker();
            this.lblSzamlanap = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxSzamlaFizetesiMod = new System.Windows.Forms.ComboBox();
            this.dtpSzamlaFizetesiHatarido = new System.Windows.Forms.DateTimePicker();
            this.dtpSzamlaTeljesites = new System.Windows.Forms.DateTimePicker();
            this.lblPenznem = new System.Windows.Forms.Label();
            this.txbSzamlaNap = new System.Windows.Forms.TextBox();
            this.cbxSzamlaPenznem = new System.Windows.Forms.ComboBox();
            this.lblTeljesites = new System.Windows.Forms.Label();
            this.txbSzamlaPartner = new System.Windows.Forms.TextBox();
            this.lblFizMod = new System.Windows.Forms.Label();
            this.btnModosit = new System.Windows.Forms.Button();
            this.btnMegse = new System.Windows.Forms.Button();
            this.gpSzamlaAdatai.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpSzamlaAdatai
            // 
            this.gpSzamlaAdatai.Controls.Add(this.label1);
            this.gpSzamlaAdatai.Controls.Add(this._cbxRaktar);
            this.gpSzamlaAdatai.Controls.Add(this.button1);
            this.gpSzamlaAdatai.Controls.Add(this.uzletlabel);
            this.gpSzamlaAdatai.Controls.Add(this.cbxUzletKivalasztasa);
            this.gpSzamlaAdatai.Controls.Add(this.label8);
            this.gpSzamlaAdatai.Controls.Add(this.lblFizHatIdo);
            this.gpSzamlaAdatai.Controls.Add(this.dtpSzamlaKelt);
            this.gpSzamlaAdatai.Controls.Add(this.lblSzamlanap);
            this.gpSzamlaAdatai.Controls.Add(this.label2);
            this.gpSzamlaAdatai.Controls.Add(this.cbxSzamlaFizetesiMod);
            this.gpSzamlaAdatai.Controls.Add(this.dtpSzamlaFizetesiHatarido);
            this.gpSzamlaAdatai.Controls.Add(this.dtpSzamlaTeljesites);
            this.gpSzamlaAdatai.Controls.Add(this.lblPenznem);
            this.gpSzamlaAdatai.Controls.Add(this.txbSzamlaNap);
            this.gpSzamlaAdatai.Controls.Add(this.cbxSzamlaPenznem);
            this.gpSzamlaAdatai.Controls.Add(this.lblTeljesites);
            this.gpSzamlaAdatai.Controls.Add(this.txbSzamlaPartner);
            this.gpSzamlaAdatai.Controls.Add(this.lblFizMod);
            this.gpSzamlaAdatai.Location = new System.Drawing.Point(12, 12);
            this.gpSzamlaAdatai.Name = "gpSzamlaAdatai";
            this.gpSzamlaAdatai.Size = new System.Drawing.Size(269, 276);
            this.gpSzamlaAdatai.TabIndex = 55;
            this.gpSzamlaAdatai.TabStop = false;
            this.gpSzamlaAdatai.Text = "Számla alapadatai";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 93;
            this.label1.Text = "Raktár";
            // 
            // _cbxRaktar
            // 
            this._cbxRaktar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbxRaktar.FormattingEnabled = true;
            this._cbxRaktar.Location = new System.Drawing.Point(97, 42);
            this._cbxRaktar.Name = "_cbxRaktar";
            this._cbxRaktar.Size = new System.Drawing.Size(154, 21);
            this._cbxRaktar.TabIndex = 92;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(218, 67);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(34, 22);
            this.button1.TabIndex = 91;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // uzletlabel
            // 
            this.uzletlabel.AutoSize = true;
            this.uzletlabel.Location = new System.Drawing.Point(4, 22);
            this.uzletlabel.Name = "uzletlabel";
            this.uzletlabel.Size = new System.Drawing.Size(39, 13);
            this.uzletlabel.TabIndex = 90;
            this.uzletlabel.Text = "Kiállító";
            // 
            // cbxUzletKivalasztasa
            // 
            this.cbxUzletKivalasztasa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUzletKivalasztasa.FormattingEnabled = true;
            this.cbxUzletKivalasztasa.Location = new System.Drawing.Point(97, 17);
            this.cbxUzletKivalasztasa.Name = "cbxUzletKivalasztasa";
            this.cbxUzletKivalasztasa.Size = new System.Drawing.Size(154, 21);
            this.cbxUzletKivalasztasa.TabIndex = 89;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 71);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 52;
            this.label8.Text = "Partner";
            // 
            // lblFizHatIdo
            // 
            this.lblFizHatIdo.AutoSize = true;
            this.lblFizHatIdo.Location = new System.Drawing.Point(4, 151);
            this.lblFizHatIdo.Name = "lblFizHatIdo";
            this.lblFizHatIdo.Size = new System.Drawing.Size(83, 13);
            this.lblFizHatIdo.TabIndex = 6;
            this.lblFizHatIdo.Text = "Fizetési határidő";
            // 
            // dtpSzamlaKelt
            // 
            this.dtpSzamlaKelt.Enabled = false;
            this.dtpSzamlaKelt.Location = new System.Drawing.Point(97, 120);
            this.dtpSzamlaKelt.Name = "dtpSzamlaKelt";
            this.dtpSzamlaKelt.Size = new System.Drawing.Size(154, 20);
            this.dtpSzamlaKelt.TabIndex = 3;
            // 
            // lblSzamlanap
            // 
            this.lblSzamlanap.AutoSize = true;
            this.lblSzamlanap.Enabled = false;
            this.lblSzamlanap.Location = new System.Drawing.Point(162, 175);
            this.lblSzamlanap.Name = "lblSzamlanap";
            this.lblSzamlanap.Size = new System.Drawing.Size(25, 13);
            this.lblSzamlanap.TabIndex = 13;
            this.lblSzamlanap.Text = "nap";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Kelt";
            // 
            // cbxSzamlaFizetesiMod
            // 
            this.cbxSzamlaFizetesiMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSzamlaFizetesiMod.FormattingEnabled = true;
            this.cbxSzamlaFizetesiMod.Location = new System.Drawing.Point(97, 199);
            this.cbxSzamlaFizetesiMod.Name = "cbxSzamlaFizetesiMod";
            this.cbxSzamlaFizetesiMod.Size = new System.Drawing.Size(154, 21);
            this.cbxSzamlaFizetesiMod.TabIndex = 6;
            this.cbxSzamlaFizetesiMod.SelectedIndexChanged += new System.EventHandler(this.cbxSzamlaFizetesiMod_SelectedIndexChanged);
            // 
            // dtpSzamlaFizetesiHatarido
            // 
            this.dtpSzamlaFizetesiHatarido.Location = new System.Drawing.Point(97, 146);
            this.dtpSzamlaFizetesiHatarido.Name = "dtpSzamlaFizetesiHatarido";
            this.dtpSzamlaFizetesiHatarido.Size = new System.Drawing.Size(154, 20);
            this.dtpSzamlaFizetesiHatarido.TabIndex = 4;
            this.dtpSzamlaFizetesiHatarido.ValueChanged += new System.EventHandler(this.dtpSzamlaFizetesiHatarido_ValueChanged);
            // 
            // dtpSzamlaTeljesites
            // 
            this.dtpSzamlaTeljesites.Location = new System.Drawing.Point(97, 94);
            this.dtpSzamlaTeljesites.Name = "dtpSzamlaTeljesites";
            this.dtpSzamlaTeljesites.Size = new System.Drawing.Size(154, 20);
            this.dtpSzamlaTeljesites.TabIndex = 2;
            // 
            // lblPenznem
            // 
            this.lblPenznem.AutoSize = true;
            this.lblPenznem.Location = new System.Drawing.Point(4, 228);
            this.lblPenznem.Name = "lblPenznem";
            this.lblPenznem.Size = new System.Drawing.Size(51, 13);
            this.lblPenznem.TabIndex = 9;
            this.lblPenznem.Text = "Pénznem";
            // 
            // txbSzamlaNap
            // 
            this.txbSzamlaNap.Location = new System.Drawing.Point(97, 172);
            this.txbSzamlaNap.MaxLength = 4;
            this.txbSzamlaNap.Name = "txbSzamlaNap";
            this.txbSzamlaNap.Size = new System.Drawing.Size(59, 20);
            this.txbSzamlaNap.TabIndex = 5;
            this.txbSzamlaNap.TextChanged += new System.EventHandler(this.txbSzamlaNap_TextChanged);
            // 
            // cbxSzamlaPenznem
            // 
            this.cbxSzamlaPenznem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSzamlaPenznem.FormattingEnabled = true;
            this.cbxSzamlaPenznem.Location = new System.Drawing.Point(97, 224);
            this.cbxSzamlaPenznem.Name = "cbxSzamlaPenznem";
            this.cbxSzamlaPenznem.Size = new System.Drawing.Size(154, 21);
            this.cbxSzamlaPenznem.TabIndex = 7;
            // 
            // lblTeljesites
            // 
            this.lblTeljesites.AutoSize = true;
            this.lblTeljesites.Location = new System.Drawing.Point(4, 98);
            this.lblTeljesites.Name = "lblTeljesites";
            this.lblTeljesites.Size = new System.Drawing.Size(53, 13);
            this.lblTeljesites.TabIndex = 2;
            this.lblTeljesites.Text = "Teljesítés";
            // 
            // txbSzamlaPartner
            // 
            this.txbSzamlaPartner.Enabled = false;
            this.txbSzamlaPartner.Location = new System.Drawing.Point(97, 68);
            this.txbSzamlaPartner.Name = "txbSzamlaPartner";
            this.txbSzamlaPartner.Size = new System.Drawing.Size(121, 20);
            this.txbSzamlaPartner.TabIndex = 1;
            // 
            // lblFizMod
            // 
            this.lblFizMod.AutoSize = true;
            this.lblFizMod.Location = new System.Drawing.Point(4, 203);
            this.lblFizMod.Name = "lblFizMod";
            this.lblFizMod.Size = new System.Drawing.Size(65, 13);
            this.lblFizMod.TabIndex = 8;
            this.lblFizMod.Text = "Fizetési mód";
            // 
            // btnModosit
            // 
            this.btnModosit.Location = new System.Drawing.Point(206, 294);
            this.btnModosit.Name = "btnModosit";
            this.btnModosit.Size = new System.Drawing.Size(75, 23);
            this.btnModosit.TabIndex = 8;
            this.btnModosit.Text = "Módosít";
            this.btnModosit.UseVisualStyleBackColor = true;
            this.btnModosit.Click += new System.EventHandler(this.btnModosit_Click);
            // 
            // btnMegse
            // 
            this.btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMegse.Location = new System.Drawing.Point(124, 294);
            this.btnMegse.Name = "btnMegse";
            this.btnMegse.Size = new System.Drawing.Size(75, 23);
            this.btnMegse.TabIndex = 9;
            this.btnMegse.Text = "Mégse";
            this.btnMegse.UseVisualStyleBackColor = true;
            this.btnMegse.Click += new System.EventHandler(this.btnMegse_Click);
            // 
            // ujSzamlaAbstractTermekekFizModChange
            // 
            this.AcceptButton = this.btnModosit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnMegse;
            this.ClientSize = new System.Drawing.Size(288, 329);
            this.Controls.Add(this.btnMegse);
            this.Controls.Add(this.btnModosit);
            this.Controls.Add(this.gpSzamlaAdatai);
            this.Name = "ujSzamlaAbstractTermekekFizModChange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alapadatok megváltoztatása";
            this.gpSzamlaAdatai.ResumeLayout(false);
            this.gpSzamlaAdatai.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.GroupBox gpSzamlaAdatai;
        private System.Windows.Forms.Label label8;
        protected System.Windows.Forms.Label lblFizHatIdo;
        protected System.Windows.Forms.DateTimePicker dtpSzamlaKelt;
        protected System.Windows.Forms.Label lblSzamlanap;
        private System.Windows.Forms.Label label2;
        protected System.Windows.Forms.DateTimePicker dtpSzamlaFizetesiHatarido;
        protected System.Windows.Forms.DateTimePicker dtpSzamlaTeljesites;
        protected System.Windows.Forms.Label lblPenznem;
        protected System.Windows.Forms.TextBox txbSzamlaNap;
        protected System.Windows.Forms.ComboBox cbxSzamlaPenznem;
        protected System.Windows.Forms.Label lblTeljesites;
        protected System.Windows.Forms.TextBox txbSzamlaPartner;
        protected System.Windows.Forms.Label lblFizMod;
        private System.Windows.Forms.Button btnModosit;
        private System.Windows.Forms.Button btnMegse;
        public System.Windows.Forms.ComboBox cbxSzamlaFizetesiMod;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label uzletlabel;
        public System.Windows.Forms.ComboBox cbxUzletKivalasztasa;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox _cbxRaktar;
    }
}
