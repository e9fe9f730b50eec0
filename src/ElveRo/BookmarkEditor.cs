/*
 * Dialog for choosing, editing, storing and removing reusable text entries held by Adattar. The
 * combo box is bound to the list Adattar.epn returns, and picking an item copies its text into the
 * text box. Saving hands new text to Adattar.QuoteNode. Deleting passes the selected item to
 * Adattar.UpdateMenuItem and rebinds the list. The use button closes the dialog with OK so the
 * caller can read selectedText.
 */
using BelsaVia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElveRo
{
    internal class BookmarkEditor : Form
    {
        /// <summary>
        /// The caller reads this after an OK result; btnUse_Click sets it to the edited text with a
        /// trailing newline.
        /// </summary>
        internal string selectedText;
        private List<string> entries;

        private IContainer components;
        private TextBox txtText;
        private ComboBox cmbEntries;
        private Button btnUse;
        private Button btnDelete;
        private Button btnSave;

        public BookmarkEditor()
        {
            InitializeComponent();
            entries = Adattar.epn();
            cmbEntries.DataSource = entries;
        }

        private void cmbEntries_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedText = cmbEntries.Text;
            txtText.Text = selectedText;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                selectedText = $"{ txtText.Text}{ Environment.NewLine}";
                // The newline is added before this check, so the text counts as already stored
                // only if it matches an entry that ends in the same newline.
                if (!entries.Contains(selectedText))
                {
                    Adattar.QuoteNode(selectedText);
                }
                MainWindow.eyb("A bejegyzés sikeresen elmentve!");
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                Adattar.UpdateMenuItem((string)cmbEntries.SelectedItem);
                entries = Adattar.epn();
                // Setting DataSource to null first lets Items.Clear run, which is refused while
                // the combo box is bound, and forces a real rebind even if epn returns the same
                // list instance.
                cmbEntries.DataSource = null;
                cmbEntries.Items.Clear();
                cmbEntries.DataSource = entries;
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }

        private void btnUse_Click(object sender, EventArgs e)
        {
            selectedText = $"{ txtText.Text}{ Environment.NewLine}";
            DialogResult = DialogResult.OK;
            Close();
        }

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

        private void InitializeComponent()
        {
            txtText = new TextBox();
            cmbEntries = new ComboBox();
            btnUse = new Button();
            btnDelete = new Button();
            btnSave = new Button();
            SuspendLayout();
            txtText.Font = new Font("Courier New", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
            txtText.Location = new Point(12, 12);
            txtText.Multiline = true;
            txtText.Name = "TextBox1";
            txtText.Size = new Size(576, 168);
            txtText.TabIndex = 0;
            cmbEntries.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbEntries.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbEntries.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEntries.FormattingEnabled = true;
            cmbEntries.Location = new Point(12, 192);
            cmbEntries.Name = "ComboBox1";
            cmbEntries.Size = new Size(576, 21);
            cmbEntries.TabIndex = 1;
            cmbEntries.SelectedIndexChanged += cmbEntries_SelectedIndexChanged;
            btnUse.BackColor = Color.DarkSeaGreen;
            btnUse.Location = new Point(594, 92);
            btnUse.Name = "Button1";
            btnUse.Size = new Size(110, 41);
            btnUse.TabIndex = 2;
            btnUse.Text = "Mentés";
            btnUse.UseVisualStyleBackColor = false;
            btnUse.Click += btnUse_Click;
            btnDelete.BackColor = Color.Salmon;
            btnDelete.Location = new Point(594, 173);
            btnDelete.Name = "btnCancel";
            btnDelete.Size = new Size(110, 41);
            btnDelete.TabIndex = 3;
            btnDelete.Text = "Törlés";
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Click += btnDelete_Click;
            btnSave.Location = new Point(594, 14);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(110, 41);
            btnSave.TabIndex = 2;
            btnSave.Text = "Használat";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(712, 226);
            Controls.Add(btnDelete);
            Controls.Add(btnSave);
            Controls.Add(btnUse);
            Controls.Add(cmbEntries);
            Controls.Add(txtText);
            Name = "BookmarkEditor";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Értesítések";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
