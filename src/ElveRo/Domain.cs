/*
 * Sets up a window derived from AssemblyResolver. After layout it shows des with fixed text,
 * preselects the dfc entry whose azon matches the application's AlapUzlet, and clicks det in code
 * so the preselection is acted on at once. Its ChangeDatabase override passes the result of
 * dcw.EditForm to NodeSet.ChangeDatabase.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using BelsaVia;
using System.Windows.Forms;

namespace ElveRo
{
    class Domain : AssemblyResolver
    {
        #region InitialUnit

        private IContainer components;

        /// <summary>
        /// A komponens alap konstruktora
        /// </summary>
        
        public Domain()
        {
            this.InitializeComponent();
            this.des.Text = ImageToken.ChangeDatabase(398476);
            this.des.Visible = true;
            var i = 0;
            // The counter tracks each entry's position. Position 0 is always skipped, even if it
            // matches, and with no match SelectedIndex keeps its earlier value. Example: a match
            // at the third entry sets SelectedIndex to 2.
            foreach (KeyValuePair<int, UzletAdatok> uzlet in dfc.Items)
            {
                if (i == 0)
                {
                    i++;
                    continue;
                }else if (uzlet.Value.azon == MainWindow.ChangeDatabase.ChangeDatabase.AlapUzlet.azon)
                {
                    this.dfc.SelectedIndex = i;
                    break;
                }else
                {
                    i++;
                }
            }
            this.det.PerformClick();
        }

        #endregion

        #region ActionUnit

        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            NodeSet.ChangeDatabase(this.dcw.EditForm());
        }

        #endregion

        #region DisposeUnit

        /// <summary>
        /// A form által használt erőforrások felszabadítása bezárásnál
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// A form kép alap beállítása
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(961, 643);
            this.Name = ImageToken.ChangeDatabase(398433);
            this.Text = ImageToken.ChangeDatabase(236254);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
