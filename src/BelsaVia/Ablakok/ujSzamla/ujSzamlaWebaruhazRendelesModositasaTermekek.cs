/*
 * Edits a stored web-shop order in a window built on the shared item editor. The constructor loads
 * the order's lines, note, delivery mode, payment mode and paid flag into the base editor and into
 * three extra controls created by InitializeComponent. On closing, copies of the edited lines get
 * the whole-order percentage discount, the partner may be granted transfer payment, and the
 * control values are written onto the order before Adattar.ModifyRendeles saves it. If saving
 * fails, the order's note is restored and the window stays open.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    /// <summary>
    /// Edits an existing web-shop order: items, discount, delivery mode, payment mode and paid
    /// state. It is built with the quote type and an empty previous number.
    /// </summary>
    class ujSzamlaWebaruhazRendelesModositasaTermekek : UjSzamlaAbstractTermekek
    {
        private System.ComponentModel.IContainer components;

        public WebaruhazRendeles rendeles;
        private CheckBox _cbxfizetve;
        private ComboBox _cmbSzallitasimod;
        private ComboBox _cbxFizetesiMod;

        /// <summary>
        /// Does not call InitializeComponent, so the three extra control fields stay null here.
        /// </summary>
        public ujSzamlaWebaruhazRendelesModositasaTermekek()
        {

        }

        public ujSzamlaWebaruhazRendelesModositasaTermekek(WebaruhazRendeles rendeles) : base(rendeles.Partner, DateTime.Now, DateTime.MinValue, DateTime.Now, rendeles.FizetesiMod, rendeles.penznem,  Szamlatipus.arajanlat, String.Empty, null, Adattar.UzletAdatok, rendeles.Raktar)
        {
            // Must run before the lines below, which use the controls it creates.
            InitializeComponent();
            this.rendeles = rendeles;
            TeteleketPenznemAlapjanHozzaad(Penznem.Forint, rendeles.Tetelek);
            btnSzLezar.Text = "Módosít" + Environment.NewLine + "(CTRL + L)";
            // The order's info becomes the editor's extra note, so the note button edits it.
            extraMegjegyzes = rendeles.Info;
            btnMegjegyzes.Text = "Megjegyzés";
            cbxSzNyomtatasArakkal.Visible = false;
            ckbRaktarjegyNyomtatasa.Visible = false;
            btnFizModChange.Visible = false;
            btnTetelmegjegyzes.Visible = true;
            _gpNyomtatasiAdatok.Visible = false;
            // The lookup below reads rendeles.Tulajdonsagok[0], so the order needs at least one
            // property or indexing throws.
            AddSzallitasimodok(_cmbSzallitasimod);
           
            
            // The first property holds the delivery mode text. A value not found in the list falls
            // back to the last entry.
            if (_cmbSzallitasimod.FindStringExact(rendeles.Tulajdonsagok[0].Ertek) >= 0)
            {
                _cmbSzallitasimod.SelectedIndex = _cmbSzallitasimod.FindStringExact(rendeles.Tulajdonsagok[0].Ertek);
            }
            else
            {
                _cmbSzallitasimod.SelectedIndex = _cmbSzallitasimod.Items.Count-1;
            }

            // The selectable payment modes are the keys returned by Adattar.GetFizetesiModok, in
            // the order they are enumerated.
            List<FizetesiMod> fizetesimod = new List<FizetesiMod>();
            foreach (var item in Adattar.GetFizetesiModok())
            {
                fizetesimod.Add(item.Key);
            }
            _cbxFizetesiMod.DataSource= fizetesimod;
            _cbxFizetesiMod.SelectedItem = rendeles.FizetesiMod;
            _cbxfizetve.Checked = rendeles.Fizetve;
            btnFizModChange.Visible = false;
            Text = rendeles.Azon.ToString() + ". számú rendelés módosítása";
        }
        /// <summary>
        /// Lists every delivery mode except Letrehozott by its description, and preselects the last
        /// one.
        /// </summary>
        internal void AddSzallitasimodok(ComboBox cbx)
        {

            // Enum.GetValues yields members in ascending underlying value, so the combo lists
            // descriptions in that order and the highest non-Osszes member ends up preselected.
            foreach (SzallitasiMod value in Enum.GetValues(typeof(SzallitasiMod)))
            {
                if (value != SzallitasiMod.Osszes)
                {
                    cbx.Items.Add(EnumHelper<SzallitasiMod>.GetEnumDescription(value.ToString()));
                }
            }
            cbx.SelectedIndex = cbx.Items.Count-1;
        }


        protected override void BtnLezarClick(object sender, EventArgs e)
        {
            if (lstSzamlaTetelek.Count > 0)
            {
                // Kept so the catch can undo the discount note prepended to the info before a
                // failed save.
                string info = rendeles.Info;
                try
                {
                    // The order gets copies of the lines, so a failed save leaves the editor's
                    // lines undiscounted and a retry discounts them once.
                    rendeles.Tetelek = Szamlak.SzamlaTetel.CloneSzamlaTetelList(lstSzamlaTetelek).ToList();
                    // The discount is written into each item's gross price. For example, 10% on
                    // 2000 gives 1800. The box must parse as an integer. The rate is computed in
                    // decimal, and a note is put before the order info.
                    if (txbSzKedvezmenyTeljesSzamlara.Text != "0")
                    {
                        foreach (var item in rendeles.Tetelek)
                        {
                            // A non-integer box throws at the first item, and the catch reports
                            // it. Values outside 0 to 100 are not rejected: -10 gives a rate of
                            // 1.1, so 2000 becomes 2200.
                            int kedvezeny = int.Parse(txbSzKedvezmenyTeljesSzamlara.Text);
                            var rate = (((decimal)100 - kedvezeny) / (decimal)100);
                            item.SetBruttoAr((double)((decimal)item.BruttoErtek *  rate));
                        }
                        rendeles.Info = txbSzKedvezmenyTeljesSzamlara.Text + "% kedvezménnyel!" + Environment.NewLine + rendeles.Info;
                    }
                    // This checks the order's stored payment mode, before the combo's choice is
                    // written back below. Refusing to grant transfer still saves the order.
                    if (rendeles.FizetesiMod==FizetesiMod.Atutalas && _cbxfizetve.Checked && !rendeles.Partner.AtutalassalFizethet)
                    {
                        if (MainWindow.Kerdes("Átutalásos fizetés","A partner jelenleg nem fizethet átutalással. Kívánja módosítani a partnert, hogy átutalással is fizethessen?"))
                        {
                            // The partner is reloaded by its identifier, so the stored partner
                            // record is changed rather than the order's own Partner instance.
                            Partner p = Adattar.getPartnerByAzonosito(rendeles.Partner.Azonosito);
                            p.AtutalassalFizethet = true;
                            Adattar.modifyPartner(p);
                        }                      
                    }
                    rendeles.Fizetve = _cbxfizetve.Checked;
                    // The delivery mode is stored both in the first property and in SzallitasiMod.
                    rendeles.Tulajdonsagok[0].Ertek=_cmbSzallitasimod.Text;
                    rendeles.SzallitasiMod=_cmbSzallitasimod.Text;
                    rendeles.FizetesiMod = (FizetesiMod)_cbxFizetesiMod.SelectedItem;
                    // _raktar and partner come from the base editor, so a warehouse or partner
                    // changed there carries over to the order.
                    rendeles.Raktar = _raktar;
                    rendeles.partnerAzon = partner.Azonosito;
                    // Called only after every field is written. Any exception here or above skips
                    // the DialogResult and Close, so the window stays open for another try.
                    Adattar.ModifyRendeles(rendeles);
                    DialogResult = DialogResult.OK;
                    Close();
                }
                catch (Exception exception3)
                {
                    rendeles.Info = info;
                    MainWindow.HibaUzenet("Hiba a rendelés módosítása során!\n" + exception3.Message);
                }
            }
            else
            {
                MainWindow.HibaUzenet("Üres listával nem lehet lezárni a rendelést!");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the three extra controls to the bottom panel at x 767, brings them to the front,
        /// moves the properties button below them and hides the copy-count label and box.
        /// </summary>
        private void InitializeComponent()
        {
            _cbxfizetve = new System.Windows.Forms.CheckBox();
            _cmbSzallitasimod = new System.Windows.Forms.ComboBox();
            _cbxFizetesiMod = new System.Windows.Forms.ComboBox();
            this.grpBoxTermekAdatok.SuspendLayout();
            this.pnTop.SuspendLayout();
            this.pnBottom.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeldanyszam)).BeginInit();
            this._gpNyomtatasiAdatok.SuspendLayout();
            this._panelPDFNyomtatas.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbPeldanyszam
            // 
            this.lbPeldanyszam.Visible = false;
            // 
            // pnBottom
            // 
            this.pnBottom.Controls.Add(this._cbxFizetesiMod);
            this.pnBottom.Controls.Add(this._cmbSzallitasimod);
            this.pnBottom.Controls.Add(this._cbxfizetve);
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
            this.pnBottom.Controls.SetChildIndex(this._cbxfizetve, 0);
            this.pnBottom.Controls.SetChildIndex(this._cmbSzallitasimod, 0);
            this.pnBottom.Controls.SetChildIndex(this._cbxFizetesiMod, 0);
            // 
            // nudPeldanyszam
            // 
            this.nudPeldanyszam.Visible = false;
            // 
            // _btnTulajdonsagok
            // 
            this._btnTulajdonsagok.Location = new System.Drawing.Point(767, 76);
            // 
            // _cbxfizetve
            // 
            this._cbxfizetve.AutoSize = true;
            this._cbxfizetve.Location = new System.Drawing.Point(767, 58);
            this._cbxfizetve.Name = "_cbxfizetve";
            this._cbxfizetve.Size = new System.Drawing.Size(60, 17);
            this._cbxfizetve.TabIndex = 121;
            this._cbxfizetve.Text = "Fizetve";
            this._cbxfizetve.UseVisualStyleBackColor = true;
            // 
            // _cmbSzallitasimod
            // 
            this._cmbSzallitasimod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbSzallitasimod.FormattingEnabled = true;
            this._cmbSzallitasimod.Location = new System.Drawing.Point(767, 7);
            this._cmbSzallitasimod.Name = "_cmbSzallitasimod";
            this._cmbSzallitasimod.Size = new System.Drawing.Size(148, 21);
            this._cmbSzallitasimod.TabIndex = 122;
            // 
            // _cbxFizetesiMod
            // 
            this._cbxFizetesiMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbxFizetesiMod.FormattingEnabled = true;
            this._cbxFizetesiMod.Location = new System.Drawing.Point(767, 33);
            this._cbxFizetesiMod.Name = "_cbxFizetesiMod";
            this._cbxFizetesiMod.Size = new System.Drawing.Size(148, 21);
            this._cbxFizetesiMod.TabIndex = 122;
            // 
            // ujSzamlaWebaruhazRendelesModositasaTermekek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 605);
            this.Name = "ujSzamlaWebaruhazRendelesModositasaTermekek";
            this.Text = "ujSzamlaWebaruhazRendelesModositasaTermekek";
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
