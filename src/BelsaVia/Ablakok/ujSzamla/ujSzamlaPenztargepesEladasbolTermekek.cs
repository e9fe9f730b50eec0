/*
 * Product step of the cash-register-sale invoice. The base is built as a normal invoice, with null
 * and zero for the inputs this flow does not use. The sale's lines are loaded in the chosen
 * currency, and a note naming the receipt number is appended to the extra remark.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using BelsaVia.Ablakok.ujSzamla;


namespace BelsaVia.Ablakok.ujSzamla
{
    class ujSzamlaPenztargepesEladasbolTermekek : UjSzamlaSzamlaTermekek
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This constructor runs no setup of its own: no components, no lines and no note.
        /// </summary>
        public ujSzamlaPenztargepesEladasbolTermekek()
        { }

        /// <summary>
        /// The null and 0 arguments fill base parameters that this flow has no values for.
        /// Language, shop and warehouse pass through unchanged.
        /// </summary>
        public ujSzamlaPenztargepesEladasbolTermekek(Partner partner, DateTime kelt, DateTime teljhat, DateTime fizhat, FizetesiMod fizmod, Penznem penznem, string elozoSzamlaSorszama, SzamlatombosEladas pgeladas, SzamlaNyelv nyelv, UzletAdatok uzletAdatok, Raktar raktar)
            : base(partner, kelt, teljhat, fizhat, fizmod, penznem, Szamlatipus.szamla, elozoSzamlaSorszama, null, null, null, null, 0, nyelv, null, uzletAdatok, raktar)
        {
            InitializeComponent();
            // The sale's full serial number is appended to any remark the base already holds, so
            // the remark names the receipt the invoice came from.
            this.extraMegjegyzes += "A számla a " + pgeladas.SorszamTeljes + " számú bizonylat alapján készült";
            this.Text = "Pénztárgépes eladásból számla";
            TeteleketPenznemAlapjanHozzaad(penznem, pgeladas.Tetelek);
        }

        #region Component Designer generated code
        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "ujSzamlaPenztargepesEladasbolTermekek";
        }

        /// <summary>
        /// Disposes the component container, then lets the base dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }

}
