namespace BelsaVia.Ablakok.ujSzamla
{
    internal partial class HelyesbitoSzamla
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private BelsaVia.Controls.SzamlatetelModositoDgw szamlatetelModositoDgw2;
        private System.Windows.Forms.Button btnMegse;
        private System.Windows.Forms.Button btnLezar;
        protected System.Windows.Forms.Label lbPeldanyszam;
        private System.Windows.Forms.NumericUpDown nudPeldanyszam;
        protected System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker _dtpTeljesites;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.nudPeldanyszam = new System.Windows.Forms.NumericUpDown();
            this.lbPeldanyszam = new System.Windows.Forms.Label();
            this.btnMegse = new System.Windows.Forms.Button();
            this.btnLezar = new System.Windows.Forms.Button();
            this.szamlatetelModositoDgw2 = new BelsaVia.Controls.SzamlatetelModositoDgw();
            this._dtpTeljesites = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeldanyszam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.szamlatetelModositoDgw2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this._dtpTeljesites);
            this.panel1.Controls.Add(this.nudPeldanyszam);
            this.panel1.Controls.Add(this.lbPeldanyszam);
            this.panel1.Controls.Add(this.btnMegse);
            this.panel1.Controls.Add(this.btnLezar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 372);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(761, 100);
            this.panel1.TabIndex = 1;
            // 
            // nudPeldanyszam
            // 
            this.nudPeldanyszam.Location = new System.Drawing.Point(357, 9);
            this.nudPeldanyszam.Name = "nudPeldanyszam";
            this.nudPeldanyszam.Size = new System.Drawing.Size(36, 20);
            this.nudPeldanyszam.TabIndex = 113;
            // 
            // lbPeldanyszam
            // 
            this.lbPeldanyszam.AutoSize = true;
            this.lbPeldanyszam.Location = new System.Drawing.Point(282, 11);
            this.lbPeldanyszam.Name = "lbPeldanyszam";
            this.lbPeldanyszam.Size = new System.Drawing.Size(69, 13);
            this.lbPeldanyszam.TabIndex = 112;
            this.lbPeldanyszam.Text = "Példányszám";
            // 
            // btnMegse
            // 
            this.btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMegse.Location = new System.Drawing.Point(425, 6);
            this.btnMegse.Name = "btnMegse";
            this.btnMegse.Size = new System.Drawing.Size(75, 23);
            this.btnMegse.TabIndex = 1;
            this.btnMegse.Text = "Mégse";
            this.btnMegse.UseVisualStyleBackColor = true;
            // 
            // btnLezar
            // 
            this.btnLezar.Location = new System.Drawing.Point(506, 6);
            this.btnLezar.Name = "btnLezar";
            this.btnLezar.Size = new System.Drawing.Size(75, 23);
            this.btnLezar.TabIndex = 0;
            this.btnLezar.Text = "Lezár";
            this.btnLezar.UseVisualStyleBackColor = true;
            this.btnLezar.Click += new System.EventHandler(this.BtnLezarClick);
            // 
            // szamlatetelModositoDgw2
            // 
            this.szamlatetelModositoDgw2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.szamlatetelModositoDgw2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.szamlatetelModositoDgw2.Location = new System.Drawing.Point(0, 0);
            this.szamlatetelModositoDgw2.Name = "szamlatetelModositoDgw2";
            this.szamlatetelModositoDgw2.Size = new System.Drawing.Size(761, 372);
            this.szamlatetelModositoDgw2.TabIndex = 2;
            // 
            // _dtpTeljesites
            // 
            this._dtpTeljesites.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dtpTeljesites.Location = new System.Drawing.Point(114, 9);
            this._dtpTeljesites.Name = "_dtpTeljesites";
            this._dtpTeljesites.Size = new System.Drawing.Size(101, 20);
            this._dtpTeljesites.TabIndex = 114;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 115;
            this.label1.Text = "Teljesítési határidő";
            // 
            // HelyesbitoSzamla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnMegse;
            this.ClientSize = new System.Drawing.Size(761, 472);
            this.Controls.Add(this.szamlatetelModositoDgw2);
            this.Controls.Add(this.panel1);
            this.Name = "HelyesbitoSzamla";
            this.Text = "HelyesbitoSzamla";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeldanyszam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.szamlatetelModositoDgw2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
