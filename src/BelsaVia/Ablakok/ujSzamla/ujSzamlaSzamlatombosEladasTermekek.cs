/*
 * Runs the product step for a till sale. The constructor adds a serial-number box and a total
 * button that opens a SzamlaVegosszege dialog with the gross amount. It also adds a payment method
 * combo offering cash and card, and switches printing to receipt format. Closing checks the
 * printer and builds a SzamlatombosEladas whose note starts with the receipt number and the shop's
 * receipt note. It then saves and prints it, and closes even if printing fails. The preview
 * instead builds an ordinary invoice through the shared builder, using the current print type.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class ujSzamlaSzamlatombosEladasTermekek : UjSzamlaSzamlaTermekek
    {
        /// <summary>
        /// Pénztárgépes eladásonál a sorszám tárolója.
        /// </summary>
        private readonly TextBox _txbSorszam;
        private readonly CheckBox _ckbEgyszerusitettNyomtatas = new CheckBox();
        /// <summary>
        /// Created in InitializeComponent; its selection is written straight into fizetesModja.
        /// </summary>
        protected ComboBox _cbxfizmod;
        protected System.Windows.Forms.Label label2;
        /// <summary>
        /// Holds the sale built by the last close; SzamlatElkeszit replaces whatever value is
        /// passed in, so this field only carries the result forward.
        /// </summary>
        protected AbsztraktSzamla eladas;

        public ujSzamlaSzamlatombosEladasTermekek() : base() { }

        public ujSzamlaSzamlatombosEladasTermekek(Partner partner, DateTime kelt, DateTime teljHat, DateTime fizHat,
            FizetesiMod fizMod, Penznem penznem, SzamlaNyelv nyelv, Szamlatipus szamlatipus, String sorszam, UzletAdatok uzletAdatok, Raktar raktar)
            : base(partner, kelt, teljHat, fizHat, fizMod, penznem, szamlatipus, null, null, null, null, null, 0, nyelv, null, uzletAdatok, raktar)
        {
            // InitializeComponent must run before _cbxfizmod is used below, because that combo is
            // created there.
            InitializeComponent(); //Le kell futtatni, különben a designer elrontja.

            this.btnNyomtatasiElonezet.Visible = true;

            this.partner = partner;
            // The serial number box and its label are placed at fixed positions on the bottom
            // panel; the box's text is read at close and becomes the first line of the note.
            _txbSorszam = new TextBox();
            _txbSorszam.Location = new Point(780, 60);
            _txbSorszam.Text = sorszam;

            this.pnBottom.Controls.Add(_txbSorszam);

            System.Windows.Forms.Label lbl = new System.Windows.Forms.Label();
            lbl.Text = "Sorszám";
            lbl.Location = new Point(780, 45);
            this.pnBottom.Controls.Add(lbl);

            // This button is created in code and wired to BtnCimletezoClick.
            System.Windows.Forms.Button btnteljar = new System.Windows.Forms.Button();
            btnteljar.Text = "Végösszeg";
            btnteljar.Location = new System.Drawing.Point(900, 6);
            btnteljar.Size = new System.Drawing.Size(125, 23);
            btnteljar.Click += new System.EventHandler(BtnCimletezoClick);
            this.pnBottom.Controls.Add(btnteljar);
            Text = "Pénztárgépes eladás";

            nyomtatasiPeldanyszamGroupBoxVisible(true);
            ckbRaktarjegyNyomtatasa.Visible = false;

            _rbPDFNyomtatas.Visible = false;
            _rbBlokkNyomtatas.Checked = true;
            _rbA4EsNyomtatas.Checked = false;

            // In this class, other payment methods reach the list only through
            // btnFizModChange_Click.
            _cbxfizmod.Items.Add(FizetesiMod.Keszpenz);
            _cbxfizmod.Items.Add(FizetesiMod.Bankkartya);

            // Maximum is set before Value because NumericUpDown throws ArgumentOutOfRangeException
            // when Value is above Maximum, which could happen if the old maximum were below the
            // default.
            nudPeldanyszam.Maximum = uzletAdatok.Peldanyszamok[Szamlatipus.szamlatomboseladas].Osszpeldanyszam;
            nudPeldanyszam.Value = uzletAdatok.Peldanyszamok[Szamlatipus.szamlatomboseladas].Alapertelmezettpeldanyszam;
        }

        /// <summary>
        /// Címletező ablakot dobja fel megnyomásra.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnCimletezoClick(object sender, EventArgs e)
        {
            // Any error, such as a gross total text that double.Parse cannot read, is swallowed,
            // and the dialog simply does not open.
            try
            {
                SzamlaVegosszege segito_form = new SzamlaVegosszege(double.Parse(txbSzBruttoOsszeg.Text.ToString()));
                segito_form.ShowDialog();
            }
            catch (Exception) { }
        }

        protected override void BtnLezarClick(object sender, EventArgs e)
        {

            if (lstSzamlaTetelek.Count > 0)
            {
                // If the printer check fails, the method returns at once, before anything is built
                // or saved.
                if (!MainWindow.CurrentApp.NyomtatotEllenoriz("")) return;

                //First, let's create a Szamla
                int count = Convert.ToInt32(nudPeldanyszam.Value);
                try
                {
                    // Read inside the try, so a discount that is not a whole number is reported.
                    int kedvezmeny = Convert.ToInt32(txbSzKedvezmenyTeljesSzamlara.Text);
                    // SzamlatElkeszit ignores the passed eladas and returns a new sale.
                    eladas = SzamlatElkeszit(kedvezmeny, (Szamla)eladas, this._txbSorszam.Text);
                    // The button is disabled and the close reason cleared before saving; if
                    // AddSzamla throws, the catch below reports it and the form stays open with
                    // the button disabled.
                    btnSzLezar.Enabled = false;
                    closereason = CloseReason.None;
                    // The cast holds because SzamlatElkeszit always creates a SzamlatombosEladas.
                    Adattar.AddSzamla((SzamlatombosEladas)eladas);
                    try
                    {
                        // Print errors are swallowed, so after a successful save the form closes
                        // whether or not printing worked.
                        Nyomtato.SzamlatNyomtat(eladas, count, true, false);
                    }
                    catch (Exception)
                    {
                    }
                    Close();
                }
                catch (Exception ex3)
                {
                    MainWindow.HibaUzenet("Hiba a számla lezárása során!\n" + ex3.Message);
                }
            }
            else
            {
                MainWindow.HibaUzenet("Üres listával nem lehet lezárni a számlát!");
            }
        }

        /// <summary>
        /// Hozzáadja a szamlahoz a szükséges elemeket.
        /// </summary>
        /// <param name="kedvezmeny">Kedvezmeny</param>
        /// <param name="szamla1">A felülírandó számla</param>
        /// <param name="sorszam">Blokk sorszáma</param>
        /// <returns></returns>
        private Szamla SzamlatElkeszit(int kedvezmeny, Szamla szamla1, string sorszam)
        {
            // With sorszam "42" and a BlokkMegjegyzes of "Thanks", the note becomes "B.sz.:
            // 42\nThanks"; with an empty sorszam, only the shop note remains.
            string megjegyzesbol1 = "";
            if (sorszam != "")
            {
                megjegyzesbol1 = megjegyzesbol1 + "B.sz.: " + sorszam + "\n";
            }
            megjegyzesbol1 += _uzletAdatok.BlokkMegjegyzes;
            // Unlike the reservation and pro forma builders, the items are wrapped in a new List
            // without CloneSzamlaTetelList.
            szamla1 = new SzamlatombosEladas(MainWindow.CurrentApp.User, partner, new System.Collections.Generic.List<SzamlaTetel>(lstSzamlaTetelek), kedvezmeny, kelt, TeljHat, fizHat, fizetesModja, penznem, megjegyzesbol1, nyelv, _uzletAdatok, _raktar)
            {
                Tulajdonsagok = Adattar.GetSzamlaTulajdonsagok()
            };

            // Discount rules are applied after construction, before the print type and identifier
            // are set.
            szamla1.KedvezmenySzabalyokatAlkalmaz();

            szamla1.NyomtatasTipus = GetNyomtatasTipus();

            // The identifier starts at 0. A cash sale is marked settled at once, while card and
            // other methods stay unsettled.
            szamla1.Azonosito = 0;
            if (fizetesModja == FizetesiMod.Keszpenz)
            {
                szamla1.Kiegyenlitett = true;
            }
            return szamla1;
        }

        /// <summary>
        /// Adds the payment label and combo to the bottom panel, sets each control's z-order in
        /// turn, and wires the payment-method, payment-change and preview handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this._cbxfizmod = new System.Windows.Forms.ComboBox();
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
            this.pnBottom.Controls.Add(this.label2);
            this.pnBottom.Controls.Add(this._cbxfizmod);
            this.pnBottom.Controls.SetChildIndex(this._gpNyomtatasiAdatok, 0);
            this.pnBottom.Controls.SetChildIndex(this._cbxfizmod, 0);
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
            this.pnBottom.Controls.SetChildIndex(this.btnAfatartalomNullazasa, 0);
            this.pnBottom.Controls.SetChildIndex(this.label2, 0);
            // 
            // btnFizModChange
            // 
            this.btnFizModChange.Click += new System.EventHandler(this.btnFizModChange_Click);
            // 
            //  btnNyomtatasiElonezet
            // 
            this.btnNyomtatasiElonezet.Click += new System.EventHandler(this.btnNyomtatasiElonezet_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1105, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 123;
            this.label2.Text = "Fizetési mód";
            // 
            // _cbxfizmod
            // 
            this._cbxfizmod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbxfizmod.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._cbxfizmod.FormattingEnabled = true;
            this._cbxfizmod.Location = new System.Drawing.Point(1105, 52);
            this._cbxfizmod.Name = "_cbxfizmod";
            this._cbxfizmod.Size = new System.Drawing.Size(115, 28);
            this._cbxfizmod.TabIndex = 124;
            this._cbxfizmod.SelectedIndexChanged += new System.EventHandler(this._cbxfizmod_SelectedIndexChanged);
            // 
            // ujSzamlaSzamlatombosEladasTermekek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1264, 605);
            this.Name = "ujSzamlaSzamlatombosEladasTermekek";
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
        /// The preview builds an ordinary Szamla through szamlaFelepiteseAdatokbol rather than a
        /// SzamlatombosEladas, so the receipt-number note is not part of it.
        /// </summary>
        private void btnNyomtatasiElonezet_Click(object sender, EventArgs e)
        {

            if (lstSzamlaTetelek.Count == 0)
            {
                MainWindow.HibaUzenet("A számla üres! Előbb adjon hozzá terméket!");
            }
            else
            {
                try
                {
                    string masPenznemNev = null;

                    // MasPenznemaSzamlan is nullable; the currency is looked up only when it has a
                    // value.
                    if (_uzletAdatok.MasPenznemaSzamlan != null)
                    {
                        Penznem masPenznem = Adattar.GetPenznemByAzon(_uzletAdatok.MasPenznemaSzamlan.Value);
                        masPenznemNev = masPenznem.Nev;
                    }

                    // A discount that is not a whole number throws here, and the catch below shows
                    // the message.
                    int kedvezmeny = Convert.ToInt32(txbSzKedvezmenyTeljesSzamlara.Text);

                    Szamla szf = UjSzamlaAbstractTermekek.szamlaFelepiteseAdatokbol(lstSzamlaTetelek, kedvezmeny, partner,
                                                                                             kelt, TeljHat, fizHat, fizetesModja, penznem,
                                                                                             extraMegjegyzes, nyelv, ckbForditottAfa.Checked,
                                                                                             true, SzamlaTetelNyomtatasiTipus.szamla,
                                                                                             _egyeniSzamlaTulajdonsagok, _uzletAdatok, _raktar,
                                                                                             false, false, null);

                    szf.NyomtatasTipus = GetNyomtatasTipus();

                    Nyomtato.ShowPrintPreviewSzamla(szf);

                }
                catch (Exception ex)
                {
                    MainWindow.HibaUzenet(ex.Message);
                }
            }
        }

        /// <summary>
        /// Keeps fizetesModja in step with the combo, so the next close or preview uses the chosen
        /// method.
        /// </summary>
        private void _cbxfizmod_SelectedIndexChanged(object sender, EventArgs e)
        {
            fizetesModja = (FizetesiMod)_cbxfizmod.SelectedItem;
        }

        /// <summary>
        /// Adds the current fizetesModja to the combo if it is missing, then selects it; when the
        /// index changes, this also runs _cbxfizmod_SelectedIndexChanged.
        /// </summary>
        private void btnFizModChange_Click(object sender, EventArgs e)
        {
            if (!_cbxfizmod.Items.Contains(fizetesModja))
            {
                _cbxfizmod.Items.Add(fizetesModja);
            }
            _cbxfizmod.SelectedItem = fizetesModja;
        }
    }
}
