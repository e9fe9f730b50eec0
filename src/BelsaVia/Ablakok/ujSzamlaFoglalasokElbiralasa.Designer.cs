namespace BelsaVia.Ablakok
{
    partial class ujSzamlaFoglalasokElbiralasa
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
            this.components = new System.ComponentModel.Container();
            this.lblKivalsztottPartnerAzAlabbi = new System.Windows.Forms.Label();
            this.btnTovabb = new System.Windows.Forms.Button();
            this.dgwTetelek = new System.Windows.Forms.DataGridView();
            this.felhasznal = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.eldob = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cikkszam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblOra = new System.Windows.Forms.Label();
            this.ckbMindentFelhasznal = new System.Windows.Forms.CheckBox();
            this.ckbMindentEldob = new System.Windows.Forms.CheckBox();
            this.cbRaktar = new System.Windows.Forms.ComboBox();
            this.lblRaktar = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgwTetelek)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblKivalsztottPartnerAzAlabbi
            // 
            this.lblKivalsztottPartnerAzAlabbi.AutoSize = true;
            this.lblKivalsztottPartnerAzAlabbi.Location = new System.Drawing.Point(340, 9);
            this.lblKivalsztottPartnerAzAlabbi.Name = "lblKivalsztottPartnerAzAlabbi";
            this.lblKivalsztottPartnerAzAlabbi.Size = new System.Drawing.Size(273, 13);
            this.lblKivalsztottPartnerAzAlabbi.TabIndex = 0;
            this.lblKivalsztottPartnerAzAlabbi.Text = "A kiválasztott partner az alábbi foglalásokkal rendelkezik";
            // 
            // btnTovabb
            // 
            this.btnTovabb.Location = new System.Drawing.Point(374, 1);
            this.btnTovabb.Name = "btnTovabb";
            this.btnTovabb.Size = new System.Drawing.Size(75, 23);
            this.btnTovabb.TabIndex = 2;
            this.btnTovabb.Text = "Tovább";
            this.btnTovabb.UseVisualStyleBackColor = true;
            this.btnTovabb.Click += new System.EventHandler(this.btnTovabb_Click);
            // 
            // dgwTetelek
            // 
            this.dgwTetelek.AllowUserToAddRows = false;
            this.dgwTetelek.AllowUserToDeleteRows = false;
            this.dgwTetelek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwTetelek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.felhasznal,
            this.eldob,
            this.cikkszam});
            this.dgwTetelek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwTetelek.Location = new System.Drawing.Point(0, 41);
            this.dgwTetelek.Name = "dgwTetelek";
            this.dgwTetelek.Size = new System.Drawing.Size(674, 487);
            this.dgwTetelek.TabIndex = 1;
            // 
            // felhasznal
            // 
            this.felhasznal.HeaderText = "Felhasznál";
            this.felhasznal.Name = "felhasznal";
            this.felhasznal.Width = 50;
            // 
            // eldob
            // 
            this.eldob.HeaderText = "Eldob";
            this.eldob.Name = "eldob";
            this.eldob.Width = 50;
            // 
            // cikkszam
            // 
            this.cikkszam.HeaderText = "Cikkszám";
            this.cikkszam.Name = "cikkszam";
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblOra
            // 
            this.lblOra.AutoSize = true;
            this.lblOra.Location = new System.Drawing.Point(628, 9);
            this.lblOra.Name = "lblOra";
            this.lblOra.Size = new System.Drawing.Size(34, 13);
            this.lblOra.TabIndex = 3;
            this.lblOra.Text = "30:00";
            // 
            // ckbMindentFelhasznal
            // 
            this.ckbMindentFelhasznal.AutoSize = true;
            this.ckbMindentFelhasznal.Location = new System.Drawing.Point(14, 8);
            this.ckbMindentFelhasznal.Name = "ckbMindentFelhasznal";
            this.ckbMindentFelhasznal.Size = new System.Drawing.Size(114, 17);
            this.ckbMindentFelhasznal.TabIndex = 4;
            this.ckbMindentFelhasznal.Text = "Mindent felhasznál";
            this.ckbMindentFelhasznal.UseVisualStyleBackColor = true;
            this.ckbMindentFelhasznal.CheckedChanged += new System.EventHandler(this.ckbMindentFelhasznal_CheckedChanged);
            // 
            // ckbMindentEldob
            // 
            this.ckbMindentEldob.AutoSize = true;
            this.ckbMindentEldob.Location = new System.Drawing.Point(129, 8);
            this.ckbMindentEldob.Name = "ckbMindentEldob";
            this.ckbMindentEldob.Size = new System.Drawing.Size(93, 17);
            this.ckbMindentEldob.TabIndex = 5;
            this.ckbMindentEldob.Text = "Mindent eldob";
            this.ckbMindentEldob.UseVisualStyleBackColor = true;
            this.ckbMindentEldob.CheckedChanged += new System.EventHandler(this.ckbMindentEldob_CheckedChanged);
            // 
            // cbRaktar
            // 
            this.cbRaktar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRaktar.FormattingEnabled = true;
            this.cbRaktar.Location = new System.Drawing.Point(57, 3);
            this.cbRaktar.Name = "cbRaktar";
            this.cbRaktar.Size = new System.Drawing.Size(121, 21);
            this.cbRaktar.TabIndex = 6;
            this.cbRaktar.Visible = false;
            // 
            // lblRaktar
            // 
            this.lblRaktar.AutoSize = true;
            this.lblRaktar.Location = new System.Drawing.Point(12, 6);
            this.lblRaktar.Name = "lblRaktar";
            this.lblRaktar.Size = new System.Drawing.Size(39, 13);
            this.lblRaktar.TabIndex = 7;
            this.lblRaktar.Text = "Raktár";
            this.lblRaktar.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ckbMindentEldob);
            this.panel1.Controls.Add(this.ckbMindentFelhasznal);
            this.panel1.Controls.Add(this.lblOra);
            this.panel1.Controls.Add(this.lblKivalsztottPartnerAzAlabbi);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(674, 41);
            this.panel1.TabIndex = 8;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblRaktar);
            this.panel2.Controls.Add(this.cbRaktar);
            this.panel2.Controls.Add(this.btnTovabb);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 528);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(674, 42);
            this.panel2.TabIndex = 9;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Cikkszám";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // ujSzamlaFoglalasokElbiralasa
            // 
            this.AcceptButton = this.btnTovabb;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 570);
            this.Controls.Add(this.dgwTetelek);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ujSzamlaFoglalasokElbiralasa";
            this.Text = "Foglalások elbírálása";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ujSzamlaFoglalasokElbiralasa_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgwTetelek)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        protected System.Windows.Forms.Label lblKivalsztottPartnerAzAlabbi;
        protected System.Windows.Forms.Button btnTovabb;
        private System.Windows.Forms.DataGridView dgwTetelek;
        private System.Windows.Forms.DataGridViewCheckBoxColumn felhasznal;
        private System.Windows.Forms.DataGridViewCheckBoxColumn eldob;
        private System.Windows.Forms.DataGridViewTextBoxColumn cikkszam;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        protected System.Windows.Forms.Label lblOra;
        protected System.Windows.Forms.CheckBox ckbMindentFelhasznal;
        protected System.Windows.Forms.CheckBox ckbMindentEldob;
        protected System.Windows.Forms.ComboBox cbRaktar;
        protected System.Windows.Forms.Label lblRaktar;
        protected System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}
