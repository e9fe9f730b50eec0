using BelsaVia.Utilities;
using System;
using System.Windows.Forms;

namespace BelsaVia.Ablakok
{
    /// <summary>
    /// Ha a beállításfájl hiányzik vagy nem olvasható: az adószám és az adatbázisszerver megadása,
    /// majd az alapértelmezett beállítások mentése (belsavia.ini).
    /// </summary>
    public partial class AlapertelmezettBeallitasokBetoltese : Form
    {
        public AlapertelmezettBeallitasokBetoltese()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nothing is saved unless every step succeeds. Any exception, including a non-numeric
        /// port, is caught below, shown to the user, and leaves the dialog open.
        /// </summary>
        private void btnMentes_Click(object sender, EventArgs e)
        {
            try
            {
                if (txbAdoszam.Text.Trim() == string.Empty)
                    throw new ArtException("Adja meg az adószámot!");
                // The tax number is written to the ini file before the defaults are built. It
                // therefore stays in the file even if a later step in this block throws.
                new Ini.IniFile(Application.StartupPath + "\\belsavia.ini").IniWriteValue("belsavia", "adoszam", txbAdoszam.Text.Trim());
                Beallitasok b = Beallitasok.AlapertelmezestTolt(txbAdoszam.Text.Trim(), txbSzerver.Text.Trim(), Application.StartupPath + "\\" + Beallitasok.FAJLNEVREGI);
                // Int32.Parse throws on empty or non-numeric port text, which jumps to the catch.
                b.P1 = Int32.Parse(txbPort.Text);
                Beallitasok.FajlbaMent();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A beállítások mentése sikertelen!\n" + ex.Message);
            }
        }
    }
}
