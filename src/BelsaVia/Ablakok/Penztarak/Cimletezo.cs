/*
 * Lets the user enter a count for each banknote and coin denomination, keeps a running forint
 * total on screen, and prints the counts. The constructor builds one label and one number field
 * per entry of Cimletek and registers each field in darabszamok. Every change to any field
 * recomputes the whole total from that map. The print button reads the same map and passes it,
 * together with the receipt-printer checkbox, to the printing code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Penztarak
{
    /// <summary>
    /// Címletlista készítése: a pénzkészlet darabszáma címletenként, az összesen, és a lista
    /// nyomtatása (CimletezoNyomtatasa) a számla- vagy a blokknyomtatóra.
    /// </summary>
    internal partial class Cimletezo : Form
    {
        /// <summary>
        /// A címletek a nyomtatott lista sorrendjében.
        /// </summary>
        private static readonly int[] Cimletek = { 20000, 10000, 5000, 2000, 1000, 500, 200, 100, 50, 20, 10, 5, 1 };

        /// <summary>
        /// Maps each denomination to its count field, so the counts can be read back by
        /// denomination; keys come from Cimletek, which has no repeated values.
        /// </summary>
        private readonly Dictionary<int, NumericUpDown> darabszamok = new Dictionary<int, NumericUpDown>();

        public Cimletezo()
        {
            InitializeComponent();
            // Címletenként egy felirat és egy darabszám mező.
            for (int i = 0; i < Cimletek.Length; i++)
            {
                // Rows are 26 pixels apart, so the last of the 13 rows sits at y 327, above the
                // total label at 356.
                Label lbl = new Label { Text = Cimletek[i] + " Ft", AutoSize = true, Location = new Point(12, 15 + i * 26) };
                // The field is placed 3 pixels higher than its label so the two line up; counts
                // run from the default minimum of 0 up to 1000000.
                NumericUpDown nud = new NumericUpDown { Maximum = 1000000, Width = 80, Location = new Point(90, 12 + i * 26) };
                nud.ValueChanged += NudValueChanged;
                Controls.Add(lbl);
                Controls.Add(nud);
                darabszamok.Add(Cimletek[i], nud);
            }
        }

        /// <summary>
        /// A címletek darabszámai (címlet, darab).
        /// </summary>
        private Dictionary<int, int> PenzOsszegek()
        {
            Dictionary<int, int> penzOsszeg = new Dictionary<int, int>();
            foreach (KeyValuePair<int, NumericUpDown> pair in darabszamok)
            {
                // The decimal field value is cast to int; with the default of zero decimal places
                // it is a whole count.
                penzOsszeg.Add(pair.Key, (int)pair.Value.Value);
            }
            return penzOsszeg;
        }

        private void NudValueChanged(object sender, EventArgs e)
        {
            // Adds denomination times count over all fields; for example, 2 × 5000 plus 3 × 100
            // shows "10300 Ft".
            int osszesen = 0;
            foreach (KeyValuePair<int, int> pair in PenzOsszegek())
            {
                osszesen += pair.Key * pair.Value;
            }
            lblOsszesenErtek.Text = osszesen + " Ft";
        }

        private void BtnNyomtatClick(object sender, EventArgs e)
        {
            try
            {
                // Any exception from printing is caught below and shown as an error message
                // instead of closing the form.
                Nyomtatas.CimletezoNyomtatasa.printCimletezes(PenzOsszegek(), ckbBlokknyomtato.Checked);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A címletlista nyomtatása nem sikerült!\n" + ex.Message);
            }
        }

        private void BtnBezarClick(object sender, EventArgs e)
        {
            Close();
        }
    }
}
