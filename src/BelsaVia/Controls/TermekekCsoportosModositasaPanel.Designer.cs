namespace BelsaVia.Controls
{
    partial class TermekekCsoportosModositasaPanel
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
            this.panelCsoportosModositas = new System.Windows.Forms.Panel();
            this.cbMezo = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txbErtek = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cbMuvelet = new System.Windows.Forms.ComboBox();
            this.btnModosit = new System.Windows.Forms.Button();
            this.lblArmodositoMuveletek = new System.Windows.Forms.Label();
            this.panelCsoportosModositas.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCsoportosModositas
            // 
            this.panelCsoportosModositas.Controls.Add(this.cbMezo);
            this.panelCsoportosModositas.Controls.Add(this.label22);
            this.panelCsoportosModositas.Controls.Add(this.txbErtek);
            this.panelCsoportosModositas.Controls.Add(this.label21);
            this.panelCsoportosModositas.Controls.Add(this.cbMuvelet);
            this.panelCsoportosModositas.Controls.Add(this.btnModosit);
            this.panelCsoportosModositas.Controls.Add(this.lblArmodositoMuveletek);
            this.panelCsoportosModositas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCsoportosModositas.Location = new System.Drawing.Point(0, 3);
            this.panelCsoportosModositas.Name = "panelCsoportosModositas";
            this.panelCsoportosModositas.Size = new System.Drawing.Size(854, 52);
            this.panelCsoportosModositas.TabIndex = 150;
            // 
            // cbMezo
            // 
            this.cbMezo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMezo.FormattingEnabled = true;
            this.cbMezo.Location = new System.Drawing.Point(6, 20);
            this.cbMezo.Name = "cbMezo";
            this.cbMezo.Size = new System.Drawing.Size(163, 21);
            this.cbMezo.TabIndex = 25;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(437, 5);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(32, 13);
            this.label22.TabIndex = 10;
            this.label22.Text = "Érték";
            // 
            // txbErtek
            // 
            this.txbErtek.Location = new System.Drawing.Point(437, 21);
            this.txbErtek.Name = "txbErtek";
            this.txbErtek.Size = new System.Drawing.Size(259, 20);
            this.txbErtek.TabIndex = 27;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(188, 4);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(106, 13);
            this.label21.TabIndex = 6;
            this.label21.Text = "Művelet kiválasztása";
            // 
            // cbMuvelet
            // 
            this.cbMuvelet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMuvelet.FormattingEnabled = true;
            this.cbMuvelet.Location = new System.Drawing.Point(191, 20);
            this.cbMuvelet.Name = "cbMuvelet";
            this.cbMuvelet.Size = new System.Drawing.Size(223, 21);
            this.cbMuvelet.TabIndex = 26;
            // 
            // btnModosit
            // 
            this.btnModosit.Location = new System.Drawing.Point(715, 18);
            this.btnModosit.Name = "btnModosit";
            this.btnModosit.Size = new System.Drawing.Size(75, 23);
            this.btnModosit.TabIndex = 28;
            this.btnModosit.Text = "Módosít";
            this.btnModosit.UseVisualStyleBackColor = true;
            // 
            // lblArmodositoMuveletek
            // 
            this.lblArmodositoMuveletek.AutoSize = true;
            this.lblArmodositoMuveletek.Location = new System.Drawing.Point(8, 5);
            this.lblArmodositoMuveletek.Name = "lblArmodositoMuveletek";
            this.lblArmodositoMuveletek.Size = new System.Drawing.Size(94, 13);
            this.lblArmodositoMuveletek.TabIndex = 0;
            this.lblArmodositoMuveletek.Text = "Mező kiválasztása";
            // 
            // TermekekCsoportosModositasaPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelCsoportosModositas);
            this.Name = "TermekekCsoportosModositasaPanel";
            this.Size = new System.Drawing.Size(854, 55);
            this.panelCsoportosModositas.ResumeLayout(false);
            this.panelCsoportosModositas.PerformLayout();
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.Panel panelCsoportosModositas;
        public System.Windows.Forms.ComboBox cbMezo;
        public System.Windows.Forms.Label label22;
        public System.Windows.Forms.TextBox txbErtek;
        public System.Windows.Forms.Label label21;
        public System.Windows.Forms.ComboBox cbMuvelet;
        public System.Windows.Forms.Button btnModosit;
        public System.Windows.Forms.Label lblArmodositoMuveletek;
    }
}
