/*
 * Product step for recording a new webshop order by hand. The base is built as a quote, and a
 * shipping-mode combo is preselected from the first step's choice. Preview and close both build a
 * fresh WebaruhazRendeles through CreateRendeles. Preview only displays it. Close stores it with
 * Adattar.AddRendeles, prints the chosen number of copies, and closes with OK unless printing
 * failed. An extra button opens an advance-payment invoice for the same partner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using BelsaVia;

namespace BelsaVia.Ablakok.ujSzamla
{
    class ujSzamlaWebaruhazRendelesKesziteseTermekek : UjSzamlaAbstractTermekek
    {
        private Button button1;
        private Button elolegRogzitese;
        private ComboBox _cmbSzallitasimod;
        /// <summary>
        /// Shipping mode received from the first step; used only to preselect the combo.
        /// </summary>
        private SzallitasiMod szallitasimod;
        /// <summary>
        /// The base receives the quote type (arajanlat), so copy counts and print options follow
        /// the quote rules. The expected arrival date chosen in the first step stands as the
        /// fulfilment date (TeljHat), and the order takes it from there.
        /// </summary>
        public ujSzamlaWebaruhazRendelesKesziteseTermekek(Partner partner, DateTime varhatoBeerkezes, FizetesiMod fizmod, UzletAdatok uzletAdatok, Raktar raktar, SzallitasiMod szm, Penznem pn)
            : base(partner, DateTime.Now, varhatoBeerkezes, DateTime.Now, fizmod, pn, Szamlatipus.arajanlat, string.Empty, null, uzletAdatok, raktar)
        {
            InitializeComponent();

            btnNyomtatasiElonezet.Visible = true;
            // Copy settings follow the quote rules, but the count is then forced to 0. No copies
            // print on closing unless the user raises it.
            SetPeldanyszamok(Szamlatipus.arajanlat);
            cbxSzNyomtatasArakkal.Visible = false;
            ckbRaktarjegyNyomtatasa.Visible = false;
            btnFizModChange.Visible = false;
            btnTetelmegjegyzes.Visible = true;
            szallitasimod=szm;
            btnMegjegyzes.Text = "Megjegyzés";
            nudPeldanyszam.Value = 0;
            btnFizModChange.Visible = false;
            this.Text = "Új rendelés rögzítése";
            ujSzamlaWebaruhazRendelesKeszitese.AddSzallitasimodok(_cmbSzallitasimod);
            // The combo is filled first, then the first item whose text starts with the enum's
            // description is selected. If none matches, FindString returns -1 and the selection
            // stays empty. CreateRendeles then fails on SelectedItem.ToString(), and the caller's
            // catch reports it.
            _cmbSzallitasimod.SelectedIndex = _cmbSzallitasimod.FindString(EnumHelper<SzallitasiMod>.GetEnumDescription(szallitasimod.ToString()));
        }

        protected override void BtnNyomtatasiElonezetClick(object sender, EventArgs e)
        {
            try
            {
                // The preview builds a new, unsaved order on each click, so repeated previews
                // never touch the stored data.
                Nyomtato.ShowPrintPreviewRendeles(CreateRendeles());
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            if (lstSzamlaTetelek.Count > 0)
            {
                try
                {
                    WebaruhazRendeles rendeles = CreateRendeles();
                    // The object returned by AddRendeles replaces the local one, so printing uses
                    // what the store handed back.
                    rendeles = Adattar.AddRendeles(rendeles);

                    try
                    {
                        // The loop runs as many times as the spinner value, and each call also
                        // receives that count. With a value of 2, RendelestNyomtat runs twice,
                        // each time given 2. With 0 nothing prints.
                        for (int i = 0; i < Convert.ToInt32(nudPeldanyszam.Value); i++)
                        {
                            Nyomtato.RendelestNyomtat(rendeles, Convert.ToInt32(nudPeldanyszam.Value), _rbPDFNyomtatas.Checked);
                        }
                    }
                    catch (Exception ex)
                    {
                        MainWindow.HibaUzenet("Nem sikerült a nyomtatás!\n" + ex.Message);
                        // The close button doubles as a flag. After a print failure the order is
                        // already saved, but the form stays open with closing disabled.
                        btnSzLezar.Enabled = false;
                    }
                    if (btnSzLezar.Enabled)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures from building or storing the order, including a missing
                    // shipping selection or a bad discount value.
                    MainWindow.HibaUzenet("Hiba a rendelés lezárása során!\n" + ex.Message);
                }
            }
            else
            {
                MainWindow.HibaUzenet("Üres listával nem lehet lezárni a rendelést!");
            }
        }

        private WebaruhazRendeles CreateRendeles()
        {
            WebaruhazRendeles rendeles = new WebaruhazRendeles(
                "ÜRES",
                DateTime.Now,
                fizetesModja,
                partner.Azonosito,
                partner.Partnernev,
                "",
                rendelesStatusz.feldolgozas_alatt
                );
            // The payment mode is set again after the constructor, and the expected arrival comes
            // from TeljHat, the date chosen in the first step.
            rendeles.FizetesiMod = fizetesModja;
            rendeles.VarhatoBeerkezes = TeljHat;
            // The first property slot holds the shipping-mode text, so the order must come with at
            // least one property.
            rendeles.Tulajdonsagok[0].Ertek = _cmbSzallitasimod.SelectedItem.ToString();
            rendeles.penznem = penznem;
            // This warehouse is overwritten below by the form's own warehouse, which is what the
            // order keeps.
            rendeles.Raktar = MainWindow.CurrentApp.Raktar;
            // The order gets copies of the lines, so the discount below leaves the editor's lines
            // as they are, and a preview before closing does not discount them again.
            rendeles.Tetelek = SzamlaTetel.CloneSzamlaTetelList(lstSzamlaTetelek).ToList();
            rendeles.Info = extraMegjegyzes;
            // The discount is skipped only when the text is exactly "0". Any other text is parsed,
            // and unparsable text throws.
            if (txbSzKedvezmenyTeljesSzamlara.Text != "0")
            {
                foreach (SzamlaTetel item in rendeles.Tetelek)
                {
                    decimal szorzo = 1.0M;
                    int szazalek = int.Parse(txbSzKedvezmenyTeljesSzamlara.Text);
                    // A 10% discount gives a multiplier of 0.9. A line with a gross value of 5000
                    // is then passed to SetBruttoAr as 4500.
                    szorzo = ((100.0M - szazalek) / 100.0M);
                    item.SetBruttoAr((double)((decimal)item.BruttoErtek * szorzo));
                }

                // The discount note goes in front of the existing remark, separated by a line
                // break.
                rendeles.Info = txbSzKedvezmenyTeljesSzamlara.Text+"% kedvezménnyel!"+Environment.NewLine+ rendeles.Info;
            }

            rendeles.Raktar = _raktar;
            return rendeles;
        }

        /// <summary>
        /// Designer layout. It adds the shipping combo and the advance-payment button to the bottom
        /// panel, moves them to the front of the z-order, and wires the button's Click event.
        /// </summary>
        private void InitializeComponent()
        {
            this.elolegRogzitese = new System.Windows.Forms.Button();
            this._cmbSzallitasimod = new System.Windows.Forms.ComboBox();
            this.grpBoxTermekAdatok.SuspendLayout();
            this.pnTop.SuspendLayout();
            this.pnBottom.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeldanyszam)).BeginInit();
            this._gpNyomtatasiAdatok.SuspendLayout();
            this._panelPDFNyomtatas.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnBottom
            // 
            this.pnBottom.Controls.Add(this._cmbSzallitasimod);
            this.pnBottom.Controls.Add(this.elolegRogzitese);
            this.pnBottom.Controls.SetChildIndex(this.elolegRogzitese, 0);
            this.pnBottom.Controls.SetChildIndex(this.lbSzAfa, 0);
            this.pnBottom.Controls.SetChildIndex(this.lbSzNetto, 0);
            this.pnBottom.Controls.SetChildIndex(this.txbSzBruttoOsszeg, 0);
            this.pnBottom.Controls.SetChildIndex(this.txbSzAfaOsszeg, 0);
            this.pnBottom.Controls.SetChildIndex(this.lbSzBrutto, 0);
            this.pnBottom.Controls.SetChildIndex(this.btnMegse, 0);
            this.pnBottom.Controls.SetChildIndex(this.txbSzNettoOsszeg, 0);
            this.pnBottom.Controls.SetChildIndex(this.btnSzLezar, 0);
            this.pnBottom.Controls.SetChildIndex(this.btnFizModChange, 0);
            this.pnBottom.Controls.SetChildIndex(this.btnMegjegyzes, 0);
            this.pnBottom.Controls.SetChildIndex(this.grpBoxTermekAdatok, 0);
            this.pnBottom.Controls.SetChildIndex(this.lbPeldanyszam, 0);
            this.pnBottom.Controls.SetChildIndex(this.btnTetelekBeolvasasa, 0);
            this.pnBottom.Controls.SetChildIndex(this.btnTetelmegjegyzes, 0);
            this.pnBottom.Controls.SetChildIndex(this.nudPeldanyszam, 0);
            this.pnBottom.Controls.SetChildIndex(this.btnDGWTorol, 0);
            this.pnBottom.Controls.SetChildIndex(this.btnNyomtatasiElonezet, 0);
            this.pnBottom.Controls.SetChildIndex(this._btnTulajdonsagok, 0);
            this.pnBottom.Controls.SetChildIndex(this._gpNyomtatasiAdatok, 0);
            this.pnBottom.Controls.SetChildIndex(this.btnAfatartalomNullazasa, 0);
            this.pnBottom.Controls.SetChildIndex(this.lblTetelekSzama, 0);
            this.pnBottom.Controls.SetChildIndex(this._cmbSzallitasimod, 0);
            // 
            // elolegRogzitese
            // 
            this.elolegRogzitese.Location = new System.Drawing.Point(767, 85);
            this.elolegRogzitese.Name = "elolegRogzitese";
            this.elolegRogzitese.Size = new System.Drawing.Size(125, 44);
            this.elolegRogzitese.TabIndex = 111;
            this.elolegRogzitese.Text = "Előleg rögzítése";
            this.elolegRogzitese.UseVisualStyleBackColor = true;
            this.elolegRogzitese.Click += new System.EventHandler(this.elolegRogzitese_Click);
            // 
            // _cmbSzallitasimod
            // 
            this._cmbSzallitasimod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbSzallitasimod.FormattingEnabled = true;
            this._cmbSzallitasimod.Location = new System.Drawing.Point(920, 6);
            this._cmbSzallitasimod.Name = "_cmbSzallitasimod";
            this._cmbSzallitasimod.Size = new System.Drawing.Size(154, 21);
            this._cmbSzallitasimod.TabIndex = 124;
            // 
            // ujSzamlaWebaruhazRendelesKesziteseTermekek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1264, 605);
            this.Name = "ujSzamlaWebaruhazRendelesKesziteseTermekek";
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

        /// <summary>
        /// Opens the advance-payment invoice form for the same partner. It is not linked to the
        /// order being built, and this form stays open.
        /// </summary>
        private void elolegRogzitese_Click(object sender, EventArgs e)
        {
            MainWindow.CurrentApp.MDIShow(typeof(ElolegSzamla), partner);
        }
    }
}
