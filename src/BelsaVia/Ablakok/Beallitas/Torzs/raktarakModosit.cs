/*
 * Shows a dialog that copies one warehouse record's name, notes, e-mail fields and three flags
 * into controls, then writes the edited values back onto that same object and saves it through
 * Adattar.modifyRaktar once the user confirms. The constructor, the save handler and the partner
 * picker all work on the one raktar reference. Because that reference is the caller's own object,
 * the caller sees every change made here, including a partner chosen with the picker.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Beallitas.Torzs
{
    /// <summary>
    /// Edits the given Raktar's fields in place; they change only through the Módosít button and
    /// the partner picker.
    /// </summary>
    internal class raktarakModosit : Form
    {
        /// <summary>
        /// The caller's object itself: edits made here are visible to the caller whether or not the
        /// save succeeds.
        /// </summary>
        private BelsaVia.Alaposztalyok.Raktar raktar;

        private System.ComponentModel.IContainer components;
        private TextBox txbNev;
        private TextBox txbMegjegyzes;
        private Label label2;
        private Label label1;
        private Button btnModify;
        private TextBox txbEmailMegjegyzes;
        private Label label4;
        private TextBox txbEmail;
        private Label label3;
        private CheckBox _cbxVirtualis;
        private CheckBox _cbxRejtett;
        private CheckBox _cbxBizomanyis;
        protected TextBox txbPartner;
        protected Button btnPartnerKivalasztasa;

        public raktarakModosit(BelsaVia.Alaposztalyok.Raktar inRaktar)
        {
            // This must run first, because the assignments below write to controls that it
            // creates.
            InitializeComponent();
            txbNev.Text = inRaktar.Nev;
            txbMegjegyzes.Text = inRaktar.Megjegyzes;
            txbEmail.Text = inRaktar.email;
            txbEmailMegjegyzes.Text = inRaktar.emailmegjegyzes;
            _cbxVirtualis.Checked = inRaktar.Virtualis;
            _cbxBizomanyis.Checked = inRaktar.Bizomanyis;
            _cbxRejtett.Checked = inRaktar.Rejtett;
            // Stored so that button1_Click and btnPartnerKivalasztasa_Click both update the object
            // the caller passed in.
            this.raktar = inRaktar;
            // A consignment location shows its BizomanyiPartner, if it has one.
            if (this.raktar.Bizomanyis && this.raktar.BizomanyiPartner != null)
            {
                this.txbPartner.Text = this.raktar.BizomanyiPartner.Partnernev;
            }
            // The Módosít button's colour comes from the running app's user settings, not from the
            // designer.
            btnModify.BackColor = MainWindow.CurrentApp.FelhasznaloiBeallitasok.LezargombSzine;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Nothing is written to raktar unless the user confirms.
            if(MainWindow.Biztosan())
            {
                raktar.Nev = txbNev.Text;
                raktar.Megjegyzes = txbMegjegyzes.Text;
                raktar.email = txbEmail.Text;
                raktar.emailmegjegyzes = txbEmailMegjegyzes.Text;
                raktar.Virtualis = _cbxVirtualis.Checked;
                // Clearing this flag does not clear BizomanyiPartner.
                raktar.Bizomanyis = this._cbxBizomanyis.Checked;
                raktar.Rejtett = this._cbxRejtett.Checked;
                // Only ArtException is caught; any other exception leaves the dialog open.
                try
                {
                    // The whole object is saved, including any BizomanyiPartner already set by the
                    // partner picker in this dialog.
                    Adattar.modifyRaktar(raktar);
                }
                catch(ArtException a)
                {
                    MainWindow.HibaUzenet("A módosítás nem sikerült:\n"+a.Message);
                }
                // This runs after a failed save too, so the dialog closes once the error is shown,
                // and the edited values stay on raktar.
                Close();
            }
        }

        private void raktarakModosit_Load(object sender, EventArgs e)
        {
            
        }

        private void btnPartnerKivalasztasa_Click(object sender, EventArgs e)
        {
            BelsaVia.Ablakok.Partnerek.partnerekKeresese f = new Partnerek.partnerekKeresese("bizomanyi");
            // ShowDialog blocks until the picker closes; any result other than OK leaves both
            // raktar and txbPartner unchanged.
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                BelsaVia.Alaposztalyok.Partner p = f.getSelectedPartner();
                // OK with no selection keeps the previous partner.
                if (p == null)
                {
                    MainWindow.HibaUzenet("Nem sikerült partnert kiválasztani!");
                    return;
                }
                // The partner is set on raktar right away, before Módosít is confirmed.
                this.raktar.BizomanyiPartner = p;
                this.txbPartner.Text = p.Partnernev;
            }
        }

        /// <summary>
        /// Releases the designer container's components when disposing, then lets Form dispose its
        /// own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls. AcceptButton is btnModify, so pressing Enter runs the
        /// same confirm-and-save path as clicking Módosít. txbPartner is disabled, so the partner
        /// name can change only through the picker button.
        /// </summary>
        private void InitializeComponent()
        {
            this.txbNev = new TextBox();
            this.txbMegjegyzes = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnModify = new Button();
            this.txbEmailMegjegyzes = new TextBox();
            this.label4 = new Label();
            this.txbEmail = new TextBox();
            this.label3 = new Label();
            this._cbxVirtualis = new CheckBox();
            this._cbxRejtett = new CheckBox();
            this._cbxBizomanyis = new CheckBox();
            this.txbPartner = new TextBox();
            this.btnPartnerKivalasztasa = new Button();
            this.SuspendLayout();
            // 
            // txbNev
            // 
            this.txbNev.Location = new Point(148, 6);
            this.txbNev.Name = "txbNev";
            this.txbNev.Size = new Size(184, 20);
            this.txbNev.TabIndex = 0;
            // 
            // txbMegjegyzes
            // 
            this.txbMegjegyzes.Location = new Point(148, 32);
            this.txbMegjegyzes.Name = "txbMegjegyzes";
            this.txbMegjegyzes.Size = new Size(184, 20);
            this.txbMegjegyzes.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 35);
            this.label2.Name = "label2";
            this.label2.Size = new Size(63, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Megjegyzés";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(66, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Raktár neve";
            // 
            // btnModify
            // 
            this.btnModify.Location = new Point(146, 233);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new Size(81, 44);
            this.btnModify.TabIndex = 2;
            this.btnModify.Text = "Módosít";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new EventHandler(this.button1_Click);
            // 
            // txbEmailMegjegyzes
            // 
            this.txbEmailMegjegyzes.Location = new Point(148, 84);
            this.txbEmailMegjegyzes.Multiline = true;
            this.txbEmailMegjegyzes.Name = "txbEmailMegjegyzes";
            this.txbEmailMegjegyzes.Size = new Size(374, 60);
            this.txbEmailMegjegyzes.TabIndex = 22;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 87);
            this.label4.Name = "label4";
            this.label4.Size = new Size(93, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "E-mail megjegyzés";
            // 
            // txbEmail
            // 
            this.txbEmail.Location = new Point(148, 58);
            this.txbEmail.Name = "txbEmail";
            this.txbEmail.Size = new Size(184, 20);
            this.txbEmail.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 61);
            this.label3.Name = "label3";
            this.label3.Size = new Size(56, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "E-mail cím";
            // 
            // _cbxVirtualis
            // 
            this._cbxVirtualis.AutoSize = true;
            this._cbxVirtualis.Location = new Point(148, 150);
            this._cbxVirtualis.Name = "_cbxVirtualis";
            this._cbxVirtualis.Size = new Size(92, 17);
            this._cbxVirtualis.TabIndex = 24;
            this._cbxVirtualis.Text = "Virtuális raktár";
            this._cbxVirtualis.UseVisualStyleBackColor = true;
            // 
            // _cbxRejtett
            // 
            this._cbxRejtett.AutoSize = true;
            this._cbxRejtett.Location = new Point(148, 173);
            this._cbxRejtett.Name = "_cbxRejtett";
            this._cbxRejtett.Size = new Size(87, 17);
            this._cbxRejtett.TabIndex = 24;
            this._cbxRejtett.Text = "Rejtett raktár";
            this._cbxRejtett.UseVisualStyleBackColor = true;
            // 
            // _cbxBizomanyis
            // 
            this._cbxBizomanyis.AutoSize = true;
            this._cbxBizomanyis.Location = new Point(148, 196);
            this._cbxBizomanyis.Name = "_cbxBizomanyis";
            this._cbxBizomanyis.Size = new Size(108, 17);
            this._cbxBizomanyis.TabIndex = 24;
            this._cbxBizomanyis.Text = "Bizományis raktár";
            this._cbxBizomanyis.UseVisualStyleBackColor = true;
            // 
            // txbPartner
            // 
            this.txbPartner.Enabled = false;
            this.txbPartner.Location = new Point(377, 194);
            this.txbPartner.Name = "txbPartner";
            this.txbPartner.Size = new Size(145, 20);
            this.txbPartner.TabIndex = 44;
            // 
            // btnPartnerKivalasztasa
            // 
            this.btnPartnerKivalasztasa.Location = new Point(260, 194);
            this.btnPartnerKivalasztasa.Name = "btnPartnerKivalasztasa";
            this.btnPartnerKivalasztasa.Size = new Size(111, 20);
            this.btnPartnerKivalasztasa.TabIndex = 43;
            this.btnPartnerKivalasztasa.Text = "Partner kiválasztása";
            this.btnPartnerKivalasztasa.UseVisualStyleBackColor = true;
            this.btnPartnerKivalasztasa.Click += new EventHandler(this.btnPartnerKivalasztasa_Click);
            // 
            // raktarakModosit
            // 
            this.AcceptButton = this.btnModify;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(625, 310);
            this.Controls.Add(this.txbPartner);
            this.Controls.Add(this.btnPartnerKivalasztasa);
            this.Controls.Add(this._cbxBizomanyis);
            this.Controls.Add(this._cbxRejtett);
            this.Controls.Add(this._cbxVirtualis);
            this.Controls.Add(this.txbEmailMegjegyzes);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txbEmail);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.txbNev);
            this.Controls.Add(this.txbMegjegyzes);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "raktarakModosit";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Ratkár módosítása";
            this.Load += new EventHandler(this.raktarakModosit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
