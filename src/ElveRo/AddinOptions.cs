/*
 * A one-button dialog that calls BelsaVia.UzletAdatok.InitializeModule. If that call does not
 * throw, the dialog closes with DialogResult.OK. If it throws, the dialog stays open and the
 * exception message goes to BelsaVia.MainWindow.AddResourceType.
 */
using System;
using System.Windows.Forms;

namespace ElveRo
{
    class AddinOptions : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnInditas;
        private Label lblLeiras;

        public AddinOptions()
        {
            InitializeComponent();
        }

        private void CallParent(object sender, EventArgs e)
        {
            try
            {
                BelsaVia.UzletAdatok.InitializeModule();
                // DialogResult is set before Close, so a caller using ShowDialog sees OK only
                // after a successful initialization.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
               BelsaVia.MainWindow.AddResourceType("Hiba: " + ex.Message);
            }
        }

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
            btnInditas = new Button();
            lblLeiras = new Label();
            SuspendLayout();
            // 
            // btnInditas
            // 
            btnInditas.Location = new System.Drawing.Point(165, 12);
            btnInditas.Name = "btnInditas";
            btnInditas.Size = new System.Drawing.Size(116, 23);
            btnInditas.TabIndex = 56;
            btnInditas.Text = "Indítás";
            btnInditas.UseVisualStyleBackColor = true;
            btnInditas.Click += CallParent;
            // 
            // lblLeiras
            // 
            lblLeiras.AutoSize = true;
            lblLeiras.Location = new System.Drawing.Point(14, 17);
            lblLeiras.Name = "lblLeiras";
            lblLeiras.Size = new System.Drawing.Size(145, 13);
            lblLeiras.TabIndex = 55;
            lblLeiras.Text = "Üzleti adatok előkészítése:";
            // 
            // AddinOptions
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(299, 50);
            Controls.Add(btnInditas);
            Controls.Add(lblLeiras);
            Name = "AddinOptions";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "AddinOptions";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
