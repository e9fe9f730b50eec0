/*
 * Scanning or typing a product code and pressing Enter looks the product up and shows, for the
 * current warehouse, its stock, the amount arriving, its name, its photo and a prefilled counted
 * amount. Pressing Enter in the counted box stores the typed value for that product and warehouse.
 * Clicking the photo or the name opens the product's details. The product from the last lookup is
 * kept in a field, and the other handlers read it, so they do nothing until a lookup succeeds.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.EgyebMuveletek;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Termekek
{
    /// <summary>
    /// Lets the user scan a product to see its stock and incoming quantity in the current
    /// warehouse, and record the counted amount.
    /// </summary>
    public class TermekKeszletEllenorzes : Form
    {
        /// <summary>
        /// Set by a successful lookup and cleared by a failed one. A null value makes the save and
        /// click handlers return early.
        /// </summary>
        private Termek _betoltottTermek;

        private IContainer components;
        private Label label1;
        protected TextBox txbAzonosito;
        private Label _mennyiseg;
        private PictureBox _pbKep;
        private Label _erkezik;
        private Label label2;
        private TextBox _fellelt;
        private Label _megnevezes;

        public TermekKeszletEllenorzes()
        {
            InitializeComponent();
        }

        private void txbAzonosito_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) { return; }

            // The quantity labels start hidden and become visible on the first Enter, whether or
            // not the lookup succeeds.
            _mennyiseg.Visible = _erkezik.Visible = true;
            // A null result means no product matched. The input box is emptied in both branches so
            // the next scan starts from a blank box.
            Termek t = Adattar.GetTermekByInputString(txbAzonosito.Text);
            if (t == null) 
            { 
                _megnevezes.Text = "Nincs ilyen termék!";
                // Cleared so that a later click on the picture or the name opens nothing.
                _betoltottTermek = null;
                txbAzonosito.Text = "";
                MainWindow.PlaySound(Sound.error);
                return; 
            }

            _betoltottTermek = t;
            // Stock, the arriving amount and the adjustment below are all keyed by the same
            // current warehouse.
            _mennyiseg.Text = t.Keszletek[MainWindow.CurrentApp.Raktar].ToString() + " " + t.MennyisegiEgyseg.Nev;
            _megnevezes.Text = t.Cikkszam + " - " + t.Megnevezes;
            _erkezik.Text = Adattar.getMozgatasAlatt(MainWindow.CurrentApp.Raktar, t).ToString() + " " + t.MennyisegiEgyseg.Nev + " érkezik";
            // The picture path is the configured pictures folder followed directly by the
            // product's photo name, joined as plain strings.
            termekFenykepei.loadKep(MainWindow.CurrentApp.FelhasznaloiBeallitasok.KepekUtvonala + t.Fenykep, _pbKep);
            txbAzonosito.Text = "";

            // The counted box is prefilled with stock plus the stored adjustment, rounded to two
            // decimals. For example, stock 12 and adjustment -1.5 show 10.5.
            _fellelt.Text = Math.Round(t.Keszletek[MainWindow.CurrentApp.Raktar] + Adattar.getKeszletKiegyenlites(t, MainWindow.CurrentApp.Raktar),2).ToString();
        }

        private void _fellelt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) { return; }

            if (_betoltottTermek == null) { return; }
            Double volt = 0;
            // TryParse uses the current culture, so the decimal separator must match the system
            // settings.
            if (!Double.TryParse(_fellelt.Text, out volt)) { MainWindow.HibaUzenet("Érvénytelen mennyiség!"); return; }

            // This is reached only when parsing succeeds, so an invalid entry writes nothing.
            Adattar.setKeszletKiegyenlites(volt, _betoltottTermek, MainWindow.CurrentApp.Raktar);
            // The text is selected so that the next scan replaces it.
            txbAzonosito.SelectAll();
            txbAzonosito.Focus();
        }

        private void _fellelt_Enter(object sender, EventArgs e)
        {
            // Selecting on entry lets the typed amount overwrite the prefilled value.
            _fellelt.SelectAll();
        }

        /// <summary>
        /// The picture and the name label both use this handler.
        /// </summary>
        private void _pbKep_Click(object sender, EventArgs e)
        {
            if (_betoltottTermek == null) { return; }
            // Opens the details window as a child window, passing the loaded product and a null
            // second argument.
            MainWindow.CurrentApp.MDIShow(typeof(termekAdatai), new object[] { _betoltottTermek, null });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The quantity and arriving labels start hidden. The picture and the name label share one
        /// click handler. Enter in the two text boxes drives the lookup and the save.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txbAzonosito = new TextBox();
            this._mennyiseg = new Label();
            this._pbKep = new PictureBox();
            this._erkezik = new Label();
            this.label2 = new Label();
            this._fellelt = new TextBox();
            this._megnevezes = new Label();
            ((ISupportInitialize)(this._pbKep)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(222, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Termék azonosító (cikkszám vagy vonalkód):";
            // 
            // txbAzonosito
            // 
            this.txbAzonosito.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txbAzonosito.Location = new Point(13, 44);
            this.txbAzonosito.Name = "txbAzonosito";
            this.txbAzonosito.Size = new Size(366, 29);
            this.txbAzonosito.TabIndex = 5;
            this.txbAzonosito.KeyDown += new KeyEventHandler(this.txbAzonosito_KeyDown);
            // 
            // _mennyiseg
            // 
            this._mennyiseg.Font = new Font("Microsoft Sans Serif", 72F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this._mennyiseg.Location = new Point(21, 154);
            this._mennyiseg.Name = "_mennyiseg";
            this._mennyiseg.Size = new Size(358, 101);
            this._mennyiseg.TabIndex = 6;
            this._mennyiseg.Text = "0 db";
            this._mennyiseg.TextAlign = ContentAlignment.MiddleCenter;
            this._mennyiseg.Visible = false;
            // 
            // _pbKep
            // 
            this._pbKep.Cursor = Cursors.Hand;
            this._pbKep.Location = new Point(426, 25);
            this._pbKep.Name = "_pbKep";
            this._pbKep.Size = new Size(400, 400);
            this._pbKep.TabIndex = 9;
            this._pbKep.TabStop = false;
            this._pbKep.Click += new EventHandler(this._pbKep_Click);
            // 
            // _erkezik
            // 
            this._erkezik.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this._erkezik.Location = new Point(21, 302);
            this._erkezik.Name = "_erkezik";
            this._erkezik.Size = new Size(358, 33);
            this._erkezik.TabIndex = 10;
            this._erkezik.Text = "0 db érkezik";
            this._erkezik.TextAlign = ContentAlignment.MiddleCenter;
            this._erkezik.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new Point(50, 356);
            this.label2.Name = "label2";
            this.label2.Size = new Size(158, 24);
            this.label2.TabIndex = 12;
            this.label2.Text = "Fellelt mennyiseg";
            // 
            // _fellelt
            // 
            this._fellelt.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this._fellelt.Location = new Point(214, 354);
            this._fellelt.Name = "_fellelt";
            this._fellelt.Size = new Size(130, 29);
            this._fellelt.TabIndex = 13;
            this._fellelt.Enter += new EventHandler(this._fellelt_Enter);
            this._fellelt.KeyDown += new KeyEventHandler(this._fellelt_KeyDown);
            // 
            // _megnevezes
            // 
            this._megnevezes.Cursor = Cursors.Hand;
            this._megnevezes.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this._megnevezes.Location = new Point(12, 76);
            this._megnevezes.Name = "_megnevezes";
            this._megnevezes.Size = new Size(367, 78);
            this._megnevezes.TabIndex = 12;
            this._megnevezes.Text = "Termék megnevezése";
            this._megnevezes.TextAlign = ContentAlignment.MiddleCenter;
            this._megnevezes.Click += new EventHandler(this._pbKep_Click);
            // 
            // TermekKeszletEllenorzes
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(893, 546);
            this.Controls.Add(this._fellelt);
            this.Controls.Add(this._megnevezes);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._mennyiseg);
            this.Controls.Add(this._erkezik);
            this.Controls.Add(this._pbKep);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txbAzonosito);
            this.Name = "TermekKeszletEllenorzes";
            this.Text = "Termék készlet ellenőrzés";
            ((ISupportInitialize)(this._pbKep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
