namespace BelsaVia.Ablakok.BizomanyiKihelyezesek.BIZK_UJ
{
    partial class BizPartnerbolRaktar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BizPartnerbolRaktar));
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txbPartner = new System.Windows.Forms.TextBox();
            this.btnPartnerKivalasztasa = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this._kihelyezesek = new System.Windows.Forms.Label();
            this._betoltes = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this._raktarNev = new System.Windows.Forms.TextBox();
            this._befejezes = new System.Windows.Forms.Button();
            this._raktar_letezik = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(682, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txbPartner);
            this.groupBox1.Controls.Add(this.btnPartnerKivalasztasa);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(15, 69);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(679, 103);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Első lépés, partner kiválasztása";
            // 
            // txbPartner
            // 
            this.txbPartner.Enabled = false;
            this.txbPartner.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txbPartner.Location = new System.Drawing.Point(162, 38);
            this.txbPartner.Name = "txbPartner";
            this.txbPartner.Size = new System.Drawing.Size(438, 35);
            this.txbPartner.TabIndex = 44;
            // 
            // btnPartnerKivalasztasa
            // 
            this.btnPartnerKivalasztasa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnPartnerKivalasztasa.Location = new System.Drawing.Point(36, 37);
            this.btnPartnerKivalasztasa.Name = "btnPartnerKivalasztasa";
            this.btnPartnerKivalasztasa.Size = new System.Drawing.Size(120, 36);
            this.btnPartnerKivalasztasa.TabIndex = 43;
            this.btnPartnerKivalasztasa.Text = "Partner kiválasztása";
            this.btnPartnerKivalasztasa.UseVisualStyleBackColor = true;
            this.btnPartnerKivalasztasa.Click += new System.EventHandler(this.btnPartnerKivalasztasa_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this._betoltes);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox2.Location = new System.Drawing.Point(15, 178);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(679, 232);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Második lépés, partnernél lévő készlet betöltése";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this._kihelyezesek);
            this.panel1.Location = new System.Drawing.Point(36, 80);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(637, 146);
            this.panel1.TabIndex = 1;
            // 
            // _kihelyezesek
            // 
            this._kihelyezesek.AutoSize = true;
            this._kihelyezesek.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._kihelyezesek.Location = new System.Drawing.Point(3, 4);
            this._kihelyezesek.Name = "_kihelyezesek";
            this._kihelyezesek.Size = new System.Drawing.Size(287, 13);
            this._kihelyezesek.TabIndex = 0;
            this._kihelyezesek.Text = "A készlet betöltéséhez válasszon ki egy Bizományi Partnert!";
            // 
            // _betoltes
            // 
            this._betoltes.Enabled = false;
            this._betoltes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._betoltes.Location = new System.Drawing.Point(36, 37);
            this._betoltes.Name = "_betoltes";
            this._betoltes.Size = new System.Drawing.Size(120, 37);
            this._betoltes.TabIndex = 0;
            this._betoltes.Text = "Készlet betöltése";
            this._betoltes.UseVisualStyleBackColor = true;
            this._betoltes.Click += new System.EventHandler(this._betoltes_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._raktar_letezik);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this._raktarNev);
            this.groupBox3.Controls.Add(this._befejezes);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox3.Location = new System.Drawing.Point(15, 416);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(679, 141);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Harmadik lépés, Bizományos Raktár létrehozása, Partnernél lévő áru visszahelyezése" +
    "";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label3.Location = new System.Drawing.Point(36, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 32);
            this.label3.TabIndex = 45;
            this.label3.Text = "Bizományos Raktár neve:";
            // 
            // _raktarNev
            // 
            this._raktarNev.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._raktarNev.Location = new System.Drawing.Point(162, 36);
            this._raktarNev.Name = "_raktarNev";
            this._raktarNev.Size = new System.Drawing.Size(438, 35);
            this._raktarNev.TabIndex = 44;
            this._raktarNev.TextChanged += new System.EventHandler(this._raktarNev_TextChanged);
            // 
            // _befejezes
            // 
            this._befejezes.Enabled = false;
            this._befejezes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._befejezes.Location = new System.Drawing.Point(36, 82);
            this._befejezes.Name = "_befejezes";
            this._befejezes.Size = new System.Drawing.Size(120, 37);
            this._befejezes.TabIndex = 0;
            this._befejezes.Text = "Befejezés";
            this._befejezes.UseVisualStyleBackColor = true;
            this._befejezes.Click += new System.EventHandler(this._befejezes_Click);
            // 
            // _raktar_letezik
            // 
            this._raktar_letezik.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._raktar_letezik.Location = new System.Drawing.Point(162, 82);
            this._raktar_letezik.Name = "_raktar_letezik";
            this._raktar_letezik.Size = new System.Drawing.Size(438, 32);
            this._raktar_letezik.TabIndex = 45;
            this._raktar_letezik.Text = "Már létezik ilyen nevű raktár. A készlet ebbe a raktárba lesz áthelyezve!";
            this._raktar_letezik.Visible = false;
            // 
            // BizPartnerbolRaktar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(975, 628);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Name = "BizPartnerbolRaktar";
            this.Text = "Bizományi Partnerből Raktár";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button _befejezes;
        protected System.Windows.Forms.TextBox txbPartner;
        protected System.Windows.Forms.Button btnPartnerKivalasztasa;
        private System.Windows.Forms.Button _betoltes;
        private System.Windows.Forms.Label _kihelyezesek;
        private System.Windows.Forms.Label label3;
        protected System.Windows.Forms.TextBox _raktarNev;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label _raktar_letezik;
    }
}
