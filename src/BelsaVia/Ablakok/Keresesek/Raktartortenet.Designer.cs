namespace BelsaVia.Ablakok.Keresesek
{
    partial class Raktartortenet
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.dtpDatumraIg = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpDatumraTol = new System.Windows.Forms.DateTimePicker();
            this.btnLekerdez = new System.Windows.Forms.Button();
            this._cbEvMegnevezese = new System.Windows.Forms.ComboBox();
            this.lblEvMegnevezes = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbRaktarak = new System.Windows.Forms.ComboBox();
            this.btnExport = new System.Windows.Forms.Button();
            this._dgv = new System.Windows.Forms.DataGridView();
            this._esemeny = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._esemeny);
            this.panel1.Controls.Add(this.dtpDatumraIg);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dtpDatumraTol);
            this.panel1.Controls.Add(this.btnLekerdez);
            this.panel1.Controls.Add(this._cbEvMegnevezese);
            this.panel1.Controls.Add(this.lblEvMegnevezes);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cbRaktarak);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1143, 72);
            this.panel1.TabIndex = 2;
            // 
            // dtpDatumraIg
            // 
            this.dtpDatumraIg.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatumraIg.Location = new System.Drawing.Point(323, 12);
            this.dtpDatumraIg.Name = "dtpDatumraIg";
            this.dtpDatumraIg.Size = new System.Drawing.Size(80, 20);
            this.dtpDatumraIg.TabIndex = 172;
            this.dtpDatumraIg.ValueChanged += new System.EventHandler(this.dtpDatumraIg_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(299, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 174;
            this.label1.Text = "-tól";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(404, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 13);
            this.label2.TabIndex = 173;
            this.label2.Text = "-ig";
            // 
            // dtpDatumraTol
            // 
            this.dtpDatumraTol.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatumraTol.Location = new System.Drawing.Point(218, 12);
            this.dtpDatumraTol.Name = "dtpDatumraTol";
            this.dtpDatumraTol.Size = new System.Drawing.Size(80, 20);
            this.dtpDatumraTol.TabIndex = 171;
            this.dtpDatumraTol.ValueChanged += new System.EventHandler(this.dtpDatumraTol_ValueChanged);
            // 
            // btnLekerdez
            // 
            this.btnLekerdez.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnLekerdez.Location = new System.Drawing.Point(481, 11);
            this.btnLekerdez.Name = "btnLekerdez";
            this.btnLekerdez.Size = new System.Drawing.Size(81, 50);
            this.btnLekerdez.TabIndex = 170;
            this.btnLekerdez.Text = "Lekérdez";
            this.btnLekerdez.UseVisualStyleBackColor = false;
            this.btnLekerdez.Click += new System.EventHandler(this.btnLekerdez_Click);
            // 
            // _cbEvMegnevezese
            // 
            this._cbEvMegnevezese.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbEvMegnevezese.FormattingEnabled = true;
            this._cbEvMegnevezese.Location = new System.Drawing.Point(59, 11);
            this._cbEvMegnevezese.Name = "_cbEvMegnevezese";
            this._cbEvMegnevezese.Size = new System.Drawing.Size(142, 21);
            this._cbEvMegnevezese.TabIndex = 169;
            // 
            // lblEvMegnevezes
            // 
            this.lblEvMegnevezes.AutoSize = true;
            this.lblEvMegnevezes.Location = new System.Drawing.Point(10, 16);
            this.lblEvMegnevezes.Name = "lblEvMegnevezes";
            this.lblEvMegnevezes.Size = new System.Drawing.Size(41, 13);
            this.lblEvMegnevezes.TabIndex = 168;
            this.lblEvMegnevezes.Text = "Zárt év";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 167;
            this.label3.Text = "Raktár";
            // 
            // cbRaktarak
            // 
            this.cbRaktarak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRaktarak.FormattingEnabled = true;
            this.cbRaktarak.Location = new System.Drawing.Point(59, 38);
            this.cbRaktarak.Name = "cbRaktarak";
            this.cbRaktarak.Size = new System.Drawing.Size(142, 21);
            this.cbRaktarak.TabIndex = 166;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnExport.Location = new System.Drawing.Point(957, 11);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(81, 50);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = false;
            // 
            // _dgv
            // 
            this._dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dgv.Location = new System.Drawing.Point(0, 72);
            this._dgv.Name = "_dgv";
            this._dgv.Size = new System.Drawing.Size(1143, 440);
            this._dgv.TabIndex = 3;
            // 
            // _esemeny
            // 
            this._esemeny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._esemeny.FormattingEnabled = true;
            this._esemeny.Location = new System.Drawing.Point(218, 38);
            this._esemeny.Name = "_esemeny";
            this._esemeny.Size = new System.Drawing.Size(185, 21);
            this._esemeny.TabIndex = 175;
            // 
            // Raktartortenet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1143, 512);
            this.Controls.Add(this._dgv);
            this.Controls.Add(this.panel1);
            this.Name = "Raktartortenet";
            this.Text = "Raktártörténet";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnLekerdez;
        private System.Windows.Forms.ComboBox _cbEvMegnevezese;
        private System.Windows.Forms.Label lblEvMegnevezes;
        private System.Windows.Forms.Label label3;
        protected System.Windows.Forms.ComboBox cbRaktarak;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.DataGridView _dgv;
        protected System.Windows.Forms.DateTimePicker dtpDatumraIg;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.DateTimePicker dtpDatumraTol;
        private System.Windows.Forms.ComboBox _esemeny;
    }
}
