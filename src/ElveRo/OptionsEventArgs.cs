/*
 * An ActivityCollection form opened for Partner.CsoportosPartner with empty item lists, which also
 * holds a separate list of buyers. On confirm it builds one Szamla template with fai. For every
 * Partner in vevoLista it clones the template, sets Vevo to that partner, and passes the clone to
 * UpdateMenuItem with the copy count and the form's options. It then closes. The private
 * parameterless UpdateMenuItem only suspends, sizes and resumes the layout.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using BelsaVia;
using ElveRo;
using BelsaVia.Szamlak;
using BelsaVia.Alaposztalyok;
using System.Windows.Forms;

namespace ElveRo
{
    /// <summary>
    /// Több partnernek azonos egy számlát készít.
    /// </summary>
    internal class OptionsEventArgs : ActivityCollection
    {
        /// <summary>
        /// Enumerated once per confirm; an empty sequence produces no invoices, but the form still
        /// closes.
        /// </summary>
        private readonly IEnumerable<Partner> vevoLista;

        public OptionsEventArgs(IEnumerable<Partner> vevoLista, DateTime camlaKelte, DateTime keszDatum, DateTime hatarido, FizetesiMod fizmod,
            Penznem penznem, int hanypeldany, SzamlaNyelv szamlaNyelv, UzletAdatok _uzletAdatok, Raktar raktar)
            : base(Partner.CsoportosPartner, camlaKelte, keszDatum, hatarido, fizmod, penznem, Szamlatipus.szamla, null,
            new List<SzamlaTetel>(), new List<SzamlaTetel>(), new List<DiskSettings>(), new List<DiskSettings>(), hanypeldany,
                szamlaNyelv, new List<AbsztraktSzamla>(), _uzletAdatok, raktar)
        {
            this.bhi.Visible = false;
            this.vevoLista = vevoLista;
            this.asq.Visible = false;
        }

        /// <summary>
        /// Új számlákat készít.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ChangeDatabase(object sender, EventArgs e)
        {

            int hanyszor = Convert.ToInt32(this.ass.Value);
            Szamla szamla = this.fai();

            List<Szamla> szamlak = new List<Szamla>();
            foreach (Partner v in vevoLista)
            {
                // Each partner gets its own Clone of the template before Vevo is set on it.
                Szamla actualClone = (Szamla)szamla.Clone();
                actualClone.Vevo = v;

                AbsztraktSzamla newSzamla = UpdateMenuItem(actualClone, null, hanyszor, this.aqt, this.aqw, null, this.asm.Checked, Adattar.OptionsOptions.variablePosition,
                        this.faj(), this.asy.Checked, null);

                szamlak.Add(actualClone);
            }
            // aqq is set to CloseReason.None before Close, as in the other finishing handlers.
            this.aqq = CloseReason.None;
            this.Close();
        }

        /// <summary>
        /// Brackets the size and name changes in Suspend/Resume pairs and BeginInit/EndInit for
        /// ass, so layout runs once at the end; resumes follow the suspend order.
        /// </summary>
        private void UpdateMenuItem()
        {
            this.aru.SuspendLayout();
            this.asf.SuspendLayout();
            this.asg.SuspendLayout();
            this.ash.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ass)).BeginInit();
            this.asv.SuspendLayout();
            this.asx.SuspendLayout();
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1264, 605);
            this.Name = ImageToken.ChangeDatabase(330966);
            this.aru.ResumeLayout(false);
            this.aru.PerformLayout();
            this.asf.ResumeLayout(false);
            this.asg.ResumeLayout(false);
            this.asg.PerformLayout();
            this.ash.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ass)).EndInit();
            this.asv.ResumeLayout(false);
            this.asv.PerformLayout();
            this.asx.ResumeLayout(false);
            this.asx.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
