/*
 * Shows a search panel above a result grid and hands the panel's inputs, its search button and the
 * grid to an OptionsDictionary, which this form keeps in productList. The constructor flags can
 * tick the panel's minimum and maximum boxes and can add a select-all check box. Right-click,
 * Enter and btnOpenCard all reach OpenProductCard, which opens an XmlFileManager window through
 * MainWindow.ChangeDatabase.MDIShow. FormResolver.ChangeDatabase runs before setup, and
 * FormResolver.QuoteNode runs after it on both the normal path and the ArtException path.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElveRo
{
    class OutlineDesigner : Form
    {
        /// <summary>
        /// Only created when the constructor gets selectable as true; otherwise it stays null and
        /// ChkSelectAll_Click is never attached.
        /// </summary>
        private readonly CheckBox chkSelectAll;
        internal OptionsDictionary productList;
        private IContainer components = null;
        public TermekekKereseseGp searchPanel;
        public DatabaseAttribute resultGrid;
        public Button btnExport;
        public Button btnExtra;
        public Button btnOpenCard;
        public Button btnDelete;

        public OutlineDesigner()
        {
        }

        /// <summary>
        /// Passes selectable as false, so no select-all check box is added.
        /// </summary>
        public OutlineDesigner(bool minimum, bool maximum, bool flag)
            : this(minimum, maximum, flag, false)
        {
        }

        public OutlineDesigner(bool minimum, bool maximum, bool flag, bool selectable)
        {
            try
            {
                FormResolver.ChangeDatabase();
                // Must run before everything below, since the later steps read searchPanel,
                // resultGrid and the buttons that it creates.
                this.InitializeComponent();
                if (selectable)
                {
                    this.chkSelectAll = new CheckBox();
                    this.chkSelectAll.AutoSize = true;
                    this.chkSelectAll.Text = ImageToken.ChangeDatabase(374879);
                    this.chkSelectAll.Click += new EventHandler(this.ChkSelectAll_Click);
                    this.searchPanel.Controls.Add(this.chkSelectAll);
                    // Makes the panel 15 pixels taller to fit the check box placed at (50, 110);
                    // the default height of 113 becomes 128.
                    this.searchPanel.Size = new System.Drawing.Size(this.searchPanel.Size.Width, this.searchPanel.Size.Height + 15);
                    this.chkSelectAll.Location = new System.Drawing.Point(50, 110);
                }
                // Besides the form and a fixed location and size, it receives the panel's text
                // box, check box, label and search button, the selectable flag, resultGrid and a
                // user setting read from MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.
                this.productList = new OptionsDictionary(this, new System.Drawing.Point(12, 190), new System.Drawing.Size(948, 351), this.searchPanel.txbes, this.searchPanel.ckbes, this.searchPanel.lblTulcsordulas, selectable, false, this.searchPanel.btnKeres, this.resultGrid, MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.TermekekAutomatikusBetoltodese, true, true);
                this.searchPanel.txbSzabadSzavasKereso.KeyDown += new KeyEventHandler(this.productList.ChangeDatabase);
                this.productList.aec = this.searchPanel;
                if (minimum)
                {
                    this.searchPanel.ckbMinimum.Checked = true;
                }
                if (maximum)
                {
                    this.searchPanel.ckbMaximum.Checked = true;
                }
                // The same permission decides both whether the grid handlers are attached and
                // whether btnOpenCard is enabled, so without it no path reaches OpenProductCard.
                if (OutlineSerializer.ChangeDatabase(JogosultsagAltalanos.TermekkartonMegnyitasa))
                {
                    this.productList.ChangeDatabase.CellMouseClick += new DataGridViewCellMouseEventHandler(this.Grid_CellMouseClick);
                    this.productList.ChangeDatabase.KeyPress += new KeyPressEventHandler(this.Grid_KeyPress);
                }
                this.btnOpenCard.Enabled = OutlineSerializer.ChangeDatabase(JogosultsagAltalanos.TermekkartonMegnyitasa);
                this.btnDelete.Enabled = OutlineSerializer.ChangeDatabase(JogosultsagAltalanos.TermekTorlese);
                this.searchPanel.txbSzabadSzavasKereso.Select();
                FormResolver.QuoteNode();
            }
            catch (ArtException x)
            {
                FormResolver.QuoteNode();
                MainWindow.eya(ImageToken.ChangeDatabase(374910) + x.Message);
            }
        }

        private void Grid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter ('\r') acts, and it opens the first selected row; with no selection
            // nothing happens.
            if (e.KeyChar != '\r')
            {
                return;
            }
            if (this.productList.ChangeDatabase.SelectedRows.Count > 0)
            {
                this.OpenProductCard(this.productList.ChangeDatabase.SelectedRows[0].Index);
            }
        }

        private void ChkSelectAll_Click(object sender, EventArgs e)
        {
            // Unchecking calls QuoteNode on the grid, and checking calls UpdateMenuItem.
            if (!this.chkSelectAll.Checked)
            {
                this.productList.ChangeDatabase.QuoteNode();
                return;
            }
            this.productList.ChangeDatabase.UpdateMenuItem();
        }

        internal OptionsDictionary ProductList
        {
            get
            {
                return this.productList;
            }
            set
            {
                this.productList = value;
            }
        }

        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int rowIndex = e.RowIndex;
                // Header cells report RowIndex -1, so clicks on them are ignored.
                if (rowIndex > -1)
                {
                    this.OpenProductCard(rowIndex);
                }
            }
        }

        private void OpenProductCard(int rowIndex)
        {
            // The new window receives the row's DataBoundItem and the grid's EditForm() result as
            // its two arguments.
            if (rowIndex >= 0)
            {
                MainWindow.ChangeDatabase.MDIShow(typeof(XmlFileManager), new object[]
				{
					this.productList.ChangeDatabase.Rows[rowIndex].DataBoundItem,
					this.productList.ChangeDatabase.EditForm()
				});
            }
        }

        protected void BtnExport_Click(object sender, EventArgs e)
        {
            // Exports resultGrid itself, not the grid reached through productList.
            MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(69783), this.resultGrid);
        }

        private void BtnOpenCard_Click(object sender, EventArgs e)
        {
            // A negative index from MainWindow.ChangeDatabase means there is no row to open, so
            // nothing is shown.
            int num = MainWindow.ChangeDatabase(this.productList.ChangeDatabase);
            if (num >= 0)
            {
                this.OpenProductCard(num);
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            MainWindow.eya(ImageToken.ChangeDatabase(374489));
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
        /// btnExtra is hidden and has no Click handler. searchPanel is added last, so it docks to
        /// the top first and resultGrid then fills the area left below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnExport = new Button();
            this.btnExtra = new Button();
            this.btnOpenCard = new Button();
            this.btnDelete = new Button();
            this.resultGrid = new DatabaseAttribute();
            this.searchPanel = new TermekekKereseseGp();
            ((System.ComponentModel.ISupportInitialize)(this.resultGrid)).BeginInit();
            base.SuspendLayout();
            this.btnExport.Location = new System.Drawing.Point(736, 77);
            this.btnExport.Name = ImageToken.ChangeDatabase(276633);
            this.btnExport.Size = new System.Drawing.Size(45, 20);
            this.btnExport.TabIndex = 157;
            this.btnExport.Text = ImageToken.ChangeDatabase(276652);
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.BtnExport_Click);
            this.btnExtra.Location = new System.Drawing.Point(570, 55);
            this.btnExtra.Name = ImageToken.ChangeDatabase(374657);
            this.btnExtra.Size = new System.Drawing.Size(55, 20);
            this.btnExtra.TabIndex = 158;
            this.btnExtra.Text = ImageToken.ChangeDatabase(374676);
            this.btnExtra.UseVisualStyleBackColor = true;
            this.btnExtra.Visible = false;
            this.btnOpenCard.Location = new System.Drawing.Point(631, 55);
            this.btnOpenCard.Name = ImageToken.ChangeDatabase(374689);
            this.btnOpenCard.Size = new System.Drawing.Size(99, 20);
            this.btnOpenCard.TabIndex = 159;
            this.btnOpenCard.Tag = "";
            this.btnOpenCard.Text = ImageToken.ChangeDatabase(374726);
            this.btnOpenCard.UseVisualStyleBackColor = true;
            this.btnOpenCard.Click += new EventHandler(this.BtnOpenCard_Click);
            this.btnDelete.ForeColor = System.Drawing.Color.Red;
            this.btnDelete.Location = new System.Drawing.Point(736, 55);
            this.btnDelete.Name = ImageToken.ChangeDatabase(374759);
            this.btnDelete.Size = new System.Drawing.Size(45, 20);
            this.btnDelete.TabIndex = 160;
            this.btnDelete.Tag = "";
            this.btnDelete.Text = ImageToken.ChangeDatabase(276539);
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.BtnDelete_Click);
            this.resultGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.resultGrid.Dock = DockStyle.Fill;
            this.resultGrid.Location = new System.Drawing.Point(0, 113);
            this.resultGrid.Name = ImageToken.ChangeDatabase(374792);
            this.resultGrid.Size = new System.Drawing.Size(976, 479);
            this.resultGrid.TabIndex = 1;
            this.searchPanel.Dock = DockStyle.Top;
            this.searchPanel.Location = new System.Drawing.Point(0, 0);
            this.searchPanel.Name = ImageToken.ChangeDatabase(319941);
            this.searchPanel.Size = new System.Drawing.Size(976, 113);
            this.searchPanel.TabIndex = 0;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(976, 592);
            base.Controls.Add(this.btnDelete);
            base.Controls.Add(this.btnOpenCard);
            base.Controls.Add(this.btnExtra);
            base.Controls.Add(this.btnExport);
            base.Controls.Add(this.resultGrid);
            base.Controls.Add(this.searchPanel);
            base.Name = ImageToken.ChangeDatabase(374813);
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ImageToken.ChangeDatabase(374838);
            ((System.ComponentModel.ISupportInitialize)(this.resultGrid)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
