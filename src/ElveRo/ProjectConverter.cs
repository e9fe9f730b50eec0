/*
 * Lets the user edit one Raktar object's name, note, email fields and three flags, and writes
 * those values back into that same object. The constructor fills the controls from the object and
 * keeps the reference. SaveButton_Click copies the control values back and persists them through
 * Adattar.era, but only when MainWindow.exw returns true. PartnerButton_Click picks a Partner
 * through a DialogSerializer and assigns it to the object right away. The form edits the caller's
 * instance directly, so the caller sees the changes even when persisting fails.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElveRo
{
    /// <summary>
    /// Edit dialog for one existing warehouse. It writes into the object it was given.
    /// </summary>
    class ProjectConverter : Form
    {
        /// <summary>
        /// This is the caller's instance, not a copy; Save and the partner choice both change its
        /// properties in place.
        /// </summary>
        private readonly Raktar warehouse;

        private IContainer components;
        private TextBox nameTextBox;
        private TextBox noteTextBox;
        private Label noteLabel;
        private Label nameLabel;
        private Button saveButton;
        private TextBox emailNoteTextBox;
        private Label emailNoteLabel;
        private TextBox emailTextBox;
        private Label emailLabel;
        private CheckBox virtualCheckBox;
        private CheckBox hiddenCheckBox;
        private CheckBox consignmentCheckBox;
        protected TextBox partnerTextBox;
        protected Button partnerButton;

        public ProjectConverter(Raktar warehouse)
        {
            InitializeComponent();
            nameTextBox.Text = warehouse.Nev;
            noteTextBox.Text = warehouse.Megjegyzes;
            emailTextBox.Text = warehouse.email;
            emailNoteTextBox.Text = warehouse.emailmegjegyzes;
            virtualCheckBox.Checked = warehouse.Virtualis;
            consignmentCheckBox.Checked = warehouse.Bizomanyis;
            hiddenCheckBox.Checked = warehouse.Rejtett;
            // The object is kept so that Save and the partner choice change this same instance.
            this.warehouse = warehouse;

            // The partner is read only when the consignment flag is set. Otherwise
            // BizomanyiPartner is not touched.
            if (this.warehouse.Bizomanyis == true && this.warehouse.BizomanyiPartner != null)
            {
                partnerTextBox.Text = this.warehouse.BizomanyiPartner.Partnernev;
            }

            // The button colour is read from user settings through MainWindow.ChangeDatabase each
            // time the dialog is constructed.
            saveButton.BackColor = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.LezargombSzine;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Nothing is written unless exw returns true. In that case the dialog stays open.
            if (MainWindow.exw() == true)
            {
                // The hidden flag is copied back along with the rest, and then the whole object is
                // saved at once.
                this.warehouse.Nev = nameTextBox.Text;
                this.warehouse.Megjegyzes = this.noteTextBox.Text;
                this.warehouse.email = emailTextBox.Text;
                this.warehouse.emailmegjegyzes = emailNoteTextBox.Text;
                // Clearing the consignment box sets Bizomanyis to false, but BizomanyiPartner
                // keeps whatever partner the object already had.
                this.warehouse.Virtualis = virtualCheckBox.Checked;
                this.warehouse.Bizomanyis = consignmentCheckBox.Checked;
                this.warehouse.Rejtett = hiddenCheckBox.Checked;

                try
                {
                    // Only ArtException is caught here. Any other exception propagates out of this
                    // handler with the object's properties already overwritten and the form still
                    // open.
                    Adattar.era(this.warehouse);
                }
                catch (ArtException ex)
                {
                    string hibauzenet = "Nem sikerült a módosítás! Hiba: " + ex.Message;
                    MainWindow.eya(hibauzenet);
                }
                // The dialog closes even if saving failed, after the error has been shown.
                Close();
            }
        }

        private void ProjectConverter_Load(object sender, EventArgs e)
        {

        }

        private void PartnerButton_Click(object sender, EventArgs e)
        {
            DialogSerializer ujFOrm = new DialogSerializer(ImageToken.ChangeDatabase(60296));
            DialogResult res = ujFOrm.ShowDialog();

            // ShowDialog returns the form's DialogResult, so checking the property gives the same
            // answer as res.
            if (ujFOrm.DialogResult == DialogResult.OK)
            {
                Partner kivalasztott = ujFOrm.fbf();
                // With a null pick, the earlier partner and the text box are left unchanged.
                if (kivalasztott == null)
                {
                    MainWindow.eya("Érvénytelen partner! Próbálja újra!");
                    return;
                }
                // The partner is set on the object straight away, before Save. The change stays in
                // memory even if Save is never pressed.
                warehouse.BizomanyiPartner = kivalasztott;
                // partnerTextBox is disabled, so its text only changes here or in the constructor.
                partnerTextBox.Text = kivalasztott.Partnernev;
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
        /// All controls are null until this runs, so the constructor must call it before filling
        /// them. Setting AcceptButton to saveButton makes Enter run SaveButton_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.noteTextBox = new System.Windows.Forms.TextBox();
            this.noteLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.saveButton = new System.Windows.Forms.Button();
            this.emailNoteTextBox = new System.Windows.Forms.TextBox();
            this.emailNoteLabel = new System.Windows.Forms.Label();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.emailLabel = new System.Windows.Forms.Label();
            this.virtualCheckBox = new System.Windows.Forms.CheckBox();
            this.hiddenCheckBox = new System.Windows.Forms.CheckBox();
            this.consignmentCheckBox = new System.Windows.Forms.CheckBox();
            this.partnerTextBox = new System.Windows.Forms.TextBox();
            this.partnerButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(148, 6);
            this.nameTextBox.Name = ImageToken.ChangeDatabase(389278);
            this.nameTextBox.Size = new System.Drawing.Size(184, 20);
            this.nameTextBox.TabIndex = 0;
            // 
            // noteTextBox
            // 
            this.noteTextBox.Location = new System.Drawing.Point(148, 32);
            this.noteTextBox.Name = ImageToken.ChangeDatabase(276665);
            this.noteTextBox.Size = new System.Drawing.Size(184, 20);
            this.noteTextBox.TabIndex = 1;
            // 
            // noteLabel
            // 
            this.noteLabel.AutoSize = true;
            this.noteLabel.Location = new System.Drawing.Point(12, 35);
            this.noteLabel.Name = ImageToken.ChangeDatabase(275702);
            this.noteLabel.Size = new System.Drawing.Size(63, 13);
            this.noteLabel.TabIndex = 13;
            this.noteLabel.Text = "Rövidítés";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(12, 9);
            this.nameLabel.Name = ImageToken.ChangeDatabase(502);
            this.nameLabel.Size = new System.Drawing.Size(66, 13);
            this.nameLabel.TabIndex = 12;
            this.nameLabel.Text = ImageToken.ChangeDatabase(473477);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(146, 233);
            this.saveButton.Name = ImageToken.ChangeDatabase(471328);
            this.saveButton.Size = new System.Drawing.Size(81, 44);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = ImageToken.ChangeDatabase(278138);
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // emailNoteTextBox
            // 
            this.emailNoteTextBox.Location = new System.Drawing.Point(148, 84);
            this.emailNoteTextBox.Multiline = true;
            this.emailNoteTextBox.Name = ImageToken.ChangeDatabase(473500);
            this.emailNoteTextBox.Size = new System.Drawing.Size(374, 60);
            this.emailNoteTextBox.TabIndex = 22;
            // 
            // emailNoteLabel
            // 
            this.emailNoteLabel.AutoSize = true;
            this.emailNoteLabel.Location = new System.Drawing.Point(12, 87);
            this.emailNoteLabel.Name = ImageToken.ChangeDatabase(296922);
            this.emailNoteLabel.Size = new System.Drawing.Size(93, 13);
            this.emailNoteLabel.TabIndex = 23;
            this.emailNoteLabel.Text = "Email megjegyzés";
            // 
            // emailTextBox
            // 
            this.emailTextBox.Location = new System.Drawing.Point(148, 58);
            this.emailTextBox.Name = ImageToken.ChangeDatabase(277024);
            this.emailTextBox.Size = new System.Drawing.Size(184, 20);
            this.emailTextBox.TabIndex = 20;
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(12, 61);
            this.emailLabel.Name = ImageToken.ChangeDatabase(295323);
            this.emailLabel.Size = new System.Drawing.Size(56, 13);
            this.emailLabel.TabIndex = 21;
            this.emailLabel.Text = "Email felirat";
            // 
            // virtualCheckBox
            // 
            this.virtualCheckBox.AutoSize = true;
            this.virtualCheckBox.Location = new System.Drawing.Point(148, 150);
            this.virtualCheckBox.Name = ImageToken.ChangeDatabase(473537);
            this.virtualCheckBox.Size = new System.Drawing.Size(92, 17);
            this.virtualCheckBox.TabIndex = 24;
            this.virtualCheckBox.Text = ImageToken.ChangeDatabase(473564);
            this.virtualCheckBox.UseVisualStyleBackColor = true;
            // 
            // hiddenCheckBox
            // 
            this.hiddenCheckBox.AutoSize = true;
            this.hiddenCheckBox.Location = new System.Drawing.Point(148, 173);
            this.hiddenCheckBox.Name = ImageToken.ChangeDatabase(473597);
            this.hiddenCheckBox.Size = new System.Drawing.Size(87, 17);
            this.hiddenCheckBox.TabIndex = 24;
            this.hiddenCheckBox.Text = ImageToken.ChangeDatabase(473620);
            this.hiddenCheckBox.UseVisualStyleBackColor = true;
            // 
            // consignmentCheckBox
            // 
            this.consignmentCheckBox.AutoSize = true;
            this.consignmentCheckBox.Location = new System.Drawing.Point(148, 196);
            this.consignmentCheckBox.Name = ImageToken.ChangeDatabase(473649);
            this.consignmentCheckBox.Size = new System.Drawing.Size(108, 17);
            this.consignmentCheckBox.TabIndex = 24;
            this.consignmentCheckBox.Text = ImageToken.ChangeDatabase(473678);
            this.consignmentCheckBox.UseVisualStyleBackColor = true;
            // 
            // partnerTextBox
            // 
            this.partnerTextBox.Enabled = false;
            this.partnerTextBox.Location = new System.Drawing.Point(377, 194);
            this.partnerTextBox.Name = ImageToken.ChangeDatabase(319499);
            this.partnerTextBox.Size = new System.Drawing.Size(145, 20);
            this.partnerTextBox.TabIndex = 44;
            // 
            // partnerButton
            // 
            this.partnerButton.Location = new System.Drawing.Point(260, 194);
            this.partnerButton.Name = ImageToken.ChangeDatabase(319520);
            this.partnerButton.Size = new System.Drawing.Size(111, 20);
            this.partnerButton.TabIndex = 43;
            this.partnerButton.Text = ImageToken.ChangeDatabase(323360);
            this.partnerButton.UseVisualStyleBackColor = true;
            this.partnerButton.Click += new System.EventHandler(this.PartnerButton_Click);
            // 
            // ProjectConverter
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 310);
            this.Controls.Add(this.partnerTextBox);
            this.Controls.Add(this.partnerButton);
            this.Controls.Add(this.consignmentCheckBox);
            this.Controls.Add(this.hiddenCheckBox);
            this.Controls.Add(this.virtualCheckBox);
            this.Controls.Add(this.emailNoteTextBox);
            this.Controls.Add(this.emailNoteLabel);
            this.Controls.Add(this.emailTextBox);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.noteTextBox);
            this.Controls.Add(this.noteLabel);
            this.Controls.Add(this.nameLabel);
            this.Name = ImageToken.ChangeDatabase(473713);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ImageToken.ChangeDatabase(473744);
            this.Load += new System.EventHandler(this.ProjectConverter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
