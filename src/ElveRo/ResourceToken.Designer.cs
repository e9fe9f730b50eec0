namespace ElveRo
{
    partial class ResourceToken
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
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.dgvElotagok = new System.Windows.Forms.DataGridView();
            this.pnlFelso = new System.Windows.Forms.Panel();
            this.lblMaxHossz = new System.Windows.Forms.Label();
            this.txbHossz = new System.Windows.Forms.TextBox();
            this.lblHossz = new System.Windows.Forms.Label();
            this.btnTorles = new System.Windows.Forms.Button();
            this.btnLista = new System.Windows.Forms.Button();
            this.txbKiertekeles = new System.Windows.Forms.TextBox();
            this.lblKiertekeles = new System.Windows.Forms.Label();
            this.txbElotag = new System.Windows.Forms.TextBox();
            this.lblRovid = new System.Windows.Forms.Label();
            this.btnHozzaadas = new System.Windows.Forms.Button();
            this.lblCim = new System.Windows.Forms.Label();
            this.pnlTablazat = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvElotagok)).BeginInit();
            this.pnlFelso.SuspendLayout();
            this.pnlTablazat.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvElotagok
            // 
            this.dgvElotagok.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvElotagok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvElotagok.Location = new System.Drawing.Point(0, 0);
            this.dgvElotagok.Name = "dgvElotagok";
            this.dgvElotagok.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvElotagok.Size = new System.Drawing.Size(861, 498);
            this.dgvElotagok.TabIndex = 0;
            // 
            // pnlFelso
            // 
            this.pnlFelso.Controls.Add(this.lblMaxHossz);
            this.pnlFelso.Controls.Add(this.txbHossz);
            this.pnlFelso.Controls.Add(this.lblHossz);
            this.pnlFelso.Controls.Add(this.btnTorles);
            this.pnlFelso.Controls.Add(this.btnLista);
            this.pnlFelso.Controls.Add(this.txbKiertekeles);
            this.pnlFelso.Controls.Add(this.lblKiertekeles);
            this.pnlFelso.Controls.Add(this.txbElotag);
            this.pnlFelso.Controls.Add(this.lblRovid);
            this.pnlFelso.Controls.Add(this.btnHozzaadas);
            this.pnlFelso.Controls.Add(this.lblCim);
            this.pnlFelso.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFelso.Location = new System.Drawing.Point(0, 0);
            this.pnlFelso.Name = "pnlFelso";
            this.pnlFelso.Size = new System.Drawing.Size(861, 86);
            this.pnlFelso.TabIndex = 1;
            // 
            // lblMaxHossz
            // 
            this.lblMaxHossz.AutoSize = true;
            this.lblMaxHossz.Location = new System.Drawing.Point(473, 17);
            this.lblMaxHossz.Name = "lblMaxHossz";
            this.lblMaxHossz.Size = new System.Drawing.Size(125, 13);
            this.lblMaxHossz.TabIndex = 160;
            this.lblMaxHossz.Text = "A maximális hossz kedvéért";
            // 
            // txbHossz
            // 
            this.txbHossz.Location = new System.Drawing.Point(591, 35);
            this.txbHossz.Name = "txbHossz";
            this.txbHossz.Size = new System.Drawing.Size(76, 20);
            this.txbHossz.TabIndex = 158;
            this.txbHossz.TextChanged += new System.EventHandler(this.HosszValtozott);
            // 
            // lblHossz
            // 
            this.lblHossz.AutoSize = true;
            this.lblHossz.Location = new System.Drawing.Point(473, 38);
            this.lblHossz.Name = "lblHossz";
            this.lblHossz.Size = new System.Drawing.Size(112, 13);
            this.lblHossz.TabIndex = 159;
            this.lblHossz.Text = "rendszer előtög része";
            // 
            // btnTorles
            // 
            this.btnTorles.Location = new System.Drawing.Point(697, 59);
            this.btnTorles.Name = "btnTorles";
            this.btnTorles.Size = new System.Drawing.Size(154, 23);
            this.btnTorles.TabIndex = 0;
            this.btnTorles.Text = "Elsődleges cikkszám előtag";
            this.btnTorles.UseVisualStyleBackColor = true;
            this.btnTorles.Click += new System.EventHandler(this.Torles);
            // 
            // btnLista
            // 
            this.btnLista.Location = new System.Drawing.Point(746, 3);
            this.btnLista.Name = "btnLista";
            this.btnLista.Size = new System.Drawing.Size(105, 23);
            this.btnLista.TabIndex = 157;
            this.btnLista.Text = "Cikkszám előtag törlése";
            this.btnLista.UseVisualStyleBackColor = true;
            this.btnLista.Click += new System.EventHandler(this.ListaMuvelet);
            // 
            // txbKiertekeles
            // 
            this.txbKiertekeles.Location = new System.Drawing.Point(285, 35);
            this.txbKiertekeles.Name = "txbKiertekeles";
            this.txbKiertekeles.Size = new System.Drawing.Size(184, 20);
            this.txbKiertekeles.TabIndex = 2;
            // 
            // lblKiertekeles
            // 
            this.lblKiertekeles.AutoSize = true;
            this.lblKiertekeles.Location = new System.Drawing.Point(211, 38);
            this.lblKiertekeles.Name = "lblKiertekeles";
            this.lblKiertekeles.Size = new System.Drawing.Size(68, 13);
            this.lblKiertekeles.TabIndex = 32;
            this.lblKiertekeles.Text = "A kiértékelése";
            // 
            // txbElotag
            // 
            this.txbElotag.Location = new System.Drawing.Point(66, 35);
            this.txbElotag.MaxLength = 10;
            this.txbElotag.Name = "txbElotag";
            this.txbElotag.Size = new System.Drawing.Size(132, 20);
            this.txbElotag.TabIndex = 1;
            // 
            // lblRovid
            // 
            this.lblRovid.AutoSize = true;
            this.lblRovid.Location = new System.Drawing.Point(12, 38);
            this.lblRovid.Name = "lblRovid";
            this.lblRovid.Size = new System.Drawing.Size(37, 13);
            this.lblRovid.TabIndex = 10;
            this.lblRovid.Text = "Rövid:";
            // 
            // btnHozzaadas
            // 
            this.btnHozzaadas.Location = new System.Drawing.Point(776, 31);
            this.btnHozzaadas.Name = "btnHozzaadas";
            this.btnHozzaadas.Size = new System.Drawing.Size(75, 23);
            this.btnHozzaadas.TabIndex = 3;
            this.btnHozzaadas.Text = "Hozzáadás";
            this.btnHozzaadas.UseVisualStyleBackColor = true;
            this.btnHozzaadas.Click += new System.EventHandler(this.Hozzaadas);
            // 
            // lblCim
            // 
            this.lblCim.AutoSize = true;
            this.lblCim.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCim.Location = new System.Drawing.Point(12, 5);
            this.lblCim.Name = "lblCim";
            this.lblCim.Size = new System.Drawing.Size(186, 15);
            this.lblCim.TabIndex = 30;
            this.lblCim.Text = "Cikkszám előtag felvitele:";
            // 
            // pnlTablazat
            // 
            this.pnlTablazat.Controls.Add(this.dgvElotagok);
            this.pnlTablazat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTablazat.Location = new System.Drawing.Point(0, 86);
            this.pnlTablazat.Name = "pnlTablazat";
            this.pnlTablazat.Size = new System.Drawing.Size(861, 498);
            this.pnlTablazat.TabIndex = 2;
            // 
            // CikkszamEloTag
            // 
            this.AcceptButton = this.btnHozzaadas;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(861, 584);
            this.Controls.Add(this.pnlTablazat);
            this.Controls.Add(this.pnlFelso);
            this.Name = "CikkszamEloTag";
            this.Text = "Cikkszám előtag hossz beállítása";
            ((System.ComponentModel.ISupportInitialize)(this.dgvElotagok)).EndInit();
            this.pnlFelso.ResumeLayout(false);
            this.pnlFelso.PerformLayout();
            this.pnlTablazat.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.DataGridView dgvElotagok;
        private System.Windows.Forms.Panel pnlFelso;
        private System.Windows.Forms.Label lblCim;
        private System.Windows.Forms.TextBox txbElotag;
        private System.Windows.Forms.Label lblRovid;
        private System.Windows.Forms.Button btnHozzaadas;
        private System.Windows.Forms.TextBox txbKiertekeles;
        private System.Windows.Forms.Label lblKiertekeles;
        private System.Windows.Forms.Button btnLista;
        private System.Windows.Forms.Button btnTorles;
        private System.Windows.Forms.Panel pnlTablazat;
        private System.Windows.Forms.TextBox txbHossz;
        private System.Windows.Forms.Label lblHossz;
        private System.Windows.Forms.Label lblMaxHossz;
    }
}
