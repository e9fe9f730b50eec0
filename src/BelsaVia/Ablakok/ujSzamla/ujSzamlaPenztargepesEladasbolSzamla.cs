/*
 * Header step for an invoice made from a cash-register sale. The typed constructor keeps the sale.
 * On Next the form closes and opens ujSzamlaPenztargepesEladasbolTermekek with the header values,
 * the sale, the language, the selected shop's data and the selected warehouse. The argument order
 * matches that form's constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using BelsaVia.Ablakok.ujSzamla;

namespace BelsaVia.Ablakok.ujSzamla
{
    class ujSzamlaPenztargepesEladasbolSzamla : ujSzamlaSzamla
    {
        /// <summary>
        /// The sale this invoice is based on. The parameterless constructor leaves it null.
        /// </summary>
        protected SzamlatombosEladas eladas;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This constructor calls neither the invoice-type base constructor nor sets a sale, so
        /// Next would pass a null sale to the product step.
        /// </summary>
        public ujSzamlaPenztargepesEladasbolSzamla()
        {
            InitializeComponent();
        }

        public ujSzamlaPenztargepesEladasbolSzamla(SzamlatombosEladas pgeladas)
            : base(Szamlatipus.szamla)
        {         
            // InitializeComponent sets its own title, so the title assignment below has to follow
            // it to win.
            InitializeComponent();
            eladas = pgeladas;            
            this.Text = "Pénztárgépes eladásból számla";
        }

        internal override void btnTovabb_Click(object sender, EventArgs e)
        {
            this.Close();
            MainWindow.CurrentApp.MDIShow(typeof(ujSzamlaPenztargepesEladasbolTermekek), 
                Partner, 
                Kelt,
                TeljHat,
                FizHat,
                FizetesModja,
                Penznem,
                ElozoSzamlaSorszama,
                eladas,
                this.Nyelv,
                Adattar.UzletekAdatai[((KeyValuePair<int, string>)this.cbxUzletKivalasztasa.SelectedItem).Key],
                (Raktar)this._cbxRaktar.SelectedItem);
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
            this.Text = "ujSzamlaPenztargepesEladasbolSzamla";
        }

        /// <summary>
        /// Releases the designer component container before the base form disposes its own
        /// resources.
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
