using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    partial class FunctionEventArgs
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Label modeLabel;
        private System.Windows.Forms.ComboBox modeComboBox;
        private System.Windows.Forms.Button cancelButton;

        /// <summary>
        /// Clean up the resources which are used.
        /// </summary>
        /// <param name="disposing">is true if the managing resources must be disposed; else false if not</param>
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
        /// Required designer start method. 
        /// Do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.saveButton = new System.Windows.Forms.Button();
            this.modeLabel = new System.Windows.Forms.Label();
            this.modeComboBox = new System.Windows.Forms.ComboBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.saveButton.Location = new System.Drawing.Point(118, 51);
            this.saveButton.Name = "button1";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Mentés";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // label1
            // 
            this.modeLabel.AutoSize = true;
            this.modeLabel.Location = new System.Drawing.Point(12, 15);
            this.modeLabel.Name = "Mód:";
            this.modeLabel.Size = new System.Drawing.Size(31, 13);
            this.modeLabel.TabIndex = 1;
            this.modeLabel.Text = "Mód:";
            // 
            // comboBox1
            // 
            this.modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modeComboBox.FormattingEnabled = true;
            this.modeComboBox.Location = new System.Drawing.Point(72, 12);
            this.modeComboBox.Name = "comboBox1";
            this.modeComboBox.Size = new System.Drawing.Size(121, 21);
            this.modeComboBox.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(15, 51);
            this.cancelButton.Name = "buttonCancel";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Mégse";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // Form3
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(212, 86);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.modeComboBox);
            this.Controls.Add(this.modeLabel);
            this.Controls.Add(this.saveButton);
            this.Name = "Form3";
            this.Text = "Funkcióbillentyű beállítások";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
