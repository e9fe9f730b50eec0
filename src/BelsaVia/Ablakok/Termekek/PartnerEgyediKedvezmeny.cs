/*
 * Small modal dialog that asks for one discount value and whether it is a percentage; the caller
 * opens it with ShowDialog and, after OK, reads the value through GetAr and the flag through
 * GetSzazalek.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Termekek
{
    public class PartnerEgyediKedvezmeny : Form
    {
        private IContainer components;
        private Button _btnMegse;
        private Button _btnOk;
        private Label _lblAr;
        private TextBox _txbAr;
        private CheckBox _ckbSzazalek;

        public PartnerEgyediKedvezmeny()
        {
            InitializeComponent();
        }

        public Boolean GetSzazalek()
        {
            return _ckbSzazalek.Checked;
        }

        public Double GetAr()
        {
            // Throws FormatException when the box is empty or not a number, which the caller has
            // to catch.
            return Convert.ToDouble(_txbAr.Text);
        }

        private void TxbArTextChanged(object sender, EventArgs e)
        {
            _txbAr.Text = MainWindow.JustDoublePositive(_txbAr.Text);
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            // Only OK sets DialogResult here; Mégse closes with the Cancel result set on that
            // button in InitializeComponent.
            DialogResult = DialogResult.OK;
            Close();
        }
        private void BtnMegseClick(object sender, EventArgs e)
        {
            Close();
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
            this._btnMegse = new Button();
            this._btnOk = new Button();
            this._lblAr = new Label();
            this._txbAr = new TextBox();
            this._ckbSzazalek = new CheckBox();
            this.SuspendLayout();
            // 
            // _btnMegse
            // 
            this._btnMegse.DialogResult = DialogResult.Cancel;
            this._btnMegse.Location = new Point(151, 73);
            this._btnMegse.Name = "_btnMegse";
            this._btnMegse.Size = new Size(75, 23);
            this._btnMegse.TabIndex = 0;
            this._btnMegse.Text = "Mégse";
            this._btnMegse.UseVisualStyleBackColor = true;
            this._btnMegse.Click += new EventHandler(this.BtnMegseClick);
            // 
            // _btnOk
            // 
            this._btnOk.Location = new Point(232, 73);
            this._btnOk.Name = "_btnOk";
            this._btnOk.Size = new Size(75, 23);
            this._btnOk.TabIndex = 1;
            this._btnOk.Text = "Ok";
            this._btnOk.UseVisualStyleBackColor = true;
            this._btnOk.Click += new EventHandler(this.BtnOkClick);
            // 
            // _lblAr
            // 
            this._lblAr.AutoSize = true;
            this._lblAr.Location = new Point(10, 41);
            this._lblAr.Name = "_lblAr";
            this._lblAr.Size = new Size(137, 13);
            this._lblAr.TabIndex = 2;
            this._lblAr.Text = "Kedvezményes ár/százalék";
            // 
            // _txbAr
            // 
            this._txbAr.Location = new Point(201, 38);
            this._txbAr.Name = "_txbAr";
            this._txbAr.Size = new Size(106, 20);
            this._txbAr.TabIndex = 3;
            this._txbAr.TextChanged += new EventHandler(this.TxbArTextChanged);
            // 
            // _ckbSzazalek
            // 
            this._ckbSzazalek.AutoSize = true;
            this._ckbSzazalek.Location = new Point(13, 12);
            this._ckbSzazalek.Name = "_ckbSzazalek";
            this._ckbSzazalek.Size = new Size(69, 17);
            this._ckbSzazalek.TabIndex = 4;
            this._ckbSzazalek.Text = "Százalék";
            this._ckbSzazalek.UseVisualStyleBackColor = true;
            // 
            // PartnerEgyediKedvezmeny
            // 
            this.AcceptButton = this._btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this._btnMegse;
            this.ClientSize = new Size(325, 105);
            this.Controls.Add(this._ckbSzazalek);
            this.Controls.Add(this._txbAr);
            this.Controls.Add(this._lblAr);
            this.Controls.Add(this._btnOk);
            this.Controls.Add(this._btnMegse);
            this.Name = "PartnerEgyediKedvezmeny";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Partner egyedi termékkedvezménye";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
