namespace BelsaVia.Ablakok.Termekek
{
    partial class bevetelezesiKoltsegleosztas
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnLeker = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txbBizonylatSzam = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAlaphelyzet = new System.Windows.Forms.Button();
            this.btnMent = new System.Windows.Forms.Button();
            this.gpLeosztas = new System.Windows.Forms.GroupBox();
            this.cbTulajdonsag = new System.Windows.Forms.ComboBox();
            this.rbTulajdonsag = new System.Windows.Forms.RadioButton();
            this.lblLeosztandoOsszeg = new System.Windows.Forms.Label();
            this.txbLeosztandoOsszeg = new System.Windows.Forms.TextBox();
            this.btnLeoszt = new System.Windows.Forms.Button();
            this.rbErtekekAlapjan = new System.Windows.Forms.RadioButton();
            this.rbMennyiseg = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgwBevetelezesek = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            this.gpLeosztas.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwBevetelezesek)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLeker
            // 
            this.btnLeker.Location = new System.Drawing.Point(197, 17);
            this.btnLeker.Name = "btnLeker";
            this.btnLeker.Size = new System.Drawing.Size(126, 23);
            this.btnLeker.TabIndex = 0;
            this.btnLeker.Text = "Bevételezést lekérdez";
            this.btnLeker.UseVisualStyleBackColor = true;
            this.btnLeker.Click += new System.EventHandler(this.btnLeker_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Bizonylatszám";
            // 
            // txbBizonylatSzam
            // 
            this.txbBizonylatSzam.Location = new System.Drawing.Point(91, 19);
            this.txbBizonylatSzam.Name = "txbBizonylatSzam";
            this.txbBizonylatSzam.Size = new System.Drawing.Size(100, 20);
            this.txbBizonylatSzam.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAlaphelyzet);
            this.panel1.Controls.Add(this.btnMent);
            this.panel1.Controls.Add(this.gpLeosztas);
            this.panel1.Controls.Add(this.txbBizonylatSzam);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnLeker);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(933, 90);
            this.panel1.TabIndex = 3;
            // 
            // btnAlaphelyzet
            // 
            this.btnAlaphelyzet.Location = new System.Drawing.Point(799, 51);
            this.btnAlaphelyzet.Name = "btnAlaphelyzet";
            this.btnAlaphelyzet.Size = new System.Drawing.Size(122, 23);
            this.btnAlaphelyzet.TabIndex = 5;
            this.btnAlaphelyzet.Text = "Alaphelyzet";
            this.btnAlaphelyzet.UseVisualStyleBackColor = true;
            this.btnAlaphelyzet.Click += new System.EventHandler(this.btnAlaphelyzet_Click);
            // 
            // btnMent
            // 
            this.btnMent.Enabled = false;
            this.btnMent.Location = new System.Drawing.Point(799, 22);
            this.btnMent.Name = "btnMent";
            this.btnMent.Size = new System.Drawing.Size(122, 23);
            this.btnMent.TabIndex = 4;
            this.btnMent.Text = "Változásokat hozzáad";
            this.btnMent.UseVisualStyleBackColor = true;
            this.btnMent.Click += new System.EventHandler(this.btnMent_Click);
            // 
            // gpLeosztas
            // 
            this.gpLeosztas.Controls.Add(this.cbTulajdonsag);
            this.gpLeosztas.Controls.Add(this.rbTulajdonsag);
            this.gpLeosztas.Controls.Add(this.lblLeosztandoOsszeg);
            this.gpLeosztas.Controls.Add(this.txbLeosztandoOsszeg);
            this.gpLeosztas.Controls.Add(this.btnLeoszt);
            this.gpLeosztas.Controls.Add(this.rbErtekekAlapjan);
            this.gpLeosztas.Controls.Add(this.rbMennyiseg);
            this.gpLeosztas.Enabled = false;
            this.gpLeosztas.Location = new System.Drawing.Point(346, 9);
            this.gpLeosztas.Name = "gpLeosztas";
            this.gpLeosztas.Size = new System.Drawing.Size(447, 69);
            this.gpLeosztas.TabIndex = 3;
            this.gpLeosztas.TabStop = false;
            this.gpLeosztas.Text = "Leosztás";
            // 
            // cbTulajdonsag
            // 
            this.cbTulajdonsag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTulajdonsag.FormattingEnabled = true;
            this.cbTulajdonsag.Location = new System.Drawing.Point(248, 36);
            this.cbTulajdonsag.Name = "cbTulajdonsag";
            this.cbTulajdonsag.Size = new System.Drawing.Size(119, 21);
            this.cbTulajdonsag.TabIndex = 8;
            // 
            // rbTulajdonsag
            // 
            this.rbTulajdonsag.AutoSize = true;
            this.rbTulajdonsag.Location = new System.Drawing.Point(248, 16);
            this.rbTulajdonsag.Name = "rbTulajdonsag";
            this.rbTulajdonsag.Size = new System.Drawing.Size(119, 17);
            this.rbTulajdonsag.TabIndex = 7;
            this.rbTulajdonsag.TabStop = true;
            this.rbTulajdonsag.Text = "Tulajdonság szerint:";
            this.rbTulajdonsag.UseVisualStyleBackColor = true;
            // 
            // lblLeosztandoOsszeg
            // 
            this.lblLeosztandoOsszeg.AutoSize = true;
            this.lblLeosztandoOsszeg.Location = new System.Drawing.Point(12, 40);
            this.lblLeosztandoOsszeg.Name = "lblLeosztandoOsszeg";
            this.lblLeosztandoOsszeg.Size = new System.Drawing.Size(98, 13);
            this.lblLeosztandoOsszeg.TabIndex = 6;
            this.lblLeosztandoOsszeg.Text = "Leosztandó összeg";
            // 
            // txbLeosztandoOsszeg
            // 
            this.txbLeosztandoOsszeg.Location = new System.Drawing.Point(116, 37);
            this.txbLeosztandoOsszeg.Name = "txbLeosztandoOsszeg";
            this.txbLeosztandoOsszeg.Size = new System.Drawing.Size(100, 20);
            this.txbLeosztandoOsszeg.TabIndex = 5;
            this.txbLeosztandoOsszeg.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // btnLeoszt
            // 
            this.btnLeoszt.Location = new System.Drawing.Point(389, 13);
            this.btnLeoszt.Name = "btnLeoszt";
            this.btnLeoszt.Size = new System.Drawing.Size(52, 23);
            this.btnLeoszt.TabIndex = 4;
            this.btnLeoszt.Text = "Leoszt";
            this.btnLeoszt.UseVisualStyleBackColor = true;
            this.btnLeoszt.Click += new System.EventHandler(this.btnLeoszt_Click);
            // 
            // rbErtekekAlapjan
            // 
            this.rbErtekekAlapjan.AutoSize = true;
            this.rbErtekekAlapjan.Location = new System.Drawing.Point(143, 16);
            this.rbErtekekAlapjan.Name = "rbErtekekAlapjan";
            this.rbErtekekAlapjan.Size = new System.Drawing.Size(99, 17);
            this.rbErtekekAlapjan.TabIndex = 1;
            this.rbErtekekAlapjan.TabStop = true;
            this.rbErtekekAlapjan.Text = "Értékek alapján";
            this.rbErtekekAlapjan.UseVisualStyleBackColor = true;
            // 
            // rbMennyiseg
            // 
            this.rbMennyiseg.AutoSize = true;
            this.rbMennyiseg.Checked = true;
            this.rbMennyiseg.Location = new System.Drawing.Point(12, 16);
            this.rbMennyiseg.Name = "rbMennyiseg";
            this.rbMennyiseg.Size = new System.Drawing.Size(125, 17);
            this.rbMennyiseg.TabIndex = 0;
            this.rbMennyiseg.TabStop = true;
            this.rbMennyiseg.Text = "Mennyiségek alapján";
            this.rbMennyiseg.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgwBevetelezesek);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 90);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(933, 327);
            this.panel2.TabIndex = 4;
            // 
            // dgwBevetelezesek
            // 
            this.dgwBevetelezesek.AllowUserToAddRows = false;
            this.dgwBevetelezesek.AllowUserToDeleteRows = false;
            this.dgwBevetelezesek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwBevetelezesek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwBevetelezesek.Location = new System.Drawing.Point(0, 0);
            this.dgwBevetelezesek.Name = "dgwBevetelezesek";
            this.dgwBevetelezesek.Size = new System.Drawing.Size(933, 327);
            this.dgwBevetelezesek.TabIndex = 0;
            // 
            // bevetelezesiKoltsegleosztas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 417);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "bevetelezesiKoltsegleosztas";
            this.Text = "Bevételezési költségleosztás";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gpLeosztas.ResumeLayout(false);
            this.gpLeosztas.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwBevetelezesek)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnLeker;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbBizonylatSzam;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnMent;
        private System.Windows.Forms.GroupBox gpLeosztas;
        private System.Windows.Forms.Button btnLeoszt;
        private System.Windows.Forms.RadioButton rbErtekekAlapjan;
        private System.Windows.Forms.RadioButton rbMennyiseg;
        private System.Windows.Forms.DataGridView dgwBevetelezesek;
        private System.Windows.Forms.Label lblLeosztandoOsszeg;
        private System.Windows.Forms.TextBox txbLeosztandoOsszeg;
        private System.Windows.Forms.ComboBox cbTulajdonsag;
        private System.Windows.Forms.RadioButton rbTulajdonsag;
        private System.Windows.Forms.Button btnAlaphelyzet;
    }
}
