/*
 * Windows Forms dialog with a default button and an import group holding three mode radio buttons,
 * a disabled path box, a browse button and an import button. Browse fills the path box from
 * PcitureType.ChangeDatabase(false). Import passes that path and the mode picked by the radio
 * buttons to another PcitureType.ChangeDatabase overload. Errors from browse and import are shown
 * through BelsaVia.MainWindow.eya as message text instead of propagating. The default button calls
 * a third overload with EditorType.lineToken.
 */
using System;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using System.Drawing;

namespace ElveRo
{
    class AssemblyOptions : Form
    {
        private System.ComponentModel.IContainer components;
        private Button defaultButton;
        private Button browseButton;
        private TextBox pathTextBox;
        private Button importButton;
        private GroupBox importGroupBox;
        private RadioButton secondModeRadioButton;
        private RadioButton firstModeRadioButton;
        private RadioButton thirdModeRadioButton;
        public AssemblyOptions()
        {
            this.InitializeComponent();
        }

        private void BrowseButton_Click(Object sender, EventArgs e)
        {
            try
            {
                pathTextBox.Text = PcitureType.ChangeDatabase(false);
            }
            catch (Exception exc)
            {
                BelsaVia.MainWindow.eya(exc.Message);
                // Clearing the box on failure makes a later import click hit the empty-path check
                // instead of reusing an old path.
                pathTextBox.Text = string.Empty;
            }
        }

        private void ImportButton_Click(Object sender, EventArgs args)
        {
            // pathTextBox is disabled, so its text only changes in the browse handler; an empty
            // box means no browse has succeeded yet.
            if (pathTextBox.Text == string.Empty)
            {
                BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(444066));
                return;
            }
            try
            {
                PathInvoker mode = GetSelectedMode();
                PcitureType.ChangeDatabase(pathTextBox.Text, mode);
            }
            catch (Exception e)
            {
                BelsaVia.MainWindow.eya(e.Message);
            }
        }

        private PathInvoker GetSelectedMode()
        {
            PathInvoker mode;
            // The three buttons share importGroupBox, so only one is checked at a time;
            // firstModeRadioButton starts checked, and the else branch covers
            // thirdModeRadioButton.
            if (firstModeRadioButton.Checked)
            {
                mode = PathInvoker.previousAddress;
            }
            else if (secondModeRadioButton.Checked)
            {
                mode = PathInvoker.valuesCache;
            }
            else
            {
                mode = PathInvoker.variablePosition;
            }
            return mode;
        }

        private void DefaultButton_Click(Object sender, EventArgs e)
        {
            PcitureType.ChangeDatabase(EditorType.lineToken);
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

        /// <summary>
        /// Control names and captions come from ImageToken.ChangeDatabase lookups by number;
        /// SuspendLayout and ResumeLayout bracket the setup so layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.defaultButton = new System.Windows.Forms.Button();
            this.browseButton = new System.Windows.Forms.Button();
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this.importButton = new System.Windows.Forms.Button();
            this.importGroupBox = new System.Windows.Forms.GroupBox();
            this.secondModeRadioButton = new System.Windows.Forms.RadioButton();
            this.firstModeRadioButton = new System.Windows.Forms.RadioButton();
            this.thirdModeRadioButton = new System.Windows.Forms.RadioButton();
            this.importGroupBox.SuspendLayout();
            this.SuspendLayout();
            this.defaultButton.Location = new System.Drawing.Point(257, 12);
            this.defaultButton.Name = ImageToken.ChangeDatabase(295038);
            this.defaultButton.Size = new System.Drawing.Size(177, 23);
            this.defaultButton.TabIndex = 0;
            this.defaultButton.Text = ImageToken.ChangeDatabase(444133);
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            this.browseButton.Location = new System.Drawing.Point(6, 43);
            this.browseButton.Name = ImageToken.ChangeDatabase(444196);
            this.browseButton.Size = new System.Drawing.Size(140, 23);
            this.browseButton.TabIndex = 1;
            this.browseButton.Text = ImageToken.ChangeDatabase(444235);
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            this.pathTextBox.Enabled = false;
            this.pathTextBox.Location = new System.Drawing.Point(152, 45);
            this.pathTextBox.Name = ImageToken.ChangeDatabase(444270);
            this.pathTextBox.Size = new System.Drawing.Size(172, 20);
            this.pathTextBox.TabIndex = 2;
            this.importButton.Location = new System.Drawing.Point(330, 43);
            this.importButton.Name = ImageToken.ChangeDatabase(444285);
            this.importButton.Size = new System.Drawing.Size(75, 23);
            this.importButton.TabIndex = 3;
            this.importButton.Text = ImageToken.ChangeDatabase(295126);
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new System.EventHandler(this.ImportButton_Click);
            this.importGroupBox.Controls.Add(this.thirdModeRadioButton);
            this.importGroupBox.Controls.Add(this.secondModeRadioButton);
            this.importGroupBox.Controls.Add(this.importButton);
            this.importGroupBox.Controls.Add(this.firstModeRadioButton);
            this.importGroupBox.Controls.Add(this.pathTextBox);
            this.importGroupBox.Controls.Add(this.browseButton);
            this.importGroupBox.Location = new System.Drawing.Point(12, 41);
            this.importGroupBox.Name = ImageToken.ChangeDatabase(444312);
            this.importGroupBox.Size = new System.Drawing.Size(422, 77);
            this.importGroupBox.TabIndex = 4;
            this.importGroupBox.TabStop = false;
            this.importGroupBox.Text = ImageToken.ChangeDatabase(444329);
            this.secondModeRadioButton.AutoSize = true;
            this.secondModeRadioButton.Location = new System.Drawing.Point(120, 20);
            this.secondModeRadioButton.Name = ImageToken.ChangeDatabase(444366);
            this.secondModeRadioButton.Size = new System.Drawing.Size(107, 17);
            this.secondModeRadioButton.TabIndex = 1;
            this.secondModeRadioButton.Text = ImageToken.ChangeDatabase(444399);
            this.secondModeRadioButton.UseVisualStyleBackColor = true;
            this.firstModeRadioButton.AutoSize = true;
            this.firstModeRadioButton.Checked = true;
            this.firstModeRadioButton.Location = new System.Drawing.Point(7, 20);
            this.firstModeRadioButton.Name = ImageToken.ChangeDatabase(444432);
            this.firstModeRadioButton.Size = new System.Drawing.Size(107, 17);
            this.firstModeRadioButton.TabIndex = 0;
            this.firstModeRadioButton.TabStop = true;
            this.firstModeRadioButton.Text = ImageToken.ChangeDatabase(444467);
            this.firstModeRadioButton.UseVisualStyleBackColor = true;
            this.thirdModeRadioButton.AutoSize = true;
            this.thirdModeRadioButton.Location = new System.Drawing.Point(233, 20);
            this.thirdModeRadioButton.Name = ImageToken.ChangeDatabase(444500);
            this.thirdModeRadioButton.Size = new System.Drawing.Size(123, 17);
            this.thirdModeRadioButton.TabIndex = 4;
            this.thirdModeRadioButton.Text = ImageToken.ChangeDatabase(444525);
            this.thirdModeRadioButton.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 122);
            this.Controls.Add(this.importGroupBox);
            this.Controls.Add(this.defaultButton);
            this.Name = ImageToken.ChangeDatabase(444562);
            this.Text = ImageToken.ChangeDatabase(444605);
            this.importGroupBox.ResumeLayout(false);
            this.importGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
