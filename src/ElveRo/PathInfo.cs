/*
 * Form opened as Szamlatipus.szamla that shows a web shop order's Megjegyzes in a large red label
 * and then opens DiskType for the order. The constructor adds that label and fills the controls
 * from the order and its partner. It closes the form at once when the partner's
 * AtutalassalFizethet is false and the order's payment mode text matches a fixed token.
 * ChangeDatabase closes the form, passes the partner through aof and ezv, and hands the values it
 * read to MDIShow in DiskType's constructor order.
 */
namespace ElveRo
{
    using BelsaVia.Alaposztalyok;
    #region Using directives

    using System;
    using System.Drawing;
    using System.Windows.Forms;

    #endregion

    internal class PathInfo : ComponentInfo
    {
        private Label lblMegjegyzes;
        private readonly WebaruhazRendeles rendeles;

        public PathInfo(WebaruhazRendeles rendeles)
            : base(BelsaVia.Szamlatipus.szamla)
        {
            // The label must exist before the constructor writes the order's Megjegyzes into it.
            InitializeExtraComponents();
            this.rendeles = rendeles;
			this.lblMegjegyzes.Text = this.rendeles.Megjegyzes;
            this.apg.Text = this.rendeles.Partner.ToString();
            this.api.Visible = false;
            this.aph.Visible = false;
            this.apj.Visible = false;
            this.api.Visible = false;
            this.aoz.Enabled = true;
            this.ape.Enabled = true;
            this.apg.Enabled = true;
            this.apc.Enabled = true;
            this.apa.Enabled = true;
            this.apd.Enabled = true;
            this.apb.Enabled = true;
            this.apf.Enabled = true;
            this.apf.SelectedItem = rendeles.penznem;
            this.apu.Visible = true;
            this.nextUrl.Visible = true;
            this.apu.Enabled = true;
            this.nextUrl.Enabled = true;
            this.apk.Location = new Point(10, 10);

            this.Size = new Size(400, 300);
            // Atutalas is added to apb only for partners with AtutalassalFizethet set.
            if (this.rendeles.Partner.AtutalassalFizethet)
            {
                this.apb.Items.Add(BelsaVia.FizetesiMod.Atutalas);
            }
            // When the flag is off and the mode text equals the token's text, a message is shown
            // and the form closes from inside its own constructor. Otherwise apb selects the first
            // entry whose text starts with the order's mode, and ape gets the partner's
            // AtutalasiNapszam only when that text matches the token.
            if ((!this.rendeles.Partner.AtutalassalFizethet) && (rendeles.FizetesiMod.ToString() == ImageToken.ChangeDatabase(180598)))
            {
                BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(333405));
                this.Close();
            }
            else
            {
                this.apb.SelectedIndex = this.apb.FindString(rendeles.FizetesiMod.ToString());
                if (rendeles.FizetesiMod.ToString() == ImageToken.ChangeDatabase(180598))
                {
                    this.ape.Text = this.rendeles.Partner.AtutalasiNapszam.ToString();
                }
            }
            this.Text = ImageToken.ChangeDatabase(334911);
        }

		internal override void ChangeDatabase(Object sender, EventArgs e)
        {
            this.Close();
            var dtmTeljesites = this.aob;
            var dtmFizHatarido = this.aoj;
            var dtmKelt = this.anz;
			var currFizMod = this.aoa;
            Penznem currPenznem = this.aoh;

            // aof is set to the order's partner before ezv runs.
            this.aof = this.rendeles.Partner;
			this.ezv();

            // The arguments follow DiskType's constructor: anw as szoveg, aok as szamlak, aoe as
            // nyelv, the Adattar entry keyed by aqh's selected pair as uzletAdatok, and aqi's
            // selection as raktar.
            BelsaVia.MainWindow.ChangeDatabase.MDIShow(typeof(DiskType), this.rendeles.Partner, dtmTeljesites, dtmFizHatarido, dtmKelt, currFizMod, currPenznem,
                this.anw, this.rendeles, this.aok, this.aoe, BelsaVia.Adattar.ChangeDatabase[((System.Collections.Generic.KeyValuePair<int, string>)(this.aqh.SelectedItem)).Key], (BelsaVia.Alaposztalyok.Raktar)this.aqi.SelectedItem);
        }


        /// <summary>
        /// The label is docked to the bottom. Its child index is set to 0 after aqe's, which leaves
        /// it frontmost among the form's controls.
        /// </summary>
        private void InitializeExtraComponents()
        {
            this.lblMegjegyzes = new System.Windows.Forms.Label();
            this.apk.SuspendLayout();
            this.aqe.SuspendLayout();
            this.SuspendLayout();
            // 
            // apj
            // 
            this.apj.Size = new System.Drawing.Size(969, 83);
            // 
            // lblMegjegyzes
            // 
            this.lblMegjegyzes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblMegjegyzes.Font = new System.Drawing.Font(ImageToken.ChangeDatabase(461), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblMegjegyzes.ForeColor = System.Drawing.Color.Red;
            this.lblMegjegyzes.Location = new System.Drawing.Point(0, 83);
            this.lblMegjegyzes.Name = ImageToken.ChangeDatabase(334772);
            this.lblMegjegyzes.Size = new System.Drawing.Size(969, 210);
            this.lblMegjegyzes.TabIndex = 404;
            this.lblMegjegyzes.Text = ImageToken.ChangeDatabase(334807);
            this.lblMegjegyzes.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PathInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(969, 599);
            this.Controls.Add(this.lblMegjegyzes);
            this.Name = ImageToken.ChangeDatabase(334842);
            this.Controls.SetChildIndex(this.aqe, 0);
            this.Controls.SetChildIndex(this.lblMegjegyzes, 0);
            this.apk.ResumeLayout(false);
            this.apk.PerformLayout();
            this.aqe.ResumeLayout(false);
            this.aqe.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
