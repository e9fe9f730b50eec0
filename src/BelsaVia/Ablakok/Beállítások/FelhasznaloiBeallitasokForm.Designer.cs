namespace BelsaVia.Ablakok.Beállítások {
    partial class FelhasznaloiBeallitasokForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.mentes = new System.Windows.Forms.Button();
            this._cbxFelugroBevetelezes = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._cbxFelugroTermekatkeres = new System.Windows.Forms.CheckBox();
            this._cbxFelugroBeerkezoRendeles = new System.Windows.Forms.CheckBox();
            this._cbxFelugroRaktarkozimozgas = new System.Windows.Forms.CheckBox();
            this._CD = new System.Windows.Forms.ColorDialog();
            this._lezarGomb = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.txbKepekUtvonala = new System.Windows.Forms.TextBox();
            this._belsaviaFrissites = new System.Windows.Forms.CheckBox();
            this.cbxFullScreen = new System.Windows.Forms.CheckBox();
            this._serviceBUTTON = new System.Windows.Forms.Button();
            this._serviceLABEL = new System.Windows.Forms.Label();
            this._lezár = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mentes
            // 
            this.mentes.Location = new System.Drawing.Point(298, 247);
            this.mentes.Name = "mentes";
            this.mentes.Size = new System.Drawing.Size(118, 52);
            this.mentes.TabIndex = 0;
            this.mentes.Text = "Mentés";
            this.mentes.UseVisualStyleBackColor = false;
            this.mentes.Click += new System.EventHandler(this.mentes_Click);
            // 
            // _cbxFelugroBevetelezes
            // 
            this._cbxFelugroBevetelezes.AutoSize = true;
            this._cbxFelugroBevetelezes.Location = new System.Drawing.Point(6, 19);
            this._cbxFelugroBevetelezes.Name = "_cbxFelugroBevetelezes";
            this._cbxFelugroBevetelezes.Size = new System.Drawing.Size(84, 17);
            this._cbxFelugroBevetelezes.TabIndex = 1;
            this._cbxFelugroBevetelezes.Text = "Bevételezés";
            this._cbxFelugroBevetelezes.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._serviceLABEL);
            this.groupBox1.Controls.Add(this._serviceBUTTON);
            this.groupBox1.Controls.Add(this._cbxFelugroTermekatkeres);
            this.groupBox1.Controls.Add(this._cbxFelugroBeerkezoRendeles);
            this.groupBox1.Controls.Add(this._cbxFelugroRaktarkozimozgas);
            this.groupBox1.Controls.Add(this._cbxFelugroBevetelezes);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(308, 111);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Felugró üzenetek";
            // 
            // _cbxFelugroTermekatkeres
            // 
            this._cbxFelugroTermekatkeres.AutoSize = true;
            this._cbxFelugroTermekatkeres.Location = new System.Drawing.Point(6, 88);
            this._cbxFelugroTermekatkeres.Name = "_cbxFelugroTermekatkeres";
            this._cbxFelugroTermekatkeres.Size = new System.Drawing.Size(97, 17);
            this._cbxFelugroTermekatkeres.TabIndex = 1;
            this._cbxFelugroTermekatkeres.Text = "Termékátkérés";
            this._cbxFelugroTermekatkeres.UseVisualStyleBackColor = true;
            // 
            // _cbxFelugroBeerkezoRendeles
            // 
            this._cbxFelugroBeerkezoRendeles.AutoSize = true;
            this._cbxFelugroBeerkezoRendeles.Location = new System.Drawing.Point(6, 65);
            this._cbxFelugroBeerkezoRendeles.Name = "_cbxFelugroBeerkezoRendeles";
            this._cbxFelugroBeerkezoRendeles.Size = new System.Drawing.Size(114, 17);
            this._cbxFelugroBeerkezoRendeles.TabIndex = 1;
            this._cbxFelugroBeerkezoRendeles.Text = "Beérkező rendelés";
            this._cbxFelugroBeerkezoRendeles.UseVisualStyleBackColor = true;
            // 
            // _cbxFelugroRaktarkozimozgas
            // 
            this._cbxFelugroRaktarkozimozgas.AutoSize = true;
            this._cbxFelugroRaktarkozimozgas.Location = new System.Drawing.Point(6, 42);
            this._cbxFelugroRaktarkozimozgas.Name = "_cbxFelugroRaktarkozimozgas";
            this._cbxFelugroRaktarkozimozgas.Size = new System.Drawing.Size(125, 17);
            this._cbxFelugroRaktarkozimozgas.TabIndex = 1;
            this._cbxFelugroRaktarkozimozgas.Text = "Raktárközi mozgatás";
            this._cbxFelugroRaktarkozimozgas.UseVisualStyleBackColor = true;
            // 
            // _lezarGomb
            // 
            this._lezarGomb.Location = new System.Drawing.Point(143, 141);
            this._lezarGomb.Name = "_lezarGomb";
            this._lezarGomb.Size = new System.Drawing.Size(75, 22);
            this._lezarGomb.TabIndex = 3;
            this._lezarGomb.Text = "Módosítás";
            this._lezarGomb.UseVisualStyleBackColor = true;
            this._lezarGomb.Click += new System.EventHandler(this._lezarGomb_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 172);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(136, 13);
            this.label15.TabIndex = 12;
            this.label15.Text = "A termékek képeinek helye";
            // 
            // txbKepekUtvonala
            // 
            this.txbKepekUtvonala.Location = new System.Drawing.Point(15, 188);
            this.txbKepekUtvonala.Name = "txbKepekUtvonala";
            this.txbKepekUtvonala.Size = new System.Drawing.Size(401, 20);
            this.txbKepekUtvonala.TabIndex = 11;
            // 
            // _belsaviaFrissites
            // 
            this._belsaviaFrissites.AutoSize = true;
            this._belsaviaFrissites.Location = new System.Drawing.Point(18, 237);
            this._belsaviaFrissites.Name = "_belsaviaFrissites";
            this._belsaviaFrissites.Size = new System.Drawing.Size(151, 17);
            this._belsaviaFrissites.TabIndex = 13;
            this._belsaviaFrissites.Text = "Belsavia frissítés ellenőrzése";
            this._belsaviaFrissites.UseVisualStyleBackColor = true;
            // 
            // cbxFullScreen
            // 
            this.cbxFullScreen.AutoSize = true;
            this.cbxFullScreen.Location = new System.Drawing.Point(18, 214);
            this.cbxFullScreen.Name = "cbxFullScreen";
            this.cbxFullScreen.Size = new System.Drawing.Size(241, 17);
            this.cbxFullScreen.TabIndex = 14;
            this.cbxFullScreen.Text = "Ablakok megnyitása teljes képernyős módban";
            this.cbxFullScreen.UseVisualStyleBackColor = true;
            // 
            // _serviceBUTTON
            // 
            this._serviceBUTTON.Location = new System.Drawing.Point(187, 57);
            this._serviceBUTTON.Name = "_serviceBUTTON";
            this._serviceBUTTON.Size = new System.Drawing.Size(107, 40);
            this._serviceBUTTON.TabIndex = 2;
            this._serviceBUTTON.Text = "LEÁLLÍTÁS";
            this._serviceBUTTON.UseVisualStyleBackColor = true;
            this._serviceBUTTON.Click += new System.EventHandler(this._serviceBUTTON_Click);
            // 
            // _serviceLABEL
            // 
            this._serviceLABEL.AutoSize = true;
            this._serviceLABEL.Location = new System.Drawing.Point(191, 38);
            this._serviceLABEL.Name = "_serviceLABEL";
            this._serviceLABEL.Size = new System.Drawing.Size(96, 13);
            this._serviceLABEL.TabIndex = 3;
            this._serviceLABEL.Text = "A szolgáltatás FUT";
            // 
            // _lezár
            // 
            this._lezár.Location = new System.Drawing.Point(15, 142);
            this._lezár.Name = "_lezár";
            this._lezár.Size = new System.Drawing.Size(128, 20);
            this._lezár.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 126);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Lezár gomb színe";
            // 
            // FelhasznaloiBeallitasokForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1127, 467);
            this.Controls.Add(this.cbxFullScreen);
            this.Controls.Add(this._belsaviaFrissites);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._lezár);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txbKepekUtvonala);
            this.Controls.Add(this._lezarGomb);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.mentes);
            this.Name = "FelhasznaloiBeallitasokForm";
            this.Text = "Felhasználói beállítások";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button mentes;
        private System.Windows.Forms.CheckBox _cbxFelugroBevetelezes;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox _cbxFelugroTermekatkeres;
        private System.Windows.Forms.CheckBox _cbxFelugroBeerkezoRendeles;
        private System.Windows.Forms.CheckBox _cbxFelugroRaktarkozimozgas;
        private System.Windows.Forms.ColorDialog _CD;
        private System.Windows.Forms.Button _lezarGomb;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txbKepekUtvonala;
        private System.Windows.Forms.CheckBox _belsaviaFrissites;
        private System.Windows.Forms.CheckBox cbxFullScreen;
        private System.Windows.Forms.Label _serviceLABEL;
        private System.Windows.Forms.Button _serviceBUTTON;
        private System.Windows.Forms.TextBox _lezár;
        private System.Windows.Forms.Label label1;
    }
}
