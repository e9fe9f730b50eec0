/*
 * Holds two forms. VevokCimlistaja reuses the BizonylatokKeresese search window and adds a button
 * that gathers the distinct Vevo partners of the listed rows and opens levelesCimlista with them.
 * RaktarValaszto fills a drop-down with the warehouses, other than the current one, that the
 * current user has a right to. On OK it stores the picked warehouse in valasztottRaktar and passes
 * itself to the main window's RaktarValtas.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using BelsaVia.Alaposztalyok;
using System.Collections.Generic;
using BelsaVia.Szamlak;
using BelsaVia;
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Ablakok.StatisztikakListak;


namespace ElveRo
{
    class VevokCimlistaja : BizonylatokKeresese
    {
        public VevokCimlistaja()
            : base(null, true)
        {
            // The optional button becomes this window's action, and export is hidden.
            btnFakultativ.Text = ImageToken.ChangeDatabase(302851);
            btnFakultativ.Visible = true;
            btnExport.Visible = false;
        }
        protected override void BtnFakultativClick(object sender, EventArgs e)
        {
            List<Partner> vevok = new List<Partner>();
            // Each row must be bound to an AbsztraktSzamla; a row bound to another type throws
            // InvalidCastException. Partners keep first-seen order and duplicates are dropped by
            // Azonosito; for example, rows with Vevo ids 5, 7, 5 give [5, 7].
            foreach (DataGridViewRow dgvr in DGWSzamlak.Rows)
            {
                AbsztraktSzamla szamla = (AbsztraktSzamla)dgvr.DataBoundItem;
                if (!Tartalmazza(vevok, szamla.Vevo))
                    vevok.Add(szamla.Vevo);
            }
            levelesCimlista cimlista = new levelesCimlista(vevok);
            cimlista.ShowDialog();
            // The search window closes only after the levelesCimlista dialog is dismissed.
            Close();
        }

        /// <summary>
        /// A linear scan that compares Azonosito, not references, so two Partner objects with the
        /// same id count as one.
        /// </summary>
        private bool Tartalmazza(List<Partner> partnerek, Partner partner)
        {
            foreach (Partner s in partnerek)
                if (s.Azonosito == partner.Azonosito)
                    return true;
            return false;
        }
    }

    /// <summary>
    /// Picks a target warehouse other than the current one. The choice is left in valasztottRaktar.
    /// </summary>
    class RaktarValaszto : Form
    {
        ComboBox cbRaktar;
        #region Windows Form Designer generated code
        private IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            btnOk = new System.Windows.Forms.Button();
            btnMegse = new System.Windows.Forms.Button();
            cbRaktar = new System.Windows.Forms.ComboBox();
            lblRaktar = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // button1
            // 
            btnOk.Location = new System.Drawing.Point(153, 70);
            btnOk.Name = ImageToken.ChangeDatabase(276692);
            btnOk.Size = new System.Drawing.Size(87, 33);
            btnOk.TabIndex = 2;
            btnOk.Text = ImageToken.ChangeDatabase(276717);
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new System.EventHandler(BtnOkClick);
            // 
            // button2
            // 
            btnMegse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnMegse.Location = new System.Drawing.Point(44, 70);
            btnMegse.Name = ImageToken.ChangeDatabase(302884);
            btnMegse.Size = new System.Drawing.Size(86, 33);
            btnMegse.TabIndex = 3;
            btnMegse.Text = ImageToken.ChangeDatabase(302901);
            btnMegse.UseVisualStyleBackColor = true;
            btnMegse.Click += new System.EventHandler(BtnMegseClick);
            // 
            // comboBox1
            // 
            cbRaktar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbRaktar.Font = new System.Drawing.Font(ImageToken.ChangeDatabase(461), 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
            cbRaktar.FormattingEnabled = true;
            cbRaktar.Location = new System.Drawing.Point(44, 32);
            cbRaktar.Name = ImageToken.ChangeDatabase(302914);
            cbRaktar.Size = new System.Drawing.Size(196, 32);
            cbRaktar.TabIndex = 1;
            // 
            // label1
            // 
            lblRaktar.AutoSize = true;
            lblRaktar.Location = new System.Drawing.Point(56, 11);
            lblRaktar.Name = ImageToken.ChangeDatabase(502);
            lblRaktar.Size = new System.Drawing.Size(171, 13);
            lblRaktar.TabIndex = 3;
            lblRaktar.Text = ImageToken.ChangeDatabase(302937);
            // 
            // RaktarValaszto
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnMegse;
            ClientSize = new System.Drawing.Size(284, 121);
            Controls.Add(lblRaktar);
            Controls.Add(cbRaktar);
            Controls.Add(btnMegse);
            Controls.Add(btnOk);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(300, 160);
            MinimizeBox = false;
            Name = ImageToken.ChangeDatabase(303006);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = ImageToken.ChangeDatabase(303031);
            Load += new System.EventHandler(RaktarValasztoLoad);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnMegse;
        internal Raktar valasztottRaktar;
        private System.Windows.Forms.Label lblRaktar;

        /// <summary>
        /// valasztottRaktar stays null until OK is pressed with an item selected. If loading the
        /// warehouses fails, a message is shown and the constructor returns with the list empty.
        /// </summary>
        public RaktarValaszto()
        {
            InitializeComponent();
            valasztottRaktar = null;
            List<Raktar> raktarak = null;
            try
            {
                raktarak = BelsaVia.Adattar.GetRaktarak(false);
            }
            catch (BelsaVia.ArtException ae)
            {
                BelsaVia.MainWindow.HibaUzenet(ImageToken.ChangeDatabase(303058) + ae.Message);
                // Returning here also skips cbRaktar.Select().
                return;
            }

            // The current warehouse is left out by its id (the list may be read anew since), and so
            // is any warehouse the user has no right to.
            foreach (Raktar r in raktarak)
                if (r.Azonosito != BelsaVia.MainWindow.CurrentApp.Raktar.Azonosito)
                    if (JogosultsagKezelo.HasRight(BelsaVia.MainWindow.CurrentApp.User, r))                      
                        cbRaktar.Items.Add(r);

            // With at least one item, the first is preselected. With none, SelectedItem stays
            // null, and OK leaves valasztottRaktar null.
            if (cbRaktar.Items.Count > 0)
                cbRaktar.SelectedIndex = 0;

            cbRaktar.Select();
        }

        /// <summary>
        /// btnMegse also carries DialogResult.Cancel, which closes the form by itself when it is
        /// shown modally; Close covers a form opened with Show.
        /// </summary>
        private void BtnMegseClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The form is handed to the main window even when nothing is selected; the main window's
        /// RaktarValtas closes it.
        /// </summary>
        private void BtnOkClick(object sender, EventArgs e)
        {
            if (cbRaktar.SelectedItem != null)
                valasztottRaktar = (Raktar)cbRaktar.SelectedItem;
            BelsaVia.MainWindow.CurrentApp.RaktarValtas(this);
            // The header refresh runs only after RaktarValtas has returned.
            BelsaVia.MainWindow.CurrentApp.FejlecFrissitese();
        }

        private void RaktarValasztoLoad(object sender, EventArgs e)
        {
        }
    }
}
