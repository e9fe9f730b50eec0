using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Szamlak;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Keresesek
{
    /// <summary>
    /// Reverses a cash-register sale and opens an invoice window filled from the reversal.
    /// </summary>
    class penztargepesEladasbolSzamla : SzamlatombosEladasSztorno
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public penztargepesEladasbolSzamla()
        {
            this.Text = "Pénztárgépes eladásból számla";
            btnFakultativ.Text = "Számlát készít";
        }

        protected override void BtnFakultativClick(object sender, EventArgs e)
        {
            AbsztraktSzamla szamla = null;
            try
            {
                // Nothing is reversed unless the user confirms.
                if (MainWindow.Biztosan("Biztosan sztornózza a pénztárgépes eladást és számlát készít belőle?"))
                {
                    szamla = sztorno();
                    // A null result leaves this form open and opens no invoice window.
                    if (szamla != null)
                    {
                        // This form closes before the invoice window opens, and the reversed
                        // document is its only argument.
                        Close();
                        MainWindow.CurrentApp.MDIShow(typeof(BelsaVia.Ablakok.ujSzamla.ujSzamlaPenztargepesEladasbolSzamla), new Object[] { szamla });
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including in the reversal, is reported here and the form stays
                // open.
                MainWindow.HibaUzenet("A bizonylat készítése nem sikerült!\n" + ex.Message);
            }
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "penztargepesEladasbolSzamla";
        }

        #endregion
    }
}
