/*
 * Item window that opens already filled with a given list of invoice items. The long constructor
 * passes the header data to UjSzamlaSzamlaTermekek as a Szamlatipus.szamla document, with null for
 * five arguments and 0 for one numeric argument. It then adds each item through hozzaad. The
 * parameterless constructor only builds the designer layout.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.ujSzamla.BizomanyiRaktarak
{
    class BizoUjSzamlaTermekek : UjSzamlaSzamlaTermekek
    {
        private System.ComponentModel.IContainer components = null;

        public BizoUjSzamlaTermekek()
        {
            InitializeComponent();
        }

        public BizoUjSzamlaTermekek(Partner partnerI, DateTime keltI, DateTime teljHatI, DateTime fizHatI,
                                    FizetesiMod fizModI, Penznem penznemI,
                                    List<Szamlak.SzamlaTetel> szamlazandoTetelek, Szamlak.SzamlaNyelv nyelv, List<Szamlak.AbsztraktSzamla> elolegSzamlak, UzletAdatok uzletAdatok,
                                    Raktar raktar)
            : base(partnerI, keltI, teljHatI, fizHatI, fizModI, penznemI, Szamlatipus.szamla, null, null, null,
            null, null, 0, nyelv, elolegSzamlak,
            uzletAdatok, raktar)
        {
            InitializeComponent();

            // Items are added in list order with the same hozzaad flags for each. An empty list
            // opens the window with no items.
            foreach (Szamlak.SzamlaTetel t in szamlazandoTetelek)
            {
                this.hozzaad(t, false, true, false);
            }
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
            this.Text = "BizoUjSzamlaTermekek";
        }

        #endregion
    }
}
