/*
 * Sets up a ComponentInfo dialog for Szamlatipus.bizomanyikihelyezes. It checks cNumberingCount,
 * hides SeriesNameBox, cboNyelv, cMod, numericUpDown3 and their labels, disables tbSearch, calls
 * tObjList.EditForm(true) and shows UjTelepButton.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using BelsaVia;

namespace ElveRo
{
    class TreeNodeContext : ComponentInfo
    {
        public TreeNodeContext() : base(Szamlatipus.bizomanyikihelyezes)
        {
            this.cNumberingCount.Checked = true;
            this.SeriesNameBox.Visible = false;
            this.label6.Visible = false;
            this.cboNyelv.Visible = false;
            this.NumberingCountBoxesLabel.Visible = false;
            this.printingTypeComboBox.Text = ImageToken.ChangeDatabase(249310);
            this.cMod.Visible = false;
            this.numericUpDown3.Visible = false;
            this.toolStripLabel21.Visible = false;
            this.labelPath.Visible = false;
            this.UjTelepButton.Visible = true;

            tbSearch.Enabled = false;
            tObjList.EditForm(true);

            Text = ImageToken.ChangeDatabase(270460);
        }

    }
}
