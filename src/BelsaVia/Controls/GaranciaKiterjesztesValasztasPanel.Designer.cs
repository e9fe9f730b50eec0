namespace BelsaVia.Controls
{
    partial class GaranciaKiterjesztesValasztasPanel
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gpGarancia = new System.Windows.Forms.GroupBox();
            this.lblGarancialisEvekSzama = new System.Windows.Forms.Label();
            this.nudEv = new System.Windows.Forms.NumericUpDown();
            this.rbSavosGarancia = new System.Windows.Forms.RadioButton();
            this.rbSzazalekosGarancia = new System.Windows.Forms.RadioButton();
            this.gpGarancia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEv)).BeginInit();
            this.SuspendLayout();
            // 
            // gpGarancia
            // 
            this.gpGarancia.Controls.Add(this.lblGarancialisEvekSzama);
            this.gpGarancia.Controls.Add(this.nudEv);
            this.gpGarancia.Controls.Add(this.rbSavosGarancia);
            this.gpGarancia.Controls.Add(this.rbSzazalekosGarancia);
            this.gpGarancia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpGarancia.Location = new System.Drawing.Point(0, 0);
            this.gpGarancia.Name = "gpGarancia";
            this.gpGarancia.Size = new System.Drawing.Size(308, 278);
            this.gpGarancia.TabIndex = 0;
            this.gpGarancia.TabStop = false;
            this.gpGarancia.Text = "Garancia kiterjesztés";
            // 
            // lblGarancialisEvekSzama
            // 
            this.lblGarancialisEvekSzama.AutoSize = true;
            this.lblGarancialisEvekSzama.Location = new System.Drawing.Point(212, 20);
            this.lblGarancialisEvekSzama.Name = "lblGarancialisEvekSzama";
            this.lblGarancialisEvekSzama.Size = new System.Drawing.Size(68, 13);
            this.lblGarancialisEvekSzama.TabIndex = 3;
            this.lblGarancialisEvekSzama.Text = "Évek száma:";
            // 
            // nudEv
            // 
            this.nudEv.Location = new System.Drawing.Point(286, 18);
            this.nudEv.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudEv.Name = "nudEv";
            this.nudEv.Size = new System.Drawing.Size(47, 20);
            this.nudEv.TabIndex = 2;
            // 
            // rbSavosGarancia
            // 
            this.rbSavosGarancia.AutoSize = true;
            this.rbSavosGarancia.Location = new System.Drawing.Point(95, 18);
            this.rbSavosGarancia.Name = "rbSavosGarancia";
            this.rbSavosGarancia.Size = new System.Drawing.Size(85, 17);
            this.rbSavosGarancia.TabIndex = 1;
            this.rbSavosGarancia.Text = "Érték szerinti";
            this.rbSavosGarancia.UseVisualStyleBackColor = true;
            // 
            // rbSzazalekosGarancia
            // 
            this.rbSzazalekosGarancia.AutoSize = true;
            this.rbSzazalekosGarancia.Checked = true;
            this.rbSzazalekosGarancia.Location = new System.Drawing.Point(10, 18);
            this.rbSzazalekosGarancia.Name = "rbSzazalekosGarancia";
            this.rbSzazalekosGarancia.Size = new System.Drawing.Size(79, 17);
            this.rbSzazalekosGarancia.TabIndex = 0;
            this.rbSzazalekosGarancia.TabStop = true;
            this.rbSzazalekosGarancia.Text = "Százalékos";
            this.rbSzazalekosGarancia.UseVisualStyleBackColor = true;
            // 
            // GaranciaKiterjesztesValasztasPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpGarancia);
            this.Name = "GaranciaKiterjesztesValasztasPanel";
            this.Size = new System.Drawing.Size(308, 278);
            this.gpGarancia.ResumeLayout(false);
            this.gpGarancia.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpGarancia;
        private System.Windows.Forms.RadioButton rbSavosGarancia;
        private System.Windows.Forms.RadioButton rbSzazalekosGarancia;
        private System.Windows.Forms.Label lblGarancialisEvekSzama;
        private System.Windows.Forms.NumericUpDown nudEv;

    }
}
