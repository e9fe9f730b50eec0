/*
 * Exposes a year count and a choice between two guarantee kinds as properties that read and write
 * the designer-built controls inside the group box.
 */
using System;
using System.Windows.Forms;

namespace BelsaVia.Controls
{
    internal partial class GaranciaKiterjesztesValasztasPanel: UserControl
    {
        internal int EvekSzama
        {
            get { return Convert.ToInt32(this.nudEv.Value); }
            // NumericUpDown throws if the value falls outside its range of 0 to 10.
            set { this.nudEv.Value = value; }
        }
        internal bool SzazalekosGarancia
        {
            get { return this.rbSzazalekosGarancia.Checked; }
            // Checking the other button unchecks this one, because both share the group box.
            set { if (value) { this.rbSzazalekosGarancia.Checked = true; } else { this.rbSavosGarancia.Checked = true; } }
        }

        public GaranciaKiterjesztesValasztasPanel()
        {
            InitializeComponent();
        }
    }
}
