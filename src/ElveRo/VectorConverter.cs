/*
 * Loads a list of Beszerzes for the text in txtDocument and shows it in a virtual-mode grid. The
 * user can spread an amount over the rows as an extra cost, weighted equally per unit, by
 * TenylegesBeszAr, or by a chosen custom property. Saving writes each item's TenylegesBeszAr plus
 * its extra cost through Adattar.ChangeDatabase. Two dictionaries hold the state the grid shows:
 * rowItems maps row index to item, and extraCosts maps item to extra cost. Loading enables
 * distribution and saving, and Reset clears the state and enables loading again.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElveRo
{
    class VectorConverter : Form
    {
        /// <summary>
        /// The list returned by Adattar.etw; it is passed to the save call and emptied by Reset.
        /// </summary>
        private List<Beszerzes> menunevek = null;
        private IContainer components = null;
        private Button btnLoad;
        private Label lblDocument;
        private TextBox txtDocument;
        private Panel pnlTop;
        private Panel pnlGrid;
        private Button btnSave;
        private GroupBox grpDistribution;
        private Button btnDistribute;
        private RadioButton rbByQuantity;
        private RadioButton rbByPrice;
        private DataGridView grid;
        private Label lblAmount;
        private TextBox txtAmount;
        private ComboBox cmbProperty;
        private RadioButton rbByProperty;
        private Button btnReset;
        /// <summary>
        /// Keys are consecutive row indices 0..n-1, assigned in load order alongside grid.Rows.Add,
        /// so a row index from a grid event finds its item.
        /// </summary>
        private readonly Dictionary<int, Beszerzes> rowItems = new Dictionary<int, Beszerzes>();
        /// <summary>
        /// Every loaded item starts at 0; Distribute, or an edit of the fifth column, overwrites
        /// the value.
        /// </summary>
        private readonly Dictionary<Beszerzes, double> extraCosts = new Dictionary<Beszerzes, double>();

        public VectorConverter()
        {
            this.InitializeComponent();
            this.InitGrid();
        }

        private void InitGrid()
        {
            // Five columns; the first four are made read-only below, so only the fifth (extra
            // cost) can be edited and pushed back.
            this.grid.Columns.Add(ImageToken.ChangeDatabase(279605), ImageToken.ChangeDatabase(372715));
            this.grid.Columns.Add(ImageToken.ChangeDatabase(180993), ImageToken.ChangeDatabase(197955));
            this.grid.Columns.Add(ImageToken.ChangeDatabase(180730), ImageToken.ChangeDatabase(266458));
            this.grid.Columns.Add(ImageToken.ChangeDatabase(372726), ImageToken.ChangeDatabase(372751));
            this.grid.Columns.Add(ImageToken.ChangeDatabase(372780), ImageToken.ChangeDatabase(372813));

            this.grid.Columns[ImageToken.ChangeDatabase(279605)].ReadOnly = true;
            this.grid.Columns[ImageToken.ChangeDatabase(180993)].ReadOnly = true;
            this.grid.Columns[ImageToken.ChangeDatabase(180730)].ReadOnly = true;
            this.grid.Columns[ImageToken.ChangeDatabase(372726)].ReadOnly = true;

            this.grid.Columns[ImageToken.ChangeDatabase(279605)].Width = 250;
            this.grid.Columns[ImageToken.ChangeDatabase(180993)].Width = 50;
            this.grid.Columns[ImageToken.ChangeDatabase(180730)].Width = 50;
            this.grid.Columns[ImageToken.ChangeDatabase(372726)].Width = 70;
            this.grid.Columns[ImageToken.ChangeDatabase(372780)].Width = 70;

            // In virtual mode the grid stores no cell values: it asks CellValueNeeded for each
            // cell and reports edits through CellValuePushed.
            this.grid.VirtualMode = true;
            this.LoadProperties();

            this.grid.CellValueNeeded += new DataGridViewCellValueEventHandler(this.Grid_CellValueNeeded);
            this.grid.CellValuePushed += new DataGridViewCellValueEventHandler(this.Grid_CellValuePushed);
        }

        private void LoadProperties()
        {
            // The position of each entry is later used directly as an index into
            // Termek.EgyeniTulajdonsagok in GetWeight.
            foreach (ViewTable ePastry in Adattar.eqf())
            {
                this.cmbProperty.Items.Add(ePastry.previousAddress);
            }
            // If Adattar.eqf yields nothing, setting index 0 throws ArgumentOutOfRangeException.
            this.cmbProperty.SelectedIndex = 0;
        }

        private void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // If conversion fails, a message is shown and the item keeps its previous extra
                // cost.
                this.extraCosts[this.rowItems[e.RowIndex]] = Convert.ToDouble(e.Value);
            }
            catch (Exception)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(372848));
            }
        }

        private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Cells are matched by column Name against the same ImageToken values used to create
            // the columns in InitGrid.
            string columnName = this.grid.Columns[e.ColumnIndex].Name;
            if (columnName == ImageToken.ChangeDatabase(279605))
            {
                e.Value = this.rowItems[e.RowIndex].Termek.Megnevezes;
                return;
            }
            if (columnName == ImageToken.ChangeDatabase(180993))
            {
                e.Value = this.rowItems[e.RowIndex].Mennyiseg;
                return;
            }
            if (columnName == ImageToken.ChangeDatabase(180730))
            {
                e.Value = this.rowItems[e.RowIndex].Termek.MennyisegiEgyseg.Nev;
                return;
            }
            if (columnName == ImageToken.ChangeDatabase(372726))
            {
                e.Value = this.rowItems[e.RowIndex].TenylegesBeszAr;
                return;
            }
            if (columnName == ImageToken.ChangeDatabase(372780))
            {
                e.Value = this.extraCosts[this.rowItems[e.RowIndex]];
            }
        }

        private void TxtAmount_TextChanged(object sender, EventArgs e)
        {
            // On every change, the text is replaced with what MainWindow.EditForm returns for it.
            this.txtAmount.Text = MainWindow.EditForm(this.txtAmount.Text);
        }

        private void BtnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                this.menunevek = Adattar.etw(this.txtDocument.Text);
                // A null or empty result shows a message and leaves the form unchanged.
                if (this.menunevek != null && this.menunevek.Count > 0)
                {
                    int num = 0;
                    foreach (Beszerzes beszerzes in this.menunevek)
                    {
                        // Dictionary.Add throws on a duplicate key; btnLoad is disabled after a
                        // successful load, so the dictionaries are filled only once until Reset
                        // clears them.
                        this.extraCosts.Add(beszerzes, 0);
                        this.rowItems.Add(num, beszerzes);
                        this.grid.Rows.Add();
                        num++;
                    }
                    this.btnLoad.Enabled = false;
                    this.grpDistribution.Enabled = true;
                    this.btnSave.Enabled = true;
                    return;
                }
                MainWindow.eya(ImageToken.ChangeDatabase(372893));
            }
            catch (Exception ex)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(372984) + ex.Message);
            }
        }

        private void BtnDistribute_Click(object sender, EventArgs e)
        {
            try
            {
                // Text that is not a number raises FormatException, which is caught below.
                double num = Convert.ToDouble(this.txtAmount.Text);
                if (this.rbByQuantity.Checked)
                {
                    this.Distribute(num, -1);
                    return;
                }
                if (this.rbByProperty.Checked)
                {
                    this.Distribute(num, this.cmbProperty.SelectedIndex);
                    return;
                }

                // The price-based path (rbByPrice, the default) runs only if the user confirms
                // this prompt.
                if (MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(373063)))
                {
                    this.Distribute(num, -2);
                }
            }
            catch (FormatException)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(373299));
            }
        }

        /// <summary>
        /// Computes total = sum of Mennyiseg × weight and rate = amount / total, then sets each
        /// extra cost to rate × weight, rounded to Forint decimals. Weighting by quantity with
        /// amount 1000 and quantities 2 and 3 gives total 5 and rate 200, so each item gets 200 per
        /// unit. Weighting by price with quantities 2 and 1 at prices 100 and 300 gives total 500
        /// and rate 2, so the extra costs are 200 and 600.
        /// </summary>
        private void Distribute(double amount, int mode)
        {
            try
            {
                double num = 0;
                foreach (KeyValuePair<Beszerzes, double> keyValuePair in this.extraCosts)
                {
                    num += keyValuePair.Key.Mennyiseg * GetWeight(mode, keyValuePair.Key);
                }
                // A zero or negative total would divide by zero or give negative shares, so the
                // method stops with a message.
                if (num <= 0)
                {
                    MainWindow.eya(ImageToken.ChangeDatabase(373384));
                    return;
                }
                double num2 = amount / num;
                foreach (KeyValuePair<int, Beszerzes> keyValuePair2 in this.rowItems)
                {
                    this.extraCosts[keyValuePair2.Value] = Math.Round(num2 * GetWeight(mode, keyValuePair2.Value), Penznem.Forint.Tizedesjegy);
                }
                // Makes the virtual grid request its cell values again, so the new extra costs
                // appear.
                this.grid.Invalidate();
            }
            catch (Exception)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(373427));
            }
        }

        /// <summary>
        /// -1 gives weight 1, -2 gives the item's TenylegesBeszAr, and any other value selects that
        /// custom property and converts it to double.
        /// </summary>
        private static double GetWeight(int mode, Beszerzes item)
        {
            if (mode == -1)
            {
                return 1;
            }
            if (mode == -2)
            {
                return item.TenylegesBeszAr;
            }
            return Convert.ToDouble(item.Termek.EgyeniTulajdonsagok[mode]);
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Dictionary<Beszerzes, double> vegleges_bel = new Dictionary<Beszerzes, double>();
                foreach (KeyValuePair<Beszerzes, double> keyValuePair in this.extraCosts)
                {
                    // The saved value is the extra cost added to TenylegesBeszAr: with price 100
                    // and extra cost 200, the saved value is 300.
                    vegleges_bel.Add(keyValuePair.Key, keyValuePair.Value + keyValuePair.Key.TenylegesBeszAr);
                }
                Adattar.ChangeDatabase(this.menunevek, (Dictionary<Beszerzes, string>)null, vegleges_bel, (Dictionary<Beszerzes, double>)null, (Dictionary<Beszerzes, string>)null);
                MainWindow.eyb(ImageToken.ChangeDatabase(373617));
                // The form closes only after the save call returns without an exception.
                this.Close();
            }
            catch (Exception ex)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(373698) + ex.Message);
            }
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            this.btnLoad.Enabled = true;
            this.grpDistribution.Enabled = false;
            this.txtAmount.Text = String.Empty;
            // Grid rows are cleared before the dictionaries, so the virtual grid has no row left
            // to request from CellValueNeeded.
            this.grid.Rows.Clear();
            this.extraCosts.Clear();
            this.rowItems.Clear();
            if (this.menunevek != null)
            {
                this.menunevek.Clear();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// grpDistribution and btnSave start disabled until a load succeeds. The grid cannot add or
        /// delete rows, so only BtnLoad_Click creates rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnLoad = new Button();
            this.lblDocument = new Label();
            this.txtDocument = new TextBox();
            this.pnlTop = new Panel();
            this.btnReset = new Button();
            this.btnSave = new Button();
            this.grpDistribution = new GroupBox();
            this.cmbProperty = new ComboBox();
            this.rbByProperty = new RadioButton();
            this.lblAmount = new Label();
            this.txtAmount = new TextBox();
            this.btnDistribute = new Button();
            this.rbByQuantity = new RadioButton();
            this.rbByPrice = new RadioButton();
            this.pnlGrid = new Panel();
            this.grid = new DataGridView();
            this.pnlTop.SuspendLayout();
            this.grpDistribution.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            base.SuspendLayout();
            this.btnLoad.Location = new Point(197, 17);
            this.btnLoad.Name = ImageToken.ChangeDatabase(373777);
            this.btnLoad.Size = new Size(126, 23);
            this.btnLoad.TabIndex = 0;
            this.btnLoad.Text = ImageToken.ChangeDatabase(373794);
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new EventHandler(this.BtnLoad_Click);
            this.lblDocument.AutoSize = true;
            this.lblDocument.Location = new Point(12, 22);
            this.lblDocument.Name = ImageToken.ChangeDatabase(502);
            this.lblDocument.Size = new Size(73, 13);
            this.lblDocument.TabIndex = 1;
            this.lblDocument.Text = ImageToken.ChangeDatabase(204016);
            this.txtDocument.Location = new Point(91, 19);
            this.txtDocument.Name = ImageToken.ChangeDatabase(373837);
            this.txtDocument.Size = new Size(100, 20);
            this.txtDocument.TabIndex = 2;
            this.pnlTop.Controls.Add(this.btnReset);
            this.pnlTop.Controls.Add(this.btnSave);
            this.pnlTop.Controls.Add(this.grpDistribution);
            this.pnlTop.Controls.Add(this.txtDocument);
            this.pnlTop.Controls.Add(this.lblDocument);
            this.pnlTop.Controls.Add(this.btnLoad);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Name = ImageToken.ChangeDatabase(298998);
            this.pnlTop.Size = new Size(933, 90);
            this.pnlTop.TabIndex = 3;
            this.btnReset.Location = new Point(799, 51);
            this.btnReset.Name = ImageToken.ChangeDatabase(373870);
            this.btnReset.Size = new Size(122, 23);
            this.btnReset.TabIndex = 5;
            this.btnReset.Text = ImageToken.ChangeDatabase(312036);
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new EventHandler(this.BtnReset_Click);
            this.btnSave.Enabled = false;
            this.btnSave.Location = new Point(799, 22);
            this.btnSave.Name = ImageToken.ChangeDatabase(328864);
            this.btnSave.Size = new Size(122, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = ImageToken.ChangeDatabase(373899);
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.BtnSave_Click);
            this.grpDistribution.Controls.Add(this.cmbProperty);
            this.grpDistribution.Controls.Add(this.rbByProperty);
            this.grpDistribution.Controls.Add(this.lblAmount);
            this.grpDistribution.Controls.Add(this.txtAmount);
            this.grpDistribution.Controls.Add(this.btnDistribute);
            this.grpDistribution.Controls.Add(this.rbByQuantity);
            this.grpDistribution.Controls.Add(this.rbByPrice);
            this.grpDistribution.Enabled = false;
            this.grpDistribution.Location = new Point(346, 9);
            this.grpDistribution.Name = ImageToken.ChangeDatabase(373940);
            this.grpDistribution.Size = new Size(447, 69);
            this.grpDistribution.TabIndex = 3;
            this.grpDistribution.TabStop = false;
            this.grpDistribution.Text = ImageToken.ChangeDatabase(373961);
            this.cmbProperty.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbProperty.FormattingEnabled = true;
            this.cmbProperty.Location = new Point(248, 36);
            this.cmbProperty.Name = ImageToken.ChangeDatabase(373978);
            this.cmbProperty.Size = new Size(119, 21);
            this.cmbProperty.TabIndex = 8;
            this.rbByProperty.AutoSize = true;
            this.rbByProperty.Location = new Point(248, 16);
            this.rbByProperty.Name = ImageToken.ChangeDatabase(374005);
            this.rbByProperty.Size = new Size(119, 17);
            this.rbByProperty.TabIndex = 7;
            this.rbByProperty.TabStop = true;
            this.rbByProperty.Text = ImageToken.ChangeDatabase(374032);
            this.rbByProperty.UseVisualStyleBackColor = true;
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new Point(12, 40);
            this.lblAmount.Name = ImageToken.ChangeDatabase(374073);
            this.lblAmount.Size = new Size(98, 13);
            this.lblAmount.TabIndex = 6;
            this.lblAmount.Text = ImageToken.ChangeDatabase(374112);
            this.txtAmount.Location = new Point(116, 37);
            this.txtAmount.Name = ImageToken.ChangeDatabase(374147);
            this.txtAmount.Size = new Size(100, 20);
            this.txtAmount.TabIndex = 5;
            this.txtAmount.TextChanged += new EventHandler(this.TxtAmount_TextChanged);
            this.btnDistribute.Location = new Point(389, 13);
            this.btnDistribute.Name = ImageToken.ChangeDatabase(374186);
            this.btnDistribute.Size = new Size(52, 23);
            this.btnDistribute.TabIndex = 4;
            this.btnDistribute.Text = ImageToken.ChangeDatabase(374205);
            this.btnDistribute.UseVisualStyleBackColor = true;
            this.btnDistribute.Click += new EventHandler(this.BtnDistribute_Click);
            this.rbByQuantity.AutoSize = true;
            this.rbByQuantity.Location = new Point(143, 16);
            this.rbByQuantity.Name = ImageToken.ChangeDatabase(374218);
            this.rbByQuantity.Size = new Size(99, 17);
            this.rbByQuantity.TabIndex = 1;
            this.rbByQuantity.TabStop = true;
            this.rbByQuantity.Text = ImageToken.ChangeDatabase(374251);
            this.rbByQuantity.UseVisualStyleBackColor = true;
            this.rbByPrice.AutoSize = true;
            this.rbByPrice.Checked = true;
            this.rbByPrice.Location = new Point(12, 16);
            this.rbByPrice.Name = ImageToken.ChangeDatabase(374282);
            this.rbByPrice.Size = new Size(125, 17);
            this.rbByPrice.TabIndex = 0;
            this.rbByPrice.TabStop = true;
            this.rbByPrice.Text = ImageToken.ChangeDatabase(374305);
            this.rbByPrice.UseVisualStyleBackColor = true;
            this.pnlGrid.Controls.Add(this.grid);
            this.pnlGrid.Dock = DockStyle.Fill;
            this.pnlGrid.Location = new Point(0, 90);
            this.pnlGrid.Name = ImageToken.ChangeDatabase(301843);
            this.pnlGrid.Size = new Size(933, 327);
            this.pnlGrid.TabIndex = 4;
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Dock = DockStyle.Fill;
            this.grid.Location = new Point(0, 0);
            this.grid.Name = ImageToken.ChangeDatabase(374344);
            this.grid.Size = new Size(933, 327);
            this.grid.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(933, 417);
            base.Controls.Add(this.pnlGrid);
            base.Controls.Add(this.pnlTop);
            base.Name = ImageToken.ChangeDatabase(374377);
            this.Text = ImageToken.ChangeDatabase(374432);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.grpDistribution.ResumeLayout(false);
            this.grpDistribution.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
