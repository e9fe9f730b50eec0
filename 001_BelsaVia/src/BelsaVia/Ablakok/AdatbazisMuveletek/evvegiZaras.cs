using System;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.AdatbazisMuveletek
{
    /// <summary>
    /// Évvégi zárás ablaka: a zárás (Adattar.Zaras2) lépéseinek üzeneteit írja ki a konzolra.
    /// </summary>
    public partial class evvegiZaras : Form
    {
        public evvegiZaras()
        {
            InitializeComponent();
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
