/*
 * Closes one or more invoices with a cash voucher. The constructor sums the invoices' totals,
 * finds the cash register for the current user and the first invoice's currency, builds one
 * voucher item per invoice, and saves a receipt or payment voucher straight away, storing the
 * returned serial number. After that, the received-amount box only computes change for display,
 * and the print button prints the already saved voucher and closes the form. Any failure during
 * construction is shown as an error message and leaves the print button disabled, so the form can
 * still be closed with Bezár.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.ujSzamla
{
    internal class SzamlaLezarasa : Form
    {
        /// <summary>
        /// Created and saved in the constructor; whenever the constructor fails, the print button
        /// is disabled so this is not printed.
        /// </summary>
        private readonly Penztarbizonylat _bizonylat;
        private readonly Penztar _hasznalandoPenztar;
        private readonly IEnumerable<AbsztraktSzamla> _szamlak;
        private IContainer components;
        private Label lblFizetendo;
        private TextBox txbAtvettOsszeg;
        private Label lblÁtvett;
        private TextBox txbVisszajaro;
        private Label lblOsszeg;
        private Label lblPenznem;
        private Label label3;
        private Button btnPenztaribizonylatNyomtatasa;
        private Button btnBezar;

        /// <summary>
        /// Wraps the single invoice in a list so both entry points share one code path.
        /// </summary>
        public SzamlaLezarasa(AbsztraktSzamla szamla, bool befizetes) : this(new List<AbsztraktSzamla> {szamla}, befizetes)
        {
        }

        public SzamlaLezarasa(IEnumerable<AbsztraktSzamla> szamlak, bool befizetes)
        {
            try
            {
                InitializeComponent();
                _szamlak = szamlak;
                // Signed sum: totals 800 and -1000 give -200, which selects a kifizetés (payment)
                // voucher with amount 200 further down.
                var teljesOsszeg = szamlak.Sum(s => s.TeljesOsszeg);

                lblOsszeg.Text = teljesOsszeg.ToString();

                // Only the first invoice's currency is used to pick the register, and its symbol
                // is shown for the whole sum.
                _hasznalandoPenztar = Adattar.GetPenztarak(MainWindow.CurrentApp.User, _szamlak.First().Penznem);

                if (_hasznalandoPenztar == null)
                {
                    btnPenztaribizonylatNyomtatasa.Enabled = false;
                    throw new Exception("Nincs beállítva ehhez a felhasználóhoz és pénznemhez pénztár!");
                }
                btnPenztaribizonylatNyomtatasa.Enabled = true;

                var befizet = true;
                var penztarbizElotag = _szamlak.First().Uzletadatok.SzamlaSorszamElotag;

                if (teljesOsszeg < 0)
                {
                    befizet = false;
                }
                var tipus = SzamlaSzuro.toTypeEnum(_szamlak.First());

                if (tipus == Szamlatipus.visszaru)
                {
                    penztarbizElotag = "V";
                }

                var tetelekPenztarbe = new List<PenztarbizonylatTetel>();

                foreach (var sz in szamlak)
                {
                    // Each item carries its invoice's absolute total but the direction label of
                    // the whole voucher, so an item whose own sign differs from the sum is still
                    // labelled by the sum's sign.
                    tetelekPenztarbe.Add(new PenztarbizonylatTetel("számla", sz.SorszamTeljes, befizet ? "befizetés" : "kifizetés", Math.Abs(sz.TeljesOsszeg)));
                }

                if (_hasznalandoPenztar == null)
                    throw new Exception("Nincs beállítva ehhez a felhasználóhoz és pénznemhez pénztár!");

                if (befizet)
                {
                    // Casts the first invoice to Szamla to read KiegyenlitesDatuma, so if it is
                    // another invoice type the cast throws into the catch below.
                    _bizonylat = new Penztarbizonylat(befizet, _hasznalandoPenztar,
                    Adattar.UzletAdatok.CegNev, _szamlak.First().Vevo.Partnernev, _szamlak.First().Vevo.Adoszam, ((Szamla)_szamlak.First()).KiegyenlitesDatuma, Math.Abs(teljesOsszeg), tetelekPenztarbe);
                }
                else
                {
                    _bizonylat = new PenztarbizonylatKiadasi(_hasznalandoPenztar,
                    Adattar.UzletAdatok.CegNev, _szamlak.First().Vevo.Partnernev, _szamlak.First().Vevo.Adoszam, ((Szamla)_szamlak.First()).KiegyenlitesDatuma, Math.Abs(teljesOsszeg), tetelekPenztarbe);
                }

                lblPenznem.Text = _szamlak.First().Penznem.Jel;

                // Saving happens when the form opens, not on print; the serial returned by the
                // save is written back to the voucher before it can be printed.
                _bizonylat.Sorszam = Adattar.savePenztaribizonylat(_bizonylat);
            }
            catch (Exception e)
            {
                btnPenztaribizonylatNyomtatasa.Enabled = false;
                MainWindow.HibaUzenet(e.Message);
            }
        }

        private void TxbAtvettOsszegTextChanged(object sender, EventArgs e)
        {
            try
            {
                // Input is first filtered through JustDoublePositiveAndNegative; if conversion
                // still fails, the empty catch swallows it and the previous change value stays
                // shown.
                txbAtvettOsszeg.Text = MainWindow.JustDoublePositiveAndNegative(txbAtvettOsszeg.Text);
                var atvett = Convert.ToDouble(txbAtvettOsszeg.Text);
                // Change is received minus total: total 1000 and received 1500 give -(1000-1500) =
                // 500; too little received gives a negative value.
                var visszajaro = -(_szamlak.Sum(s => s.TeljesOsszeg)-atvett);

                txbVisszajaro.Text = visszajaro.ToString();
            }
            catch
            {
            }
        }

        //Button Bezár
        private void BtnBezarClick(object sender, EventArgs e)
        {
            Close();
        }
        // Button penztaribizonylat nyomtatása
        private void BtnPenztaribizonylatNyomtatasaClick(object sender, EventArgs e)
        {
            try
            {
                // Prints the voucher saved in the constructor; on failure the form stays open and
                // only the message is shown.
                _bizonylat.nyomtat();

                Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblFizetendo = new Label();
            txbAtvettOsszeg = new TextBox();
            lblÁtvett = new Label();
            txbVisszajaro = new TextBox();
            lblOsszeg = new Label();
            lblPenznem = new Label();
            label3 = new Label();
            btnPenztaribizonylatNyomtatasa = new Button();
            btnBezar = new Button();
            SuspendLayout();
            // 
            // lblFizetendo
            // 
            lblFizetendo.AutoSize = true;
            lblFizetendo.Location = new Point(12, 16);
            lblFizetendo.Name = "lblFizetendo";
            lblFizetendo.Size = new Size(53, 13);
            lblFizetendo.TabIndex = 1;
            lblFizetendo.Text = "Fizetendő";
            // 
            // txbAtvettOsszeg
            // 
            txbAtvettOsszeg.Location = new Point(112, 49);
            txbAtvettOsszeg.Name = "txbAtvettOsszeg";
            txbAtvettOsszeg.Size = new Size(183, 20);
            txbAtvettOsszeg.TabIndex = 1;
            txbAtvettOsszeg.TextChanged += TxbAtvettOsszegTextChanged;
            // 
            // lblÁtvett
            // 
            lblÁtvett.AutoSize = true;
            lblÁtvett.Location = new Point(12, 52);
            lblÁtvett.Name = "lblÁtvett";
            lblÁtvett.Size = new Size(94, 13);
            lblÁtvett.TabIndex = 3;
            lblÁtvett.Text = "Átvett pénzösszeg";
            // 
            // txbVisszajaro
            // 
            txbVisszajaro.Enabled = false;
            txbVisszajaro.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (238)));
            txbVisszajaro.Location = new Point(112, 75);
            txbVisszajaro.Name = "txbVisszajaro";
            txbVisszajaro.Size = new Size(183, 29);
            txbVisszajaro.TabIndex = 4;
            // 
            // lblOsszeg
            // 
            lblOsszeg.AutoSize = true;
            lblOsszeg.Font = new Font("Microsoft Sans Serif", 18.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (238)));
            lblOsszeg.Location = new Point(112, 7);
            lblOsszeg.Name = "lblOsszeg";
            lblOsszeg.RightToLeft = RightToLeft.No;
            lblOsszeg.Size = new Size(111, 29);
            lblOsszeg.TabIndex = 5;
            lblOsszeg.Text = "1124524";
            // 
            // lblPenznem
            // 
            lblPenznem.AutoSize = true;
            lblPenznem.Font = new Font("Microsoft Sans Serif", 18.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (238)));
            lblPenznem.Location = new Point(236, 7);
            lblPenznem.Name = "lblPenznem";
            lblPenznem.Size = new Size(35, 29);
            lblPenznem.TabIndex = 6;
            lblPenznem.Text = "Ft";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (238)));
            label3.Location = new Point(12, 86);
            label3.Name = "label3";
            label3.Size = new Size(54, 13);
            label3.TabIndex = 7;
            label3.Text = "Visszajáró";
            // 
            // btnPenztaribizonylatNyomtatasa
            // 
            btnPenztaribizonylatNyomtatasa.Location = new Point(15, 116);
            btnPenztaribizonylatNyomtatasa.Name = "btnPenztaribizonylatNyomtatasa";
            btnPenztaribizonylatNyomtatasa.Size = new Size(158, 23);
            btnPenztaribizonylatNyomtatasa.TabIndex = 8;
            btnPenztaribizonylatNyomtatasa.Text = "Pénztárbizonylat nyomtatása";
            btnPenztaribizonylatNyomtatasa.UseVisualStyleBackColor = true;
            btnPenztaribizonylatNyomtatasa.Click += BtnPenztaribizonylatNyomtatasaClick;
            // 
            // btnBezar
            // 
            btnBezar.Location = new Point(179, 116);
            btnBezar.Name = "btnBezar";
            btnBezar.Size = new Size(75, 23);
            btnBezar.TabIndex = 9;
            btnBezar.Text = "Bezár";
            btnBezar.UseVisualStyleBackColor = true;
            btnBezar.Click += BtnBezarClick;
            // 
            // SzamlaLezarasa
            // 
            AcceptButton = btnBezar;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(304, 142);
            Controls.Add(btnBezar);
            Controls.Add(btnPenztaribizonylatNyomtatasa);
            Controls.Add(label3);
            Controls.Add(lblPenznem);
            Controls.Add(lblOsszeg);
            Controls.Add(txbVisszajaro);
            Controls.Add(lblÁtvett);
            Controls.Add(txbAtvettOsszeg);
            Controls.Add(lblFizetendo);
            MaximumSize = new Size(320, 180);
            MinimumSize = new Size(320, 180);
            Name = "SzamlaLezarasa";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Számla lezárása";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
