namespace BelsaVia.Ablakok.AdatbazisMuveletek
{
    partial class evvegiZaras
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox _txbKonzol;
        private System.Windows.Forms.Panel _pnlAdatok;
        private System.Windows.Forms.Label _lblMegnevezes;
        private System.Windows.Forms.TextBox _txbMegnevezes;
        private System.Windows.Forms.Label _lblDatum;
        private System.Windows.Forms.DateTimePicker _dtpDatum;
        private System.Windows.Forms.Button _btnZaras;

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
            this._txbKonzol = new System.Windows.Forms.TextBox();
            this._pnlAdatok = new System.Windows.Forms.Panel();
            this._lblMegnevezes = new System.Windows.Forms.Label();
            this._txbMegnevezes = new System.Windows.Forms.TextBox();
            this._lblDatum = new System.Windows.Forms.Label();
            this._dtpDatum = new System.Windows.Forms.DateTimePicker();
            this._btnZaras = new System.Windows.Forms.Button();
            this._pnlAdatok.SuspendLayout();
            this.SuspendLayout();
            // 
            // _txbKonzol
            // 
            this._txbKonzol.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txbKonzol.Font = new System.Drawing.Font("Courier New", 9F);
            this._txbKonzol.Location = new System.Drawing.Point(0, 40);
            this._txbKonzol.Multiline = true;
            this._txbKonzol.Name = "_txbKonzol";
            this._txbKonzol.ReadOnly = true;
            this._txbKonzol.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._txbKonzol.Size = new System.Drawing.Size(584, 321);
            this._txbKonzol.TabIndex = 1;
            // 
            // _pnlAdatok
            // 
            this._pnlAdatok.Controls.Add(this._lblMegnevezes);
            this._pnlAdatok.Controls.Add(this._txbMegnevezes);
            this._pnlAdatok.Controls.Add(this._lblDatum);
            this._pnlAdatok.Controls.Add(this._dtpDatum);
            this._pnlAdatok.Controls.Add(this._btnZaras);
            this._pnlAdatok.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlAdatok.Location = new System.Drawing.Point(0, 0);
            this._pnlAdatok.Name = "_pnlAdatok";
            this._pnlAdatok.Size = new System.Drawing.Size(584, 40);
            this._pnlAdatok.TabIndex = 0;
            // 
            // _lblMegnevezes
            // 
            this._lblMegnevezes.AutoSize = true;
            this._lblMegnevezes.Location = new System.Drawing.Point(8, 13);
            this._lblMegnevezes.Name = "_lblMegnevezes";
            this._lblMegnevezes.Text = "Megnevezés:";
            // 
            // _txbMegnevezes
            // 
            this._txbMegnevezes.Location = new System.Drawing.Point(84, 10);
            this._txbMegnevezes.Name = "_txbMegnevezes";
            this._txbMegnevezes.Size = new System.Drawing.Size(140, 20);
            this._txbMegnevezes.TabIndex = 0;
            // 
            // _lblDatum
            // 
            this._lblDatum.AutoSize = true;
            this._lblDatum.Location = new System.Drawing.Point(236, 13);
            this._lblDatum.Name = "_lblDatum";
            this._lblDatum.Text = "Dátum:";
            // 
            // _dtpDatum
            // 
            this._dtpDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dtpDatum.Location = new System.Drawing.Point(284, 10);
            this._dtpDatum.Name = "_dtpDatum";
            this._dtpDatum.Size = new System.Drawing.Size(110, 20);
            this._dtpDatum.TabIndex = 1;
            // 
            // _btnZaras
            // 
            this._btnZaras.Location = new System.Drawing.Point(440, 8);
            this._btnZaras.Name = "_btnZaras";
            this._btnZaras.Size = new System.Drawing.Size(132, 24);
            this._btnZaras.TabIndex = 2;
            this._btnZaras.Text = "Zárás indítása";
            this._btnZaras.Click += new System.EventHandler(this._btnZaras_Click);
            // 
            // evvegiZaras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this._txbKonzol);
            this.Controls.Add(this._pnlAdatok);
            this.Name = "evvegiZaras";
            this.Text = "Évvégi zárás";
            this._pnlAdatok.ResumeLayout(false);
            this._pnlAdatok.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
