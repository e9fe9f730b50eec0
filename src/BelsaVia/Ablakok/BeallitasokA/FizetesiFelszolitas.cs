/*
 * Edits the opening text, closing text and interest percentage held in Adattar.UzletAdatok. The
 * constructor copies the stored values into text boxes. Saving asks for confirmation, writes the
 * values back, persists them with Adattar.SaveUzletAdatok and closes the form. Interest text that
 * fails to parse keeps the form open with an error.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.BeallitasokA
{
    class FizetesiFelszolitas : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnMentés;
        private Label lblFizetesiFelszolitasElso;
        private Label lblFizetesiFelszolitasVegso;
        private Label lblKamat;
        private TextBox txbFizetesiFelszolitasBevezeto;
        private TextBox txbFizetesiFelszolitasZaro;
        private TextBox txbKamat;
        private Label lblSzJel;
        private Button btnMegse;

        public FizetesiFelszolitas()
        {
            InitializeComponent();
            this.txbFizetesiFelszolitasBevezeto.Text = Adattar.UzletAdatok.FizetesiFelszolitasElsoSzoveg;
            this.txbFizetesiFelszolitasZaro.Text = Adattar.UzletAdatok.FizetesiFelszolitasVegsoSzoveg;
            this.txbKamat.Text = Adattar.UzletAdatok.FizetesiFelszolitasKamat.ToString();
        }

        private void btnMentés_Click(object sender, EventArgs e)
        {
            // If the user declines the confirmation, nothing is written and the form stays open.
            if (!MainWindow.Biztosan("Biztosan menti a beállításokat?")) return;
            try
            {
                UzletAdatok uzletAdatok = Adattar.UzletAdatok;
                uzletAdatok.FizetesiFelszolitasElsoSzoveg = this.txbFizetesiFelszolitasBevezeto.Text;
                uzletAdatok.FizetesiFelszolitasVegsoSzoveg = this.txbFizetesiFelszolitasZaro.Text;
                // Throws FormatException on text that does not parse, for example an empty box.
                // The first catch below reports it and leaves the form open.
                uzletAdatok.FizetesiFelszolitasKamat = Convert.ToDouble(this.txbKamat.Text);
                // Close runs only after persisting succeeds. Any other exception shows its message
                // and keeps the edits in the form.
                Adattar.SaveUzletAdatok(uzletAdatok);
                this.Close();
            }
            catch (FormatException)
            {
                MainWindow.HibaUzenet("Ellenőrizze, hogy helyesen adta-e meg a kamatot!");
                return;
            }
            catch (Exception err)
            {
                MainWindow.HibaUzenet("A fizetési felszólítás mentése sikertelen!\n" + err.Message);
                return;
            }
        }

        /// <summary>
        /// Pressing Escape also runs this, because the form's CancelButton is this button.
        /// </summary>
        private void btnMegse_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txbKamat_TextChanged(object sender, EventArgs e)
        {
            this.txbKamat.Text = MainWindow.JustDoublePositiveAndNegative(this.txbKamat.Text);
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
            this.btnMentés = new System.Windows.Forms.Button();
            this.lblFizetesiFelszolitasElso = new System.Windows.Forms.Label();
            this.lblFizetesiFelszolitasVegso = new System.Windows.Forms.Label();
            this.lblKamat = new System.Windows.Forms.Label();
            this.txbFizetesiFelszolitasBevezeto = new System.Windows.Forms.TextBox();
            this.txbFizetesiFelszolitasZaro = new System.Windows.Forms.TextBox();
            this.txbKamat = new System.Windows.Forms.TextBox();
            this.lblSzJel = new System.Windows.Forms.Label();
            this.btnMegse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnMentés
            // 
            this.btnMentés.Location = new System.Drawing.Point(686, 261);
            this.btnMentés.Name = "btnMentés";
            this.btnMentés.Size = new System.Drawing.Size(75, 23);
            this.btnMentés.TabIndex = 0;
            this.btnMentés.Text = "Mentés";
            this.btnMentés.UseVisualStyleBackColor = true;
            this.btnMentés.Click += new System.EventHandler(this.btnMentés_Click);
            // 
            // lblFizetesiFelszolitasElso
            // 
            this.lblFizetesiFelszolitasElso.AutoSize = true;
            this.lblFizetesiFelszolitasElso.Location = new System.Drawing.Point(12, 12);
            this.lblFizetesiFelszolitasElso.Name = "lblFizetesiFelszolitasElso";
            this.lblFizetesiFelszolitasElso.Size = new System.Drawing.Size(89, 13);
            this.lblFizetesiFelszolitasElso.TabIndex = 1;
            this.lblFizetesiFelszolitasElso.Text = "Bevezető szöveg";
            // 
            // lblFizetesiFelszolitasVegso
            // 
            this.lblFizetesiFelszolitasVegso.AutoSize = true;
            this.lblFizetesiFelszolitasVegso.Location = new System.Drawing.Point(12, 137);
            this.lblFizetesiFelszolitasVegso.Name = "lblFizetesiFelszolitasVegso";
            this.lblFizetesiFelszolitasVegso.Size = new System.Drawing.Size(66, 13);
            this.lblFizetesiFelszolitasVegso.TabIndex = 2;
            this.lblFizetesiFelszolitasVegso.Text = "Záró szöveg";
            // 
            // lblKamat
            // 
            this.lblKamat.AutoSize = true;
            this.lblKamat.Location = new System.Drawing.Point(12, 266);
            this.lblKamat.Name = "lblKamat";
            this.lblKamat.Size = new System.Drawing.Size(37, 13);
            this.lblKamat.TabIndex = 3;
            this.lblKamat.Text = "Kamat";
            // 
            // txbFizetesiFelszolitasBevezeto
            // 
            this.txbFizetesiFelszolitasBevezeto.Location = new System.Drawing.Point(111, 5);
            this.txbFizetesiFelszolitasBevezeto.Multiline = true;
            this.txbFizetesiFelszolitasBevezeto.Name = "txbFizetesiFelszolitasBevezeto";
            this.txbFizetesiFelszolitasBevezeto.Size = new System.Drawing.Size(650, 123);
            this.txbFizetesiFelszolitasBevezeto.TabIndex = 4;
            // 
            // txbFizetesiFelszolitasZaro
            // 
            this.txbFizetesiFelszolitasZaro.Location = new System.Drawing.Point(111, 134);
            this.txbFizetesiFelszolitasZaro.Multiline = true;
            this.txbFizetesiFelszolitasZaro.Name = "txbFizetesiFelszolitasZaro";
            this.txbFizetesiFelszolitasZaro.Size = new System.Drawing.Size(650, 123);
            this.txbFizetesiFelszolitasZaro.TabIndex = 5;
            // 
            // txbKamat
            // 
            this.txbKamat.Location = new System.Drawing.Point(111, 263);
            this.txbKamat.Name = "txbKamat";
            this.txbKamat.Size = new System.Drawing.Size(73, 20);
            this.txbKamat.TabIndex = 6;
            this.txbKamat.TextChanged += new System.EventHandler(this.txbKamat_TextChanged);
            // 
            // lblSzJel
            // 
            this.lblSzJel.AutoSize = true;
            this.lblSzJel.Location = new System.Drawing.Point(190, 266);
            this.lblSzJel.Name = "lblSzJel";
            this.lblSzJel.Size = new System.Drawing.Size(15, 13);
            this.lblSzJel.TabIndex = 7;
            this.lblSzJel.Text = "%";
            // 
            // btnMegse
            // 
            this.btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMegse.Location = new System.Drawing.Point(605, 261);
            this.btnMegse.Name = "btnMegse";
            this.btnMegse.Size = new System.Drawing.Size(75, 23);
            this.btnMegse.TabIndex = 8;
            this.btnMegse.Text = "Mégse";
            this.btnMegse.UseVisualStyleBackColor = true;
            this.btnMegse.Click += new System.EventHandler(this.btnMegse_Click);
            // 
            // FizetesiFelszolitas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnMegse;
            this.ClientSize = new System.Drawing.Size(774, 300);
            this.Controls.Add(this.btnMegse);
            this.Controls.Add(this.lblSzJel);
            this.Controls.Add(this.txbKamat);
            this.Controls.Add(this.txbFizetesiFelszolitasZaro);
            this.Controls.Add(this.txbFizetesiFelszolitasBevezeto);
            this.Controls.Add(this.lblKamat);
            this.Controls.Add(this.lblFizetesiFelszolitasVegso);
            this.Controls.Add(this.lblFizetesiFelszolitasElso);
            this.Controls.Add(this.btnMentés);
            this.Name = "FizetesiFelszolitas";
            this.Text = "Fizetési felszólítás";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
