/*
 * Header form for a Szamlatipus.gyartoigarancia document. Its designer code hides the payment
 * method, payment deadline, fulfilment date, day count and currency controls. As a result, only
 * the partner, issue date, language, shop and warehouse are gathered, and btnTovabb_Click closes
 * the form and opens UjBizonylatGarlistaTermekek with just those values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla.GarancialisLista
{
    class UjBizonylatGarlista : UjSzamlaAbstractSzamla
    {
        private System.ComponentModel.IContainer components = null;

        public UjBizonylatGarlista()
            : base(Szamlatipus.gyartoigarancia)
        {
            InitializeComponent();
            this.Text = "RMA készítése";
            // The issue date is made editable after InitializeComponent; its value is the only
            // date passed to the item window.
            dtpSzamlaKelt.Enabled = true;
        }

        internal override void btnTovabb_Click(object sender, EventArgs e)
        {
            Close();
            MainWindow.CurrentApp.MDIShow(typeof(UjBizonylatGarlistaTermekek), Partner,
                              dtpSzamlaKelt.Value,
                              Nyelv, Adattar.UzletekAdatai[((KeyValuePair<int, string>)cbxUzletKivalasztasa.SelectedItem).Key],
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
            this.gpSzamlaAdatai.SuspendLayout();
            this._panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxSzamlaFizetesiMod
            // 
            this.cbxSzamlaFizetesiMod.Visible = false;
            // 
            // dtpSzamlaFizetesiHatarido
            // 
            this.dtpSzamlaFizetesiHatarido.Visible = false;
            // 
            // dtpSzamlaTeljesites
            // 
            this.dtpSzamlaTeljesites.Visible = false;
            // 
            // txbSzamlaNap
            // 
            this.txbSzamlaNap.Visible = false;
            // 
            // cbxSzamlaPenznem
            // 
            this.cbxSzamlaPenznem.Visible = false;
            // 
            // lblFizHatIdo
            // 
            this.lblFizHatIdo.Visible = false;
            // 
            // lblSzamlanap
            // 
            this.lblSzamlanap.Visible = false;
            // 
            // lblPenznem
            // 
            this.lblPenznem.Visible = false;
            // 
            // lblFizMod
            // 
            this.lblFizMod.Visible = false;
            // 
            // lblTeljesites
            // 
            this.lblTeljesites.Visible = false;
            // 
            // txbPenznemErtek
            // 
            this.txbPenznemErtek.Visible = false;
            // 
            // UjBizonylatGarlista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(969, 599);
            this.Name = "UjBizonylatGarlista";
            this.Text = "UjBizonylatGarlista";
            this.gpSzamlaAdatai.ResumeLayout(false);
            this.gpSzamlaAdatai.PerformLayout();
            this._panelBottom.ResumeLayout(false);
            this._panelBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
