/*
 * A dialog for attaching an extra note to a document, drawing on a stored list of reusable notes
 * from Adattar. Choosing a list entry copies it into the text box for editing. One button returns
 * the text in actExtraMegjegyzes with DialogResult OK, another saves it to the store, and the
 * third deletes the selected entry and reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal partial class ujSzamlaExtraMegjegyzesek : Form
    {
        /// <summary>
        /// Read by the caller after OK; both buttons set it to the text box content plus a line
        /// break.
        /// </summary>
        internal string actExtraMegjegyzes;
        List<string> extraMegjegyzesek;

        public ujSzamlaExtraMegjegyzesek()
        {
            InitializeComponent();

            extraMegjegyzesek = Adattar.getExtraSzamlaMegjegyzesek();
            comboBox1.DataSource = extraMegjegyzesek;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            actExtraMegjegyzes = comboBox1.Text;
            textBox1.Text = actExtraMegjegyzes;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // The line break is appended before the Contains check, so only a stored entry
                // with that trailing break counts as a duplicate. The success message appears even
                // when nothing was saved.
                actExtraMegjegyzes = textBox1.Text + Environment.NewLine;
                if (!extraMegjegyzesek.Contains(actExtraMegjegyzes))
                {
                    Adattar.saveExtraSzamlaMegjegyzes(this.actExtraMegjegyzes);
                }
                MainWindow.Sikerult("A megjegyzést rögzítettük az adatbázisba, így a későbbiekben bármely bizonylatnál újra fel tudja használni!");
            }
            catch (Exception hiba)
            {
                MainWindow.HibaUzenet(hiba.Message);
            }
        }

        private void btnTorles_Click(object sender, EventArgs e)
        {
            try
            {
                Adattar.deleteExtraSzamlaMegjegyzes((string)comboBox1.SelectedItem);
                extraMegjegyzesek = Adattar.getExtraSzamlaMegjegyzesek();
                // The binding is cleared before Items.Clear because a ComboBox's Items cannot be
                // changed while a DataSource is set.
                comboBox1.DataSource = null;
                comboBox1.Items.Clear();
                comboBox1.DataSource = extraMegjegyzesek;
            }
            catch (Exception hiba)
            {
                MainWindow.HibaUzenet(hiba.Message);
            }
        }

        private void btnHozzaad_Click(object sender, EventArgs e)
        {
            actExtraMegjegyzes = textBox1.Text + Environment.NewLine;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
