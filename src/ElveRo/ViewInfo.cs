/*
 * Builds a small, centred, always-on-top window with a bold message label and a marquee progress
 * bar. Both are public fields, ajn and ajm, so callers can change the text or the bar while the
 * window is shown. The window has no control box, icon or taskbar entry, so the user cannot close
 * it from the title bar and the code that opens it must close it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ElveRo
{
    class ViewInfo : Form
    {
        public ViewInfo()
        {
            ChangeDatabase();
        }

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
        public System.Windows.Forms.ProgressBar ajm;
        public System.Windows.Forms.Label ajn;
        #region Windows Form Designer generated code
        private void ChangeDatabase()
        {
            ajn = new System.Windows.Forms.Label();
            ajm = new System.Windows.Forms.ProgressBar();
            SuspendLayout();
            // 
            // label
            // 
            ajn.Dock = System.Windows.Forms.DockStyle.Fill;
            ajn.Font = new System.Drawing.Font(ImageToken.ChangeDatabase(461), 8.3f, System.Drawing.FontStyle.Bold, 
            System.Drawing.GraphicsUnit.Point, (byte)238);
            ajn.Location = new System.Drawing.Point(5, 
            5);
            ajn.Name = ImageToken.ChangeDatabase(302595);
            ajn.Size = new System.Drawing.Size(245, 43);
            ajn.TabIndex = 1;
            ajn.Text = ImageToken.ChangeDatabase(302624);
            ajn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;            
            // 
            // progressBar
            // 
            ajm.Dock = System.Windows.Forms.DockStyle.Bottom;
            // With a client size of 255×76 and padding of 5, the bar is 245 wide and 23 high and
            // ends at y 71, so it starts at y 48; the label fills y 5 to 48, its height of 43.
            ajm.Location = new System.Drawing.Point(5, 48);
            ajm.Margin = new Padding(10);            
            ajm.Name = ImageToken.ChangeDatabase(302691);
            ajm.Size = new System.Drawing.Size(245, 23);
            ajm.Step = 1;
            // In Marquee style the bar animates continuously, and Value and Step show no progress.
            ajm.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            ajm.TabIndex = 2;
            // 
            // ViewInfo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;            
            ClientSize = new System.Drawing.Size(255, 76);
            ControlBox = false;
            // The order of adding matters for docking: ajm, added later, is docked first at the
            // bottom, and ajn, added first, fills what remains.
            Controls.Add(ajn);
            Controls.Add(ajm);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            Name = ImageToken.ChangeDatabase(302716);
            Padding = new Padding(5);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = ImageToken.ChangeDatabase(302739);
            TopMost = true;
            ResumeLayout(false);

        }
        #endregion
    }
}
