/*
 * Gathers invoice header data for a fixed list of items and passes it on to BizoUjSzamlaTermekek.
 * The constructor preselects the given partner and warehouse and stores the item list unchanged.
 * btnTovabb_Click closes the form, runs ElolegFelhasznalasa, and then opens the item window with
 * the header values, the stored items, KivalasztottElolegek, the selected shop's data and the
 * selected warehouse.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace BelsaVia.Ablakok.ujSzamla.BizomanyiRaktarak
{
    class BizoUjSzamlaSzamla : ujSzamlaSzamla
    {       
        /// <summary>
        /// Received in the constructor and only forwarded to the item window; this form does not
        /// change it.
        /// </summary>
        private List<Szamlak.SzamlaTetel> szamlatetelek;
        private System.ComponentModel.IContainer components = null;

        public BizoUjSzamlaSzamla(Alaposztalyok.Partner partner, Alaposztalyok.Raktar raktar, List<Szamlak.SzamlaTetel> szamlatetelek)
            : base(Szamlatipus.szamla)
        {
            InitializeComponent();
            this.szamlatetelek = szamlatetelek;
            this.Partner = partner;
            // Selects the warehouse by its Nev text. If no entry matches, FindString returns -1,
            // which clears the selection, and btnTovabb_Click then passes a null warehouse on.
            this._cbxRaktar.SelectedIndex = this._cbxRaktar.FindString(raktar.Nev);
            this.partnertKivalaszt(this.Partner);
            this.Text = "Bizományi Raktárból SZÁMLA";
        }

        internal override void btnTovabb_Click(object sender, EventArgs e)
        {
            this.Close();

            ElolegFelhasznalasa();

            MainWindow.CurrentApp.MDIShow(typeof(BizoUjSzamlaTermekek), Partner,
                                                                        Kelt, TeljHat, FizHat, FizetesModja, Penznem,
                                                                        szamlatetelek, Nyelv, KivalasztottElolegek,
                                                                        Adattar.UzletekAdatai[((KeyValuePair<int, string>)cbxUzletKivalasztasa.SelectedItem).Key],
                                                                        (Alaposztalyok.Raktar)_cbxRaktar.SelectedItem);
        }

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
            this.Text = "BizoUjSzamlaSzamla";
        }

        #endregion
    }
}
