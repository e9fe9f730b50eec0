namespace BelsaVia.Ablakok.ujSzamla
{
    internal partial class foglalasokVszamlamentesek
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnFoglalasokatKezel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSzamlaMenteseketKezel;
        private System.Windows.Forms.Label label2;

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
            this.btnFoglalasokatKezel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSzamlaMenteseketKezel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnFoglalasokatKezel
            // 
            this.btnFoglalasokatKezel.Location = new System.Drawing.Point(39, 66);
            this.btnFoglalasokatKezel.Name = "btnFoglalasokatKezel";
            this.btnFoglalasokatKezel.Size = new System.Drawing.Size(123, 23);
            this.btnFoglalasokatKezel.TabIndex = 0;
            this.btnFoglalasokatKezel.Text = "Foglalásokat kezelek";
            this.btnFoglalasokatKezel.UseVisualStyleBackColor = true;
            this.btnFoglalasokatKezel.Click += new System.EventHandler(this.btnFoglalasokatKezel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(312, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "A kiválasztott partnernek foglalásai és mentett számlái is vannak!";
            // 
            // btnSzamlaMenteseketKezel
            // 
            this.btnSzamlaMenteseketKezel.Location = new System.Drawing.Point(206, 66);
            this.btnSzamlaMenteseketKezel.Name = "btnSzamlaMenteseketKezel";
            this.btnSzamlaMenteseketKezel.Size = new System.Drawing.Size(152, 23);
            this.btnSzamlaMenteseketKezel.TabIndex = 2;
            this.btnSzamlaMenteseketKezel.Text = "Számlamentéseket kezelek";
            this.btnSzamlaMenteseketKezel.UseVisualStyleBackColor = true;
            this.btnSzamlaMenteseketKezel.Click += new System.EventHandler(this.btnSzamlaMenteseketKezel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(230, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = " Foglalást, vagy mentett számlát kíván kezelni?";
            // 
            // foglalasokVszamlamentesek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 101);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSzamlaMenteseketKezel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnFoglalasokatKezel);
            this.Name = "foglalasokVszamlamentesek";
            this.Text = "Foglalásokat, vagy számlamentéseket kíván kezelni?";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
