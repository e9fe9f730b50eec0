using System;
using System.Windows.Forms;
using System.ComponentModel;
using BelsaVia.Alaposztalyok;
using System.Collections.Generic;
using BelsaVia.Szamlak;
using BelsaVia;
using BelsaVia.Ablakok.Keresesek;
using BelsaVia.Ablakok.StatisztikakListak;


namespace ElveRo
{
    /// <summary>
    /// Takes the invoices listed in the inherited grid and opens a list of their distinct
    /// customers.
    /// </summary>
    class NodeProvider : BizonylatokKeresese
    {
        public NodeProvider()
            : base(null, true)
        {
            btnFakultativ.Text = ImageToken.ChangeDatabase(302851);
            btnFakultativ.Visible = true;
            btnExport.Visible = false;
        }
        /// <summary>
        /// Every bound row must hold an AbsztraktSzamla, or the cast throws. Customers are
        /// de-duplicated by Azonosito, and the first occurrence is kept in grid order. This form
        /// closes once the customer list dialog returns.
        /// </summary>
        protected override void BtnFakultativClick(object eba, EventArgs ebb)
        {
            List<Partner> drawMarkersList = new List<Partner>();
            foreach (DataGridViewRow dgvr in DGWSzamlak.Rows)
            {
                AbsztraktSzamla influx = (AbsztraktSzamla)dgvr.DataBoundItem;
                if (!EditForm(drawMarkersList, influx.Vevo))
                    drawMarkersList.Add(influx.Vevo);
            }
            levelesCimlista digitsList = new levelesCimlista(drawMarkersList);
            DialogResult dr = digitsList.ShowDialog();
            Close();
        }

        /// <summary>
        /// Linear scan, so de-duplicating n rows takes up to n*n comparisons. An empty list gives
        /// false.
        /// </summary>
        private bool EditForm(List<Partner> valuesCache, Partner links)
        {
            foreach (Partner s in valuesCache)
                if (s.Azonosito == links.Azonosito)
                    return true;
            return false;
        }
    }

    /// <summary>
    /// Picks a target warehouse other than the current one. The choice is left in previousAddress.
    /// </summary>
    class EmulatorDictionary : Form
    {
        ComboBox possKeysList;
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
            questionNodeRank = new System.Windows.Forms.Button();
            values = new System.Windows.Forms.Button();
            possKeysList = new System.Windows.Forms.ComboBox();
            LiveNetwork = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // button1
            // 
            questionNodeRank.Location = new System.Drawing.Point(153, 70);
            questionNodeRank.Name = ImageToken.ChangeDatabase(276692);
            questionNodeRank.Size = new System.Drawing.Size(87, 33);
            questionNodeRank.TabIndex = 2;
            questionNodeRank.Text = ImageToken.ChangeDatabase(276717);
            questionNodeRank.UseVisualStyleBackColor = true;
            questionNodeRank.Click += new System.EventHandler(EditForm);
            // 
            // button2
            // 
            values.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            values.Location = new System.Drawing.Point(44, 70);
            values.Name = ImageToken.ChangeDatabase(302884);
            values.Size = new System.Drawing.Size(86, 33);
            values.TabIndex = 3;
            values.Text = ImageToken.ChangeDatabase(302901);
            values.UseVisualStyleBackColor = true;
            values.Click += new System.EventHandler(ChangeDatabase);
            // 
            // comboBox1
            // 
            possKeysList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            possKeysList.Font = new System.Drawing.Font(ImageToken.ChangeDatabase(461), 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
            possKeysList.FormattingEnabled = true;
            possKeysList.Location = new System.Drawing.Point(44, 32);
            possKeysList.Name = ImageToken.ChangeDatabase(302914);
            possKeysList.Size = new System.Drawing.Size(196, 32);
            possKeysList.TabIndex = 1;
            // 
            // label1
            // 
            LiveNetwork.AutoSize = true;
            LiveNetwork.Location = new System.Drawing.Point(56, 11);
            LiveNetwork.Name = ImageToken.ChangeDatabase(502);
            LiveNetwork.Size = new System.Drawing.Size(171, 13);
            LiveNetwork.TabIndex = 3;
            LiveNetwork.Text = ImageToken.ChangeDatabase(302937);
            // 
            // EmulatorDictionary
            // 
            AcceptButton = questionNodeRank;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = values;
            ClientSize = new System.Drawing.Size(284, 121);
            Controls.Add(LiveNetwork);
            Controls.Add(possKeysList);
            Controls.Add(values);
            Controls.Add(questionNodeRank);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(300, 160);
            MinimizeBox = false;
            Name = ImageToken.ChangeDatabase(303006);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = ImageToken.ChangeDatabase(303031);
            Load += new System.EventHandler(QuoteNode);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Button questionNodeRank;
        private System.Windows.Forms.Button values;
        internal Raktar previousAddress;
        private System.Windows.Forms.Label LiveNetwork;

        /// <summary>
        /// previousAddress stays null until OK is pressed with an item selected. If loading the
        /// warehouses fails, a message is shown and the constructor returns with the list empty.
        /// </summary>
        public EmulatorDictionary()
        {
            ChangeDatabase();
            previousAddress = null;
            List<Raktar> errRaktarak = null;
            try
            {
                errRaktarak = BelsaVia.Adattar.GetRaktarak(false);
            }
            catch (BelsaVia.ArtException ae)
            {
                BelsaVia.MainWindow.HibaUzenet(ImageToken.ChangeDatabase(303058) + ae.Message);
                return;
            }

            // The current warehouse is left out by its id (the list may be read anew since), and so
            // is any warehouse the OutlineSerializer check rejects.
            foreach (Raktar r in errRaktarak)
                if (r.Azonosito != BelsaVia.MainWindow.CurrentApp.Raktar.Azonosito)
                    if (JogosultsagKezelo.HasRight(BelsaVia.MainWindow.CurrentApp.User, r))                      
                        possKeysList.Items.Add(r);

            // With at least one item, the first is preselected. With none, SelectedItem stays
            // null, and OK leaves previousAddress null.
            if (possKeysList.Items.Count > 0)
                possKeysList.SelectedIndex = 0;

            possKeysList.Select();
        }

        private void ChangeDatabase(object eba, EventArgs ebb)
        {
            Close();
        }

        /// <summary>
        /// The form is handed to the main window even when nothing is selected. This handler does
        /// not close the dialog.
        /// </summary>
        private void EditForm(object eba, EventArgs ebb)
        {
            if (possKeysList.SelectedItem != null)
                previousAddress = (Raktar)possKeysList.SelectedItem;
            BelsaVia.MainWindow.CurrentApp.RaktarValtas(this);
            BelsaVia.MainWindow.CurrentApp.FejlecFrissitese();
        }

        private void QuoteNode(object eba, EventArgs ebb)
        {
        }
    }
}
