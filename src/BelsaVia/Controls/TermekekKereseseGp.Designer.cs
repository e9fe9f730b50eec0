namespace BelsaVia.Controls
{
    partial class TermekekKereseseGp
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

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ckbRejtett = new System.Windows.Forms.CheckBox();
            this.ckbGyartott = new System.Windows.Forms.CheckBox();
            this.ckbTermek = new System.Windows.Forms.CheckBox();
            this.ckbSzolgaltatassal = new System.Windows.Forms.CheckBox();
            this.txbCsoportnev = new System.Windows.Forms.TextBox();
            this.cbTermekcsoport = new System.Windows.Forms.ComboBox();
            this.ckbcsakNegKeszlet = new System.Windows.Forms.CheckBox();
            this.lblTermekCsoportok = new System.Windows.Forms.Label();
            this.ckbCsakKeszleten = new System.Windows.Forms.CheckBox();
            this.btnMezokTorlese = new System.Windows.Forms.Button();
            this.btnKeres = new System.Windows.Forms.Button();
            this.lblTulcsordulas = new System.Windows.Forms.Label();
            this.ckbMinimum = new System.Windows.Forms.CheckBox();
            this.ckbMaximum = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.ckbAkcios = new System.Windows.Forms.CheckBox();
            this.txbSzabadSzavasKereso = new System.Windows.Forms.TextBox();
            this.ckbCsakSzett = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txbVonalkod = new System.Windows.Forms.TextBox();
            this.txbGyariKod = new System.Windows.Forms.TextBox();
            this.txbCikkszam = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ckbRejtett);
            this.groupBox1.Controls.Add(this.ckbGyartott);
            this.groupBox1.Controls.Add(this.ckbTermek);
            this.groupBox1.Controls.Add(this.ckbSzolgaltatassal);
            this.groupBox1.Controls.Add(this.txbCsoportnev);
            this.groupBox1.Controls.Add(this.cbTermekcsoport);
            this.groupBox1.Controls.Add(this.ckbcsakNegKeszlet);
            this.groupBox1.Controls.Add(this.lblTermekCsoportok);
            this.groupBox1.Controls.Add(this.ckbCsakKeszleten);
            this.groupBox1.Controls.Add(this.btnMezokTorlese);
            this.groupBox1.Controls.Add(this.btnKeres);
            this.groupBox1.Controls.Add(this.lblTulcsordulas);
            this.groupBox1.Controls.Add(this.ckbMinimum);
            this.groupBox1.Controls.Add(this.ckbMaximum);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.ckbAkcios);
            this.groupBox1.Controls.Add(this.txbSzabadSzavasKereso);
            this.groupBox1.Controls.Add(this.ckbCsakSzett);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.txbVonalkod);
            this.groupBox1.Controls.Add(this.txbGyariKod);
            this.groupBox1.Controls.Add(this.txbCikkszam);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1020, 107);
            this.groupBox1.TabIndex = 102;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Termék keresése";
            // 
            // ckbRejtett
            // 
            this.ckbRejtett.AutoSize = true;
            this.ckbRejtett.Location = new System.Drawing.Point(754, 31);
            this.ckbRejtett.Name = "ckbRejtett";
            this.ckbRejtett.Size = new System.Drawing.Size(104, 17);
            this.ckbRejtett.TabIndex = 16;
            this.ckbRejtett.Text = "Rejtett termékek";
            this.ckbRejtett.UseVisualStyleBackColor = true;
            // 
            // ckbGyartott
            // 
            this.ckbGyartott.AutoSize = true;
            this.ckbGyartott.Checked = true;
            this.ckbGyartott.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbGyartott.Location = new System.Drawing.Point(414, 45);
            this.ckbGyartott.Name = "ckbGyartott";
            this.ckbGyartott.Size = new System.Drawing.Size(98, 17);
            this.ckbGyartott.TabIndex = 11;
            this.ckbGyartott.Text = "Gyártott termék";
            this.ckbGyartott.UseVisualStyleBackColor = true;
            // 
            // ckbTermek
            // 
            this.ckbTermek.AutoSize = true;
            this.ckbTermek.Checked = true;
            this.ckbTermek.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbTermek.Location = new System.Drawing.Point(414, 31);
            this.ckbTermek.Name = "ckbTermek";
            this.ckbTermek.Size = new System.Drawing.Size(62, 17);
            this.ckbTermek.TabIndex = 10;
            this.ckbTermek.Text = "Termék";
            this.ckbTermek.UseVisualStyleBackColor = true;
            // 
            // ckbSzolgaltatassal
            // 
            this.ckbSzolgaltatassal.AutoSize = true;
            this.ckbSzolgaltatassal.Location = new System.Drawing.Point(414, 17);
            this.ckbSzolgaltatassal.Name = "ckbSzolgaltatassal";
            this.ckbSzolgaltatassal.Size = new System.Drawing.Size(83, 17);
            this.ckbSzolgaltatassal.TabIndex = 9;
            this.ckbSzolgaltatassal.Text = "Szolgáltatás";
            this.ckbSzolgaltatassal.UseVisualStyleBackColor = true;
            // 
            // txbCsoportnev
            // 
            this.txbCsoportnev.Location = new System.Drawing.Point(914, 15);
            this.txbCsoportnev.Name = "txbCsoportnev";
            this.txbCsoportnev.Size = new System.Drawing.Size(100, 20);
            this.txbCsoportnev.TabIndex = 403;
            this.txbCsoportnev.Visible = false;
            // 
            // cbTermekcsoport
            // 
            this.cbTermekcsoport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTermekcsoport.FormattingEnabled = true;
            this.cbTermekcsoport.Location = new System.Drawing.Point(103, 78);
            this.cbTermekcsoport.Name = "cbTermekcsoport";
            this.cbTermekcsoport.Size = new System.Drawing.Size(139, 21);
            this.cbTermekcsoport.TabIndex = 4;
            this.cbTermekcsoport.SelectedIndexChanged += new System.EventHandler(this.cbTermekcsoport_SelectedIndexChanged);
            // 
            // ckbcsakNegKeszlet
            // 
            this.ckbcsakNegKeszlet.AutoSize = true;
            this.ckbcsakNegKeszlet.Location = new System.Drawing.Point(333, 45);
            this.ckbcsakNegKeszlet.Name = "ckbcsakNegKeszlet";
            this.ckbcsakNegKeszlet.Size = new System.Drawing.Size(85, 17);
            this.ckbcsakNegKeszlet.TabIndex = 8;
            this.ckbcsakNegKeszlet.Text = "Neg. készlet";
            this.ckbcsakNegKeszlet.UseVisualStyleBackColor = true;
            // 
            // lblTermekCsoportok
            // 
            this.lblTermekCsoportok.AutoSize = true;
            this.lblTermekCsoportok.Location = new System.Drawing.Point(9, 81);
            this.lblTermekCsoportok.Name = "lblTermekCsoportok";
            this.lblTermekCsoportok.Size = new System.Drawing.Size(78, 13);
            this.lblTermekCsoportok.TabIndex = 401;
            this.lblTermekCsoportok.Text = "Termékcsoport";
            // 
            // ckbCsakKeszleten
            // 
            this.ckbCsakKeszleten.AutoSize = true;
            this.ckbCsakKeszleten.Location = new System.Drawing.Point(262, 45);
            this.ckbCsakKeszleten.Name = "ckbCsakKeszleten";
            this.ckbCsakKeszleten.Size = new System.Drawing.Size(72, 17);
            this.ckbCsakKeszleten.TabIndex = 7;
            this.ckbCsakKeszleten.Text = "Készleten";
            this.ckbCsakKeszleten.UseVisualStyleBackColor = true;
            // 
            // btnMezokTorlese
            // 
            this.btnMezokTorlese.Location = new System.Drawing.Point(632, 77);
            this.btnMezokTorlese.Name = "btnMezokTorlese";
            this.btnMezokTorlese.Size = new System.Drawing.Size(99, 20);
            this.btnMezokTorlese.TabIndex = 17;
            this.btnMezokTorlese.Text = "Mezők törlése";
            this.btnMezokTorlese.UseVisualStyleBackColor = true;
            this.btnMezokTorlese.Click += new System.EventHandler(this.btnMezokTorlese_Click);
            // 
            // btnKeres
            // 
            this.btnKeres.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnKeres.Location = new System.Drawing.Point(511, 54);
            this.btnKeres.Name = "btnKeres";
            this.btnKeres.Size = new System.Drawing.Size(53, 44);
            this.btnKeres.TabIndex = 15;
            this.btnKeres.Text = "Keresés";
            this.btnKeres.UseVisualStyleBackColor = false;
            // 
            // lblTulcsordulas
            // 
            this.lblTulcsordulas.AutoSize = true;
            this.lblTulcsordulas.ForeColor = System.Drawing.Color.Red;
            this.lblTulcsordulas.Location = new System.Drawing.Point(751, 15);
            this.lblTulcsordulas.Name = "lblTulcsordulas";
            this.lblTulcsordulas.Size = new System.Drawing.Size(149, 13);
            this.lblTulcsordulas.TabIndex = 107;
            this.lblTulcsordulas.Text = "A megjelenített lista nem teljes";
            this.lblTulcsordulas.Visible = false;
            // 
            // ckbMinimum
            // 
            this.ckbMinimum.AccessibleDescription = "";
            this.ckbMinimum.AutoSize = true;
            this.ckbMinimum.Location = new System.Drawing.Point(262, 31);
            this.ckbMinimum.Name = "ckbMinimum";
            this.ckbMinimum.Size = new System.Drawing.Size(140, 17);
            this.ckbMinimum.TabIndex = 6;
            this.ckbMinimum.Text = "Minimum készlet alattiak";
            this.ckbMinimum.UseVisualStyleBackColor = true;
            // 
            // ckbMaximum
            // 
            this.ckbMaximum.AccessibleDescription = "";
            this.ckbMaximum.AutoSize = true;
            this.ckbMaximum.Location = new System.Drawing.Point(262, 17);
            this.ckbMaximum.Name = "ckbMaximum";
            this.ckbMaximum.Size = new System.Drawing.Size(146, 17);
            this.ckbMaximum.TabIndex = 5;
            this.ckbMaximum.Text = "Maximum készlet felettiek";
            this.ckbMaximum.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(9, 39);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(52, 13);
            this.label24.TabIndex = 0;
            this.label24.Text = "Cikkszám";
            // 
            // ckbAkcios
            // 
            this.ckbAkcios.AutoSize = true;
            this.ckbAkcios.Location = new System.Drawing.Point(503, 31);
            this.ckbAkcios.Name = "ckbAkcios";
            this.ckbAkcios.Size = new System.Drawing.Size(58, 17);
            this.ckbAkcios.TabIndex = 13;
            this.ckbAkcios.Text = "Akciós";
            this.ckbAkcios.UseVisualStyleBackColor = true;
            // 
            // txbSzabadSzavasKereso
            // 
            this.txbSzabadSzavasKereso.Location = new System.Drawing.Point(262, 78);
            this.txbSzabadSzavasKereso.Name = "txbSzabadSzavasKereso";
            this.txbSzabadSzavasKereso.Size = new System.Drawing.Size(239, 20);
            this.txbSzabadSzavasKereso.TabIndex = 14;
            // 
            // ckbCsakSzett
            // 
            this.ckbCsakSzett.AutoSize = true;
            this.ckbCsakSzett.Location = new System.Drawing.Point(503, 17);
            this.ckbCsakSzett.Name = "ckbCsakSzett";
            this.ckbCsakSzett.Size = new System.Drawing.Size(87, 17);
            this.ckbCsakSzett.TabIndex = 12;
            this.ckbCsakSzett.Text = "Csak szettek";
            this.ckbCsakSzett.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label17.Location = new System.Drawing.Point(259, 64);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(130, 13);
            this.label17.TabIndex = 89;
            this.label17.Text = "Szabadszavas kereső";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(9, 18);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(52, 13);
            this.label14.TabIndex = 39;
            this.label14.Text = "Vonalkód";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(9, 60);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(52, 13);
            this.label29.TabIndex = 200;
            this.label29.Text = "Gyári kód";
            // 
            // txbVonalkod
            // 
            this.txbVonalkod.Location = new System.Drawing.Point(103, 15);
            this.txbVonalkod.Name = "txbVonalkod";
            this.txbVonalkod.Size = new System.Drawing.Size(139, 20);
            this.txbVonalkod.TabIndex = 1;
            // 
            // txbGyariKod
            // 
            this.txbGyariKod.Location = new System.Drawing.Point(103, 57);
            this.txbGyariKod.Name = "txbGyariKod";
            this.txbGyariKod.Size = new System.Drawing.Size(139, 20);
            this.txbGyariKod.TabIndex = 3;
            // 
            // txbCikkszam
            // 
            this.txbCikkszam.Location = new System.Drawing.Point(103, 36);
            this.txbCikkszam.Name = "txbCikkszam";
            this.txbCikkszam.Size = new System.Drawing.Size(139, 20);
            this.txbCikkszam.TabIndex = 2;
            // 
            // TermekekKereseseGp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "TermekekKereseseGp";
            this.Size = new System.Drawing.Size(1020, 112);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.ComboBox cbTermekcsoport;
        public System.Windows.Forms.Label lblTermekCsoportok;
        public System.Windows.Forms.CheckBox ckbCsakKeszleten;
        public System.Windows.Forms.Button btnMezokTorlese;
        public System.Windows.Forms.Button btnKeres;
        public System.Windows.Forms.Label lblTulcsordulas;
        public System.Windows.Forms.CheckBox ckbMinimum;
        public System.Windows.Forms.CheckBox ckbMaximum;
        public System.Windows.Forms.Label label24;
        public System.Windows.Forms.CheckBox ckbAkcios;
        public System.Windows.Forms.TextBox txbSzabadSzavasKereso;
        public System.Windows.Forms.CheckBox ckbCsakSzett;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.Label label29;
        public System.Windows.Forms.TextBox txbVonalkod;
        public System.Windows.Forms.TextBox txbGyariKod;
        public System.Windows.Forms.TextBox txbCikkszam;
        private System.Windows.Forms.TextBox txbCsoportnev;
        public System.Windows.Forms.CheckBox ckbSzolgaltatassal;
        public System.Windows.Forms.CheckBox ckbTermek;
        public System.Windows.Forms.CheckBox ckbGyartott;
        public System.Windows.Forms.CheckBox ckbRejtett;
        public System.Windows.Forms.CheckBox ckbcsakNegKeszlet;
    }
}
