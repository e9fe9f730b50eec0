namespace BelsaVia.Ablakok.Keresesek
{
    partial class datumraSzures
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
            this.btnKereses = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._panelTop = new System.Windows.Forms.Panel();
            this.ckbDatummal = new System.Windows.Forms.CheckBox();
            this.termekekKereseseGp1 = new BelsaVia.Controls.TermekekKereseseGp();
            this.btnExport = new System.Windows.Forms.Button();
            this.ckbTetelesen = new System.Windows.Forms.CheckBox();
            this.panelDgw = new System.Windows.Forms.Panel();
            this.termekDgw1 = new BelsaVia.Alaposztalyok.TermekDgw();
            this._panelTop.SuspendLayout();
            this.panelDgw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.termekDgw1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnKereses
            // 
            this.btnKereses.Location = new System.Drawing.Point(566, 115);
            this.btnKereses.Name = "btnKereses";
            this.btnKereses.Size = new System.Drawing.Size(75, 23);
            this.btnKereses.TabIndex = 2;
            this.btnKereses.Text = "Keresés";
            this.btnKereses.UseVisualStyleBackColor = true;
            this.btnKereses.Click += new System.EventHandler(this.btnKereses_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(105, 116);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(89, 20);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(273, 116);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(89, 20);
            this.dateTimePicker2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Kezdeti időpont:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Vég időpont:";
            // 
            // _panelTop
            // 
            this._panelTop.Controls.Add(this.ckbDatummal);
            this._panelTop.Controls.Add(this.termekekKereseseGp1);
            this._panelTop.Controls.Add(this.btnExport);
            this._panelTop.Controls.Add(this.ckbTetelesen);
            this._panelTop.Controls.Add(this.label1);
            this._panelTop.Controls.Add(this.label2);
            this._panelTop.Controls.Add(this.btnKereses);
            this._panelTop.Controls.Add(this.dateTimePicker1);
            this._panelTop.Controls.Add(this.dateTimePicker2);
            this._panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTop.Location = new System.Drawing.Point(0, 0);
            this._panelTop.Name = "_panelTop";
            this._panelTop.Size = new System.Drawing.Size(1063, 144);
            this._panelTop.TabIndex = 5;
            // 
            // ckbDatummal
            // 
            this.ckbDatummal.AutoSize = true;
            this.ckbDatummal.Checked = true;
            this.ckbDatummal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbDatummal.Location = new System.Drawing.Point(368, 119);
            this.ckbDatummal.Name = "ckbDatummal";
            this.ckbDatummal.Size = new System.Drawing.Size(73, 17);
            this.ckbDatummal.TabIndex = 158;
            this.ckbDatummal.Text = "Dátummal";
            this.ckbDatummal.UseVisualStyleBackColor = true;
            // 
            // termekekKereseseGp1
            // 
            this.termekekKereseseGp1.Location = new System.Drawing.Point(3, 3);
            this.termekekKereseseGp1.Name = "termekekKereseseGp1";
            this.termekekKereseseGp1.Size = new System.Drawing.Size(1052, 112);
            this.termekekKereseseGp1.TabIndex = 1;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(958, 115);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(97, 23);
            this.btnExport.TabIndex = 157;
            this.btnExport.Text = "Lista exportálása";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // ckbTetelesen
            // 
            this.ckbTetelesen.AutoSize = true;
            this.ckbTetelesen.Checked = true;
            this.ckbTetelesen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbTetelesen.Location = new System.Drawing.Point(448, 119);
            this.ckbTetelesen.Name = "ckbTetelesen";
            this.ckbTetelesen.Size = new System.Drawing.Size(111, 17);
            this.ckbTetelesen.TabIndex = 5;
            this.ckbTetelesen.Text = "Tételesen listázva";
            this.ckbTetelesen.UseVisualStyleBackColor = true;
            // 
            // panelDgw
            // 
            this.panelDgw.Controls.Add(this.termekDgw1);
            this.panelDgw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDgw.Location = new System.Drawing.Point(0, 144);
            this.panelDgw.Name = "panelDgw";
            this.panelDgw.Size = new System.Drawing.Size(1063, 413);
            this.panelDgw.TabIndex = 6;
            // 
            // termekDgw1
            // 
            this.termekDgw1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.termekDgw1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.termekDgw1.Location = new System.Drawing.Point(0, 0);
            this.termekDgw1.Name = "termekDgw1";
            this.termekDgw1.Size = new System.Drawing.Size(1063, 413);
            this.termekDgw1.TabIndex = 0;
            // 
            // datumraSzures
            // 
            this.AcceptButton = this.btnKereses;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1063, 557);
            this.Controls.Add(this.panelDgw);
            this.Controls.Add(this._panelTop);
            this.Name = "datumraSzures";
            this.Text = "lekerdezesekBevetelezesekListazasa";
            this._panelTop.ResumeLayout(false);
            this._panelTop.PerformLayout();
            this.panelDgw.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.termekDgw1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Button btnKereses;
        protected System.Windows.Forms.DateTimePicker dateTimePicker1;
        protected System.Windows.Forms.DateTimePicker dateTimePicker2;
        protected System.Windows.Forms.CheckBox ckbTetelesen;
        protected System.Windows.Forms.Panel _panelTop;
        private System.Windows.Forms.Button btnExport;
        private Controls.TermekekKereseseGp termekekKereseseGp1;
        protected Alaposztalyok.TermekDgw termekDgw1;
        protected System.Windows.Forms.Panel panelDgw;
        protected System.Windows.Forms.CheckBox ckbDatummal;
    }
}
