/*
 * Shows a summary for one user over a list of invoices: the number of invoices, the total actually
 * charged, and how that total compares with the same items priced at their original gross prices.
 * The constructor builds the controls first, then sums the two amounts and writes every figure
 * into disabled text boxes. The form does not change after construction. Labels, control names and
 * some texts come from calls to ElveRo.ImageToken.ChangeDatabase with numeric arguments.
 */
namespace BelsaVia.Ablakok.StatisztikakListak
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using BelsaVia;
    using BelsaVia.Alaposztalyok;
    using BelsaVia.Szamlak;

    /// <summary>
    /// A megnyitott számla vagy bevételi bizonylat adatai ablak.
    /// </summary>
    internal class felhasznaloStatisztikai : Form
    {
        #region Fields
        /// <summary>
        /// Az eredeti árakon számolt bruttó végösszeg.
        /// </summary>
        readonly double eredetiOsszeg;

        /// <summary>
        /// A tényleges végösszeg.
        /// </summary>
        readonly double teljesOsszeg;
        private System.ComponentModel.IContainer components;
        private Label lblFelhasznalo;
        private Label lblOsszeg;
        private Label lblAfa;
        private Label lblBrutto;
        private Label lblKibocsatoId;
        private Label lblBiztId;
        private Label lblSum;
        private Label lblVegosszeg;
        private Label lblNyil_1;
        private TextBox txtFelhasznalo;
        private TextBox txtDb;
        private TextBox txtOsszeg;
        private TextBox txtAfa;
        private TextBox txtBrutto;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Létrehozza a számlák összesítését tartalmazó ablakot.
        /// </summary>
        /// <param name="szallitolevelek">A szállítólevelek.</param>
        /// <param name="felhasznalo">A felhasználó.</param>
        public felhasznaloStatisztikai(List<AbsztraktSzamla> szallitolevelek, Felhasznalo felhasznalo)
        {
            this.InitializeComponent();

            foreach (var szamla in szallitolevelek)
            {
                // The charged total is the sum of each invoice's TeljesOsszeg.
                this.teljesOsszeg += szamla.TeljesOsszeg;
                foreach (var tetel in szamla.Tetelek)
                {
                    // Original gross value of a line is the net original price raised by its VAT
                    // percentage, times the quantity; for example, a net price of 100 at 27% with
                    // quantity 2 adds 254.
                    this.eredetiOsszeg += (tetel.NettoEredetiAr * (100 + tetel.AfaSzazalek) / 100) * tetel.Mennyiseg;
                }

                // Rounding to the forint's decimal places runs after each invoice, on the running
                // total so far, not just once at the end.
                this.eredetiOsszeg = System.Math.Round(
                    this.eredetiOsszeg,
                    Penznem.Forint.Tizedesjegy);
            }

            this.txtDb.Text = szallitolevelek.Count.ToString();
            this.txtFelhasznalo.Text = felhasznalo.TeljesNev;
            // The charged total is shown rounded to two decimals.
            this.txtOsszeg.Text = System.Math.Round(this.teljesOsszeg, 2).ToString();

            // This box shows the original value minus the charged total; for example, 1000 and 900
            // give 100.
            this.txtBrutto.Text = System.Math.Round(this.eredetiOsszeg - this.teljesOsszeg, 2).ToString();
            // An original value of zero gets a fixed text instead of a percentage, which also
            // avoids dividing by zero.
            if (this.eredetiOsszeg == 0)
            {
                this.txtAfa.Text = ElveRo.ImageToken.ChangeDatabase(78018);
            }
            else
            {
                // Shows the charged total as a percentage below the original value; for example,
                // 900 against 1000 gives 10.
                this.txtAfa.Text = System.Math.Round(
                                    (1 - (this.teljesOsszeg / this.eredetiOsszeg)) * 100,
                                    2).ToString();
            }
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Felülírja a törlés metódust
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the controls themselves are released
            // by the base Form disposal.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inicializálja a komponenst. Ezt a konstruktor hívja meg.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFelhasznalo = new Label();
            this.lblOsszeg = new Label();
            this.lblAfa = new Label();
            this.lblBrutto = new Label();
            this.lblKibocsatoId = new Label();
            this.lblBiztId = new Label();
            this.lblSum = new Label();
            this.lblVegosszeg = new Label();
            this.lblNyil_1 = new Label();
            this.txtFelhasznalo = new TextBox();
            this.txtDb = new TextBox();
            this.txtOsszeg = new TextBox();
            this.txtAfa = new TextBox();
            this.txtBrutto = new TextBox();
            this.SuspendLayout();
            // 
            // lblFelhasznalo
            // 
            this.lblFelhasznalo.AutoSize = true;
            this.lblFelhasznalo.Location = new System.Drawing.Point(12, 9);
            this.lblFelhasznalo.Name = ElveRo.ImageToken.ChangeDatabase(502);
            this.lblFelhasznalo.Size = new System.Drawing.Size(63, 13);
            this.lblFelhasznalo.TabIndex = 0;
            this.lblFelhasznalo.Text = ElveRo.ImageToken.ChangeDatabase(206962);
            // 
            // lblOsszeg
            // 
            this.lblOsszeg.AutoSize = true;
            this.lblOsszeg.Location = new System.Drawing.Point(12, 56);
            this.lblOsszeg.Name = ElveRo.ImageToken.ChangeDatabase(275702);
            this.lblOsszeg.Size = new System.Drawing.Size(70, 13);
            this.lblOsszeg.TabIndex = 2;
            this.lblOsszeg.Text = ElveRo.ImageToken.ChangeDatabase(321730);
            // 
            // lblAfa
            // 
            this.lblAfa.AutoSize = true;
            this.lblAfa.Location = new System.Drawing.Point(12, 79);
            this.lblAfa.Name = ElveRo.ImageToken.ChangeDatabase(296922);
            this.lblAfa.Size = new System.Drawing.Size(94, 13);
            this.lblAfa.TabIndex = 4;
            this.lblAfa.Text = ElveRo.ImageToken.ChangeDatabase(321757);
            // 
            // lblBrutto
            // 
            this.lblBrutto.AutoSize = true;
            this.lblBrutto.Location = new System.Drawing.Point(12, 32);
            this.lblBrutto.Name = ElveRo.ImageToken.ChangeDatabase(296909);
            this.lblBrutto.Size = new System.Drawing.Size(124, 13);
            this.lblBrutto.TabIndex = 5;
            this.lblBrutto.Text = ElveRo.ImageToken.ChangeDatabase(321790);
            // 
            // lblKibocsatoId
            // 
            this.lblKibocsatoId.AutoSize = true;
            this.lblKibocsatoId.Location = new System.Drawing.Point(41, 210);
            this.lblKibocsatoId.Name = ElveRo.ImageToken.ChangeDatabase(297200);
            this.lblKibocsatoId.Size = new System.Drawing.Size(0, 13);
            this.lblKibocsatoId.TabIndex = 6;
            // 
            // lblBiztId
            // 
            this.lblBiztId.AutoSize = true;
            this.lblBiztId.Location = new System.Drawing.Point(12, 101);
            this.lblBiztId.Name = ElveRo.ImageToken.ChangeDatabase(299343);
            this.lblBiztId.Size = new System.Drawing.Size(95, 13);
            this.lblBiztId.TabIndex = 11;
            this.lblBiztId.Text = ElveRo.ImageToken.ChangeDatabase(321841);
            // 
            // lblSum
            // 
            this.lblSum.AutoSize = true;
            this.lblSum.Location = new System.Drawing.Point(260, 101);
            this.lblSum.Name = ElveRo.ImageToken.ChangeDatabase(299432);
            this.lblSum.Size = new System.Drawing.Size(16, 13);
            this.lblSum.TabIndex = 13;
            this.lblSum.Text = ElveRo.ImageToken.ChangeDatabase(321874);
            // 
            // lblVegosszeg
            // 
            this.lblVegosszeg.AutoSize = true;
            this.lblVegosszeg.Location = new System.Drawing.Point(260, 56);
            this.lblVegosszeg.Name = ElveRo.ImageToken.ChangeDatabase(299244);
            this.lblVegosszeg.Size = new System.Drawing.Size(16, 13);
            this.lblVegosszeg.TabIndex = 14;
            this.lblVegosszeg.Text = ElveRo.ImageToken.ChangeDatabase(321874);
            // 
            // lblNyil_1
            // 
            this.lblNyil_1.AutoSize = true;
            this.lblNyil_1.Location = new System.Drawing.Point(260, 79);
            this.lblNyil_1.Name = ElveRo.ImageToken.ChangeDatabase(299500);
            this.lblNyil_1.Size = new System.Drawing.Size(15, 13);
            this.lblNyil_1.TabIndex = 16;
            this.lblNyil_1.Text = ElveRo.ImageToken.ChangeDatabase(112046);
            // 
            // txtFelhasznalo
            // 
            this.txtFelhasznalo.Enabled = false;
            this.txtFelhasznalo.Font = new Font(ElveRo.ImageToken.ChangeDatabase(461), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.txtFelhasznalo.Location = new System.Drawing.Point(158, 6);
            this.txtFelhasznalo.Name = ElveRo.ImageToken.ChangeDatabase(307812);
            this.txtFelhasznalo.Size = new System.Drawing.Size(122, 20);
            this.txtFelhasznalo.TabIndex = 0;
            this.txtFelhasznalo.TextAlign = HorizontalAlignment.Right;
            // 
            // txtDb
            // 
            this.txtDb.Enabled = false;
            this.txtDb.Location = new System.Drawing.Point(158, 29);
            this.txtDb.Name = ElveRo.ImageToken.ChangeDatabase(321879);
            this.txtDb.Size = new System.Drawing.Size(122, 20);
            this.txtDb.TabIndex = 1;
            this.txtDb.TextAlign = HorizontalAlignment.Right;
            // 
            // txtOsszeg
            // 
            this.txtOsszeg.Enabled = false;
            this.txtOsszeg.Location = new System.Drawing.Point(158, 53);
            this.txtOsszeg.Name = ElveRo.ImageToken.ChangeDatabase(321932);
            this.txtOsszeg.Size = new System.Drawing.Size(96, 20);
            this.txtOsszeg.TabIndex = 2;
            this.txtOsszeg.TextAlign = HorizontalAlignment.Right;
            // 
            // txtAfa
            // 
            this.txtAfa.Enabled = false;
            this.txtAfa.Location = new System.Drawing.Point(158, 76);
            this.txtAfa.Name = ElveRo.ImageToken.ChangeDatabase(321963);
            this.txtAfa.Size = new System.Drawing.Size(96, 20);
            this.txtAfa.TabIndex = 3;
            this.txtAfa.TextAlign = HorizontalAlignment.Right;
            // 
            // txtBrutto
            // 
            this.txtBrutto.Enabled = false;
            this.txtBrutto.Location = new System.Drawing.Point(158, 98);
            this.txtBrutto.Name = ElveRo.ImageToken.ChangeDatabase(322000);
            this.txtBrutto.Size = new System.Drawing.Size(96, 20);
            this.txtBrutto.TabIndex = 4;
            this.txtBrutto.TextAlign = HorizontalAlignment.Right;
            // 
            // SzamlaAdatok
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 135);
            this.Controls.Add(this.txtBrutto);
            this.Controls.Add(this.txtAfa);
            this.Controls.Add(this.txtOsszeg);
            this.Controls.Add(this.txtDb);
            this.Controls.Add(this.txtFelhasznalo);
            this.Controls.Add(this.lblNyil_1);
            this.Controls.Add(this.lblVegosszeg);
            this.Controls.Add(this.lblSum);
            this.Controls.Add(this.lblBiztId);
            this.Controls.Add(this.lblKibocsatoId);
            this.Controls.Add(this.lblBrutto);
            this.Controls.Add(this.lblAfa);
            this.Controls.Add(this.lblOsszeg);
            this.Controls.Add(this.lblFelhasznalo);
            this.Name = ElveRo.ImageToken.ChangeDatabase(322037);
            this.Text = ElveRo.ImageToken.ChangeDatabase(322108);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Methods
    }
}
