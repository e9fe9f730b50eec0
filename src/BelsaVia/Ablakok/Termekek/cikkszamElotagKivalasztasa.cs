/*
 * Lets the user pick one article-number prefix from the list returned by
 * BelsaVia.Adattar.getCikkszamSorszamok. The constructor builds the controls, loads the list, then
 * dgwInit binds it to the grid and sets column captions, visibility and order by property name.
 * Double-clicking the grid and pressing the select button both go through selectButton_Click,
 * which stores the chosen row's CikkszamElotag in kivalasztottCikkszamElotag and closes with OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Termekek
{
    //Cikkszám előtag választó ablak
    class cikkszamElotagKivalasztasa : Form
    {
        private readonly BindingList<CikkszamElotag> prefixes;
        /// <summary>
        /// Assigned only when a row is chosen, so it stays null if the dialog closes any other way.
        /// </summary>
        internal CikkszamElotag kivalasztottCikkszamElotag;
        private System.ComponentModel.IContainer components;
        private Panel topPanel;
        private Button selectButton;
        private DataGridView prefixGrid;

        public cikkszamElotagKivalasztasa()
        {
            InitializeComponent();
            // The grid is bound to this list in the next call, so the list must be loaded after
            // the controls exist and before dgwInit runs.
            prefixes = BelsaVia.Adattar.getCikkszamSorszamok();
            dgwInit();
        }

        private void dgwInit()
        {
            prefixGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            this.prefixGrid.VirtualMode = true;

            this.prefixGrid.DataSource = prefixes;

            // Column names come from the bound item's property names; a name with no matching
            // column makes the indexer return null, and this line throws.
            this.prefixGrid.Columns["Megnevezes"].HeaderText = "Megnevezés";
            this.prefixGrid.Columns["Sorszam"].HeaderText = "ID";
            this.prefixGrid.Columns["Sorszam"].Visible = false;

            this.prefixGrid.Columns["Elotag"].HeaderText = "Cikkszám Előtag";

            //Sorrend
            this.prefixGrid.Columns["SorszamStr"].DisplayIndex = 0;
            // DisplayIndex changes only the on-screen order: SorszamStr first, then the name, then
            // the prefix, while the Columns indexes stay as they were.
            this.prefixGrid.Columns["Megnevezes"].DisplayIndex = 1;
            this.prefixGrid.Columns["Elotag"].DisplayIndex = 2;

            this.prefixGrid.DoubleClick += new EventHandler(prefixGrid_DoubleClick);
        }

        private void prefixGrid_DoubleClick(object sender, EventArgs e)
        {
            //DoubleClick
            selectButton_Click(this, new EventArgs());
        }

        private void selectButton_Click(object sender, EventArgs e)
        {
            // For any result below zero the dialog stays open and kivalasztottCikkszamElotag keeps
            // its previous value.
            int index = BelsaVia.MainWindow.GetSelectedRowId(prefixGrid);

            if (index > -1)
            {
                // Because the grid is bound to prefixes, DataBoundItem is the list element itself.
                kivalasztottCikkszamElotag = (CikkszamElotag)prefixGrid.Rows[index].DataBoundItem;
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        private void InitializeComponent()
        {
            this.topPanel = new System.Windows.Forms.Panel();
            this.selectButton = new System.Windows.Forms.Button();
            this.prefixGrid = new System.Windows.Forms.DataGridView();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prefixGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.selectButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "panel1";
            this.topPanel.Size = new System.Drawing.Size(525, 45);
            this.topPanel.TabIndex = 2;
            // 
            // selectButton
            // 
            this.selectButton.Location = new System.Drawing.Point(12, 12);
            this.selectButton.Name = "Ki_valaszt";
            this.selectButton.Size = new System.Drawing.Size(75, 23);
            this.selectButton.TabIndex = 2;
            this.selectButton.Text = "&Kiválaszt";
            this.selectButton.UseVisualStyleBackColor = true;
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // 
            // prefixGrid
            // 
            this.prefixGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.prefixGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prefixGrid.Location = new System.Drawing.Point(0, 45);
            this.prefixGrid.Name = "dataGridView1";
            this.prefixGrid.Size = new System.Drawing.Size(525, 410);
            this.prefixGrid.TabIndex = 0;
            // 
            // cikkszamElotagKivalasztasa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 455);
            this.Controls.Add(this.prefixGrid);
            this.Controls.Add(this.topPanel);
            this.Name = "AwardsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Elő tag Választó";
            this.topPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.prefixGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
