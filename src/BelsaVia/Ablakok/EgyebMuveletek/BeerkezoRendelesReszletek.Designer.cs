namespace BelsaVia.Ablakok.EgyebMuveletek
{
    partial class BeerkezoRendelesReszletek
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

        private void InitializeComponent()
        {
            this._txbAdatok = new System.Windows.Forms.TextBox();
            this._dgwTetelek = new System.Windows.Forms.DataGridView();
            this._panelBottom = new System.Windows.Forms.Panel();
            this._btnBezar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._dgwTetelek)).BeginInit();
            this._panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // _txbAdatok
            // 
            this._txbAdatok.Dock = System.Windows.Forms.DockStyle.Left;
            this._txbAdatok.Location = new System.Drawing.Point(0, 0);
            this._txbAdatok.Multiline = true;
            this._txbAdatok.Name = "_txbAdatok";
            this._txbAdatok.ReadOnly = true;
            this._txbAdatok.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._txbAdatok.Size = new System.Drawing.Size(320, 421);
            this._txbAdatok.TabIndex = 0;
            // 
            // _dgwTetelek
            // 
            this._dgwTetelek.AllowUserToAddRows = false;
            this._dgwTetelek.AllowUserToDeleteRows = false;
            this._dgwTetelek.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._dgwTetelek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgwTetelek.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dgwTetelek.Location = new System.Drawing.Point(320, 0);
            this._dgwTetelek.Name = "_dgwTetelek";
            this._dgwTetelek.ReadOnly = true;
            this._dgwTetelek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgwTetelek.Size = new System.Drawing.Size(464, 421);
            this._dgwTetelek.TabIndex = 1;
            // 
            // _panelBottom
            // 
            this._panelBottom.Controls.Add(this._btnBezar);
            this._panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._panelBottom.Location = new System.Drawing.Point(0, 421);
            this._panelBottom.Name = "_panelBottom";
            this._panelBottom.Size = new System.Drawing.Size(784, 40);
            this._panelBottom.TabIndex = 2;
            // 
            // _btnBezar
            // 
            this._btnBezar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnBezar.Location = new System.Drawing.Point(697, 8);
            this._btnBezar.Name = "_btnBezar";
            this._btnBezar.Size = new System.Drawing.Size(75, 23);
            this._btnBezar.TabIndex = 0;
            this._btnBezar.Text = "Bezárás";
            this._btnBezar.UseVisualStyleBackColor = true;
            this._btnBezar.Click += new System.EventHandler(this.BtnBezarClick);
            // 
            // BeerkezoRendelesReszletek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this._dgwTetelek);
            this.Controls.Add(this._txbAdatok);
            this.Controls.Add(this._panelBottom);
            this.Name = "BeerkezoRendelesReszletek";
            this.Text = "Rendelés részletei";
            ((System.ComponentModel.ISupportInitialize)(this._dgwTetelek)).EndInit();
            this._panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox _txbAdatok;
        private System.Windows.Forms.DataGridView _dgwTetelek;
        private System.Windows.Forms.Panel _panelBottom;
        private System.Windows.Forms.Button _btnBezar;
    }
}
