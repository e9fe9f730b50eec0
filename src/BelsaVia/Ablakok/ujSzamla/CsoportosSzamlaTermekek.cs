/*
 * Second step of group invoicing. Items are entered once against the placeholder partner
 * Partner.CsoportosPartner, and closing issues one invoice for each gathered partner. Each copy is
 * a clone of the single built invoice with its buyer replaced, and it then goes through
 * BtnLezarSzamlaElkeszitese.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class CsoportosSzamlaTermekek : UjSzamlaSzamlaTermekek
    {
        private readonly IEnumerable<Partner> _partnerek;

        public CsoportosSzamlaTermekek(IEnumerable<Partner> partnerek, DateTime keltI, DateTime teljHatI, DateTime fizHatI, FizetesiMod fizModI, Penznem penznemI, int seconds, SzamlaNyelv nyelv, UzletAdatok uzletAdatok, Raktar raktar)
            : base(Partner.CsoportosPartner, keltI, teljHatI, fizHatI, fizModI, penznemI, Szamlatipus.szamla, null, new List<SzamlaTetel>(), new List<SzamlaTetel>(), new List<SzamlaMentes>(), new List<SzamlaMentes>(), seconds, nyelv, new List<AbsztraktSzamla>(), uzletAdatok, raktar)
        {
            this.SzamlaMentese.Visible = false;
            this._partnerek = partnerek;
            this.btnFizModChange.Visible = false;
        }

        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            int peldaszam = Convert.ToInt32(this.nudPeldanyszam.Value);
            // The invoice is built once, so the copies differ only in the Vevo set on each clone.
            Szamla szamla = SzamlatElkeszit();
            List<Szamla> szamlak = new List<Szamla>();
            foreach (var partner in _partnerek)
            {
                var partnerSzamla = (Szamla)szamla.Clone();
                partnerSzamla.Vevo = partner;
                // Every partner's invoice gets the same copy count, print settings and reservation
                // lists. With no partners, nothing is issued and the form still closes.
                BtnLezarSzamlaElkeszitese(partnerSzamla, null, peldaszam, eldobandoFoglalasok, felhasznalandoFoglalasok, null, this.ckbRaktarjegyNyomtatasa.Checked, Adattar.LezarTipusok.szamla, GetNyomtatasTipus(), this._rbPDFNyomtatas.Checked, null, false);
                szamlak.Add(partnerSzamla);
            }
            closereason = CloseReason.None;
            Close();
        }

        private void InitializeComponent()
        {
            this.grpBoxTermekAdatok.SuspendLayout();
            this.pnTop.SuspendLayout();
            this.pnBottom.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeldanyszam)).BeginInit();
            this._gpNyomtatasiAdatok.SuspendLayout();
            this._panelPDFNyomtatas.SuspendLayout();
            this.SuspendLayout();
            // 
            // CsoportosSzamlaTermekek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1264, 605);
            this.Name = "CsoportosSzamlaTermekek";
            this.grpBoxTermekAdatok.ResumeLayout(false);
            this.grpBoxTermekAdatok.PerformLayout();
            this.pnTop.ResumeLayout(false);
            this.pnBottom.ResumeLayout(false);
            this.pnBottom.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudPeldanyszam)).EndInit();
            this._gpNyomtatasiAdatok.ResumeLayout(false);
            this._gpNyomtatasiAdatok.PerformLayout();
            this._panelPDFNyomtatas.ResumeLayout(false);
            this._panelPDFNyomtatas.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
