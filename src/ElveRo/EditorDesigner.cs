/*
 * An empty UserControl. Its constructor creates a component container and sets font-based
 * autoscaling, and Dispose releases that container before the base control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElveRo
{
    internal class EditorDesigner : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        public EditorDesigner()
        {
            PrintNetwork();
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

        private void PrintNetwork()
        {
            // Assigned here so the null check in Dispose finds a container to release.
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
