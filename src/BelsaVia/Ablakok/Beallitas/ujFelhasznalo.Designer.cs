namespace BelsaVia.Ablakok.Beallitas
{
    partial class ujFelhasznalo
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txbAzonosito = new System.Windows.Forms.TextBox();
            this.txbNev = new System.Windows.Forms.TextBox();
            this.btnFelvesz = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnMegse = new System.Windows.Forms.Button();
            this.dgvRaktarak = new System.Windows.Forms.DataGridView();
            this.label3 = new System.Windows.Forms.Label();
            this.txbJelszo = new System.Windows.Forms.TextBox();
            this.txbJelszo2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this._lblJogosultsagKategoria = new System.Windows.Forms.Label();
            this._cbJogosultsagKategoria = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this._udmaxkedvezmeny = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this._cbxkiallito = new System.Windows.Forms.ComboBox();
            this.lblPenztarak = new System.Windows.Forms.Label();
            this.pnlPenztarak = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRaktarak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._udmaxkedvezmeny)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Azonosító";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Név";
            // 
            // txbAzonosito
            // 
            this.txbAzonosito.Location = new System.Drawing.Point(148, 6);
            this.txbAzonosito.Name = "txbAzonosito";
            this.txbAzonosito.Size = new System.Drawing.Size(163, 20);
            this.txbAzonosito.TabIndex = 1;
            // 
            // txbNev
            // 
            this.txbNev.Location = new System.Drawing.Point(148, 32);
            this.txbNev.Name = "txbNev";
            this.txbNev.Size = new System.Drawing.Size(163, 20);
            this.txbNev.TabIndex = 2;
            // 
            // btnFelvesz
            // 
            this.btnFelvesz.Location = new System.Drawing.Point(326, 17);
            this.btnFelvesz.Name = "btnFelvesz";
            this.btnFelvesz.Size = new System.Drawing.Size(75, 23);
            this.btnFelvesz.TabIndex = 18;
            this.btnFelvesz.Text = "Felvesz";
            this.btnFelvesz.UseVisualStyleBackColor = true;
            this.btnFelvesz.Click += new System.EventHandler(this.btnFelvesz_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(326, 81);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnMegse
            // 
            this.btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMegse.Location = new System.Drawing.Point(326, 49);
            this.btnMegse.Name = "btnMegse";
            this.btnMegse.Size = new System.Drawing.Size(75, 23);
            this.btnMegse.TabIndex = 19;
            this.btnMegse.Text = "Mégse";
            this.btnMegse.UseVisualStyleBackColor = true;
            this.btnMegse.Click += new System.EventHandler(this.btnMegse_Click);
            // 
            // dgvRaktarak
            // 
            this.dgvRaktarak.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRaktarak.Location = new System.Drawing.Point(12, 245);
            this.dgvRaktarak.Name = "dgvRaktarak";
            this.dgvRaktarak.Size = new System.Drawing.Size(369, 268);
            this.dgvRaktarak.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Jelszó";
            // 
            // txbJelszo
            // 
            this.txbJelszo.Location = new System.Drawing.Point(148, 58);
            this.txbJelszo.Name = "txbJelszo";
            this.txbJelszo.PasswordChar = '*';
            this.txbJelszo.Size = new System.Drawing.Size(163, 20);
            this.txbJelszo.TabIndex = 3;
            // 
            // txbJelszo2
            // 
            this.txbJelszo2.Location = new System.Drawing.Point(148, 84);
            this.txbJelszo2.Name = "txbJelszo2";
            this.txbJelszo2.PasswordChar = '*';
            this.txbJelszo2.Size = new System.Drawing.Size(163, 20);
            this.txbJelszo2.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 87);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Jelszó újra";
            // 
            // _lblJogosultsagKategoria
            // 
            this._lblJogosultsagKategoria.AutoSize = true;
            this._lblJogosultsagKategoria.Location = new System.Drawing.Point(12, 113);
            this._lblJogosultsagKategoria.Name = "_lblJogosultsagKategoria";
            this._lblJogosultsagKategoria.Size = new System.Drawing.Size(110, 13);
            this._lblJogosultsagKategoria.TabIndex = 34;
            this._lblJogosultsagKategoria.Text = "Jogosultság kategória";
            // 
            // _cbJogosultsagKategoria
            // 
            this._cbJogosultsagKategoria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbJogosultsagKategoria.FormattingEnabled = true;
            this._cbJogosultsagKategoria.Location = new System.Drawing.Point(148, 110);
            this._cbJogosultsagKategoria.Name = "_cbJogosultsagKategoria";
            this._cbJogosultsagKategoria.Size = new System.Drawing.Size(163, 21);
            this._cbJogosultsagKategoria.TabIndex = 33;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(201, 166);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(15, 13);
            this.label5.TabIndex = 38;
            this.label5.Text = "%";
            // 
            // _udmaxkedvezmeny
            // 
            this._udmaxkedvezmeny.Location = new System.Drawing.Point(148, 163);
            this._udmaxkedvezmeny.Name = "_udmaxkedvezmeny";
            this._udmaxkedvezmeny.Size = new System.Drawing.Size(51, 20);
            this._udmaxkedvezmeny.TabIndex = 37;
            this._udmaxkedvezmeny.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 166);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 13);
            this.label4.TabIndex = 36;
            this.label4.Text = "Max. adható kedvezmény";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 140);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 13);
            this.label7.TabIndex = 41;
            this.label7.Text = "Alapértelmezett kiállító";
            // 
            // _cbxkiallito
            // 
            this._cbxkiallito.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbxkiallito.FormattingEnabled = true;
            this._cbxkiallito.Location = new System.Drawing.Point(148, 137);
            this._cbxkiallito.Name = "_cbxkiallito";
            this._cbxkiallito.Size = new System.Drawing.Size(163, 21);
            this._cbxkiallito.TabIndex = 40;
            // 
            // lblPenztarak
            // 
            this.lblPenztarak.AutoSize = true;
            this.lblPenztarak.Location = new System.Drawing.Point(390, 229);
            this.lblPenztarak.Name = "lblPenztarak";
            this.lblPenztarak.Size = new System.Drawing.Size(117, 13);
            this.lblPenztarak.TabIndex = 42;
            this.lblPenztarak.Text = "Pénztár pénznemenként";
            // 
            // pnlPenztarak
            // 
            this.pnlPenztarak.AutoScroll = true;
            this.pnlPenztarak.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPenztarak.Location = new System.Drawing.Point(390, 245);
            this.pnlPenztarak.Name = "pnlPenztarak";
            this.pnlPenztarak.Size = new System.Drawing.Size(242, 268);
            this.pnlPenztarak.TabIndex = 43;
            // 
            // ujFelhasznalo
            // 
            this.AcceptButton = this.btnFelvesz;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnMegse;
            this.ClientSize = new System.Drawing.Size(644, 525);
            this.Controls.Add(this.pnlPenztarak);
            this.Controls.Add(this.lblPenztarak);
            this.Controls.Add(this.label7);
            this.Controls.Add(this._cbxkiallito);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._udmaxkedvezmeny);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._lblJogosultsagKategoria);
            this.Controls.Add(this._cbJogosultsagKategoria);
            this.Controls.Add(this.txbJelszo2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txbJelszo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dgvRaktarak);
            this.Controls.Add(this.btnMegse);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnFelvesz);
            this.Controls.Add(this.txbNev);
            this.Controls.Add(this.txbAzonosito);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "ujFelhasznalo";
            this.Text = "Új felhasználó hozzáadása";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.rendszerUjFelhasznalo_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRaktarak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._udmaxkedvezmeny)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbAzonosito;
        private System.Windows.Forms.TextBox txbNev;
        private System.Windows.Forms.Button btnFelvesz;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnMegse;
        private System.Windows.Forms.DataGridView dgvRaktarak;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbJelszo;
        private System.Windows.Forms.TextBox txbJelszo2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label _lblJogosultsagKategoria;
        private System.Windows.Forms.ComboBox _cbJogosultsagKategoria;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown _udmaxkedvezmeny;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox _cbxkiallito;
        private System.Windows.Forms.Label lblPenztarak;
        private System.Windows.Forms.Panel pnlPenztarak;
    }
}
