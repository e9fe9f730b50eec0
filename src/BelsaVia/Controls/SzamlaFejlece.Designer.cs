namespace BelsaVia.Controls
{
    partial class SzamlaFejlece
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gpSzamlaAdatai = new System.Windows.Forms.GroupBox();
            this.txbPenznemErtek = new System.Windows.Forms.TextBox();
            this.cbSzamlaNyelve = new System.Windows.Forms.ComboBox();
            this.lblSzamlaNyelve = new System.Windows.Forms.Label();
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
            this.lblFizMod = new System.Windows.Forms.Label();
            this.gpSzamlaAdatai.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpSzamlaAdatai
            // 
            this.gpSzamlaAdatai.Controls.Add(this.txbPenznemErtek);
            this.gpSzamlaAdatai.Controls.Add(this.cbSzamlaNyelve);
            this.gpSzamlaAdatai.Controls.Add(this.lblSzamlaNyelve);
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
            this.gpSzamlaAdatai.Controls.Add(this.lblFizMod);
            this.gpSzamlaAdatai.Location = new System.Drawing.Point(3, 3);
            this.gpSzamlaAdatai.Name = "gpSzamlaAdatai";
            this.gpSzamlaAdatai.Size = new System.Drawing.Size(512, 123);
            this.gpSzamlaAdatai.TabIndex = 17;
            this.gpSzamlaAdatai.TabStop = false;
            this.gpSzamlaAdatai.Text = "Számla adatai";
            // 
            // txbPenznemErtek
            // 
            this.txbPenznemErtek.Enabled = false;
            this.txbPenznemErtek.Location = new System.Drawing.Point(433, 45);
            this.txbPenznemErtek.MaxLength = 4;
            this.txbPenznemErtek.Name = "txbPenznemErtek";
            this.txbPenznemErtek.Size = new System.Drawing.Size(69, 20);
            this.txbPenznemErtek.TabIndex = 60;
            // 
            // cbSzamlaNyelve
            // 
            this.cbSzamlaNyelve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSzamlaNyelve.FormattingEnabled = true;
            this.cbSzamlaNyelve.Location = new System.Drawing.Point(348, 72);
            this.cbSzamlaNyelve.Name = "cbSzamlaNyelve";
            this.cbSzamlaNyelve.Size = new System.Drawing.Size(154, 21);
            this.cbSzamlaNyelve.TabIndex = 14;
            this.cbSzamlaNyelve.Visible = false;
            // 
            // lblSzamlaNyelve
            // 
            this.lblSzamlaNyelve.AutoSize = true;
            this.lblSzamlaNyelve.Enabled = false;
            this.lblSzamlaNyelve.Location = new System.Drawing.Point(257, 75);
            this.lblSzamlaNyelve.Name = "lblSzamlaNyelve";
            this.lblSzamlaNyelve.Size = new System.Drawing.Size(75, 13);
            this.lblSzamlaNyelve.TabIndex = 59;
            this.lblSzamlaNyelve.Text = "Számla nyelve";
            this.lblSzamlaNyelve.Visible = false;
            // 
            // lblFizHatIdo
            // 
            this.lblFizHatIdo.AutoSize = true;
            this.lblFizHatIdo.Location = new System.Drawing.Point(4, 75);
            this.lblFizHatIdo.Name = "lblFizHatIdo";
            this.lblFizHatIdo.Size = new System.Drawing.Size(83, 13);
            this.lblFizHatIdo.TabIndex = 6;
            this.lblFizHatIdo.Text = "Fizetési határidő";
            // 
            // dtpSzamlaKelt
            // 
            this.dtpSzamlaKelt.Location = new System.Drawing.Point(97, 45);
            this.dtpSzamlaKelt.Name = "dtpSzamlaKelt";
            this.dtpSzamlaKelt.Size = new System.Drawing.Size(154, 20);
            this.dtpSzamlaKelt.TabIndex = 9;
            // 
            // lblSzamlanap
            // 
            this.lblSzamlanap.AutoSize = true;
            this.lblSzamlanap.Enabled = false;
            this.lblSzamlanap.Location = new System.Drawing.Point(162, 100);
            this.lblSzamlanap.Name = "lblSzamlanap";
            this.lblSzamlanap.Size = new System.Drawing.Size(25, 13);
            this.lblSzamlanap.TabIndex = 13;
            this.lblSzamlanap.Text = "nap";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Kelt";
            // 
            // cbxSzamlaFizetesiMod
            // 
            this.cbxSzamlaFizetesiMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSzamlaFizetesiMod.FormattingEnabled = true;
            this.cbxSzamlaFizetesiMod.Location = new System.Drawing.Point(348, 18);
            this.cbxSzamlaFizetesiMod.Name = "cbxSzamlaFizetesiMod";
            this.cbxSzamlaFizetesiMod.Size = new System.Drawing.Size(154, 21);
            this.cbxSzamlaFizetesiMod.TabIndex = 12;
            // 
            // dtpSzamlaFizetesiHatarido
            // 
            this.dtpSzamlaFizetesiHatarido.Location = new System.Drawing.Point(97, 71);
            this.dtpSzamlaFizetesiHatarido.Name = "dtpSzamlaFizetesiHatarido";
            this.dtpSzamlaFizetesiHatarido.Size = new System.Drawing.Size(154, 20);
            this.dtpSzamlaFizetesiHatarido.TabIndex = 10;
            // 
            // dtpSzamlaTeljesites
            // 
            this.dtpSzamlaTeljesites.Location = new System.Drawing.Point(97, 19);
            this.dtpSzamlaTeljesites.Name = "dtpSzamlaTeljesites";
            this.dtpSzamlaTeljesites.Size = new System.Drawing.Size(154, 20);
            this.dtpSzamlaTeljesites.TabIndex = 8;
            // 
            // lblPenznem
            // 
            this.lblPenznem.AutoSize = true;
            this.lblPenznem.Location = new System.Drawing.Point(257, 49);
            this.lblPenznem.Name = "lblPenznem";
            this.lblPenznem.Size = new System.Drawing.Size(51, 13);
            this.lblPenznem.TabIndex = 9;
            this.lblPenznem.Text = "Pénznem";
            // 
            // txbSzamlaNap
            // 
            this.txbSzamlaNap.Location = new System.Drawing.Point(97, 97);
            this.txbSzamlaNap.MaxLength = 4;
            this.txbSzamlaNap.Name = "txbSzamlaNap";
            this.txbSzamlaNap.Size = new System.Drawing.Size(59, 20);
            this.txbSzamlaNap.TabIndex = 11;
            this.txbSzamlaNap.TextChanged += new System.EventHandler(this.TxbSzamlaNapTextChanged);
            // 
            // cbxSzamlaPenznem
            // 
            this.cbxSzamlaPenznem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSzamlaPenznem.FormattingEnabled = true;
            this.cbxSzamlaPenznem.Location = new System.Drawing.Point(348, 45);
            this.cbxSzamlaPenznem.Name = "cbxSzamlaPenznem";
            this.cbxSzamlaPenznem.Size = new System.Drawing.Size(79, 21);
            this.cbxSzamlaPenznem.TabIndex = 13;
            this.cbxSzamlaPenznem.SelectedIndexChanged += new System.EventHandler(this.CbxSzamlaPenznemSelectedIndexChanged);
            // 
            // lblTeljesites
            // 
            this.lblTeljesites.AutoSize = true;
            this.lblTeljesites.Location = new System.Drawing.Point(4, 23);
            this.lblTeljesites.Name = "lblTeljesites";
            this.lblTeljesites.Size = new System.Drawing.Size(53, 13);
            this.lblTeljesites.TabIndex = 2;
            this.lblTeljesites.Text = "Teljesítés";
            // 
            // lblFizMod
            // 
            this.lblFizMod.AutoSize = true;
            this.lblFizMod.Location = new System.Drawing.Point(257, 22);
            this.lblFizMod.Name = "lblFizMod";
            this.lblFizMod.Size = new System.Drawing.Size(65, 13);
            this.lblFizMod.TabIndex = 8;
            this.lblFizMod.Text = "Fizetési mód";
            // 
            // SzamlaFejlece
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpSzamlaAdatai);
            this.Name = "SzamlaFejlece";
            this.Size = new System.Drawing.Size(520, 134);
            this.gpSzamlaAdatai.ResumeLayout(false);
            this.gpSzamlaAdatai.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.GroupBox gpSzamlaAdatai;
        protected System.Windows.Forms.TextBox txbPenznemErtek;
        protected System.Windows.Forms.ComboBox cbSzamlaNyelve;
        protected System.Windows.Forms.Label lblSzamlaNyelve;
        protected System.Windows.Forms.Label lblFizHatIdo;
        protected System.Windows.Forms.DateTimePicker dtpSzamlaKelt;
        protected System.Windows.Forms.Label lblSzamlanap;
        private System.Windows.Forms.Label label2;
        protected System.Windows.Forms.ComboBox cbxSzamlaFizetesiMod;
        protected System.Windows.Forms.DateTimePicker dtpSzamlaFizetesiHatarido;
        protected System.Windows.Forms.DateTimePicker dtpSzamlaTeljesites;
        protected System.Windows.Forms.Label lblPenznem;
        protected System.Windows.Forms.TextBox txbSzamlaNap;
        protected System.Windows.Forms.ComboBox cbxSzamlaPenznem;
        protected System.Windows.Forms.Label lblTeljesites;
        protected System.Windows.Forms.Label lblFizMod;

    }
}
