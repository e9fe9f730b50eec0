/*
 * A form with one save action that trims surrounding whitespace from the name and comment boxes
 * and passes them to IntrastatTipusok.addIntrastatTipusok.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Beallitas.Torzs
{
    partial class intrastatTipusokKezelese : Form
    {
        public intrastatTipusokKezelese()
        {
            InitializeComponent();
        }

        private void btMentes_Click(object sender, EventArgs e)
        {
            IntrastatTipusok.addIntrastatTipusok(tbNev.Text.Trim(), tbMegjegyzes.Text.Trim());
        }
    }
}
