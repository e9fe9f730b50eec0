/*
 * A small dialog that asks for the year, quarter and serial number of a reporting period. The text
 * boxes are public, so the caller reads them once the dialog closes with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
    public class NAVAdatszolgaltatasIdoszaka : Form
    {
        private IContainer components;
        private Button _btnExport;
        private Label label1;
        private Label label2;
        private Label label3;
        public TextBox _txbEv;
        public TextBox _txbNegyedev;
        public TextBox _txbSorszam;

        public NAVAdatszolgaltatasIdoszaka()
        {
            InitializeComponent();
        }


        private void BtnExportClick(object sender, EventArgs e)
        {
            // Combined with each box's MaxLength, these checks require a completely filled field:
            // 4 characters for the year, 1 for the quarter and 2 for the serial. The characters
            // themselves are not checked.
            if (_txbEv.Text.Length < 4)
            {
                MainWindow.HibaUzenet("Adjon meg érvényesen egy évet!");
                return;
            }
            else if (_txbNegyedev.Text.Length < 1)
            {
                MainWindow.HibaUzenet("Adjon meg érvényesen egy negyedévet!");
                return;
            }
            else if (_txbSorszam.Text.Length < 2)
            {
                MainWindow.HibaUzenet("Adjon meg érvényesen egy sorszámot!");
                return;
            }
            // The dialog reports OK only here, after all three length checks pass.
            DialogResult = DialogResult.OK;
            Close();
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
            this._btnExport = new Button();
            this.label1 = new Label();
            this._txbEv = new TextBox();
            this._txbNegyedev = new TextBox();
            this.label2 = new Label();
            this._txbSorszam = new TextBox();
            this.label3 = new Label();
            this.SuspendLayout();
            // 
            // _btnExport
            // 
            this._btnExport.Location = new Point(281, 62);
            this._btnExport.Name = "_btnExport";
            this._btnExport.Size = new Size(75, 23);
            this._btnExport.TabIndex = 0;
            this._btnExport.Text = "Export";
            this._btnExport.UseVisualStyleBackColor = true;
            this._btnExport.Click += new EventHandler(this.BtnExportClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(18, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(147, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Adatszolgáltatás időszaka, év";
            // 
            // _txbEv
            // 
            this._txbEv.Location = new Point(182, 12);
            this._txbEv.MaxLength = 4;
            this._txbEv.Name = "_txbEv";
            this._txbEv.Size = new Size(93, 20);
            this._txbEv.TabIndex = 2;
            // 
            // _txbNegyedev
            // 
            this._txbNegyedev.Location = new Point(182, 38);
            this._txbNegyedev.MaxLength = 1;
            this._txbNegyedev.Name = "_txbNegyedev";
            this._txbNegyedev.Size = new Size(93, 20);
            this._txbNegyedev.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(18, 41);
            this.label2.Name = "label2";
            this.label2.Size = new Size(56, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Negyedév";
            // 
            // _txbSorszam
            // 
            this._txbSorszam.Location = new Point(182, 64);
            this._txbSorszam.MaxLength = 2;
            this._txbSorszam.Name = "_txbSorszam";
            this._txbSorszam.Size = new Size(93, 20);
            this._txbSorszam.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(18, 67);
            this.label3.Name = "label3";
            this.label3.Size = new Size(47, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Sorszám";
            // 
            // NAVAdatszolgaltatasIdoszaka
            // 
            this.AcceptButton = this._btnExport;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(371, 97);
            this.Controls.Add(this._txbSorszam);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._txbNegyedev);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._txbEv);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._btnExport);
            this.Name = "NAVAdatszolgaltatasIdoszaka";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Szigorú sz. biz.  adatok";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
