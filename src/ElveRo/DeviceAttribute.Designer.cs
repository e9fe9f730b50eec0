using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    partial class DeviceAttribute
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Button okButton;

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
            this.cancelButton = new System.Windows.Forms.Button();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(13, 69);
            this.cancelButton.Name = "buttonCancel";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Mégse";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // GroupName
            // 
            this.nameTextBox.Location = new System.Drawing.Point(62, 12);
            this.nameTextBox.Name = "GroupName";
            this.nameTextBox.Size = new System.Drawing.Size(135, 20);
            this.nameTextBox.TabIndex = 0;
            // 
            // GroupDescription
            // 
            this.descriptionTextBox.Location = new System.Drawing.Point(62, 43);
            this.descriptionTextBox.Name = "GroupDescription";
            this.descriptionTextBox.Size = new System.Drawing.Size(135, 20);
            this.descriptionTextBox.TabIndex = 1;
            // 
            // label2
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(10, 46);
            this.descriptionLabel.Name = "label2";
            this.descriptionLabel.Size = new System.Drawing.Size(37, 13);
            this.descriptionLabel.TabIndex = 8;
            this.descriptionLabel.Text = "Leírás:";
            // 
            // label1
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(10, 15);
            this.nameLabel.Name = "label1";
            this.nameLabel.Size = new System.Drawing.Size(27, 13);
            this.nameLabel.TabIndex = 7;
            this.nameLabel.Text = "Név:";
            // 
            // buttonOK
            // 
            this.okButton.Location = new System.Drawing.Point(122, 69);
            this.okButton.Name = "buttonOK";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "Módosít";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OnModifyClick);
            // 
            // PresenterGroupEditor
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(210, 103);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.okButton);
            this.Name = "PresenterGroupEditor";
            this.Text = "Nyomtató csoport módosítása";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
