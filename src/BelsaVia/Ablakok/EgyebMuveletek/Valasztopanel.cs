/*
 * Builds the dialog's buttons in the constructor, one per option, into a bottom-docked flow panel.
 * Each button's index travels in its Tag, so one shared handler can report which option was
 * chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
    /// <summary>
    /// Kérdés több válaszlehetőséggel: minden lehetőség egy gomb. A result a megnyomott gomb
    /// sorszáma (a lehetőségek sorrendjében, 0-tól); ha az ablakot gomb nélkül zárják be, -1.
    /// </summary>
    public class Valasztopanel : Form
    {
        /// <summary>
        /// Stays -1 unless a button is clicked, so closing the window any other way leaves -1.
        /// </summary>
        public int result = -1;

        private Label lblSzoveg;
        private FlowLayoutPanel pnlGombok;

        public Valasztopanel(string cim, string szoveg, string[] lehetosegek)
        {
            InitializeComponent();
            Text = cim;
            lblSzoveg.Text = szoveg;
            for (int i = 0; i < lehetosegek.Length; i++)
            {
                Button gomb = new Button();
                gomb.AutoSize = true;
                gomb.MinimumSize = new Size(90, 30);
                gomb.Text = lehetosegek[i];
                // GombClick reads this index back; for example, the third option yields 2.
                gomb.Tag = i;
                gomb.Click += GombClick;
                pnlGombok.Controls.Add(gomb);
            }
        }

        private void GombClick(object sender, EventArgs e)
        {
            // The unboxing cast works because the constructor always stores an int in Tag.
            result = (int)((Button)sender).Tag;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblSzoveg = new System.Windows.Forms.Label();
            this.pnlGombok = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // lblSzoveg
            // 
            this.lblSzoveg.AutoSize = true;
            this.lblSzoveg.Location = new System.Drawing.Point(12, 12);
            this.lblSzoveg.MaximumSize = new System.Drawing.Size(460, 0);
            this.lblSzoveg.Name = "lblSzoveg";
            this.lblSzoveg.Size = new System.Drawing.Size(0, 13);
            this.lblSzoveg.TabIndex = 0;
            // 
            // pnlGombok
            // 
            this.pnlGombok.AutoSize = true;
            this.pnlGombok.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlGombok.Location = new System.Drawing.Point(0, 110);
            this.pnlGombok.Name = "pnlGombok";
            this.pnlGombok.Padding = new System.Windows.Forms.Padding(8);
            this.pnlGombok.Size = new System.Drawing.Size(484, 50);
            this.pnlGombok.TabIndex = 1;
            // 
            // Valasztopanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 160);
            this.Controls.Add(this.lblSzoveg);
            this.Controls.Add(this.pnlGombok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Valasztopanel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
