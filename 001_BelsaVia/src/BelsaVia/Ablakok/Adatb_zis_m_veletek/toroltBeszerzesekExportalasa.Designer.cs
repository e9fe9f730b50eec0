namespace BelsaVia.Ablakok.AdatbazisMuveletek
{
    partial class toroltBeszerzesekExportalasa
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
            this._lblTol = new System.Windows.Forms.Label();
            this._lblIg = new System.Windows.Forms.Label();
            this._dtpTol = new System.Windows.Forms.DateTimePicker();
            this._dtpIg = new System.Windows.Forms.DateTimePicker();
            this._btnExport = new System.Windows.Forms.Button();
            this._btnBezar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _lblTol
            // 
            this._lblTol.AutoSize = true;
            this._lblTol.Location = new System.Drawing.Point(12, 15);
            this._lblTol.Name = "_lblTol";
            this._lblTol.Size = new System.Drawing.Size(43, 13);
            this._lblTol.TabIndex = 0;
            this._lblTol.Text = "Mikortól";
            // 
            // _lblIg
            // 
            this._lblIg.AutoSize = true;
            this._lblIg.Location = new System.Drawing.Point(12, 41);
            this._lblIg.Name = "_lblIg";
            this._lblIg.Size = new System.Drawing.Size(43, 13);
            this._lblIg.TabIndex = 2;
            this._lblIg.Text = "Meddig";
            // 
            // _dtpTol
            // 
            this._dtpTol.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dtpTol.Location = new System.Drawing.Point(80, 12);
            this._dtpTol.Name = "_dtpTol";
            this._dtpTol.Size = new System.Drawing.Size(120, 20);
            this._dtpTol.TabIndex = 1;
            // 
            // _dtpIg
            // 
            this._dtpIg.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dtpIg.Location = new System.Drawing.Point(80, 38);
            this._dtpIg.Name = "_dtpIg";
            this._dtpIg.Size = new System.Drawing.Size(120, 20);
            this._dtpIg.TabIndex = 3;
            // 
            // _btnExport
            // 
            this._btnExport.Location = new System.Drawing.Point(125, 70);
            this._btnExport.Name = "_btnExport";
            this._btnExport.Size = new System.Drawing.Size(75, 23);
            this._btnExport.TabIndex = 4;
            this._btnExport.Text = "Exportálás";
            this._btnExport.UseVisualStyleBackColor = true;
            this._btnExport.Click += new System.EventHandler(this._btnExport_Click);
            // 
            // _btnBezar
            // 
            this._btnBezar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnBezar.Location = new System.Drawing.Point(12, 70);
            this._btnBezar.Name = "_btnBezar";
            this._btnBezar.Size = new System.Drawing.Size(75, 23);
            this._btnBezar.TabIndex = 5;
            this._btnBezar.Text = "Bezár";
            this._btnBezar.UseVisualStyleBackColor = true;
            this._btnBezar.Click += new System.EventHandler(this._btnBezar_Click);
            // 
            // toroltBeszerzesekExportalasa
            // 
            this.AcceptButton = this._btnExport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnBezar;
            this.ClientSize = new System.Drawing.Size(214, 104);
            this.Controls.Add(this._btnBezar);
            this.Controls.Add(this._btnExport);
            this.Controls.Add(this._dtpIg);
            this.Controls.Add(this._dtpTol);
            this.Controls.Add(this._lblIg);
            this.Controls.Add(this._lblTol);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "toroltBeszerzesekExportalasa";
            this.Text = "Törölt bevételezések exportálása";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label _lblTol;
        private System.Windows.Forms.Label _lblIg;
        private System.Windows.Forms.DateTimePicker _dtpTol;
        private System.Windows.Forms.DateTimePicker _dtpIg;
        private System.Windows.Forms.Button _btnExport;
        private System.Windows.Forms.Button _btnBezar;
    }
}
