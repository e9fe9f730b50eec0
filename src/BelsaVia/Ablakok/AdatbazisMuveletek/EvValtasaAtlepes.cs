using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.AdatbazisMuveletek
{
    /// <summary>
    /// Átlépés egy lezárt évbe (évzárásba): a kiválasztott zárás adataival dolgoznak tovább a
    /// keresések. Az első elem az aktuális (le nem zárt) időszak.
    /// </summary>
    public partial class EvValtasaAtlepes : Form
    {
        public EvValtasaAtlepes()
        {
            InitializeComponent();
            List<Zaras> zarasok = new List<Zaras>();
            try
            {
                zarasok = DBCore.Maintenance.GetZarasok2();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A zárások lekérdezése nem sikerült: " + ex.Message);
            }
            zarasok.Insert(0, Zaras.Default);
            _cbZarasok.DataSource = zarasok;
        }

        /// <summary>
        /// A kiválasztott zárás; csak OK után érdemes olvasni.
        /// </summary>
        public Zaras GetZaras()
        {
            return (Zaras)_cbZarasok.SelectedItem;
        }

        private void BtnAtlepesClick(object sender, EventArgs e)
        {
            if (_cbZarasok.SelectedItem == null)
            {
                MainWindow.HibaUzenet("Válasszon ki egy évet!");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnMegseClick(object sender, EventArgs e)
        {
            Close();
        }
    }
}
