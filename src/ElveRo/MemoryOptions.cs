/*
 * Collects a warehouse's name, note, email label, email note, three flags and an optional partner,
 * and inserts them through Adattar.SelectIcon when save is clicked. The partner comes from a
 * separate selection dialog and stays in a field until save. When no partner is set, save sends 0
 * in its place. An ArtException from the insert is shown as a message.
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
    /// Dialog for creating a new warehouse. It sends the entered fields to Adattar.SelectIcon.
    /// </summary>
    internal class MemoryOptions : Form
    {
        /// <summary>
        /// Stays null until a partner is chosen. When it is null, the save sends 0 as the partner
        /// id.
        /// </summary>
        private Partner partner;

        private IContainer components;
        private Button browseButton;
        private TextBox fileTextBox;
        private Button saveButton;
        private TextBox nameTextBox;
        private TextBox noteTextBox;
        private Label noteLabel;
        private Label nameLabel;
        private TextBox emailTextBox;
        private Label emailLabel;
        private TextBox emailNoteTextBox;
        private Label emailNoteLabel;
        private CheckBox virtualCheckBox;
        protected TextBox partnerTextBox;
        protected Button partnerButton;
        private CheckBox consignmentCheckBox;
        private CheckBox hiddenCheckBox;

        public MemoryOptions()
        {
            InitializeComponent();
            // Focus goes to the name box so typing can start there at once. This must follow
            // InitializeComponent, which creates the box.
            nameTextBox.Select();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();

            // Cancelling the file dialog leaves the earlier path in the box unchanged.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                fileTextBox.Text = dialog.FileName;
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            string nev = nameTextBox.Text;
            string megjegyzes = noteTextBox.Text;
            string email = emailTextBox.Text;
            string emailmegjegyzes = emailNoteTextBox.Text;
            bool vir = virtualCheckBox.Checked;
            bool def = consignmentCheckBox.Checked;

            try
            {
                // The returned id is not used here. The caller reloads the list after the dialog
                // closes.
                int newq = Adattar.SelectIcon(nev, megjegyzes, email, emailmegjegyzes, vir, def, partner != null ? partner.Azonosito : 0, hiddenCheckBox.Checked);
            }
            catch (ArtException ex)
            {
                // Only ArtException is caught here, so any other exception skips the Close below
                // and leaves the dialog open.
                MainWindow.eya(ImageToken.ChangeDatabase(473779) + ex.Message);
            }

            // The dialog closes whether or not the insert succeeded.
            Close();
        }

        private void PartnerButton_Click(object sender, EventArgs e)
        {
            DialogSerializer newForm = new DialogSerializer(ImageToken.ChangeDatabase(60296));
            // The selection dialog is modal, so the partner field is only read after it closes.
            DialogResult result = newForm.ShowDialog();

            if (newForm.DialogResult == DialogResult.OK)
            {
                // A null selection replaces any partner chosen earlier. The text box keeps showing
                // the old name, but the save sends 0.
                this.partner = newForm.fbf();
                if (this.partner == null)
                {
                    MainWindow.eya("Hiba! Nem sikerült a partnert kiválasztani! Próbálja újra!");
                    return;
                }
                partnerTextBox.Text = this.partner.Partnernev;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.browseButton = new System.Windows.Forms.Button();
            this.fileTextBox = new System.Windows.Forms.TextBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.noteTextBox = new System.Windows.Forms.TextBox();
            this.noteLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.emailLabel = new System.Windows.Forms.Label();
            this.emailNoteTextBox = new System.Windows.Forms.TextBox();
            this.emailNoteLabel = new System.Windows.Forms.Label();
            this.virtualCheckBox = new System.Windows.Forms.CheckBox();
            this.partnerTextBox = new System.Windows.Forms.TextBox();
            this.partnerButton = new System.Windows.Forms.Button();
            this.consignmentCheckBox = new System.Windows.Forms.CheckBox();
            this.hiddenCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(13, 154);
            this.browseButton.Name = ImageToken.ChangeDatabase(473846);
            this.browseButton.Size = new System.Drawing.Size(111, 23);
            this.browseButton.TabIndex = 3;
            this.browseButton.Text = ImageToken.ChangeDatabase(473867);
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // fileTextBox
            // 
            this.fileTextBox.Enabled = false;
            this.fileTextBox.Location = new System.Drawing.Point(149, 156);
            this.fileTextBox.Name = ImageToken.ChangeDatabase(473906);
            this.fileTextBox.Size = new System.Drawing.Size(184, 20);
            this.fileTextBox.TabIndex = 13;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(149, 182);
            this.saveButton.Name = ImageToken.ChangeDatabase(336498);
            this.saveButton.Size = new System.Drawing.Size(81, 44);
            this.saveButton.TabIndex = 3;
            this.saveButton.Text = ImageToken.ChangeDatabase(336519);
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(149, 12);
            this.nameTextBox.Name = ImageToken.ChangeDatabase(389278);
            this.nameTextBox.Size = new System.Drawing.Size(184, 20);
            this.nameTextBox.TabIndex = 1;
            // 
            // noteTextBox
            // 
            this.noteTextBox.Location = new System.Drawing.Point(149, 38);
            this.noteTextBox.Name = ImageToken.ChangeDatabase(276665);
            this.noteTextBox.Size = new System.Drawing.Size(184, 20);
            this.noteTextBox.TabIndex = 2;
            // 
            // noteLabel
            // 
            this.noteLabel.AutoSize = true;
            this.noteLabel.Location = new System.Drawing.Point(13, 41);
            this.noteLabel.Name = ImageToken.ChangeDatabase(275702);
            this.noteLabel.Size = new System.Drawing.Size(63, 13);
            this.noteLabel.TabIndex = 9;
            this.noteLabel.Text = "Rövidítés";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(13, 15);
            this.nameLabel.Name = ImageToken.ChangeDatabase(502);
            this.nameLabel.Size = new System.Drawing.Size(66, 13);
            this.nameLabel.TabIndex = 8;
            this.nameLabel.Text = ImageToken.ChangeDatabase(473477);
            // 
            // emailTextBox
            // 
            this.emailTextBox.Location = new System.Drawing.Point(149, 64);
            this.emailTextBox.Name = ImageToken.ChangeDatabase(277024);
            this.emailTextBox.Size = new System.Drawing.Size(184, 20);
            this.emailTextBox.TabIndex = 16;
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(13, 67);
            this.emailLabel.Name = ImageToken.ChangeDatabase(295323);
            this.emailLabel.Size = new System.Drawing.Size(56, 13);
            this.emailLabel.TabIndex = 17;
            this.emailLabel.Text = "Email felirat";
            // 
            // emailNoteTextBox
            // 
            this.emailNoteTextBox.Location = new System.Drawing.Point(149, 90);
            this.emailNoteTextBox.Multiline = true;
            this.emailNoteTextBox.Name = ImageToken.ChangeDatabase(473500);
            this.emailNoteTextBox.Size = new System.Drawing.Size(374, 60);
            this.emailNoteTextBox.TabIndex = 18;
            // 
            // emailNoteLabel
            // 
            this.emailNoteLabel.AutoSize = true;
            this.emailNoteLabel.Location = new System.Drawing.Point(13, 93);
            this.emailNoteLabel.Name = ImageToken.ChangeDatabase(296922);
            this.emailNoteLabel.Size = new System.Drawing.Size(93, 13);
            this.emailNoteLabel.TabIndex = 19;
            this.emailNoteLabel.Text = "Email megjegyzés";
            // 
            // virtualCheckBox
            // 
            this.virtualCheckBox.AutoSize = true;
            this.virtualCheckBox.Location = new System.Drawing.Point(340, 14);
            this.virtualCheckBox.Name = ImageToken.ChangeDatabase(473537);
            this.virtualCheckBox.Size = new System.Drawing.Size(92, 17);
            this.virtualCheckBox.TabIndex = 20;
            this.virtualCheckBox.Text = ImageToken.ChangeDatabase(473564);
            this.virtualCheckBox.UseVisualStyleBackColor = true;
            // 
            // partnerTextBox
            // 
            this.partnerTextBox.Enabled = false;
            this.partnerTextBox.Location = new System.Drawing.Point(569, 58);
            this.partnerTextBox.Name = ImageToken.ChangeDatabase(319499);
            this.partnerTextBox.Size = new System.Drawing.Size(243, 20);
            this.partnerTextBox.TabIndex = 48;
            // 
            // partnerButton
            // 
            this.partnerButton.Location = new System.Drawing.Point(452, 58);
            this.partnerButton.Name = ImageToken.ChangeDatabase(319520);
            this.partnerButton.Size = new System.Drawing.Size(111, 20);
            this.partnerButton.TabIndex = 47;
            this.partnerButton.Text = ImageToken.ChangeDatabase(323360);
            this.partnerButton.UseVisualStyleBackColor = true;
            this.partnerButton.Click += new System.EventHandler(this.PartnerButton_Click);
            // 
            // consignmentCheckBox
            // 
            this.consignmentCheckBox.AutoSize = true;
            this.consignmentCheckBox.Location = new System.Drawing.Point(340, 60);
            this.consignmentCheckBox.Name = ImageToken.ChangeDatabase(473649);
            this.consignmentCheckBox.Size = new System.Drawing.Size(108, 17);
            this.consignmentCheckBox.TabIndex = 45;
            this.consignmentCheckBox.Text = ImageToken.ChangeDatabase(473678);
            this.consignmentCheckBox.UseVisualStyleBackColor = true;
            // 
            // hiddenCheckBox
            // 
            this.hiddenCheckBox.AutoSize = true;
            this.hiddenCheckBox.Location = new System.Drawing.Point(340, 37);
            this.hiddenCheckBox.Name = ImageToken.ChangeDatabase(473597);
            this.hiddenCheckBox.Size = new System.Drawing.Size(87, 17);
            this.hiddenCheckBox.TabIndex = 46;
            this.hiddenCheckBox.Text = ImageToken.ChangeDatabase(473620);
            this.hiddenCheckBox.UseVisualStyleBackColor = true;
            // 
            // MemoryOptions
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 397);
            this.Controls.Add(this.partnerTextBox);
            this.Controls.Add(this.partnerButton);
            this.Controls.Add(this.consignmentCheckBox);
            this.Controls.Add(this.hiddenCheckBox);
            this.Controls.Add(this.virtualCheckBox);
            this.Controls.Add(this.emailNoteTextBox);
            this.Controls.Add(this.emailNoteLabel);
            this.Controls.Add(this.emailTextBox);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.fileTextBox);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.noteTextBox);
            this.Controls.Add(this.noteLabel);
            this.Controls.Add(this.nameLabel);
            this.Name = ImageToken.ChangeDatabase(473925);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ImageToken.ChangeDatabase(473960);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
