using System;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.AdatbazisMuveletek
{
    /// <summary>
    /// Évvégi zárás ablaka: a megadott nevű és napú zárást indítja (Adattar.Zaras2), és a lépései
    /// üzeneteit írja ki a konzolra.
    /// </summary>
    public partial class evvegiZaras : Form
    {
        public evvegiZaras()
        {
            InitializeComponent();
        }

        private void _btnZaras_Click(object sender, EventArgs e)
        {
            _btnZaras.Enabled = false;
            try
            {
                Adattar.Zaras2(new Alaposztalyok.Zaras(0, _txbMegnevezes.Text.Trim(), _dtpDatum.Value.Date), true, true, this);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A zárás nem sikerült: " + ex.Message);
            }
            _btnZaras.Enabled = true;
        }

        /// <summary>
        /// Hozzáfűzi az üzenetet a konzolhoz; a zárás hosszú lépései közben is frissül az ablak.
        /// </summary>
        public void AddMessageToConsole(string uzenet)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(AddMessageToConsole), uzenet);
                return;
            }
            _txbKonzol.AppendText(uzenet);
            _txbKonzol.Refresh();
        }
    }
}
