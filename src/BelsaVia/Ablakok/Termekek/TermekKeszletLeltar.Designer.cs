namespace BelsaVia.Ablakok.Termekek
{
    partial class TermekKeszletLeltar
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
            this.label1 = new System.Windows.Forms.Label();
            this.txbAzonosito = new BelsaVia.Controls.FocusedTextbox();
            this.keszlet = new System.Windows.Forms.Label();
            this._pbKep = new System.Windows.Forms.PictureBox();
            this._erkezik = new System.Windows.Forms.Label();
            this._ME = new System.Windows.Forms.Label();
            this._fellelt = new System.Windows.Forms.TextBox();
            this._dgv = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this._clear = new System.Windows.Forms.Button();
            this._termekDGV = new System.Windows.Forms.DataGridView();
            this._btnVonalkod = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this._cbxRaktar = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this._hely = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this._lblEddigMegtalalt = new System.Windows.Forms.Label();
            this._megnevezes = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._pbKep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgv)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._termekDGV)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(222, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Termék azonosító (cikkszám vagy vonalkód):";
            // 
            // txbAzonosito
            // 
            this.txbAzonosito.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txbAzonosito.Location = new System.Drawing.Point(14, 84);
            this.txbAzonosito.Name = "txbAzonosito";
            this.txbAzonosito.Size = new System.Drawing.Size(347, 29);
            this.txbAzonosito.TabIndex = 5;
            this.txbAzonosito.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbAzonosito_KeyDown);
            // 
            // keszlet
            // 
            this.keszlet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.keszlet.Location = new System.Drawing.Point(14, 249);
            this.keszlet.Name = "keszlet";
            this.keszlet.Size = new System.Drawing.Size(408, 20);
            this.keszlet.TabIndex = 6;
            this.keszlet.Text = "0 db leltár szerinti készlet";
            this.keszlet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.keszlet.Visible = false;
            // 
            // _pbKep
            // 
            this._pbKep.Cursor = System.Windows.Forms.Cursors.Hand;
            this._pbKep.Location = new System.Drawing.Point(426, 25);
            this._pbKep.Name = "_pbKep";
            this._pbKep.Size = new System.Drawing.Size(250, 250);
            this._pbKep.TabIndex = 9;
            this._pbKep.TabStop = false;
            this._pbKep.Click += new System.EventHandler(this._pbKep_Click);
            // 
            // _erkezik
            // 
            this._erkezik.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._erkezik.Location = new System.Drawing.Point(14, 229);
            this._erkezik.Name = "_erkezik";
            this._erkezik.Size = new System.Drawing.Size(410, 20);
            this._erkezik.TabIndex = 10;
            this._erkezik.Text = "0 db mozgatás alatt (ide érkezik)";
            this._erkezik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._erkezik.Visible = false;
            // 
            // _ME
            // 
            this._ME.AutoSize = true;
            this._ME.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._ME.Location = new System.Drawing.Point(116, 122);
            this._ME.Name = "_ME";
            this._ME.Size = new System.Drawing.Size(73, 24);
            this._ME.TabIndex = 12;
            this._ME.Text = "darabot";
            // 
            // _fellelt
            // 
            this._fellelt.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._fellelt.Location = new System.Drawing.Point(14, 119);
            this._fellelt.Name = "_fellelt";
            this._fellelt.Size = new System.Drawing.Size(96, 29);
            this._fellelt.TabIndex = 6;
            this._fellelt.Text = "1";
            this._fellelt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._fellelt.Enter += new System.EventHandler(this._fellelt_Enter);
            this._fellelt.KeyDown += new System.Windows.Forms.KeyEventHandler(this._fellelt_KeyDown);
            // 
            // _dgv
            // 
            this._dgv.AllowUserToAddRows = false;
            this._dgv.AllowUserToDeleteRows = false;
            this._dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dgv.Location = new System.Drawing.Point(0, 286);
            this._dgv.Name = "_dgv";
            this._dgv.ReadOnly = true;
            this._dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgv.Size = new System.Drawing.Size(1234, 506);
            this._dgv.TabIndex = 14;
            this._dgv.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._clear);
            this.panel1.Controls.Add(this._termekDGV);
            this.panel1.Controls.Add(this._btnVonalkod);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this._cbxRaktar);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this._hely);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txbAzonosito);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this._pbKep);
            this.panel1.Controls.Add(this._lblEddigMegtalalt);
            this.panel1.Controls.Add(this._erkezik);
            this.panel1.Controls.Add(this.keszlet);
            this.panel1.Controls.Add(this._megnevezes);
            this.panel1.Controls.Add(this._ME);
            this.panel1.Controls.Add(this._fellelt);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1234, 286);
            this.panel1.TabIndex = 15;
            // 
            // _clear
            // 
            this._clear.Location = new System.Drawing.Point(682, 234);
            this._clear.Name = "_clear";
            this._clear.Size = new System.Drawing.Size(50, 41);
            this._clear.TabIndex = 169;
            this._clear.Text = "CLR";
            this._clear.UseVisualStyleBackColor = true;
            this._clear.Visible = false;
            // 
            // _termekDGV
            // 
            this._termekDGV.AllowUserToAddRows = false;
            this._termekDGV.AllowUserToDeleteRows = false;
            this._termekDGV.Dock = System.Windows.Forms.DockStyle.Right;
            this._termekDGV.Location = new System.Drawing.Point(750, 0);
            this._termekDGV.Name = "_termekDGV";
            this._termekDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._termekDGV.Size = new System.Drawing.Size(484, 286);
            this._termekDGV.TabIndex = 168;
            this._termekDGV.TabStop = false;
            this._termekDGV.Visible = false;
            // 
            // _btnVonalkod
            // 
            this._btnVonalkod.BackgroundImage = global::BelsaVia.Properties.Resources.vonalkod2;
            this._btnVonalkod.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._btnVonalkod.Location = new System.Drawing.Point(682, 25);
            this._btnVonalkod.Name = "_btnVonalkod";
            this._btnVonalkod.Size = new System.Drawing.Size(50, 50);
            this._btnVonalkod.TabIndex = 167;
            this._btnVonalkod.UseVisualStyleBackColor = true;
            this._btnVonalkod.Click += new System.EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(194, 118);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(83, 31);
            this.button1.TabIndex = 166;
            this.button1.Text = "Hozzáad";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.LightSkyBlue;
            this.button2.Location = new System.Drawing.Point(362, 83);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(58, 31);
            this.button2.TabIndex = 165;
            this.button2.TabStop = false;
            this.button2.Text = "...";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // _cbxRaktar
            // 
            this._cbxRaktar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbxRaktar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._cbxRaktar.FormattingEnabled = true;
            this._cbxRaktar.Location = new System.Drawing.Point(14, 27);
            this._cbxRaktar.Name = "_cbxRaktar";
            this._cbxRaktar.Size = new System.Drawing.Size(169, 28);
            this._cbxRaktar.TabIndex = 164;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 13);
            this.label7.TabIndex = 163;
            this.label7.Text = "Raktár:";
            // 
            // _hely
            // 
            this._hely.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._hely.Location = new System.Drawing.Point(192, 27);
            this._hely.Name = "_hely";
            this._hely.Size = new System.Drawing.Size(228, 29);
            this._hely.TabIndex = 5;
            this._hely.TabStop = false;
            this._hely.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbAzonosito_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(189, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(237, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Termék helye (polc, raktár, pult, bemutatófal stb):";
            // 
            // _lblEddigMegtalalt
            // 
            this._lblEddigMegtalalt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._lblEddigMegtalalt.Location = new System.Drawing.Point(14, 209);
            this._lblEddigMegtalalt.Name = "_lblEddigMegtalalt";
            this._lblEddigMegtalalt.Size = new System.Drawing.Size(406, 20);
            this._lblEddigMegtalalt.TabIndex = 10;
            this._lblEddigMegtalalt.Text = "0 db eddig berögzített mennyiség";
            this._lblEddigMegtalalt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._lblEddigMegtalalt.Visible = false;
            // 
            // _megnevezes
            // 
            this._megnevezes.Cursor = System.Windows.Forms.Cursors.Hand;
            this._megnevezes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._megnevezes.Location = new System.Drawing.Point(12, 151);
            this._megnevezes.Name = "_megnevezes";
            this._megnevezes.Size = new System.Drawing.Size(408, 58);
            this._megnevezes.TabIndex = 12;
            this._megnevezes.Text = "Termék megnevezése";
            this._megnevezes.Click += new System.EventHandler(this._pbKep_Click);
            // 
            // TermekKeszletLeltar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1234, 792);
            this.Controls.Add(this._dgv);
            this.Controls.Add(this.panel1);
            this.Name = "TermekKeszletLeltar";
            this.Text = "Termék készlet leltár";
            ((System.ComponentModel.ISupportInitialize)(this._pbKep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgv)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._termekDGV)).EndInit();
            this.ResumeLayout(false);
        }
        private System.Windows.Forms.Label label1;
        protected BelsaVia.Controls.FocusedTextbox txbAzonosito;
        private System.Windows.Forms.Label keszlet;
        private System.Windows.Forms.PictureBox _pbKep;
        private System.Windows.Forms.Label _erkezik;
        private System.Windows.Forms.Label _ME;
        private System.Windows.Forms.TextBox _fellelt;
        private System.Windows.Forms.DataGridView _dgv;
        private System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.TextBox _hely;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label _megnevezes;
        public System.Windows.Forms.ComboBox _cbxRaktar;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label _lblEddigMegtalalt;
        private System.Windows.Forms.Button _btnVonalkod;        
        private System.Windows.Forms.Button _clear;
        private System.Windows.Forms.DataGridView _termekDGV;
    }
}
