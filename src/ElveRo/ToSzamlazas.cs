/*
 * PaneDesigner, on its action, asks for confirmation and then passes a DeviceList built from
 * PrintNetwork to Adattar.ChangeDatabase. It copies the returned Azon and Sorszam onto that list,
 * passes bvh's value to AssemblyFactory when it is positive, runs its follow-up steps, shows a
 * success message and closes. Any failure along the way is shown and the form stays open.
 * StoreLoader is a small window whose button opens a file dialog and passes the chosen path to
 * Adattar.PrintNetwork. Its five-column grid shows two fixed rows added at construction. The
 * StoreLoader constructor depends on its parameterless layout method running first, because that
 * method creates the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace ElveRo
{
    class PaneDesigner : DeviceTable
    {
        public PaneDesigner()
        {
            Text = ImageToken.ChangeDatabase(337083); 
        }

        protected override void ChangeDatabase(object previousAddress, EventArgs variablePosition)
        {
            // Nothing happens for an empty list. Nothing is passed to Adattar unless the
            // MainWindow.ChangeDatabase prompt returns true.
            if (PrintNetwork.Count > 0)
            {
                if (MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(357708)))
                {
                    try
                    {
                        if (PrintNetwork.Count < 1)
                            throw new Exception(ImageToken.ChangeDatabase(357761));
                        // The second argument is PrintNetwork itself, and the third is a new list
                        // copied from it. Later changes to which items PrintNetwork holds do not
                        // reach that copy, but the items in it are the same objects.
                        var UrFlowLoader = new DeviceList(MainWindow.ChangeDatabase.ChangeDatabase, PrintNetwork, new List<TermekKeszletCsokkentesTetel>(PrintNetwork),
                            PrintNetwork);
                        // The returned object's Azon and Sorszam are copied onto UrFlowLoader
                        // before the coupon step, so that step and the later steps receive the
                        // object with these values filled in.
                        var UrFlowSaveInclude = Adattar.ChangeDatabase(UrFlowLoader);
                        UrFlowLoader.Azon = UrFlowSaveInclude.Azon;
                        UrFlowLoader.Sorszam = UrFlowSaveInclude.Sorszam;
                        //kupon kitöltés
                        if (bvh.Value > 0)
                        {
                            // Convert.ToInt32 rounds a fractional value to the nearest integer,
                            // with ties going to the even number, so 2.5 gives 2 and 3.5 gives 4.
                            // A value of zero or below skips this step.
                            AssemblyFactory.ChangeDatabase(UrFlowLoader, Convert.ToInt32(bvh.Value));
                        }

                        // These steps run only after UrFlowLoader has been passed to Adattar. If
                        // one of them throws, the catch shows the message and the form stays open,
                        // and nothing done by the Adattar call is undone here.
                        DetachResource();
                        PublishWindow();
                        MainWindow.eyb(ImageToken.ChangeDatabase(357850));

                        

                        PrintNetwork(true);

                        // Close() is reached only when every step above has finished without
                        // throwing.
                        Close(); 
                    }
                    catch (Exception exc)
                    {
                        MainWindow.eya(ImageToken.ChangeDatabase(357911) + exc.Message);
                    }
                }
            }
        }
    }

    class StoreLoader : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button loadButton;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn spareColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn spareColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn spareColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn spareColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn spareColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn column5;

        /// <summary>
        /// ChangeDatabase() must come first because it creates grid and its columns. Each row added
        /// afterwards holds five strings, one per column. Rows.Add returns the new row's index,
        /// which is 0 and then 1 on the freshly built grid.
        /// </summary>
        public StoreLoader()
        {
            ChangeDatabase();
            string[] row0 = {"Azonosító", "Név", "Cim", "Telefon", "email"};
            string[] row3 = {"Ft", "HUF", "Forint", "Forint", "F"};
            int headerRow = grid.Rows.Add(row0);
            int bodyRow = grid.Rows.Add(row3);
        }

        /// <summary>
        /// This is the Click handler for loadButton, wired up in the parameterless
        /// ChangeDatabase(); the two overloads differ only in their parameters. Whether a file is
        /// loaded is decided by the FileName test below, not by dr.
        /// </summary>
        private void ChangeDatabase(object previousAddress, EventArgs variablePosition)
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Title = ImageToken.ChangeDatabase(357970);
            var dr = openFileDialog.ShowDialog();
            try
            {
                if (openFileDialog.CheckPathExists)
                {
                    if (openFileDialog.CheckFileExists)
                    {
                        // A cancelled dialog with no earlier choice leaves FileName empty, so
                        // nothing is handed to Adattar.
                        if (openFileDialog.FileName != string.Empty)
                        {
                            // Any exception from processing the chosen file is caught below and
                            // shown with the error prefix. The form stays open, so the button can
                            // be used again.
                            Adattar.PrintNetwork(openFileDialog.FileName); // XML automatikus lekérése
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MainWindow.eya("Hiba az XML fájl feldolgozása során!: " + exc.Message);
            }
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
        /// This builds the controls. The grid's BeginInit/EndInit pair and
        /// SuspendLayout/ResumeLayout wrap the settings, so the grid and the form apply them
        /// together at the end.
        /// </summary>
        private void ChangeDatabase()
        {
            this.loadButton = new System.Windows.Forms.Button();
            this.grid = new System.Windows.Forms.DataGridView();
            this.infoLabel = new System.Windows.Forms.Label();
            this.spareColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spareColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spareColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spareColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spareColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // loadButton
            // 
            this.loadButton.Location = new System.Drawing.Point(191, 12);
            this.loadButton.Name = ImageToken.ChangeDatabase(358124);
            this.loadButton.Size = new System.Drawing.Size(253, 23);
            this.loadButton.TabIndex = 0;
            this.loadButton.Text = ImageToken.ChangeDatabase(358165);
            this.loadButton.UseVisualStyleBackColor = true;
            // This line is the only link from the button to the file handler. It refers to the
            // two-parameter overload, whose signature matches EventHandler.
            this.loadButton.Click += new System.EventHandler(this.ChangeDatabase);
            // 
            // grid
            // 
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // The grid gets these five columns in this order, which matches the five strings in
            // each row the constructor adds.
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column1,
            this.column2,
            this.column3,
            this.column4,
            this.column5});
            this.grid.Location = new System.Drawing.Point(12, 55);
            this.grid.Name = ImageToken.ChangeDatabase(323748);
            this.grid.Size = new System.Drawing.Size(668, 182);
            this.grid.TabIndex = 1;
            // 
            // infoLabel
            // 
            this.infoLabel.AutoSize = true;
            this.infoLabel.Location = new System.Drawing.Point(9, 39);
            this.infoLabel.Name = ImageToken.ChangeDatabase(358252);
            this.infoLabel.Size = new System.Drawing.Size(680, 13);
            this.infoLabel.TabIndex = 2;
            this.infoLabel.Text = ImageToken.ChangeDatabase(358271);
            // 
            // spareColumn1
            // 
            this.spareColumn1.HeaderText = ImageToken.ChangeDatabase(358581);
            this.spareColumn1.Name = ImageToken.ChangeDatabase(301856);
            // 
            // spareColumn2
            // 
            this.spareColumn2.HeaderText = ImageToken.ChangeDatabase(358604);
            this.spareColumn2.Name = ImageToken.ChangeDatabase(301909);
            // 
            // spareColumn3
            // 
            this.spareColumn3.HeaderText = ImageToken.ChangeDatabase(358633);
            this.spareColumn3.Name = ImageToken.ChangeDatabase(301962);
            // 
            // spareColumn4
            // 
            this.spareColumn4.HeaderText = ImageToken.ChangeDatabase(358664);
            this.spareColumn4.Name = ImageToken.ChangeDatabase(302015);
            // 
            // spareColumn5
            // 
            this.spareColumn5.HeaderText = ImageToken.ChangeDatabase(358664);
            this.spareColumn5.Name = ImageToken.ChangeDatabase(302068);
            // 
            // column1
            // 
            this.column1.HeaderText = ImageToken.ChangeDatabase(358695);
            this.column1.Name = ImageToken.ChangeDatabase(358734);
            // 
            // column2
            // 
            this.column2.HeaderText = ImageToken.ChangeDatabase(358743);
            this.column2.Name = ImageToken.ChangeDatabase(358790);
            // 
            // column3
            // 
            this.column3.HeaderText = ImageToken.ChangeDatabase(358805);
            this.column3.Name = ImageToken.ChangeDatabase(358852);
            // 
            // column4
            // 
            this.column4.HeaderText = ImageToken.ChangeDatabase(358869);
            this.column4.Name = ImageToken.ChangeDatabase(358898);
            // 
            // column5
            // 
            this.column5.HeaderText = ImageToken.ChangeDatabase(204043);
            this.column5.Name = ImageToken.ChangeDatabase(358915);
            // 
            // StoreLoader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 246);
            // Each control added later sits further back in the z-order. With these locations the
            // button (y 12–35), the label (y 39–52) and the grid (from y 55) do not overlap.
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.loadButton);
            this.Name = ImageToken.ChangeDatabase(358928);
            this.Text = ImageToken.ChangeDatabase(358977);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
