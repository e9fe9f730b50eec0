namespace BelsaVia.Ablakok.EgyebMuveletek
{
    partial class LeltarAdatgyujtorol
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        protected System.Windows.Forms.TextBox txbAzonosito;
        private System.Windows.Forms.DataGridView _dgv;
        private System.Windows.Forms.PictureBox _pbKep;
        private System.Windows.Forms.Label _lblNincsIlyenTermek;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox _txbMennyiseg;
        private System.Windows.Forms.Button _beszurasRaktarba;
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
            this.txbAzonosito = new System.Windows.Forms.TextBox();
            this._dgv = new System.Windows.Forms.DataGridView();
            this._pbKep = new System.Windows.Forms.PictureBox();
            this._lblNincsIlyenTermek = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this._beszurasRaktarba = new System.Windows.Forms.Button();
            this._cbxRaktar = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._txbMennyiseg = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this._dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbKep)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(159, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(222, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Termék azonosító (cikkszám vagy vonalkód):";
            // 
            // txbAzonosito
            // 
            this.txbAzonosito.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txbAzonosito.Location = new System.Drawing.Point(159, 124);
            this.txbAzonosito.Name = "txbAzonosito";
            this.txbAzonosito.Size = new System.Drawing.Size(358, 29);
            this.txbAzonosito.TabIndex = 5;
            this.txbAzonosito.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbAzonosito_KeyDown);
            // 
            // _dgv
            // 
            this._dgv.AllowUserToAddRows = false;
            this._dgv.AllowUserToDeleteRows = false;
            this._dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dgv.Location = new System.Drawing.Point(0, 158);
            this._dgv.Name = "_dgv";
            this._dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgv.Size = new System.Drawing.Size(1128, 548);
            this._dgv.TabIndex = 7;
            this._dgv.SelectionChanged += new System.EventHandler(this._dgv_SelectionChanged);
            // 
            // _pbKep
            // 
            this._pbKep.Location = new System.Drawing.Point(3, 3);
            this._pbKep.Name = "_pbKep";
            this._pbKep.Size = new System.Drawing.Size(150, 150);
            this._pbKep.TabIndex = 8;
            this._pbKep.TabStop = false;
            // 
            // _lblNincsIlyenTermek
            // 
            this._lblNincsIlyenTermek.AutoSize = true;
            this._lblNincsIlyenTermek.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._lblNincsIlyenTermek.ForeColor = System.Drawing.Color.Red;
            this._lblNincsIlyenTermek.Location = new System.Drawing.Point(156, 39);
            this._lblNincsIlyenTermek.Name = "_lblNincsIlyenTermek";
            this._lblNincsIlyenTermek.Size = new System.Drawing.Size(263, 31);
            this._lblNincsIlyenTermek.TabIndex = 9;
            this._lblNincsIlyenTermek.Text = "Nincs ilyen termék!";
            this._lblNincsIlyenTermek.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._beszurasRaktarba);
            this.panel1.Controls.Add(this._cbxRaktar);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this._txbMennyiseg);
            this.panel1.Controls.Add(this._pbKep);
            this.panel1.Controls.Add(this._lblNincsIlyenTermek);
            this.panel1.Controls.Add(this.txbAzonosito);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1128, 158);
            this.panel1.TabIndex = 10;
            // 
            // _beszurasRaktarba
            // 
            this._beszurasRaktarba.Location = new System.Drawing.Point(793, 124);
            this._beszurasRaktarba.Name = "_beszurasRaktarba";
            this._beszurasRaktarba.Size = new System.Drawing.Size(75, 30);
            this._beszurasRaktarba.TabIndex = 163;
            this._beszurasRaktarba.Text = "Beszúrás";
            this._beszurasRaktarba.UseVisualStyleBackColor = true;
            this._beszurasRaktarba.Click += new System.EventHandler(this._beszurasRaktarba_Click);
            // 
            // _cbxRaktar
            // 
            this._cbxRaktar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbxRaktar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._cbxRaktar.FormattingEnabled = true;
            this._cbxRaktar.Location = new System.Drawing.Point(607, 125);
            this._cbxRaktar.Name = "_cbxRaktar";
            this._cbxRaktar.Size = new System.Drawing.Size(176, 28);
            this._cbxRaktar.TabIndex = 162;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(604, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Beszúrás az alábbi raktárba:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(531, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Mennyiség";
            // 
            // _txbMennyiseg
            // 
            this._txbMennyiseg.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this._txbMennyiseg.Location = new System.Drawing.Point(532, 124);
            this._txbMennyiseg.Name = "_txbMennyiseg";
            this._txbMennyiseg.Size = new System.Drawing.Size(63, 29);
            this._txbMennyiseg.TabIndex = 10;
            this._txbMennyiseg.Text = "1";
            // 
            // LeltarAdatgyujtorol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1128, 706);
            this.Controls.Add(this._dgv);
            this.Controls.Add(this.panel1);
            this.Name = "LeltarAdatgyujtorol";
            this.Text = "Leltár adatgyűjtőről";
            this.Load += new System.EventHandler(this.LeltarAdatgyujtorol_Load);
            ((System.ComponentModel.ISupportInitialize)(this._dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbKep)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        public System.Windows.Forms.ComboBox _cbxRaktar;
        private System.Windows.Forms.Label label3;
        #endregion
    }
}
