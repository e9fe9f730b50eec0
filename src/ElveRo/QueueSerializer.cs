/*
 * A TreeNodeSite dialog that shows a name and extension fixed by the caller. On OK it stores the
 * Path built by EditForm() in previousAddress for the caller to read. A Path passed in is loaded
 * into the form first, and a failing fag check keeps the dialog open.
 */
using System;
using System.Windows.Forms;
using BelsaVia;
using ElveRo;

namespace ElveRo
{
    /// <summary>
    /// Alap mentési beállítások. A végén visszaadja a Eleres útvonalat.
    /// </summary>
    internal class QueueSerializer : TreeNodeSite
    {
        /// <summary>
        /// Holds the incoming Path or null until OK replaces it with the newly built one.
        /// </summary>
        internal Path previousAddress;

        public QueueSerializer(string nev, string kiterj, Path e)
            : base()
        {
            if (e != null)
            {
                this.previousAddress = e;

                this.EditForm(e);
            }

            this.variablePosition.Text = nev;
            this.bdo.Text = kiterj;
            this.variablePosition.Enabled = false;
            this.bdo.Enabled = false;
            this.bdr.Checked = true;
            this.bdt.Visible = false;
            this.bdq.Visible = false;
            this.bde.Text = ImageToken.ChangeDatabase(330443);
            // bde moves 50 pixels left and grows 50 pixels wider, so its right edge stays in
            // place.
            this.bde.Location = new System.Drawing.Point(this.bde.Location.X - 50, this.bde.Location.Y);
            this.bde.Size = new System.Drawing.Size(this.bde.Size.Width + 50, this.bde.Size.Height);
        }

        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            if (!fag())
            {
                return;
            }

            this.previousAddress = EditForm();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
