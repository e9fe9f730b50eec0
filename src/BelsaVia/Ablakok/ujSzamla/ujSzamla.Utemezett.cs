/*
 * A proforma-type invoice form for scheduled, recurring invoices. It is built on
 * UjSzamlaAbstractSzamla, adds a repetition interval combo, and hides the currency and
 * completion-date fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class UjUtemezettSzamla : UjSzamlaAbstractSzamla
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbxIsmetlodes;

        public UjUtemezettSzamla()
            : base(Szamlatipus.proforma)
        {
            InitializeComponent();
            // Index 2 preselects the third item, "Havonta".
            cbxIsmetlodes.SelectedIndex = 2;
        }

        private void dtpSzamlaKelt_ValueChanged(object sender, EventArgs e)
        {
            // A change of the issue date runs the base handler of the day-count field, the same as
            // editing that field.
            txbSzamlaNap_TextChanged(sender, e);
        }

        /// <summary>
        /// The empty overrides stop the base payment-mode and clear logic from running on this
        /// form.
        /// </summary>
        protected override void cbxSzamlaFizetesiMod_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected override void BtnClearClick(object sender, EventArgs e)
        {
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
            this.cbxIsmetlodes = new System.Windows.Forms.ComboBox();
            this.gpSzamlaAdatai.SuspendLayout();
            this._panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtpSzamlaKelt
            // 
            this.dtpSzamlaKelt.Enabled = true;
            this.dtpSzamlaKelt.Location = new System.Drawing.Point(97, 45);
            this.dtpSzamlaKelt.ValueChanged += new System.EventHandler(this.dtpSzamlaKelt_ValueChanged);
            // 
            // cbxSzamlaFizetesiMod
            // 
            this.cbxSzamlaFizetesiMod.Enabled = true;
            this.cbxSzamlaFizetesiMod.SelectedIndexChanged += new System.EventHandler(this.cbxSzamlaFizetesiMod_SelectedIndexChanged);
            // 
            // dtpSzamlaFizetesiHatarido
            // 
            this.dtpSzamlaFizetesiHatarido.Value = new System.DateTime(2014, 10, 7, 12, 56, 3, 0);
            // 
            // dtpSzamlaTeljesites
            // 
            this.dtpSzamlaTeljesites.Location = new System.Drawing.Point(97, 214);
            this.dtpSzamlaTeljesites.Visible = false;
            // 
            // txbSzamlaNap
            // 
            this.txbSzamlaNap.Enabled = true;
            this.txbSzamlaNap.Text = "8";
            // 
            // cbxSzamlaPenznem
            // 
            this.cbxSzamlaPenznem.Visible = false;
            // 
            // btnClear
            // 
            this.btnClear.Click += new System.EventHandler(this.BtnClearClick);
            // 
            // gpSzamlaAdatai
            // 
            this.gpSzamlaAdatai.Controls.Add(this.cbxIsmetlodes);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.lblFizMod, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.txbSzamlaPartner, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.lblTeljesites, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.cbxSzamlaPenznem, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.txbSzamlaNap, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.lblPenznem, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.dtpSzamlaTeljesites, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.dtpSzamlaFizetesiHatarido, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.cbxSzamlaFizetesiMod, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.label2, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.lblSzamlanap, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.dtpSzamlaKelt, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.lblFizHatIdo, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.lblSzamlaNyelve, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.cbSzamlaNyelve, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.txbPenznemErtek, 0);
            this.gpSzamlaAdatai.Controls.SetChildIndex(this.cbxIsmetlodes, 0);
            // 
            // lblSzamlanap
            // 
            this.lblSzamlanap.Enabled = true;
            // 
            // lblPenznem
            // 
            this.lblPenznem.Visible = false;
            // 
            // lblTeljesites
            // 
            this.lblTeljesites.Location = new System.Drawing.Point(4, 48);
            this.lblTeljesites.Size = new System.Drawing.Size(73, 13);
            this.lblTeljesites.Text = "Kiállítás napja";
            // 
            // txbPenznemErtek
            // 
            this.txbPenznemErtek.Visible = false;
            // 
            // _lblEddigiOsszesVasarlasErtek
            // 
            this._lblEddigiOsszesVasarlasErtek.Location = new System.Drawing.Point(285, 36);
            this._lblEddigiOsszesVasarlasErtek.Size = new System.Drawing.Size(72, 17);
            this._lblEddigiOsszesVasarlasErtek.Text = "OSSZEG";
            // 
            // label2
            // 
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.Text = "Ismétlődés";
            // 
            // cbxIsmetlodes
            // 
            this.cbxIsmetlodes.FormattingEnabled = true;
            this.cbxIsmetlodes.Items.AddRange(new object[] {
            "Hetente",
            "Kéthetente",
            "Havonta",
            "Félévente",
            "Évente"});
            this.cbxIsmetlodes.Location = new System.Drawing.Point(97, 71);
            this.cbxIsmetlodes.Name = "cbxIsmetlodes";
            this.cbxIsmetlodes.Size = new System.Drawing.Size(154, 21);
            this.cbxIsmetlodes.TabIndex = 61;
            // 
            // UjUtemezettSzamla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(969, 599);
            this.Name = "UjUtemezettSzamla";
            this.Text = "Új ütemezett számla";
            this.gpSzamlaAdatai.ResumeLayout(false);
            this.gpSzamlaAdatai.PerformLayout();
            this._panelBottom.ResumeLayout(false);
            this._panelBottom.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
