/*
 * Edits a web shop order in a form derived from AssemblyHelper and writes the changes back into
 * that same order object. The order constructor first creates cbxFizetve, cbxSzallitasiMod and
 * cbxFizetesiMod. It then loads the order's items, Info, SzallitasiMod and FizetesiMod into the
 * form. ChangeDatabase copies the form's items into the order and may reduce every item by a
 * percentage. It may set the partner's AtutalassalFizethet flag, copies the controls' values into
 * the order and saves it with Adattar.EditForm. The form is opened as Szamlatipus.arajanlat. The
 * parameterless constructor sets none of this up.
 */
namespace ElveRo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using BelsaVia;
    using BelsaVia.Alaposztalyok;
    using BelsaVia.Szamlak;

    internal class DomainContext : AssemblyHelper
    {
        /// <summary>
        /// Set by the order constructor; ChangeDatabase writes the edited values back into this
        /// object.
        /// </summary>
        private WebaruhazRendeles rendeles;
        private System.ComponentModel.IContainer components;
        private CheckBox cbxFizetve;
        private ComboBox cbxSzallitasiMod;
        private ComboBox cbxFizetesiMod;

        public DomainContext()
        {
        }

        /// <summary>
        /// InitializeRendelesComponents must run first because the combos it creates are filled and
        /// selected further down. The payment deadline is passed as DateTime.MinValue.
        /// </summary>
        public DomainContext(WebaruhazRendeles rendeles)
            : base(rendeles.Partner, System.DateTime.Now, DateTime.MinValue, DateTime.Now, rendeles.FizetesiMod, rendeles.penznem, Szamlatipus.arajanlat, string.Empty, null, BelsaVia.Adattar.ChangeDatabase, rendeles.Raktar)
        {
            this.InitializeRendelesComponents();
            this.rendeles = rendeles;
            // The order's items go to the inherited UpdateMenuItem overload together with
            // Penznem.Forint.
            this.UpdateMenuItem(Penznem.Forint, rendeles.Tetelek);
            this.arw.Text = ImageToken.ChangeDatabase(278138) + System.Environment.NewLine + ImageToken.ChangeDatabase(335723);
            this.aqv = rendeles.Info;

            this.ase.Text = ImageToken.ChangeDatabase(270170);
            this.asa.Visible = false;
            this.asm.Visible = false;
            this.asq.Visible = false;
            this.asr.Visible = true;
            this.asv.Visible = false;

            UpdateMenuItem(this.cbxSzallitasiMod);
            // FindStringExact looks for the text of the order's SzallitasiMod among the added
            // descriptions. When it returns -1, the last item is selected, which is also what the
            // fill method already chose.
            this.cbxSzallitasiMod.SelectedIndex = (this.cbxSzallitasiMod.FindStringExact(rendeles.SzallitasiMod.ToString()) < 0 ? this.cbxSzallitasiMod.Items.Count - 1 : this.cbxSzallitasiMod.FindStringExact(rendeles.SzallitasiMod.ToString()));

            // The payment mode list is the key set of Adattar.eta(), in its enumeration order;
            // SelectedItem then picks the order's own mode.
            var ec = new List<FizetesiMod>();
            foreach (KeyValuePair<FizetesiMod, int> k in Adattar.eta())
            {
                ec.Add(k.Key);
            }
            this.cbxFizetesiMod.DataSource = ec;
            this.cbxFizetesiMod.SelectedItem = rendeles.FizetesiMod;
            this.asq.Visible = false;
            this.Text = rendeles.Azon + ImageToken.ChangeDatabase(335744);

        }
        /// <summary>
        /// Adds the description of every SzallitasiMod value except Keszpenz, in enum order, then
        /// selects the last one. Items already in the combo are kept, so a second call would add
        /// each description again.
        /// </summary>
        internal void UpdateMenuItem(ComboBox comboBox)
        {

            foreach (SzallitasiMod szallitasiMod in Enum.GetValues(typeof(SzallitasiMod)))
            {
                if (szallitasiMod != SzallitasiMod.Keszpenz)
                {
                    comboBox.Items.Add(EnumHelper<SzallitasiMod>.GetEnumDescription(szallitasiMod.ToString()));
                }
            }
            comboBox.SelectedIndex = comboBox.Items.Count - 1;
        }

        /// <summary>
        /// Save handler; when ara holds no items it only shows a message and the form stays open.
        /// </summary>
        protected override void ChangeDatabase(Object sender, EventArgs e)
        {
            if (ara.Count > 0)
            {
                // The reduction below prefixes Info before saving, so the original is kept. The
                // catch block restores it, so a failed save leaves no prefix on the order and a
                // retry does not add it twice.
                var eredetiInfo = this.rendeles.Info;
                try
                {
                    // The order's items are replaced with the list CloneSzamlaTetelList returns
                    // for ara, before any reduction is applied.
                    this.rendeles.Tetelek = SzamlaTetel.CloneSzamlaTetelList(ara).ToList();
                    // Any asl.Text other than the token's text is read as a whole percentage.
                    // int.Parse throws for anything else, and the catch then restores Info with
                    // nothing saved.
                    if (this.asl.Text != ImageToken.ChangeDatabase(78018))
                    {
                        foreach (SzamlaTetel tetel in this.rendeles.Tetelek)
                        {
                            var plus = 1.0m;
                            int szazalek = int.Parse(this.asl.Text);
                            // The factor is (100 - szazalek) / 100 in decimal. For example, 10
                            // gives 0.9, so a BruttoErtek of 1000 is passed to eyl as 900; 0 gives
                            // 1 and passes the value unchanged.
                            plus = ((100m - szazalek) / 100m);
                            tetel.eyl((double)((decimal)tetel.BruttoErtek * plus));
                        }
                        // The percentage text and a fixed suffix go onto a new first line of Info.
                        this.rendeles.Info = this.asl.Text + ImageToken.ChangeDatabase(333895) + System.Environment.NewLine + this.rendeles.Info;
                    }
                    // This test uses the payment mode the order had before this save, because the
                    // combo's choice is copied in only further down. The prompt appears only when
                    // cbxFizetve is checked and the partner's AtutalassalFizethet is false.
                    if (this.rendeles.FizetesiMod == BelsaVia.FizetesiMod.Atutalas)
                    {
                        if (this.cbxFizetve.Checked)
                        {
                            if (!this.rendeles.Partner.AtutalassalFizethet)
                            {
                                // On a yes answer the partner is loaded again by Azonosito, its
                                // AtutalassalFizethet is set to true and the record is saved
                                // through Adattar.UpdateMenuItem.
                                if (MainWindow.UpdateMenuItem(ImageToken.ChangeDatabase(335243), ImageToken.ChangeDatabase(335280)))
                                {
                                    Partner partnerAdatok = Adattar.eon(this.rendeles.Partner.Azonosito);
                                    partnerAdatok.AtutalassalFizethet = true;
                                    BelsaVia.Adattar.UpdateMenuItem(partnerAdatok);
                                }
                            }
                        }
                    }

                    // The controls' values are copied only after the reduction and the partner
                    // step. The SzallitasiMod is stored as the combo's displayed text, while
                    // Raktar and partnerAzon come from aqs and arc.
                    this.rendeles.Fizetve = this.cbxFizetve.Checked;
                    this.rendeles.SzallitasiMod = this.cbxSzallitasiMod.Text;
                    this.rendeles.FizetesiMod = (FizetesiMod)this.cbxFizetesiMod.SelectedItem;
                    this.rendeles.Raktar = aqs;
                    this.rendeles.partnerAzon = arc.Azonosito;
                    // DialogResult OK is set only after Adattar.EditForm returns, so a failed save
                    // leaves the form open and shows the message.
                    Adattar.EditForm(this.rendeles);
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();

                }
                catch (Exception ex)
                {
                    this.rendeles.Info = eredetiInfo;
                    MainWindow.eya(ImageToken.ChangeDatabase(335498) + ex.Message);

                }
            }
            else
            {
                MainWindow.eya(ImageToken.ChangeDatabase(333797));
            }
        }



        /// <summary>
        /// components is disposed only on an explicit dispose; the base implementation runs in both
        /// cases.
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

        /// <summary>
        /// Adds the three controls to asg while layout is suspended. Each SetChildIndex(..., 0)
        /// moves a control to the front of asg's z-order, so the final stacking is the reverse of
        /// the call order and cbxFizetesiMod, set last, ends up frontmost.
        /// </summary>
        private void InitializeRendelesComponents()
        {
            this.cbxFizetve = new System.Windows.Forms.CheckBox();
            this.cbxSzallitasiMod = new System.Windows.Forms.ComboBox();
            this.cbxFizetesiMod = new System.Windows.Forms.ComboBox();
            // Each SuspendLayout here, and the BeginInit on ass, is paired with a ResumeLayout or
            // EndInit at the end of the method.
            this.aru.SuspendLayout();
            this.asf.SuspendLayout();
            this.asg.SuspendLayout();
            this.ash.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ass)).BeginInit();
            this.asv.SuspendLayout();
            this.asx.SuspendLayout();
            this.SuspendLayout();
            // 
            // nameHandle
            // 
            this.nameHandle.Visible = false;
            // 
            // asg
            // 
            this.asg.Controls.Add(this.cbxFizetesiMod);
            this.asg.Controls.Add(this.cbxSzallitasiMod);
            this.asg.Controls.Add(this.cbxFizetve);
            this.asg.Controls.SetChildIndex(this.ary, 0);
            this.asg.Controls.SetChildIndex(this.arz, 0);
            this.asg.Controls.SetChildIndex(this.arr, 0);
            this.asg.Controls.SetChildIndex(this.ars, 0);
            this.asg.Controls.SetChildIndex(this.arx, 0);
            this.asg.Controls.SetChildIndex(this.asc, 0);
            this.asg.Controls.SetChildIndex(this.art, 0);
            this.asg.Controls.SetChildIndex(this.arw, 0);
            this.asg.Controls.SetChildIndex(this.asq, 0);
            this.asg.Controls.SetChildIndex(this.ase, 0);
            this.asg.Controls.SetChildIndex(this.aru, 0);
            this.asg.Controls.SetChildIndex(this.nameHandle, 0);
            this.asg.Controls.SetChildIndex(this.aso, 0);
            this.asg.Controls.SetChildIndex(this.asr, 0);
            this.asg.Controls.SetChildIndex(this.ass, 0);
            this.asg.Controls.SetChildIndex(this.arv, 0);
            this.asg.Controls.SetChildIndex(this.ast, 0);
            this.asg.Controls.SetChildIndex(this.asu, 0);
            this.asg.Controls.SetChildIndex(this.asv, 0);
            this.asg.Controls.SetChildIndex(this.atb, 0);
            this.asg.Controls.SetChildIndex(this.atc, 0);
            this.asg.Controls.SetChildIndex(this.cbxFizetve, 0);
            this.asg.Controls.SetChildIndex(this.cbxSzallitasiMod, 0);
            this.asg.Controls.SetChildIndex(this.cbxFizetesiMod, 0);
            // 
            // ass
            // 
            this.ass.Visible = false;
            // 
            // asu
            // 
            this.asu.Location = new System.Drawing.Point(767, 76);
            // 
            // cbxFizetve
            // 
            this.cbxFizetve.AutoSize = true;
            // The three new controls share x = 767 with asu and are stacked at y = 7, 33 and 58,
            // with asu moved to y = 76 below them.
            this.cbxFizetve.Location = new System.Drawing.Point(767, 58);
            this.cbxFizetve.Name = ImageToken.ChangeDatabase(335567);
            this.cbxFizetve.Size = new System.Drawing.Size(60, 17);
            this.cbxFizetve.TabIndex = 121;
            this.cbxFizetve.Text = ImageToken.ChangeDatabase(335590);
            this.cbxFizetve.UseVisualStyleBackColor = true;
            // 
            // cbxSzallitasiMod
            // 
            this.cbxSzallitasiMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSzallitasiMod.FormattingEnabled = true;
            this.cbxSzallitasiMod.Location = new System.Drawing.Point(767, 7);
            this.cbxSzallitasiMod.Name = ImageToken.ChangeDatabase(334120);
            this.cbxSzallitasiMod.Size = new System.Drawing.Size(148, 21);
            this.cbxSzallitasiMod.TabIndex = 122;
            // 
            // cbxFizetesiMod
            // 
            this.cbxFizetesiMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFizetesiMod.FormattingEnabled = true;
            this.cbxFizetesiMod.Location = new System.Drawing.Point(767, 33);
            this.cbxFizetesiMod.Name = ImageToken.ChangeDatabase(335605);
            this.cbxFizetesiMod.Size = new System.Drawing.Size(148, 21);
            this.cbxFizetesiMod.TabIndex = 122;
            // 
            // DomainContext
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 605);
            this.Name = ImageToken.ChangeDatabase(335636);
            this.Text = ImageToken.ChangeDatabase(335636);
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
