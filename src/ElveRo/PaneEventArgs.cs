/*
 * A Windows Forms window that lists warehouses and lets the user add, edit, delete and export
 * them, and set the order they appear in. The warehouse list is loaded from Adattar into a single
 * binding source that feeds warehouseGrid. Every time the list is reloaded, orderGrid gets one
 * column per warehouse. The user drags those columns into order and saves that order back. After
 * each dialog, delete or save, RefreshWarehouses runs so that both grids match the stored data
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    class PaneEventArgs : Form
    {
        /// <summary>
        /// Holds the current warehouse list for warehouseGrid; reassigning its DataSource rebinds
        /// the grid without rebuilding the column layout.
        /// </summary>
        private readonly BindingSource bindingSource;

        private List<Raktar> warehouses;

        private IContainer components;
        private Button deleteButton;
        private Button newButton;
        private DataGridView warehouseGrid;
        private Button editButton;
        private Button exportButton;
        private DataGridView orderGrid;
        private Label orderLabel;
        private Button saveOrderButton;

        /// <summary>
        /// InitializeComponent must run first, because it creates the grids. SetupGrid then runs
        /// once a data source is set, since it styles columns that are generated from the bound
        /// items.
        /// </summary>
        public PaneEventArgs()
        {
            bindingSource = new BindingSource();
            InitializeComponent();
            warehouses = Adattar.ChangeDatabase(new RaktarSzuro
            {
                Rejtettet = true
            });
            bindingSource.DataSource = warehouses;
            SetupGrid();
            RefreshWarehouses();
            newButton.Select();
        }

        /// <summary>
        /// Reloads the warehouses with a wider filter than the constructor uses. It then rebuilds
        /// orderGrid with one column per warehouse, keyed by the Azonosito string and headed by
        /// Nev, in the order the list comes back. SaveOrderButton_Click finds the columns by that
        /// key.
        /// </summary>
        private void RefreshWarehouses()
        {
            warehouses = Adattar.ChangeDatabase(new RaktarSzuro
            {
                Bizomanyisat = false,
                csakHaJogaVanHozza = false,
                Rejtettet = true,
                Virtualisat = true
            });
            bindingSource.DataSource = warehouses;
            warehouseGrid.Update();

            orderGrid.Columns.Clear();
            foreach (Raktar warehouse in warehouses)
            {
                int columnIndex = orderGrid.Columns.Add(warehouse.Azonosito.ToString(), warehouse.Nev);
            }
        }
        
        /// <summary>
        /// Hides the column whose key comes from ImageToken.ChangeDatabase(279586).
        /// DeleteButton_Click still reads the id from that hidden column.
        /// </summary>
        private void SetupGrid()
        {
            warehouseGrid.DataSource = bindingSource;
            warehouseGrid.Columns[ImageToken.ChangeDatabase(279586)].Visible = false;
            warehouseGrid.Columns[ImageToken.ChangeDatabase(209804)].DisplayIndex = 1;
            warehouseGrid.Columns[ImageToken.ChangeDatabase(209804)].HeaderText = "Név";
            warehouseGrid.Columns[ImageToken.ChangeDatabase(209804)].Width = 120;
            
            warehouseGrid.Columns[ImageToken.ChangeDatabase(271925)].DisplayIndex = 2;
            warehouseGrid.Columns[ImageToken.ChangeDatabase(271925)].HeaderText = "Rövidítés";
            warehouseGrid.Columns[ImageToken.ChangeDatabase(271925)].Width = 180;
            
            warehouseGrid.Columns[ImageToken.ChangeDatabase(393038)].DisplayIndex = 3;
            warehouseGrid.Columns[ImageToken.ChangeDatabase(393038)].HeaderText = "Email felirat";
            warehouseGrid.Columns[ImageToken.ChangeDatabase(393038)].Width = 180;
            
            warehouseGrid.Columns[ImageToken.ChangeDatabase(472877)].DisplayIndex = 4;
            warehouseGrid.Columns[ImageToken.ChangeDatabase(472877)].HeaderText = "Email megjegyzés";
            warehouseGrid.Columns[ImageToken.ChangeDatabase(472877)].Width = 180;
        }

        private void NewButton_Click(object sender, EventArgs e)
        {
            MemoryOptions newForm = new MemoryOptions();
            DialogResult result = newForm.ShowDialog();
            RefreshWarehouses();
        }

        /// <summary>
        /// Expects at least one selected cell. The row of the first selected cell decides which
        /// bound Raktar is passed to the edit dialog.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            int selectedvaluesIndex = warehouseGrid.SelectedCells[0].RowIndex;
            Raktar selectedReason = (Raktar)warehouseGrid.Rows[selectedvaluesIndex].DataBoundItem;

            ProjectConverter newForm = new ProjectConverter(selectedReason);
            DialogResult result = newForm.ShowDialog();

            RefreshWarehouses();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            // Deleting is refused unless more than one row is bound. With a single warehouse,
            // Count is 1, so the message is shown instead.
            if (bindingSource.Count > 1)
            {
                if (MainWindow.exw() == true)
                {
                    int selectedvaluesIndex = warehouseGrid.SelectedCells[0].RowIndex;
                    int selectedReferencedId = Convert.ToInt32(warehouseGrid.Rows[selectedvaluesIndex].Cells[ImageToken.ChangeDatabase(279586)].Value.ToString());
                    try
                    {
                        Adattar.SearchCondition(selectedReferencedId);
                    }
                    catch (ArtException ex)
                    {
                        MainWindow.eya("Hiba: " + ex.Message);
                    }
                    // Runs whether or not the delete threw, so the grid always shows the stored
                    // state.
                    RefreshWarehouses();
                }
            }
            else
            {
                MainWindow.eya("Nincs törlendő rekord!");
            }   
        }

        private void ExportButton_Click(object sender, EventArgs e)
        {
            MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(20322), warehouseGrid);
        }

        private void SaveOrderButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Sorrend becomes the column's on-screen position. For example, if the third
                // column is dragged to the front, its DisplayIndex is 0. If an exception occurs,
                // the loop stops: warehouses already saved keep their new order, and the refresh
                // is skipped.
                foreach(var value in warehouses)
                {
                    value.Sorrend = orderGrid.Columns[value.Azonosito.ToString()].DisplayIndex;
                    Adattar.era(value);
                }
                MainWindow.eyb(ImageToken.ChangeDatabase(473018));
                RefreshWarehouses();
            }
            catch (Exception ex)
            {
                MainWindow.eya("Hiba történt: " + ex.Message);
            }
        }

        /// <summary>
        /// Subscribing this handler stops the grid from showing its default data-error dialog; any
        /// such errors are ignored.
        /// </summary>
        private void WarehouseGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// orderGrid is read-only and its rows are fixed, but AllowUserToOrderColumns lets the user
        /// drag columns. That column order is the only input the save-order step reads.
        /// </summary>
        private void InitializeComponent()
        {
            this.deleteButton = new System.Windows.Forms.Button();
            this.newButton = new System.Windows.Forms.Button();
            this.warehouseGrid = new System.Windows.Forms.DataGridView();
            this.editButton = new System.Windows.Forms.Button();
            this.exportButton = new System.Windows.Forms.Button();
            this.orderGrid = new System.Windows.Forms.DataGridView();
            this.orderLabel = new System.Windows.Forms.Label();
            this.saveOrderButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.warehouseGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(829, 11);
            this.deleteButton.Name = ImageToken.ChangeDatabase(472333);
            this.deleteButton.Size = new System.Drawing.Size(122, 40);
            this.deleteButton.TabIndex = 32;
            this.deleteButton.Text = ImageToken.ChangeDatabase(473134);
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // newButton
            // 
            this.newButton.Location = new System.Drawing.Point(829, 103);
            this.newButton.Name = ImageToken.ChangeDatabase(473163);
            this.newButton.Size = new System.Drawing.Size(122, 40);
            this.newButton.TabIndex = 31;
            this.newButton.Text = ImageToken.ChangeDatabase(473188);
            this.newButton.UseVisualStyleBackColor = true;
            this.newButton.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // warehouseGrid
            // 
            this.warehouseGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.warehouseGrid.Location = new System.Drawing.Point(12, 12);
            this.warehouseGrid.Name = ImageToken.ChangeDatabase(473229);
            this.warehouseGrid.ReadOnly = true;
            this.warehouseGrid.Size = new System.Drawing.Size(811, 319);
            this.warehouseGrid.TabIndex = 30;
            this.warehouseGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.WarehouseGrid_DataError);
            // 
            // editButton
            // 
            this.editButton.Location = new System.Drawing.Point(829, 57);
            this.editButton.Name = ImageToken.ChangeDatabase(471328);
            this.editButton.Size = new System.Drawing.Size(122, 40);
            this.editButton.TabIndex = 33;
            this.editButton.Text = ImageToken.ChangeDatabase(473252);
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(829, 149);
            this.exportButton.Name = ImageToken.ChangeDatabase(276633);
            this.exportButton.Size = new System.Drawing.Size(122, 40);
            this.exportButton.TabIndex = 34;
            this.exportButton.Text = ImageToken.ChangeDatabase(378385);
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.ExportButton_Click);
            // 
            // orderGrid
            // 
            this.orderGrid.AllowUserToAddRows = false;
            this.orderGrid.AllowUserToDeleteRows = false;
            this.orderGrid.AllowUserToOrderColumns = true;
            this.orderGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.orderGrid.Location = new System.Drawing.Point(9, 479);
            this.orderGrid.Name = ImageToken.ChangeDatabase(473287);
            this.orderGrid.ReadOnly = true;
            this.orderGrid.Size = new System.Drawing.Size(1158, 77);
            this.orderGrid.TabIndex = 35;
            // 
            // orderLabel
            // 
            this.orderLabel.AutoSize = true;
            this.orderLabel.Location = new System.Drawing.Point(9, 463);
            this.orderLabel.Name = ImageToken.ChangeDatabase(473310);
            this.orderLabel.Size = new System.Drawing.Size(108, 13);
            this.orderLabel.TabIndex = 36;
            this.orderLabel.Text = ImageToken.ChangeDatabase(473333);
            // 
            // saveOrderButton
            // 
            this.saveOrderButton.Location = new System.Drawing.Point(9, 562);
            this.saveOrderButton.Name = ImageToken.ChangeDatabase(473376);
            this.saveOrderButton.Size = new System.Drawing.Size(122, 40);
            this.saveOrderButton.TabIndex = 37;
            this.saveOrderButton.Text = ImageToken.ChangeDatabase(473413);
            this.saveOrderButton.UseVisualStyleBackColor = true;
            this.saveOrderButton.Click += new System.EventHandler(this.SaveOrderButton_Click);
            // 
            // PaneEventArgs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1270, 676);
            this.Controls.Add(this.saveOrderButton);
            this.Controls.Add(this.orderLabel);
            this.Controls.Add(this.orderGrid);
            this.Controls.Add(this.exportButton);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.newButton);
            this.Controls.Add(this.warehouseGrid);
            this.Name = ImageToken.ChangeDatabase(473444);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ImageToken.ChangeDatabase(244313);
            ((System.ComponentModel.ISupportInitialize)(this.warehouseGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
