namespace BelsaVia.Ablakok.BeallitasokA
{
    partial class JogosultsagKategoriakKezelese
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMegnevezes;
        protected System.Windows.Forms.TextBox _txbNev;
        protected System.Windows.Forms.Button _btnMentes;
        protected System.Windows.Forms.Panel _panelTop;
        protected System.Windows.Forms.DataGridView _dgwJogosultsagok;
        protected System.Windows.Forms.Button _btnMindetBejelol;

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
            this._btnMentes = new System.Windows.Forms.Button();
            this.lblMegnevezes = new System.Windows.Forms.Label();
            this._txbNev = new System.Windows.Forms.TextBox();
            this._dgwJogosultsagok = new System.Windows.Forms.DataGridView();
            this._panelTop = new System.Windows.Forms.Panel();
            this._btnMindetBejelol = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._dgwJogosultsagok)).BeginInit();
            this._panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnMentes
            // 
            this._btnMentes.Location = new System.Drawing.Point(396, 10);
            this._btnMentes.Name = "_btnMentes";
            this._btnMentes.Size = new System.Drawing.Size(75, 23);
            this._btnMentes.TabIndex = 0;
            this._btnMentes.Text = "Mentés";
            this._btnMentes.UseVisualStyleBackColor = true;
            this._btnMentes.Click += new System.EventHandler(this.BtnMentesFelvesz);
            // 
            // lblMegnevezes
            // 
            this.lblMegnevezes.AutoSize = true;
            this.lblMegnevezes.Location = new System.Drawing.Point(169, 15);
            this.lblMegnevezes.Name = "lblMegnevezes";
            this.lblMegnevezes.Size = new System.Drawing.Size(68, 13);
            this.lblMegnevezes.TabIndex = 1;
            this.lblMegnevezes.Text = "Megnevezés";
            // 
            // _txbNev
            // 
            this._txbNev.Location = new System.Drawing.Point(243, 12);
            this._txbNev.Name = "_txbNev";
            this._txbNev.Size = new System.Drawing.Size(147, 20);
            this._txbNev.TabIndex = 2;
            // 
            // _dgwJogosultsagok
            // 
            this._dgwJogosultsagok.AllowUserToAddRows = false;
            this._dgwJogosultsagok.AllowUserToDeleteRows = false;
            this._dgwJogosultsagok.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgwJogosultsagok.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dgwJogosultsagok.Location = new System.Drawing.Point(0, 41);
            this._dgwJogosultsagok.Name = "_dgwJogosultsagok";
            this._dgwJogosultsagok.Size = new System.Drawing.Size(568, 590);
            this._dgwJogosultsagok.TabIndex = 3;
            // 
            // _panelTop
            // 
            this._panelTop.Controls.Add(this._btnMindetBejelol);
            this._panelTop.Controls.Add(this._txbNev);
            this._panelTop.Controls.Add(this._btnMentes);
            this._panelTop.Controls.Add(this.lblMegnevezes);
            this._panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTop.Location = new System.Drawing.Point(0, 0);
            this._panelTop.Name = "_panelTop";
            this._panelTop.Size = new System.Drawing.Size(568, 41);
            this._panelTop.TabIndex = 4;
            // 
            // _btnMindetBejelol
            // 
            this._btnMindetBejelol.Location = new System.Drawing.Point(12, 10);
            this._btnMindetBejelol.Name = "_btnMindetBejelol";
            this._btnMindetBejelol.Size = new System.Drawing.Size(93, 23);
            this._btnMindetBejelol.TabIndex = 3;
            this._btnMindetBejelol.Text = "Mindet bejelöl";
            this._btnMindetBejelol.UseVisualStyleBackColor = true;
            this._btnMindetBejelol.Click += new System.EventHandler(_btnMindetBejelol_Click);
            // 
            // JogosultsagKategoriakKezelese
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 631);
            this.Controls.Add(this._dgwJogosultsagok);
            this.Controls.Add(this._panelTop);
            this.Name = "JogosultsagKategoriakKezelese";
            this.Text = "Jogosultság kategóriák kezelése";
            ((System.ComponentModel.ISupportInitialize)(this._dgwJogosultsagok)).EndInit();
            this._panelTop.ResumeLayout(false);
            this._panelTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
