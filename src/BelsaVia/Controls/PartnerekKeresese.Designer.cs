namespace BelsaVia.Controls
{
    partial class PartnerekKeresese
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

        #region Vezérlőelemek létrehozása

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new System.Windows.Forms.GroupBox();
            lblPartnercsoportok = new System.Windows.Forms.Label();
            cbPartnerCsoportok = new System.Windows.Forms.ComboBox();
            btnKereses = new System.Windows.Forms.Button();
            label14 = new System.Windows.Forms.Label();
            btnTorol = new System.Windows.Forms.Button();
            lblTulcsordulas = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            btnExport = new System.Windows.Forms.Button();
            txbMegjegyzes = new System.Windows.Forms.TextBox();
            btnKivalaszt = new System.Windows.Forms.Button();
            label25 = new System.Windows.Forms.Label();
            ckbAtutalassalFizethet = new System.Windows.Forms.CheckBox();
            txbVaros = new System.Windows.Forms.TextBox();
            chbCimlistabanSzerepel = new System.Windows.Forms.CheckBox();
            txbIrszam = new System.Windows.Forms.TextBox();
            txbEmail = new System.Windows.Forms.TextBox();
            label24 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            txbFax = new System.Windows.Forms.TextBox();
            ckbArkategoria = new System.Windows.Forms.CheckedListBox();
            txbOrszag = new System.Windows.Forms.TextBox();
            label23 = new System.Windows.Forms.Label();
            txbPartnerNev = new System.Windows.Forms.TextBox();
            txbTelefonszam = new System.Windows.Forms.TextBox();
            label22 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            txbUtcaHazszam = new System.Windows.Forms.TextBox();
            txbMobilszam = new System.Windows.Forms.TextBox();
            txbKapcsolattarto = new System.Windows.Forms.TextBox();
            chbBizomanyi = new System.Windows.Forms.CheckBox();
            btnModosit = new System.Windows.Forms.Button();
            chbGyarto = new System.Windows.Forms.CheckBox();
            label20 = new System.Windows.Forms.Label();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(lblPartnercsoportok);
            groupBox1.Controls.Add(cbPartnerCsoportok);
            groupBox1.Controls.Add(btnKereses);
            groupBox1.Controls.Add(label14);
            groupBox1.Controls.Add(btnTorol);
            groupBox1.Controls.Add(lblTulcsordulas);
            groupBox1.Controls.Add(label26);
            groupBox1.Controls.Add(btnExport);
            groupBox1.Controls.Add(txbMegjegyzes);
            groupBox1.Controls.Add(btnKivalaszt);
            groupBox1.Controls.Add(label25);
            groupBox1.Controls.Add(ckbAtutalassalFizethet);
            groupBox1.Controls.Add(txbVaros);
            groupBox1.Controls.Add(chbCimlistabanSzerepel);
            groupBox1.Controls.Add(txbIrszam);
            groupBox1.Controls.Add(txbEmail);
            groupBox1.Controls.Add(label24);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(txbFax);
            groupBox1.Controls.Add(ckbArkategoria);
            groupBox1.Controls.Add(txbOrszag);
            groupBox1.Controls.Add(label23);
            groupBox1.Controls.Add(txbPartnerNev);
            groupBox1.Controls.Add(txbTelefonszam);
            groupBox1.Controls.Add(label22);
            groupBox1.Controls.Add(label16);
            groupBox1.Controls.Add(label21);
            groupBox1.Controls.Add(label17);
            groupBox1.Controls.Add(txbUtcaHazszam);
            groupBox1.Controls.Add(txbMobilszam);
            groupBox1.Controls.Add(txbKapcsolattarto);
            groupBox1.Controls.Add(chbBizomanyi);
            groupBox1.Controls.Add(btnModosit);
            groupBox1.Controls.Add(chbGyarto);
            groupBox1.Controls.Add(label20);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            groupBox1.Location = new System.Drawing.Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(1181, 148);
            groupBox1.TabIndex = 180;
            groupBox1.TabStop = false;
            groupBox1.Text = "Partnerek keresése";
            // 
            // lblPartnercsoportok
            // 
            lblPartnercsoportok.AutoSize = true;
            lblPartnercsoportok.Location = new System.Drawing.Point(272, 122);
            lblPartnercsoportok.Name = "lblPartnercsoportok";
            lblPartnercsoportok.Size = new System.Drawing.Size(88, 13);
            lblPartnercsoportok.TabIndex = 179;
            lblPartnercsoportok.Text = "Partnercsoportok";
            // 
            // cbPartnerCsoportok
            // 
            cbPartnerCsoportok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbPartnerCsoportok.FormattingEnabled = true;
            cbPartnerCsoportok.Location = new System.Drawing.Point(363, 120);
            cbPartnerCsoportok.Name = "cbPartnerCsoportok";
            cbPartnerCsoportok.Size = new System.Drawing.Size(161, 21);
            cbPartnerCsoportok.TabIndex = 159;
            // 
            // btnKereses
            // 
            btnKereses.BackColor = System.Drawing.Color.DarkSeaGreen;
            btnKereses.Location = new System.Drawing.Point(528, 99);
            btnKereses.Name = "btnKereses";
            btnKereses.Size = new System.Drawing.Size(84, 45);
            btnKereses.TabIndex = 165;
            btnKereses.Text = "Keresés";
            btnKereses.UseVisualStyleBackColor = false;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(12, 14);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(68, 13);
            label14.TabIndex = 166;
            label14.Text = "Partner neve";
            // 
            // btnTorol
            // 
            btnTorol.Location = new System.Drawing.Point(1039, 69);
            btnTorol.Name = "btnTorol";
            btnTorol.Size = new System.Drawing.Size(101, 28);
            btnTorol.TabIndex = 162;
            btnTorol.Text = "Töröl";
            btnTorol.UseVisualStyleBackColor = true;
            // 
            // lblTulcsordulas
            // 
            lblTulcsordulas.AutoSize = true;
            lblTulcsordulas.ForeColor = System.Drawing.Color.Red;
            lblTulcsordulas.Location = new System.Drawing.Point(614, 83);
            lblTulcsordulas.Name = "lblTulcsordulas";
            lblTulcsordulas.Size = new System.Drawing.Size(85, 13);
            lblTulcsordulas.TabIndex = 178;
            lblTulcsordulas.Text = "A lista nem teljes";
            lblTulcsordulas.Visible = false;
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new System.Drawing.Point(13, 36);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(63, 13);
            label26.TabIndex = 167;
            label26.Text = "Megjegyzés";
            // 
            // btnExport
            // 
            btnExport.Location = new System.Drawing.Point(1039, 98);
            btnExport.Name = "btnExport";
            btnExport.Size = new System.Drawing.Size(101, 45);
            btnExport.TabIndex = 161;
            btnExport.Text = "Export";
            btnExport.UseVisualStyleBackColor = true;
            // 
            // txbMegjegyzes
            // 
            txbMegjegyzes.Location = new System.Drawing.Point(94, 35);
            txbMegjegyzes.Name = "txbMegjegyzes";
            txbMegjegyzes.Size = new System.Drawing.Size(171, 20);
            txbMegjegyzes.TabIndex = 145;
            // 
            // btnKivalaszt
            // 
            btnKivalaszt.Location = new System.Drawing.Point(702, 99);
            btnKivalaszt.Name = "btnKivalaszt";
            btnKivalaszt.Size = new System.Drawing.Size(86, 45);
            btnKivalaszt.TabIndex = 163;
            btnKivalaszt.Text = "Kiválaszt";
            btnKivalaszt.UseVisualStyleBackColor = true;
            btnKivalaszt.Click += btnKivalaszt_Click;
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new System.Drawing.Point(272, 81);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(88, 13);
            label25.TabIndex = 173;
            label25.Text = "Partnerazonosító";
            // 
            // ckbAtutalassalFizethet
            // 
            ckbAtutalassalFizethet.AutoSize = true;
            ckbAtutalassalFizethet.Location = new System.Drawing.Point(531, 17);
            ckbAtutalassalFizethet.Name = "ckbAtutalassalFizethet";
            ckbAtutalassalFizethet.Size = new System.Drawing.Size(155, 17);
            ckbAtutalassalFizethet.TabIndex = 155;
            ckbAtutalassalFizethet.Text = "Csak ha átutalással fizethet";
            ckbAtutalassalFizethet.UseVisualStyleBackColor = true;
            // 
            // txbVaros
            // 
            txbVaros.Location = new System.Drawing.Point(94, 77);
            txbVaros.Name = "txbVaros";
            txbVaros.Size = new System.Drawing.Size(171, 20);
            txbVaros.TabIndex = 147;
            // 
            // chbCimlistabanSzerepel
            // 
            chbCimlistabanSzerepel.AutoSize = true;
            chbCimlistabanSzerepel.Location = new System.Drawing.Point(531, 51);
            chbCimlistabanSzerepel.Name = "chbCimlistabanSzerepel";
            chbCimlistabanSzerepel.Size = new System.Drawing.Size(164, 17);
            chbCimlistabanSzerepel.TabIndex = 158;
            chbCimlistabanSzerepel.Text = "Csak ha címlistában szerepel";
            chbCimlistabanSzerepel.UseVisualStyleBackColor = true;
            // 
            // txbIrszam
            // 
            txbIrszam.Location = new System.Drawing.Point(94, 98);
            txbIrszam.Name = "txbIrszam";
            txbIrszam.Size = new System.Drawing.Size(171, 20);
            txbIrszam.TabIndex = 148;
            // 
            // txbEmail
            // 
            txbEmail.Location = new System.Drawing.Point(363, 99);
            txbEmail.Name = "txbEmail";
            txbEmail.Size = new System.Drawing.Size(161, 20);
            txbEmail.TabIndex = 154;
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(272, 40);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(50, 13);
            label24.TabIndex = 174;
            label24.Text = "Adószám";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(272, 102);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(35, 13);
            label1.TabIndex = 177;
            label1.Text = "E-mail";
            // 
            // txbFax
            // 
            txbFax.Location = new System.Drawing.Point(363, 78);
            txbFax.Name = "txbFax";
            txbFax.Size = new System.Drawing.Size(161, 20);
            txbFax.TabIndex = 153;
            // 
            // ckbArkategoria
            // 
            ckbArkategoria.CheckOnClick = true;
            ckbArkategoria.FormattingEnabled = true;
            ckbArkategoria.Location = new System.Drawing.Point(794, 11);
            ckbArkategoria.Name = "ckbArkategoria";
            ckbArkategoria.Size = new System.Drawing.Size(239, 124);
            ckbArkategoria.TabIndex = 160;
            // 
            // txbOrszag
            // 
            txbOrszag.Location = new System.Drawing.Point(94, 56);
            txbOrszag.Name = "txbOrszag";
            txbOrszag.Size = new System.Drawing.Size(171, 20);
            txbOrszag.TabIndex = 146;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(272, 62);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(75, 13);
            label23.TabIndex = 168;
            label23.Text = "Kapcsolattartó";
            // 
            // txbPartnerNev
            // 
            txbPartnerNev.Location = new System.Drawing.Point(94, 14);
            txbPartnerNev.Name = "txbPartnerNev";
            txbPartnerNev.Size = new System.Drawing.Size(171, 20);
            txbPartnerNev.TabIndex = 144;
            // 
            // txbTelefonszam
            // 
            txbTelefonszam.Location = new System.Drawing.Point(363, 15);
            txbTelefonszam.Name = "txbTelefonszam";
            txbTelefonszam.Size = new System.Drawing.Size(161, 20);
            txbTelefonszam.TabIndex = 150;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(12, 122);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(77, 13);
            label22.TabIndex = 172;
            label22.Text = "Utca, házszám";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(13, 79);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(34, 13);
            label16.TabIndex = 171;
            label16.Text = "Város";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(13, 58);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(53, 13);
            label21.TabIndex = 175;
            label21.Text = "Besorolás";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(13, 98);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(67, 13);
            label17.TabIndex = 170;
            label17.Text = "Irányítószám";
            // 
            // txbUtcaHazszam
            // 
            txbUtcaHazszam.Location = new System.Drawing.Point(94, 119);
            txbUtcaHazszam.Name = "txbUtcaHazszam";
            txbUtcaHazszam.Size = new System.Drawing.Size(171, 20);
            txbUtcaHazszam.TabIndex = 149;
            // 
            // txbMobilszam
            // 
            txbMobilszam.Location = new System.Drawing.Point(363, 36);
            txbMobilszam.Name = "txbMobilszam";
            txbMobilszam.Size = new System.Drawing.Size(161, 20);
            txbMobilszam.TabIndex = 151;
            // 
            // txbKapcsolattarto
            // 
            txbKapcsolattarto.Location = new System.Drawing.Point(363, 57);
            txbKapcsolattarto.Name = "txbKapcsolattarto";
            txbKapcsolattarto.Size = new System.Drawing.Size(161, 20);
            txbKapcsolattarto.TabIndex = 152;
            // 
            // chbBizomanyi
            // 
            chbBizomanyi.AutoSize = true;
            chbBizomanyi.Location = new System.Drawing.Point(531, 69);
            chbBizomanyi.Name = "chbBizomanyi";
            chbBizomanyi.Size = new System.Drawing.Size(114, 17);
            chbBizomanyi.TabIndex = 157;
            chbBizomanyi.Text = "Csak ha bizományi";
            chbBizomanyi.UseVisualStyleBackColor = true;
            // 
            // btnModosit
            // 
            btnModosit.Location = new System.Drawing.Point(613, 99);
            btnModosit.Name = "btnModosit";
            btnModosit.Size = new System.Drawing.Size(88, 45);
            btnModosit.TabIndex = 164;
            btnModosit.Text = "Partner adatlapja";
            btnModosit.UseVisualStyleBackColor = true;
            // 
            // chbGyarto
            // 
            chbGyarto.AutoSize = true;
            chbGyarto.Location = new System.Drawing.Point(531, 34);
            chbGyarto.Name = "chbGyarto";
            chbGyarto.Size = new System.Drawing.Size(113, 17);
            chbGyarto.TabIndex = 156;
            chbGyarto.Text = "Csak ha beszállító";
            chbGyarto.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(272, 18);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(75, 13);
            label20.TabIndex = 169;
            label20.Text = "Tel./fax./mob.";
            // 
            // PartnerekKeresese
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupBox1);
            Name = "PartnerekKeresese";
            Size = new System.Drawing.Size(1181, 167);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        public System.Windows.Forms.Label lblPartnercsoportok;
        public System.Windows.Forms.ComboBox cbPartnerCsoportok;
        public System.Windows.Forms.Button btnKereses;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.Button btnTorol;
        public System.Windows.Forms.Label lblTulcsordulas;
        public System.Windows.Forms.Label label26;
        public System.Windows.Forms.Button btnExport;
        public System.Windows.Forms.TextBox txbMegjegyzes;
        public System.Windows.Forms.Button btnKivalaszt;
        public System.Windows.Forms.Label label25;
        public System.Windows.Forms.CheckBox ckbAtutalassalFizethet;
        public System.Windows.Forms.TextBox txbVaros;
        public System.Windows.Forms.CheckBox chbCimlistabanSzerepel;
        public System.Windows.Forms.TextBox txbIrszam;
        public System.Windows.Forms.TextBox txbEmail;
        public System.Windows.Forms.Label label24;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txbFax;
        public System.Windows.Forms.CheckedListBox ckbArkategoria;
        public System.Windows.Forms.TextBox txbOrszag;
        public System.Windows.Forms.Label label23;
        public System.Windows.Forms.TextBox txbPartnerNev;
        public System.Windows.Forms.TextBox txbTelefonszam;
        public System.Windows.Forms.Label label22;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label label21;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox txbUtcaHazszam;
        public System.Windows.Forms.TextBox txbMobilszam;
        public System.Windows.Forms.TextBox txbKapcsolattarto;
        public System.Windows.Forms.CheckBox chbBizomanyi;
        public System.Windows.Forms.Button btnModosit;
        public System.Windows.Forms.CheckBox chbGyarto;
        public System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
