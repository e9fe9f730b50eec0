using System;

namespace ElveRo
{
    partial class KedvezmenyKategoria_modosit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public KedvezmenyKategoria_modosit()
        {
            InitializeComponent();
            tbNev.Select();
        }

        private void Megse(object sender, EventArgs e)
        {
            Close();
        }

        private void Ok(object sender, EventArgs e)
        {
            double[] adatok = new double[10];
            try
            {
                adatok[0] = Convert.ToDouble(outGerinc.Text);
                adatok[1] = Convert.ToDouble(outSpiral.Text);
                adatok[2] = Convert.ToDouble(gerinc.Text);
                adatok[3] = Convert.ToDouble(spiral.Text);
                adatok[4] = Convert.ToDouble(laminalas.Text);
                adatok[5] = Convert.ToDouble(stepLaminalas.Text);
                adatok[6] = Convert.ToDouble(outPolc.Text);
                adatok[7] = Convert.ToDouble(stepPolc.Text);
                adatok[8] = Convert.ToDouble(polcz.Text);
                adatok[9] = Convert.ToDouble(stepGerinc.Text);

                BelsaVia.Alaposztalyok.KedvezmenyKategoria okat = new BelsaVia.Alaposztalyok.KedvezmenyKategoria(tbNev.Text, false, adatok[0], adatok[1], adatok[2],
                                                                                adatok[3], adatok[4], adatok[5], adatok[6],
                                                                                adatok[7], adatok[8], adatok[9]);
                BelsaVia.Adattar.KedvezmenyKategoriaModosit(okat);

            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.ErrorLog("Hiba a kedvezményZKategória módosításakor!\n\n Hibaüzenet: " + ex.Message);
            }

            Close();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
