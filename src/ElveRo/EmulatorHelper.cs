/*
 * Shows a list of Beszerzes records in a grid bound to a BindingList, with extra unbound columns
 * whose values are filled on demand from each row's bound item. The constructor hides two bound
 * columns and adds "Beszid", "Menny", "Felh" and twelve columns named from the ViewTable list
 * returned by Adattar.eqf(). GridDatabase_CellValueNeeded then maps each column name to a property
 * of the row's Beszerzes. "Adat módosítás" enables the upload button, which writes each record's
 * TenylegesBeszAr to the beszerzesek table through DBCore.ExecuteUpdate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    internal class EmulatorHelper : Form
    {
        /// <summary>
        /// The same list is the grid's DataSource, so grid edits and the upload loop work on the
        /// same objects.
        /// </summary>
        private BindingList<Beszerzes> beszerzesek;
        /// <summary>
        /// The first twelve entries name the extra columns, and an entry's position here is also
        /// the index used in Termek.EgyeniTulajdonsagok.
        /// </summary>
        private List<ViewTable> viewTables;
        private IContainer components;
        private Panel panel1;
        private Button dbAddNew;
        private Panel panel3;
        private Button btnAdatBetoltes;
        private Button dataModif;
        private DataGridView gridDatabase;

        public EmulatorHelper(List<Beszerzes> beszerzesek)
            : this(new BindingList<Beszerzes>(beszerzesek))
        {
        }

        public EmulatorHelper(BindingList<Beszerzes> beszerzesek)
        {
            this.InitializeComponent();
            this.beszerzesek = beszerzesek;
            this.gridDatabase.DataSource = this.beszerzesek;
            // Assumes Beszerzes exposes properties named "Import" and "CreateTable"; otherwise the
            // indexer returns null and this line throws.
            this.gridDatabase.Columns["Import"].Visible = false;
            this.gridDatabase.Columns["CreateTable"].Visible = false;
            // Columns.Add takes a name and then header text, so the "Beszid" column is headed
            // "Import" and shows the product's Cikkszam.
            int dataGridViewColumn1 = this.gridDatabase.Columns.Add("Beszid", "Import");
            this.gridDatabase.Columns["Beszid"].Width = 150;
            int dataGridViewColumn2 = this.gridDatabase.Columns.Add("Menny", "Menny");
            this.gridDatabase.Columns["Menny"].Width = 100;
            int dataGridViewColumn3 = this.gridDatabase.Columns.Add("Felh", "Felh");
            this.viewTables = Adattar.eqf();
            // eqf must return at least twelve entries, or indexing throws
            // ArgumentOutOfRangeException; each column's name and header is previousAddress, which
            // FindColumnIndex matches later.
            for (int index = 0; index < 12; ++index)
            {
                int dataGridViewColumn4 = this.gridDatabase.Columns.Add(this.viewTables[index].previousAddress, this.viewTables[index].previousAddress);
            }
            // In virtual mode the grid raises CellValueNeeded for the unbound columns added above.
            this.gridDatabase.VirtualMode = true;
            this.gridDatabase.CellValueNeeded += new DataGridViewCellValueEventHandler(this.GridDatabase_CellValueNeeded);
            this.gridDatabase.Refresh();
        }

        /// <summary>
        /// "Beszid" and "Menny" are tested before the ViewTable lookup, so a ViewTable named like
        /// either never reaches it; bound columns fall through the "Felh" test and keep their
        /// value. Failures such as a null Termek are reported through MainWindow.eya.
        /// </summary>
        private void GridDatabase_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (this.gridDatabase.Columns[e.ColumnIndex].Name == "Beszid")
                {
                    DataGridViewCellValueEventArgs valueEventArgs1 = e;
                    Beszerzes dataBoundItem = (Beszerzes)this.gridDatabase.Rows[e.RowIndex].DataBoundItem;
                    string cikkszam = dataBoundItem.Termek.Cikkszam;
                    valueEventArgs1.Value = (object)cikkszam;
                }
                else if (this.gridDatabase.Columns[e.ColumnIndex].Name == "Menny")
                {
                    DataGridViewCellValueEventArgs valueEventArgs2 = e;
                    Beszerzes dataBoundItem = (Beszerzes)this.gridDatabase.Rows[e.RowIndex].DataBoundItem;
                    int mennyiseg = dataBoundItem.Mennyiseg;
                    valueEventArgs2.Value = (object)mennyiseg;
                }
                else
                {
                    int index;
                    // For example, a column named viewTables[3].previousAddress yields index 3, so
                    // the cell shows EgyeniTulajdonsagok[3].
                    if ((index = this.FindColumnIndex(this.gridDatabase.Columns[e.ColumnIndex].Name)) != -1)
                    {
                        Beszerzes dataBoundItem = (Beszerzes)this.gridDatabase.Rows[e.RowIndex].DataBoundItem;
                        DataGridViewCellValueEventArgs valueEventArgs = e;
                        string egyeniTulajdonsagok = dataBoundItem.Termek.EgyeniTulajdonsagok[index];
                        valueEventArgs.Value = (object)egyeniTulajdonsagok;
                    }
                    else
                    {
                        if (!(this.gridDatabase.Columns[e.ColumnIndex].Name == "Felh"))
                            return;
                        DataGridViewCellValueEventArgs valueEventArgs = e;
                        Beszerzes dataBoundItem = (Beszerzes)this.gridDatabase.Rows[e.RowIndex].DataBoundItem;
                        string teljesNev = dataBoundItem.Felhasznalo.TeljesNev;
                        valueEventArgs.Value = (object)teljesNev;
                    }
                }
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }

        /// <summary>
        /// Scans only the first twelve entries and returns the first match, so duplicate names
        /// resolve to the lowest index; -1 means no match.
        /// </summary>
        private int FindColumnIndex(string columnName)
        {
            for (int index = 0; index < 12; ++index)
            {
                if (this.viewTables[index].previousAddress == columnName)
                    return index;
            }
            return -1;
        }

        private void DbAddNew_Click(object sender, EventArgs e)
        {
            MainWindow.ChangeDatabase("Rendelesek", (DataGridView)this.gridDatabase);
        }

        /// <summary>
        /// The upload button is enabled first, so it stays enabled even if "Szarm_azon" is missing
        /// and the next line throws into the empty catch.
        /// </summary>
        private void DataModif_Click(object sender, EventArgs e)
        {
            try
            {
                btnAdatBetoltes.Enabled = true;
                gridDatabase.Columns["Szarm_azon"].ReadOnly = false;
            }
            catch (Exception)
            { }
        }

        private void BtnAdatBetoltes_Click(object sender, EventArgs e)
        {
            try
            {
                // Issues one update per record, keyed on szarm_azon = Azonosito; an exception
                // stops the loop, leaving earlier records already updated.
                using (IEnumerator<Beszerzes> enumerator = this.beszerzesek.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        Beszerzes current = enumerator.Current;
                        Ertekek ertekek = new Ertekek();
                        // Gross and net prices both receive the same TenylegesBeszAr value.
                        ertekek.Add("vegleges_ar_bruttó", (object)current.TenylegesBeszAr);
                        ertekek.Add("vegleges_ar_nettó", (object)current.TenylegesBeszAr);
                        Ertekek feltetelek = new Ertekek();
                        feltetelek.Add("szarm_azon", (object)current.Azonosito);
                        DBCore.ExecuteUpdate("beszerzesek", ertekek, feltetelek);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void EmulatorHelper_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAdatBetoltes = new System.Windows.Forms.Button();
            this.dataModif = new System.Windows.Forms.Button();
            this.dbAddNew = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gridDatabase = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDatabase)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAdatBetoltes);
            this.panel1.Controls.Add(this.dataModif);
            this.panel1.Controls.Add(this.dbAddNew);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(902, 44);
            this.panel1.TabIndex = 2;
            // 
            // btnAdatBetoltes
            // 
            this.btnAdatBetoltes.Enabled = false;
            this.btnAdatBetoltes.Location = new System.Drawing.Point(114, 12);
            this.btnAdatBetoltes.Name = "btnAdatBetoltes";
            this.btnAdatBetoltes.Size = new System.Drawing.Size(105, 23);
            this.btnAdatBetoltes.TabIndex = 159;
            this.btnAdatBetoltes.Text = "Adatok feltöltése";
            this.btnAdatBetoltes.UseVisualStyleBackColor = true;
            this.btnAdatBetoltes.Click += new System.EventHandler(this.BtnAdatBetoltes_Click);
            // 
            // dataModif
            // 
            this.dataModif.Location = new System.Drawing.Point(3, 12);
            this.dataModif.Name = "dataModif";
            this.dataModif.Size = new System.Drawing.Size(105, 23);
            this.dataModif.TabIndex = 158;
            this.dataModif.Text = "Adat módosítás";
            this.dataModif.UseVisualStyleBackColor = true;
            this.dataModif.Click += new System.EventHandler(this.DataModif_Click);
            // 
            // dbAddNew
            // 
            this.dbAddNew.Location = new System.Drawing.Point(785, 12);
            this.dbAddNew.Name = "dbAddNew";
            this.dbAddNew.Size = new System.Drawing.Size(105, 23);
            this.dbAddNew.TabIndex = 157;
            this.dbAddNew.Text = "Adatsor hozzáadása";
            this.dbAddNew.UseVisualStyleBackColor = true;
            this.dbAddNew.Click += new System.EventHandler(this.DbAddNew_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gridDatabase);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 44);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(902, 507);
            this.panel3.TabIndex = 3;
            // 
            // gridDatabase
            // 
            this.gridDatabase.AllowUserToAddRows = false;
            this.gridDatabase.AllowUserToDeleteRows = false;
            this.gridDatabase.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gridDatabase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDatabase.Location = new System.Drawing.Point(0, 0);
            this.gridDatabase.MultiSelect = false;
            this.gridDatabase.Name = "gridDatabase";
            this.gridDatabase.Size = new System.Drawing.Size(902, 507);
            this.gridDatabase.TabIndex = 0;
            // 
            // EmulatorHelper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(902, 551);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "EmulatorHelper";
            this.Text = "Emulator";
            this.Load += new System.EventHandler(this.EmulatorHelper_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDatabase)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
