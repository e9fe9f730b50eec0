namespace BelsaVia.Ablakok.AdatbazisMuveletek
{
    partial class EvValtasaAtlepes
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox _cbZarasok;
        private System.Windows.Forms.Button _btnAtlepes;
        private System.Windows.Forms.Button _btnMegse;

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
            this._cbZarasok = new System.Windows.Forms.ComboBox();
            this._btnAtlepes = new System.Windows.Forms.Button();
            this._btnMegse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Év:";
            // 
            // _cbZarasok
            // 
            this._cbZarasok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbZarasok.FormattingEnabled = true;
            this._cbZarasok.Location = new System.Drawing.Point(45, 12);
            this._cbZarasok.Name = "_cbZarasok";
            this._cbZarasok.Size = new System.Drawing.Size(227, 21);
            this._cbZarasok.TabIndex = 1;
            // 
            // _btnAtlepes
            // 
            this._btnAtlepes.Location = new System.Drawing.Point(116, 45);
            this._btnAtlepes.Name = "_btnAtlepes";
            this._btnAtlepes.Size = new System.Drawing.Size(75, 23);
            this._btnAtlepes.TabIndex = 2;
            this._btnAtlepes.Text = "Átlépés";
            this._btnAtlepes.UseVisualStyleBackColor = true;
            this._btnAtlepes.Click += new System.EventHandler(this.BtnAtlepesClick);
            // 
            // _btnMegse
            // 
            this._btnMegse.Location = new System.Drawing.Point(197, 45);
            this._btnMegse.Name = "_btnMegse";
            this._btnMegse.Size = new System.Drawing.Size(75, 23);
            this._btnMegse.TabIndex = 3;
            this._btnMegse.Text = "Mégse";
            this._btnMegse.UseVisualStyleBackColor = true;
            this._btnMegse.Click += new System.EventHandler(this.BtnMegseClick);
            // 
            // EvValtasaAtlepes
            // 
            this.AcceptButton = this._btnAtlepes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnMegse;
            this.ClientSize = new System.Drawing.Size(284, 80);
            this.Controls.Add(this._btnMegse);
            this.Controls.Add(this._btnAtlepes);
            this.Controls.Add(this._cbZarasok);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EvValtasaAtlepes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Év váltása";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
