namespace BelsaVia.Ablakok.Termekek
{
    partial class KereseseBase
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
            this.btnExport = new System.Windows.Forms.Button();
            this.btnBetolt = new System.Windows.Forms.Button();
            this.btnTermekAdatlapja = new System.Windows.Forms.Button();
            this.btnTermekTorlese = new System.Windows.Forms.Button();
            this.termekDgw1 = new BelsaVia.Alaposztalyok.TermekDgw();
            this.termekekKereseseGp1 = new BelsaVia.Controls.TermekekKereseseGp();
            ((System.ComponentModel.ISupportInitialize)(this.termekDgw1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(736, 77);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(45, 20);
            this.btnExport.TabIndex = 157;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.BtnExportClick);
            // 
            // btnBetolt
            // 
            this.btnBetolt.Location = new System.Drawing.Point(570, 55);
            this.btnBetolt.Name = "btnBetolt";
            this.btnBetolt.Size = new System.Drawing.Size(55, 20);
            this.btnBetolt.TabIndex = 158;
            this.btnBetolt.Text = "Betölt";
            this.btnBetolt.UseVisualStyleBackColor = true;
            this.btnBetolt.Visible = false;
            // 
            // btnTermekAdatlapja
            // 
            this.btnTermekAdatlapja.Location = new System.Drawing.Point(631, 55);
            this.btnTermekAdatlapja.Name = "btnTermekAdatlapja";
            this.btnTermekAdatlapja.Size = new System.Drawing.Size(99, 20);
            this.btnTermekAdatlapja.TabIndex = 159;
            this.btnTermekAdatlapja.Tag = "";
            this.btnTermekAdatlapja.Text = "Termék adatlapja";
            this.btnTermekAdatlapja.UseVisualStyleBackColor = true;
            this.btnTermekAdatlapja.Click += new System.EventHandler(this.BtnTermekAdatlapjaClick);
            // 
            // btnTermekTorlese
            // 
            this.btnTermekTorlese.ForeColor = System.Drawing.Color.Red;
            this.btnTermekTorlese.Location = new System.Drawing.Point(736, 55);
            this.btnTermekTorlese.Name = "btnTermekTorlese";
            this.btnTermekTorlese.Size = new System.Drawing.Size(45, 20);
            this.btnTermekTorlese.TabIndex = 160;
            this.btnTermekTorlese.Tag = "";
            this.btnTermekTorlese.Text = "Töröl";
            this.btnTermekTorlese.UseVisualStyleBackColor = true;
            this.btnTermekTorlese.Click += new System.EventHandler(this.BtnTermekTorleseClick);
            // 
            // termekDgw1
            // 
            this.termekDgw1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.termekDgw1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.termekDgw1.Location = new System.Drawing.Point(0, 113);
            this.termekDgw1.Name = "termekDgw1";
            this.termekDgw1.Size = new System.Drawing.Size(976, 479);
            this.termekDgw1.TabIndex = 1;
            // 
            // termekekKereseseGp1
            // 
            this.termekekKereseseGp1.Dock = System.Windows.Forms.DockStyle.Top;
            this.termekekKereseseGp1.Location = new System.Drawing.Point(0, 0);
            this.termekekKereseseGp1.Name = "termekekKereseseGp1";
            this.termekekKereseseGp1.Size = new System.Drawing.Size(976, 113);
            this.termekekKereseseGp1.TabIndex = 0;
            // 
            // KereseseBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 592);
            this.Controls.Add(this.btnTermekTorlese);
            this.Controls.Add(this.btnTermekAdatlapja);
            this.Controls.Add(this.btnBetolt);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.termekDgw1);
            this.Controls.Add(this.termekekKereseseGp1);
            this.Name = "KereseseBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TermekekKereseseBase";
            ((System.ComponentModel.ISupportInitialize)(this.termekDgw1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public BelsaVia.Controls.TermekekKereseseGp termekekKereseseGp1;
        public BelsaVia.Alaposztalyok.TermekDgw termekDgw1;
        public System.Windows.Forms.Button btnExport;
        public System.Windows.Forms.Button btnBetolt;
        public System.Windows.Forms.Button btnTermekAdatlapja;
        public System.Windows.Forms.Button btnTermekTorlese;
    }
}
