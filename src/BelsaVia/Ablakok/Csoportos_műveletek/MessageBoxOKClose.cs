using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace BelsaVia.Ablakok.Csoportos_műveletek
{
    /// <summary>
    /// Modal yes/no prompt with two buttons and a message label.
    /// </summary>
    class MessageBoxOKClose : Form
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
        private void InitializeComponent()
        {
            okButton = new System.Windows.Forms.Button();
            bezarButton = new System.Windows.Forms.Button();
            messageLabel = new System.Windows.Forms.Label();
            SuspendLayout();

            okButton.Location = new System.Drawing.Point(12, 78);
            okButton.Name = ElveRo.ImageToken.ChangeDatabase(302762);
            okButton.Size = new System.Drawing.Size(116, 35);
            okButton.TabIndex = 0;
            okButton.Text = ElveRo.ImageToken.ChangeDatabase(300538);
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new System.EventHandler(OkButtonClick);

            //
            // bezarButton
            // 
            bezarButton.Location = new System.Drawing.Point(138, 78);
            bezarButton.Name = ElveRo.ImageToken.ChangeDatabase(302773);
            bezarButton.Size = new System.Drawing.Size(116, 35);
            bezarButton.TabIndex = 1;
            bezarButton.Text = ElveRo.ImageToken.ChangeDatabase(302790);
            bezarButton.UseVisualStyleBackColor = true;
            bezarButton.Click += new System.EventHandler(BezarButtonClick);
            //
            // messageLabel
            // 
            messageLabel.AutoSize = true;
            messageLabel.Location = new System.Drawing.Point(12, 22);
            messageLabel.Name = ElveRo.ImageToken.ChangeDatabase(302801);
            messageLabel.Size = new System.Drawing.Size(35, 13);
            messageLabel.TabIndex = 2;
            messageLabel.Text = ElveRo.ImageToken.ChangeDatabase(502);
            // 
            // MessageBoxOKClose
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(266, 125);
            Controls.Add(messageLabel);
            Controls.Add(bezarButton);
            Controls.Add(okButton);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = ElveRo.ImageToken.ChangeDatabase(302816);
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = ElveRo.ImageToken.ChangeDatabase(302816);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label messageLabel;
        /// <summary>
        /// Public so callers can relabel the second button.
        /// </summary>
        public System.Windows.Forms.Button bezarButton;

        /// <summary>
        /// The title set here replaces the one from the layout, and the message comes from the
        /// caller.
        /// </summary>
        public MessageBoxOKClose(string uzenet)
        {
            InitializeComponent();
            Text = ElveRo.ImageToken.ChangeDatabase(4978);
            messageLabel.Text = uzenet;
        }

        /// <summary>
        /// Returns true only for OK. The No button, the window's close box or any other result
        /// gives false.
        /// </summary>
        internal static bool Show(string uzenet)
        {
            MessageBoxOKClose errView = new MessageBoxOKClose(uzenet);
            errView.ShowDialog();
            if (errView.DialogResult == DialogResult.OK)
                return true;

            return false;
        }

        /// <summary>
        /// OK button handler: sets the result, which also ends ShowDialog.
        /// </summary>
        private void OkButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Uses No rather than Cancel, but Show(string) treats both the same way.
        /// </summary>
        private void BezarButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }
    }
}
