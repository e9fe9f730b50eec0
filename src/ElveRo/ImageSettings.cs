/*
 * Builds a small fixed-size dialog with a title label and three buttons, and routes each click
 * either to the main window or to closing itself. The constructor calls the parameterless
 * ChangeDatabase, which creates and lays out the controls. The two-argument ChangeDatabase
 * overload is the cancel handler. The warehouse button closes the dialog and hands
 * typeof(RaktarValaszto) to BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase. The settings button
 * calls BatchBuildMemory on that same object and leaves the dialog open. Enter triggers the
 * warehouse button and Esc the cancel button.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElveRo
{
    class ImageSettings : Form
    {
        #region Windows Form Designer generated code
        private IContainer components = null;
        /// <summary>
        /// Only the components container is released here; the controls added to Controls are
        /// disposed by base.Dispose as child controls.
        /// </summary>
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
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Button warehouseButton;
        private System.Windows.Forms.Button settingsButton;
        private System.Windows.Forms.Button cancelButton;
        public ImageSettings()
        {
            // Without this call the control fields stay null and the form shows empty.
            ChangeDatabase();
        }

        #region Windows Form Designer generated code
        private void ChangeDatabase()
        {
            titleLabel = new System.Windows.Forms.Label();
            warehouseButton = new System.Windows.Forms.Button();
            settingsButton = new System.Windows.Forms.Button();
            cancelButton = new System.Windows.Forms.Button();
            // Layout is suspended while the four controls are configured and resumed at the end,
            // so the form lays out once rather than after each property change.
            SuspendLayout();
            // 
            // label1
            // 
            titleLabel.AutoSize = true;
            titleLabel.Location = new System.Drawing.Point(12, 9);
            titleLabel.Name = ImageToken.ChangeDatabase(502);
            titleLabel.Size = new System.Drawing.Size(143, 13);
            titleLabel.TabIndex = 0;
            titleLabel.Text = ImageToken.ChangeDatabase(303121);
            // 
            // button1
            // 
            warehouseButton.Location = new System.Drawing.Point(15, 35);
            warehouseButton.Name = ImageToken.ChangeDatabase(303178);
            warehouseButton.Size = new System.Drawing.Size(122, 23);
            warehouseButton.TabIndex = 1;
            warehouseButton.Text = ImageToken.ChangeDatabase(303209);
            warehouseButton.UseVisualStyleBackColor = true;
            // Because warehouseButton is also the AcceptButton, pressing Enter in the dialog runs
            // this same QuoteNode handler.
            warehouseButton.Click += new System.EventHandler(QuoteNode);
            // 
            // button2
            // 
            settingsButton.Location = new System.Drawing.Point(143, 35);
            settingsButton.Name = ImageToken.ChangeDatabase(303234);
            settingsButton.Size = new System.Drawing.Size(122, 23);
            settingsButton.TabIndex = 2;
            settingsButton.Text = ImageToken.ChangeDatabase(303275);
            settingsButton.UseVisualStyleBackColor = true;
            settingsButton.Click += new System.EventHandler(EditForm);
            // 
            // button3
            // 
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(193, 73);
            cancelButton.Name = ImageToken.ChangeDatabase(302884);
            cancelButton.Size = new System.Drawing.Size(72, 23);
            cancelButton.TabIndex = 3;
            cancelButton.Text = ImageToken.ChangeDatabase(302901);
            cancelButton.UseVisualStyleBackColor = true;
            // The EventHandler signature selects the two-argument ChangeDatabase overload here,
            // not the layout method of the same name.
            cancelButton.Click += new System.EventHandler(ChangeDatabase);
            // 
            // ImageSettings
            // 
            AcceptButton = warehouseButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(274, 104);
            Controls.Add(cancelButton);
            Controls.Add(settingsButton);
            Controls.Add(warehouseButton);
            Controls.Add(titleLabel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            Name = ImageToken.ChangeDatabase(303310);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = ImageToken.ChangeDatabase(303369);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
        private void ChangeDatabase(object ebb, EventArgs ebc)
        {
            Close();
        }
        private void EditForm(object ebb, EventArgs ebc)
        {
            // The dialog stays open after this call, unlike with the other two buttons.
            BelsaVia.MainWindow.ChangeDatabase.BatchBuildMemory();
        }
        private void QuoteNode(object ebb, EventArgs ebc)
        {
            // Close is requested before the hand-off, and only the type of RaktarValaszto is
            // passed, not an instance.
            Close();
            BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase(typeof(RaktarValaszto));
        }
    }
}
