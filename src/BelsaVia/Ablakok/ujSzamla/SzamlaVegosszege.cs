/*
 * A payment dialog that shows a fixed total and updates a read-only result box from the amount the
 * user types. The constructor stores and displays the total. Each edit of the input box cleans and
 * parses the text, then writes the amount minus the total into the result box. Escape or Enter
 * closes the form.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace BelsaVia.Ablakok.ujSzamla
{
    public class SzamlaVegosszege : Form
    {
        /// <summary>
        /// Total passed to the constructor; the handler subtracts it from every typed amount.
        /// </summary>
        private readonly double _teljesOSszeg;
        private IContainer components;
        private Button btnBezar;
        private Label label3;
        private Label lblPenznem;
        private Label lblOsszeg;
        private TextBox txbVisszajaro;
        private Label lblÁtvett;
        private TextBox txbAtvettOsszeg;
        private Label lblFizetendo;

        public SzamlaVegosszege(double teljesOsszeg)
        {
            InitializeComponent();

            _teljesOSszeg = teljesOsszeg;

            lblOsszeg.Text = teljesOsszeg.ToString();
            txbAtvettOsszeg.Focus();
        }

        /// <summary>
        /// With a total of 1000 and 1500 typed, the result is -(1000 - 1500) = 500. A short amount
        /// such as 800 gives -200.
        /// </summary>
        private void TxbAtvettOsszegTextChanged(object sender, EventArgs e)
        {
            try
            {
                // The text is filtered through MainWindow.JustDoublePositiveAndNegative before
                // parsing, and the filtered form is written back into the box.
                txbAtvettOsszeg.Text = MainWindow.JustDoublePositiveAndNegative(txbAtvettOsszeg.Text);
                var atvettOsszeg = Convert.ToDouble(txbAtvettOsszeg.Text);
                var visszajaro = -(_teljesOSszeg - atvettOsszeg);
                txbVisszajaro.Text = visszajaro.ToString();
            }
            catch
            {
            }
        }

        private void BtnBezarClick(object sender, EventArgs e)
        {
            Close();
        }

        private void SzamlaVegosszege_KeyDown(object sender, KeyEventArgs e)
        {
            // These keys reach the form even while a text box has focus, because KeyPreview is set
            // to true in InitializeComponent.
            if ((e.KeyCode == Keys.Escape) || (e.KeyCode == Keys.Return))
            {
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region

        private void InitializeComponent()
        {
            this.btnBezar = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPenznem = new System.Windows.Forms.Label();
            this.lblOsszeg = new System.Windows.Forms.Label();
            this.txbVisszajaro = new System.Windows.Forms.TextBox();
            this.lblÁtvett = new System.Windows.Forms.Label();
            this.txbAtvettOsszeg = new System.Windows.Forms.TextBox();
            this.lblFizetendo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnBezar
            // 
            this.btnBezar.Location = new System.Drawing.Point(112, 113);
            this.btnBezar.Name = "btnBezar";
            this.btnBezar.Size = new System.Drawing.Size(85, 32);
            this.btnBezar.TabIndex = 18;
            this.btnBezar.Text = "Bezár";
            this.btnBezar.UseVisualStyleBackColor = true;
            this.btnBezar.Click += new System.EventHandler(this.BtnBezarClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(12, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Visszajáró";
            // 
            // lblPenznem
            // 
            this.lblPenznem.AutoSize = true;
            this.lblPenznem.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPenznem.Location = new System.Drawing.Point(236, 10);
            this.lblPenznem.Name = "lblPenznem";
            this.lblPenznem.Size = new System.Drawing.Size(35, 29);
            this.lblPenznem.TabIndex = 15;
            this.lblPenznem.Text = "Ft";
            // 
            // lblOsszeg
            // 
            this.lblOsszeg.AutoSize = true;
            this.lblOsszeg.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblOsszeg.Location = new System.Drawing.Point(112, 10);
            this.lblOsszeg.Name = "lblOsszeg";
            this.lblOsszeg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOsszeg.Size = new System.Drawing.Size(111, 29);
            this.lblOsszeg.TabIndex = 14;
            this.lblOsszeg.Text = "1124524";
            // 
            // txbVisszajaro
            // 
            this.txbVisszajaro.Enabled = false;
            this.txbVisszajaro.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txbVisszajaro.Location = new System.Drawing.Point(112, 78);
            this.txbVisszajaro.Name = "txbVisszajaro";
            this.txbVisszajaro.Size = new System.Drawing.Size(183, 29);
            this.txbVisszajaro.TabIndex = 13;
            // 
            // lblÁtvett
            // 
            this.lblÁtvett.AutoSize = true;
            this.lblÁtvett.Location = new System.Drawing.Point(12, 55);
            this.lblÁtvett.Name = "lblÁtvett";
            this.lblÁtvett.Size = new System.Drawing.Size(94, 13);
            this.lblÁtvett.TabIndex = 12;
            this.lblÁtvett.Text = "Átvett pénzösszeg";
            // 
            // txbAtvettOsszeg
            // 
            this.txbAtvettOsszeg.Location = new System.Drawing.Point(112, 52);
            this.txbAtvettOsszeg.Name = "txbAtvettOsszeg";
            this.txbAtvettOsszeg.Size = new System.Drawing.Size(183, 20);
            this.txbAtvettOsszeg.TabIndex = 10;
            this.txbAtvettOsszeg.TextChanged += new System.EventHandler(this.TxbAtvettOsszegTextChanged);
            // 
            // lblFizetendo
            // 
            this.lblFizetendo.AutoSize = true;
            this.lblFizetendo.Location = new System.Drawing.Point(12, 19);
            this.lblFizetendo.Name = "lblFizetendo";
            this.lblFizetendo.Size = new System.Drawing.Size(53, 13);
            this.lblFizetendo.TabIndex = 11;
            this.lblFizetendo.Text = "Fizetendő";
            // 
            // SzamlaVegosszege
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 149);
            this.Controls.Add(this.btnBezar);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblPenznem);
            this.Controls.Add(this.lblOsszeg);
            this.Controls.Add(this.txbVisszajaro);
            this.Controls.Add(this.lblÁtvett);
            this.Controls.Add(this.txbAtvettOsszeg);
            this.Controls.Add(this.lblFizetendo);
            this.KeyPreview = true;
            this.Name = "SzamlaVegosszege";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Végösszeg";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SzamlaVegosszege_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
