/*
 * Opens a window listing the given documents. The constructor builds a SzamlaDgw from the list and
 * this form, with origin point, a 10x10 size and a false flag.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    public class SzamlakListazasa : Form
    {
        private IContainer components;

        public SzamlakListazasa(List<AbsztraktSzamla> szamlak)
        {
            InitializeComponent();
            SzamlaDgw szamlaDgw = new SzamlaDgw(szamlak, this, new Point(0, 0), new Size(10, 10), false);
            // Fill ignores the 10x10 size, so the grid stretches over the form's 1004x712 client
            // area.
            szamlaDgw.Dock = DockStyle.Fill;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new Size(1004, 712);
            Name = "SzamlakListazasa";
            Text = "Bizonylatok";
            ResumeLayout(false);
        }
    }
}
