/*
 * Builds an invoice (Szamlatipus.szamla) from an AspectDesigner reservation. The constructor marks
 * the note text aqv with the reservation's full serial number and loads the reservation's lines in
 * the given currency.
 */
using System;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System.Windows.Forms;

namespace ElveRo
{
    class szamlafoglaloval : ActivityCollection
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Skips InitializeComponent, so components stays null and Dispose skips it.
        /// </summary>
        public szamlafoglaloval()
        {
        }

        public szamlafoglaloval(
            Partner partner,
            DateTime honapElsoNapja,
            DateTime teljesitesDatuma,
            DateTime fizHatarido,
            FizetesiMod fizMod,
            Penznem penznem,
            string megjegyzes,
            AspectDesigner foglalas,
            SzamlaNyelv nyelv,
            UzletAdatok capacity,
            Raktar raktar)
            : base(partner, honapElsoNapja, teljesitesDatuma, fizHatarido, fizMod, penznem, Szamlatipus.szamla, megjegyzes,
                  null, null, null, null, 0, nyelv, null, capacity, raktar)
        {
            InitializeComponent();
            // The reservation's SorszamTeljes is appended to the existing note between two token
            // strings.
            aqv = aqv + ImageToken.ChangeDatabase(334434) + foglalas.SorszamTeljes + ImageToken.ChangeDatabase(334457);
            Text = ImageToken.ChangeDatabase(229990);
            UpdateMenuItem(penznem, foglalas.Tetelek);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = ImageToken.ChangeDatabase(334359);
        }
    }
}
