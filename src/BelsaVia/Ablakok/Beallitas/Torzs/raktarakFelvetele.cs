/*
 * A Windows Forms dialog gathers a warehouse's name, note, e-mail address, e-mail note and three
 * flags, then passes them to Adattar.addRaktar when the add button is clicked. The consignment
 * partner comes from a separate partner search dialog. The chosen partner is held in a field until
 * the add click reads its id. A failed add that throws ArtException is reported in an error
 * message, and the form closes either way.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.Partnerek;

namespace BelsaVia.Ablakok.Beallitas.Torzs
{
    /// <summary>
    /// Dialog that records a new warehouse through Adattar.addRaktar from the typed texts and the
    /// virtual, consignment and hidden flags.
    /// </summary>
    class raktarakFelvetele : Form
    {
        /// <summary>
        /// Consignment partner chosen in the picker; null means none was chosen, and 0 is then
        /// passed as the partner id.
        /// </summary>
        Partner p = null;

        private System.ComponentModel.IContainer components = null;
        private Button btnKeszlet;
        private TextBox txbImport;
        private Button btnFelvesz;
        private TextBox txbNev;
        private TextBox txbMegjegyzes;
        private Label label2;
        private Label label1;
        private TextBox txbEmail;
        private Label label3;
        private TextBox txbEmailMegjegyzes;
        private Label label4;
        private CheckBox _cbxVirtualis;
        protected TextBox txbPartner;
        protected Button btnPartnerKivalasztasa;
        private CheckBox _cbxBizomanyis;
        private CheckBox _cbxRejtett;

        public raktarakFelvetele()
        {
            InitializeComponent();
            // Called after InitializeComponent so the controls exist; focus starts on the name
            // field.
            this.txbNev.Select();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The chosen file's path is only shown in the disabled import box, so the user cannot type
        /// it by hand.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            OpenFileDialog of = new OpenFileDialog();
            if (of.ShowDialog() == DialogResult.OK)
            {
                this.txbImport.Text = of.FileName;
            }
        }

        /// <summary>
        /// btnFelvesz is also the form's AcceptButton, so pressing Enter runs this too. Only
        /// ArtException is caught; any other exception skips the Close call.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // The consignment flag and the partner id are sent independently, so a chosen
                // partner's id is passed even when the consignment box is unchecked.
                Adattar.addRaktar(txbNev.Text,
                                  txbMegjegyzes.Text,
                                 this.txbEmail.Text,
                                 this.txbEmailMegjegyzes.Text,
                                  _cbxVirtualis.Checked,
                                  _cbxBizomanyis.Checked,
                                  p ==null ? 0 : p.Azonosito,
                                  _cbxRejtett.Checked);
            }
            catch (ArtException err)
            {
                MainWindow.HibaUzenet("A raktár felvétele nem sikerült:\n" + err.Message);
            }
            // Also reached after a reported failure, so the form closes either way.
            this.Close();
        }

        private void btnPartnerKivalasztasa_Click(object sender, EventArgs e)
        {
            // ShowDialog is modal, so the result below is read only after the search window
            // closes.
            partnerekKeresese pk = new partnerekKeresese("bizomanyi");
            pk.ShowDialog();
            // A cancelled search keeps the earlier partner and its shown name.
            if (pk.DialogResult == DialogResult.OK)
            {
                // An OK result with no selection sets p back to null, so a later add sends 0 while
                // the box still shows the earlier name.
                p = pk.getSelectedPartner();
                if (p != null)
                {
                    txbPartner.Text = p.Partnernev;
                    
                }
                else
                {
                    MainWindow.HibaUzenet("Nem sikerült partnert kiválasztani!");
                }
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

        /// <summary>
        /// The partner and import boxes are disabled here, so their text changes only through the
        /// picker handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnKeszlet = new System.Windows.Forms.Button();
            this.txbImport = new System.Windows.Forms.TextBox();
            this.btnFelvesz = new System.Windows.Forms.Button();
            this.txbNev = new System.Windows.Forms.TextBox();
            this.txbMegjegyzes = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txbEmail = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbEmailMegjegyzes = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._cbxVirtualis = new System.Windows.Forms.CheckBox();
            this.txbPartner = new System.Windows.Forms.TextBox();
            this.btnPartnerKivalasztasa = new System.Windows.Forms.Button();
            this._cbxBizomanyis = new System.Windows.Forms.CheckBox();
            this._cbxRejtett = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnKeszlet
            // 
            this.btnKeszlet.Location = new System.Drawing.Point(13, 154);
            this.btnKeszlet.Name = "btnKeszlet";
            this.btnKeszlet.Size = new System.Drawing.Size(111, 23);
            this.btnKeszlet.TabIndex = 3;
            this.btnKeszlet.Text = "Készlet importálása";
            this.btnKeszlet.UseVisualStyleBackColor = true;
            this.btnKeszlet.Click += new System.EventHandler(this.button2_Click);
            // 
            // txbImport
            // 
            this.txbImport.Enabled = false;
            this.txbImport.Location = new System.Drawing.Point(149, 156);
            this.txbImport.Name = "txbImport";
            this.txbImport.Size = new System.Drawing.Size(184, 20);
            this.txbImport.TabIndex = 13;
            // 
            // btnFelvesz
            // 
            this.btnFelvesz.Location = new System.Drawing.Point(149, 182);
            this.btnFelvesz.Name = "btnFelvesz";
            this.btnFelvesz.Size = new System.Drawing.Size(81, 44);
            this.btnFelvesz.TabIndex = 3;
            this.btnFelvesz.Text = "Felvesz";
            this.btnFelvesz.UseVisualStyleBackColor = true;
            this.btnFelvesz.Click += new System.EventHandler(this.button1_Click);
            // 
            // txbNev
            // 
            this.txbNev.Location = new System.Drawing.Point(149, 12);
            this.txbNev.Name = "txbNev";
            this.txbNev.Size = new System.Drawing.Size(184, 20);
            this.txbNev.TabIndex = 1;
            // 
            // txbMegjegyzes
            // 
            this.txbMegjegyzes.Location = new System.Drawing.Point(149, 38);
            this.txbMegjegyzes.Name = "txbMegjegyzes";
            this.txbMegjegyzes.Size = new System.Drawing.Size(184, 20);
            this.txbMegjegyzes.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Megjegyzés";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Raktár neve";
            // 
            // txbEmail
            // 
            this.txbEmail.Location = new System.Drawing.Point(149, 64);
            this.txbEmail.Name = "txbEmail";
            this.txbEmail.Size = new System.Drawing.Size(184, 20);
            this.txbEmail.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "E-mail cím";
            // 
            // txbEmailMegjegyzes
            // 
            this.txbEmailMegjegyzes.Location = new System.Drawing.Point(149, 90);
            this.txbEmailMegjegyzes.Multiline = true;
            this.txbEmailMegjegyzes.Name = "txbEmailMegjegyzes";
            this.txbEmailMegjegyzes.Size = new System.Drawing.Size(374, 60);
            this.txbEmailMegjegyzes.TabIndex = 18;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "E-mail megjegyzés";
            // 
            // _cbxVirtualis
            // 
            this._cbxVirtualis.AutoSize = true;
            this._cbxVirtualis.Location = new System.Drawing.Point(340, 14);
            this._cbxVirtualis.Name = "_cbxVirtualis";
            this._cbxVirtualis.Size = new System.Drawing.Size(92, 17);
            this._cbxVirtualis.TabIndex = 20;
            this._cbxVirtualis.Text = "Virtuális raktár";
            this._cbxVirtualis.UseVisualStyleBackColor = true;
            // 
            // txbPartner
            // 
            this.txbPartner.Enabled = false;
            this.txbPartner.Location = new System.Drawing.Point(569, 58);
            this.txbPartner.Name = "txbPartner";
            this.txbPartner.Size = new System.Drawing.Size(243, 20);
            this.txbPartner.TabIndex = 48;
            // 
            // btnPartnerKivalasztasa
            // 
            this.btnPartnerKivalasztasa.Location = new System.Drawing.Point(452, 58);
            this.btnPartnerKivalasztasa.Name = "btnPartnerKivalasztasa";
            this.btnPartnerKivalasztasa.Size = new System.Drawing.Size(111, 20);
            this.btnPartnerKivalasztasa.TabIndex = 47;
            this.btnPartnerKivalasztasa.Text = "Partner kiválasztása";
            this.btnPartnerKivalasztasa.UseVisualStyleBackColor = true;
            this.btnPartnerKivalasztasa.Click += new System.EventHandler(this.btnPartnerKivalasztasa_Click);
            // 
            // _cbxBizomanyis
            // 
            this._cbxBizomanyis.AutoSize = true;
            this._cbxBizomanyis.Location = new System.Drawing.Point(340, 60);
            this._cbxBizomanyis.Name = "_cbxBizomanyis";
            this._cbxBizomanyis.Size = new System.Drawing.Size(108, 17);
            this._cbxBizomanyis.TabIndex = 45;
            this._cbxBizomanyis.Text = "Bizományis raktár";
            this._cbxBizomanyis.UseVisualStyleBackColor = true;
            // 
            // _cbxRejtett
            // 
            this._cbxRejtett.AutoSize = true;
            this._cbxRejtett.Location = new System.Drawing.Point(340, 37);
            this._cbxRejtett.Name = "_cbxRejtett";
            this._cbxRejtett.Size = new System.Drawing.Size(87, 17);
            this._cbxRejtett.TabIndex = 46;
            this._cbxRejtett.Text = "Rejtett raktár";
            this._cbxRejtett.UseVisualStyleBackColor = true;
            // 
            // raktarakFelvetele
            // 
            this.AcceptButton = this.btnFelvesz;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 397);
            this.Controls.Add(this.txbPartner);
            this.Controls.Add(this.btnPartnerKivalasztasa);
            this.Controls.Add(this._cbxBizomanyis);
            this.Controls.Add(this._cbxRejtett);
            this.Controls.Add(this._cbxVirtualis);
            this.Controls.Add(this.txbEmailMegjegyzes);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txbEmail);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnKeszlet);
            this.Controls.Add(this.txbImport);
            this.Controls.Add(this.btnFelvesz);
            this.Controls.Add(this.txbNev);
            this.Controls.Add(this.txbMegjegyzes);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "raktarakFelvetele";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Új raktár felvétele";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
