namespace BelsaVia.Ablakok.StatisztikakListak
{
    partial class EgyediStatisztika
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox _cbStatisztikak;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker _dtpTol;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker _dtpIg;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox _txbSzabadszavas;
        private System.Windows.Forms.Button _btnLekerdezes;
        private System.Windows.Forms.Button _btnExport;
        private System.Windows.Forms.Button _btnHozzaadas;
        private System.Windows.Forms.DataGridView _dgw;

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
            this.label1 = new System.Windows.Forms.Label();
            this._cbStatisztikak = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this._dtpTol = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this._dtpIg = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this._txbSzabadszavas = new System.Windows.Forms.TextBox();
            this._btnLekerdezes = new System.Windows.Forms.Button();
            this._btnExport = new System.Windows.Forms.Button();
            this._btnHozzaadas = new System.Windows.Forms.Button();
            this._dgw = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgw)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this._cbStatisztikak);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this._dtpTol);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this._dtpIg);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this._txbSzabadszavas);
            this.panel1.Controls.Add(this._btnLekerdezes);
            this.panel1.Controls.Add(this._btnExport);
            this.panel1.Controls.Add(this._btnHozzaadas);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(984, 75);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kimutatás:";
            // 
            // _cbStatisztikak
            // 
            this._cbStatisztikak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbStatisztikak.FormattingEnabled = true;
            this._cbStatisztikak.Location = new System.Drawing.Point(80, 12);
            this._cbStatisztikak.Name = "_cbStatisztikak";
            this._cbStatisztikak.Size = new System.Drawing.Size(300, 21);
            this._cbStatisztikak.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(395, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Tól:";
            // 
            // _dtpTol
            // 
            this._dtpTol.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dtpTol.Location = new System.Drawing.Point(425, 12);
            this._dtpTol.Name = "_dtpTol";
            this._dtpTol.Size = new System.Drawing.Size(95, 20);
            this._dtpTol.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(530, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Ig:";
            // 
            // _dtpIg
            // 
            this._dtpIg.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dtpIg.Location = new System.Drawing.Point(555, 12);
            this._dtpIg.Name = "_dtpIg";
            this._dtpIg.Size = new System.Drawing.Size(95, 20);
            this._dtpIg.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Szabadszó:";
            // 
            // _txbSzabadszavas
            // 
            this._txbSzabadszavas.Location = new System.Drawing.Point(80, 43);
            this._txbSzabadszavas.Name = "_txbSzabadszavas";
            this._txbSzabadszavas.Size = new System.Drawing.Size(300, 20);
            this._txbSzabadszavas.TabIndex = 7;
            // 
            // _btnLekerdezes
            // 
            this._btnLekerdezes.Location = new System.Drawing.Point(670, 10);
            this._btnLekerdezes.Name = "_btnLekerdezes";
            this._btnLekerdezes.Size = new System.Drawing.Size(90, 25);
            this._btnLekerdezes.TabIndex = 8;
            this._btnLekerdezes.Text = "Lekérdezés";
            this._btnLekerdezes.UseVisualStyleBackColor = true;
            this._btnLekerdezes.Click += new System.EventHandler(this.BtnLekerdezesClick);
            // 
            // _btnExport
            // 
            this._btnExport.Location = new System.Drawing.Point(766, 10);
            this._btnExport.Name = "_btnExport";
            this._btnExport.Size = new System.Drawing.Size(90, 25);
            this._btnExport.TabIndex = 9;
            this._btnExport.Text = "Exportálás";
            this._btnExport.UseVisualStyleBackColor = true;
            this._btnExport.Click += new System.EventHandler(this.BtnExportClick);
            // 
            // _btnHozzaadas
            // 
            this._btnHozzaadas.Location = new System.Drawing.Point(670, 41);
            this._btnHozzaadas.Name = "_btnHozzaadas";
            this._btnHozzaadas.Size = new System.Drawing.Size(186, 25);
            this._btnHozzaadas.TabIndex = 10;
            this._btnHozzaadas.Text = "Kimutatás felvétele fájlból";
            this._btnHozzaadas.UseVisualStyleBackColor = true;
            this._btnHozzaadas.Click += new System.EventHandler(this.BtnHozzaadasClick);
            // 
            // _dgw
            // 
            this._dgw.AllowUserToAddRows = false;
            this._dgw.AllowUserToDeleteRows = false;
            this._dgw.AllowUserToOrderColumns = true;
            this._dgw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgw.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dgw.Location = new System.Drawing.Point(0, 75);
            this._dgw.Name = "_dgw";
            this._dgw.ReadOnly = true;
            this._dgw.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgw.Size = new System.Drawing.Size(984, 486);
            this._dgw.TabIndex = 1;
            // 
            // EgyediStatisztika
            // 
            this.AcceptButton = this._btnLekerdezes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this._dgw);
            this.Controls.Add(this.panel1);
            this.Name = "EgyediStatisztika";
            this.Text = "Egyedi kimutatások";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgw)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
