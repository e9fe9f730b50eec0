using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace ElveRo
{
    /// <summary>
    /// Modal yes/no prompt with two buttons and a message label.
    /// </summary>
    class MenuSerializer : Form
    {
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
        private void ChangeDatabase()
        {
            okButton = new System.Windows.Forms.Button();
            variablePosition = new System.Windows.Forms.Button();
            messageLabel = new System.Windows.Forms.Label();
            SuspendLayout();

            okButton.Location = new System.Drawing.Point(12, 78);
            okButton.Name = ImageToken.ChangeDatabase(302762);
            okButton.Size = new System.Drawing.Size(116, 35);
            okButton.TabIndex = 0;
            okButton.Text = ImageToken.ChangeDatabase(300538);
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new System.EventHandler(ChangeDatabase);

            //
            // cancelButton
            // 
            variablePosition.Location = new System.Drawing.Point(138, 78);
            variablePosition.Name = ImageToken.ChangeDatabase(302773);
            variablePosition.Size = new System.Drawing.Size(116, 35);
            variablePosition.TabIndex = 1;
            variablePosition.Text = ImageToken.ChangeDatabase(302790);
            variablePosition.UseVisualStyleBackColor = true;
            variablePosition.Click += new System.EventHandler(EditForm);
            //
            // messageLabel
            // 
            messageLabel.AutoSize = true;
            messageLabel.Location = new System.Drawing.Point(12, 22);
            messageLabel.Name = ImageToken.ChangeDatabase(302801);
            messageLabel.Size = new System.Drawing.Size(35, 13);
            messageLabel.TabIndex = 2;
            messageLabel.Text = ImageToken.ChangeDatabase(502);
            // 
            // MenuSerializer
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(266, 125);
            Controls.Add(messageLabel);
            Controls.Add(variablePosition);
            Controls.Add(okButton);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = ImageToken.ChangeDatabase(302816);
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = ImageToken.ChangeDatabase(302816);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label messageLabel;
        /// <summary>
        /// Public so callers can relabel the second button.
        /// </summary>
        public System.Windows.Forms.Button variablePosition;

        /// <summary>
        /// The title set here replaces the one from the layout, and the message comes from the
        /// caller.
        /// </summary>
        public MenuSerializer(string eba)
        {
            ChangeDatabase();
            Text = ImageToken.ChangeDatabase(4978);
            messageLabel.Text = eba;
        }

        /// <summary>
        /// Returns true only for OK. The No button, the window's close box or any other result
        /// gives false.
        /// </summary>
        internal static bool ChangeDatabase(string eba)
        {
            MenuSerializer errView = new MenuSerializer(eba);
            DialogResult dr = errView.ShowDialog();
            if (errView.DialogResult == DialogResult.OK)
                return true;

            dr = errView.DialogResult;
            return false;
        }

        /// <summary>
        /// OK button handler: sets the result, which also ends ShowDialog.
        /// </summary>
        private void ChangeDatabase(object eba, EventArgs ebb)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Uses No rather than Cancel, but ChangeDatabase(string) treats both the same way.
        /// </summary>
        private void EditForm(object eba, EventArgs ebb)
        {
            DialogResult = DialogResult.No;
            Close();
        }
    }
}
