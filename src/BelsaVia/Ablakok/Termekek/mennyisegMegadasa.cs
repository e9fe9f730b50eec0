using System;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Termekek
{
    /// <summary>
    /// Mennyiség bekérése egy termékhez. A hívó OK után a textBox1 szövegét vagy a VALUE egész
    /// értéket olvassa.
    /// </summary>
    public partial class mennyisegMegadasa : Form
    {
        /// <param name="kerdes">A mező fölé írt szöveg; null esetén az alapértelmezett marad.</param>
        public mennyisegMegadasa(string kerdes)
        {
            InitializeComponent();
            if (kerdes != null)
            {
                lblMennyiseg.Text = kerdes;
            }
            textBox1.Click += MainWindow.CurrentApp.TxbClickSelect;
            textBox1.Select();
        }

        /// <summary>
        /// A megadott mennyiség egész része.
        /// </summary>
        public int VALUE
        {
            get { return (int)Convert.ToDouble(textBox1.Text); }
        }

        /// <summary>
        /// Megjeleníti a termék fényképét és nevét a mező mellett.
        /// </summary>
        public void LoadTermekkep(Termek termek)
        {
            if (termek == null)
            {
                return;
            }
            Text = termek.Megnevezes;
            termekFenykepei.loadKep(MainWindow.CurrentApp.FelhasznaloiBeallitasok.KepekUtvonala + termek.Fenykep, pbKep);
            pbKep.Visible = pbKep.Image != null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double mennyiseg;
            if (!double.TryParse(textBox1.Text, out mennyiseg))
            {
                MainWindow.HibaUzenet("Érvénytelen mennyiség!");
                textBox1.SelectAll();
                textBox1.Select();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
