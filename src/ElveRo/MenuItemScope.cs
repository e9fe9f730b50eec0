/*
 * Edits two tables of the LineLayout taken from BelsaVia.Adattar.Instance through two virtual-mode
 * grids. The upper grid shows band limits "tól"/"ig" plus one column per year, served from
 * soronkentiArSavok, which is refilled from karbantartasArSav whenever the year count is
 * refreshed. The lower grid has one row per year and reads and writes raadasi_szorzok by row
 * index. Saving the year count resizes both grids. The bands button collects both grids into a new
 * LineLayout, checks that the bands are contiguous and passes it to ChangeProjectPropertyFile.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElveRo
{
    class MenuItemScope : Form
    {
        /// <summary>
        /// The same object as BelsaVia.Adattar.Instance at construction, so the multiplier grid
        /// edits its raadasi_szorzok list in place.
        /// </summary>
        private readonly LineLayout jelenlegiALK;
        /// <summary>
        /// Key is the row index in dgwQuantityLeft. After a refresh, the ArSav and list in each
        /// value are the same objects as in karbantartasArSav, so cell pushes change them directly.
        /// </summary>
        readonly Dictionary<int, KeyValuePair<ArSav, List<double>>> soronkentiArSavok;
        int garenciaEveSzama;

        private System.ComponentModel.IContainer components = null;
        private GroupBox grpKarbantartas;
        private GroupBox grpRaadas;
        private Panel panelFelso;
        private DataGridView dgwQuantityLeft;
        private DataGridView dgwArsavok;
        private Button btnKarbantartasiArsavMentes;
        private Button btnGarenciaEvekMentes;
        private NumericUpDown numGarenciaEvek;
        private Label lblGarenciaEvek;
        private DataGridViewTextBoxColumn clSzorzo;

        public MenuItemScope()
        {
            soronkentiArSavok = new Dictionary<int, KeyValuePair<ArSav, List<double>>>();
            InitializeComponent();

            jelenlegiALK = BelsaVia.Adattar.Instance;

            dgwArsavok.RowHeadersWidth = 70;

            // In virtual mode the grids store no cell values; the CellValueNeeded and
            // CellValuePushed handlers move every value to and from soronkentiArSavok or
            // raadasi_szorzok.
            dgwQuantityLeft.VirtualMode = true;
            dgwArsavok.VirtualMode = true;

            dgwArsavok.DataError += dgwData_DataError;
            dgwQuantityLeft.DataError += dgwData_DataError;
            dgwArsavok.CellValueNeeded += dgwArsavok_CellValueNeeded;
            dgwArsavok.CellValuePushed += dgwArsavok_CellValuePushed;
            dgwQuantityLeft.CellValueNeeded += dgwQuantityLeft_CellValueNeeded;
            dgwQuantityLeft.CellValuePushed += dgwQuantityLeft_CellValuePushed;
            dgwQuantityLeft.RowsRemoved += dgwQuantityLeft_RowsRemoved;

            // Must run after jelenlegiALK and soronkentiArSavok are set, because it builds the
            // columns and rows and refills the band map.
            GarancialisEvSzamFrissites();
            numGarenciaEvek.Value = garenciaEveSzama;

        }
        /// <summary>
        /// Keeps keys equal to row indices after a deletion: keys before the removed block stay,
        /// keys inside it are dropped, and keys after it shift down by RowCount. Example: removing
        /// 1 row at index 2 from keys 0–4 keeps 0 and 1, drops 2, and renumbers 3 and 4 to 2 and 3.
        /// </summary>
        private void dgwQuantityLeft_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            Dictionary<int, KeyValuePair<ArSav, List<double>>> regi = new Dictionary<int, KeyValuePair<ArSav, List<double>>>(soronkentiArSavok);
            soronkentiArSavok.Clear();
            foreach (KeyValuePair<int, KeyValuePair<ArSav, List<double>>> item in regi)
            {
                if (item.Key < e.RowIndex)
                    soronkentiArSavok.Add(item.Key, item.Value);
                else if (item.Key >= e.RowIndex + e.RowCount)
                    soronkentiArSavok.Add(item.Key - e.RowCount, item.Value);
            }
        }

        private void dgwQuantityLeft_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridViewRow row = dgwQuantityLeft.Rows[e.RowIndex];
            if (row.IsNewRow)
                return;

            string colName = dgwQuantityLeft.Columns[e.ColumnIndex].Name;
            if (colName == "clSavTol")
            {
                soronkentiArSavok[row.Index].Key.Tol = Convert.ToDouble(e.Value);
            }
            else if (colName == "clSavIg")
            {
                soronkentiArSavok[row.Index].Key.Ig = Convert.ToDouble(e.Value);
            }
            else if (colName.Contains("ev"))
            {
                // Year columns are named "ev" plus the year number, so Substring(2) gives that
                // number and order-1 indexes the list; "ev3" writes element 2.
                int order = Convert.ToInt32(colName.Substring(2));
                soronkentiArSavok[row.Index].Value[order-1] = Convert.ToDouble(e.Value);
            }
        }

        private void dgwQuantityLeft_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                DataGridViewRow row = dgwQuantityLeft.Rows[e.RowIndex];
                if (row.IsNewRow)
                {
                    
                    // The new-row placeholder gets an entry the first time it is drawn: a 0–0 band
                    // and ten zeros, matching numGarenciaEvek's maximum of 10. This gives the
                    // lookup below and later pushes an entry to find.
                    if (!soronkentiArSavok.ContainsKey(row.Index))
                    {
                        List<double> newLisr = new List<double>();
                        ArSav newSav = new ArSav{ Tol = 0, Ig = 0 };
                        KeyValuePair<ArSav, List<double>> pair = new KeyValuePair<ArSav, List<double>>(newSav, newLisr);
                        soronkentiArSavok.Add(row.Index, pair);
                        for (int i = 1; i <= 10; i++)
                        {
                            soronkentiArSavok[row.Index].Value.Add(0.0);
                        }
                    }
                    
                }

                string colName = dgwQuantityLeft.Columns[e.ColumnIndex].Name;
                KeyValuePair<ArSav, List<double>> pair1 = soronkentiArSavok[row.Index];
                
                if (colName == "clSavTol")
                {
                    e.Value = pair1.Key.Tol;
                }
                else if (colName == "clSavIg")
                {

                    e.Value = pair1.Key.Ig;
                }
                else if (colName.Contains("ev"))
                {
                    int order = Convert.ToInt32(colName.Substring(2));
                    e.Value = pair1.Value[order-1];
                }
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.AddResourceType(ex.Message);
            }
            
        }

        private void dgwArsavok_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Row index equals list index; FrissitHaviFelso keeps the row count at the stored year
            // count.
            jelenlegiALK.raadasi_szorzok[e.RowIndex] = Convert.ToDouble(e.Value);
        }

        /// <summary>
        /// Értékadás.
        /// </summary>
        private void dgwArsavok_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            e.Value = jelenlegiALK.raadasi_szorzok[e.RowIndex];
        }

        /// <summary>
        /// A rossz típusú adat beírásának eseménykezelője.
        /// </summary>
        private void dgwData_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            BelsaVia.MainWindow.AddResourceType("A rossz típusú adat beírása, csak számok beírása megengedett.");
        }

        private void BtnGarenciaEvekMentes_Click(object sender, EventArgs e)
        {
            try
            {
                // Store and persist the count, then resize both grids; the refresh also reloads
                // the band rows from karbantartasArSav.
                BelsaVia.Adattar.Instance.GarancialisEvekSzama = Convert.ToInt32(numGarenciaEvek.Value);
                BelsaVia.Adattar.ChangeProjectPropertyFile(BelsaVia.Adattar.Instance);
                GarancialisEvSzamFrissites();
            }
            catch (Exception hiba)
            {
                BelsaVia.MainWindow.AddResourceType("Garanciális évek számának beolvasása közben probléma: " + hiba.Message);
            }
        }

        private void GarancialisEvSzamFrissites()
        {
            garenciaEveSzama = BelsaVia.Adattar.Instance.GarancialisEvekSzama;
            FrissitHaviBelso(garenciaEveSzama);
            FrissitHaviFelso(garenciaEveSzama);
        }

        /// <summary>
        /// A ráadási szorzók táblázatában az évenkénti sorok számát igazítja a garanciális évek számához.
        /// </summary>
        private void FrissitHaviFelso(int evekSzama)
        {
            dgwArsavok.Columns["clSzorzo"].ValueType = typeof(double);
            // Adds rows numbered from Count+1 up to evekSzama, then removes trailing rows while
            // more than evekSzama remain. With 3 rows and evekSzama 5 it adds "4. év" and "5. év";
            // with 5 rows and evekSzama 2 it removes rows 5, 4 and 3.
            for (int i = dgwArsavok.Rows.Count + 1; i <= evekSzama; i++)
            {
                DataGridViewRow newRow = new DataGridViewRow();
                newRow.HeaderCell.Value = i + ". év";
                dgwArsavok.Rows.Add(newRow);
            }

            for (int i = dgwArsavok.Rows.Count; i > evekSzama; i--)
            {
                dgwArsavok.Rows.RemoveAt(i - 1);
            }
        }

        /// <summary>
        /// Elvégzi a karbantartási ársávok táblázatában jelenleg található évszám jelölések
        /// Frissítését, ha az ÁLK-ban található garanciális évek száma megváltozik, táblázat-oszlop
        /// Berendelés, vagy elvétele segítségével.
        /// </summary>
        private void FrissitHaviBelso(int evekSzama)
        {
            
            //Oszlop hozzáadáse a ÁLK minden lejegyzett oszlopához.
            if (!dgwQuantityLeft.Columns.Contains("clSavTol"))
            {
                // Added only on the first call; they stay at indices 0 and 1, which the save code
                // reads by position.
                dgwQuantityLeft.Columns.Add("clSavTol", "tól");
                dgwQuantityLeft.Columns.Add("clSavIg", "ig");
              
                
                dgwQuantityLeft.Columns["clSavTol"].ValueType = typeof(int);
                dgwQuantityLeft.Columns["clSavIg"].ValueType = typeof(int);
                
            }
            // Year i sits at column i+1, and the loop starts at the first missing year. With only
            // the two band columns, i starts at 1; with ev1–ev3 present (Count 5), it starts at 4.
            for (int i = dgwQuantityLeft.Columns.Count - 1; i <= evekSzama; i++)
            {
                dgwQuantityLeft.Columns.Add("ev" + i, i + ". év");
                
                dgwQuantityLeft.Columns["ev" + i].ValueType = typeof(double);
            }

            //Oszlop törlése az ÁLK minden lejegyzett oszlopától, ha nem szükséges az adott év.
            for (int i = dgwQuantityLeft.Columns.Count - 2; i > evekSzama; i--)
            {
                // Runs while Count-2, the number of year columns, exceeds evekSzama, removing the
                // last column each time. With ev1–ev5 (Count 7) and evekSzama 3, it removes ev5
                // and then ev4.
                dgwQuantityLeft.Columns.RemoveAt(i + 2 - 1);
            }


            //Megmaradó sorok törlése a nem tárolt adatok helyén. Működés közben ilyen nem alakulhat ki,
            //de így lehet elkerülni, hogy egy sor valamelyik oszlopának törlése után marad használhatatlan tárolási pozíció
            
            dgwQuantityLeft.Rows.Clear();
            // Rows and map are cleared together and refilled one row per karbantartasArSav entry,
            // with each key taken from the index that Rows.Add returns.
            soronkentiArSavok.Clear();

            foreach(KeyValuePair<ArSav, List<double>> item in jelenlegiALK.karbantartasArSav)
            {
                int newRowIdx = dgwQuantityLeft.Rows.Add();
                soronkentiArSavok.Add(newRowIdx, item);
               
            }

        }

        private void BtnKarbantartasiArsavMentes_Click(object sender, EventArgs e)
        {
            try
            {
                //Betöltés és ellenőrzés
                LineLayout tempADA = new LineLayout();
                // ChangeProjectPropertyFile receives this new object only after every cell
                // converts and the bands pass the check.
                tempADA.raadasi_szorzok = new List<double>();
                tempADA.karbantartasArSav = new Dictionary<ArSav, List<double>>();

                // Always ten multipliers: grid rows fill the first positions and the rest are 0,
                // so 3 rows give three grid values followed by seven zeros.
                for (int i = 1; i <= 10; i++)
                {
                    if (dgwArsavok.Rows.Count >= i)
                    {
                        tempADA.raadasi_szorzok.Add(Convert.ToDouble(dgwArsavok[0, i - 1].Value));
                    }
                    else{
                        tempADA.raadasi_szorzok.Add(0);
                    }
                }
                for (int i = 0; i < dgwQuantityLeft.Rows.Count; i++)
                {
                    ArSav newsav = new ArSav { Tol = Convert.ToDouble(dgwQuantityLeft[0, i].Value), Ig = Convert.ToDouble(dgwQuantityLeft[1, i].Value) };
                    // Skipping 0–0 bands also drops the new-row placeholder, whose entry is
                    // created as 0–0.
                    if (newsav.Tol == 0 && newsav.Ig == 0)
                        continue;
                    List<double> ERek = new List<double>();
                    for (int j = 1; j <= 10; j++)
                    {

                        // Columns.Count-2 is the number of year columns; year j is read from
                        // column j+1 and later years are 0, so every band gets exactly ten values.
                        if (dgwQuantityLeft.Columns.Count-2 >= j)
                        {
                            ERek.Add(Convert.ToDouble(dgwQuantityLeft[j+1, i].Value));
                        }
                        else
                        {
                            ERek.Add(0);
                        }
                    }
                    tempADA.karbantartasArSav.Add(newsav, ERek);
                }
                //Rövid ellenőrzés
                if (!ArSavokEllenorzese(new List<ArSav>(tempADA.karbantartasArSav.Keys)))
                {
                    // Reached when the sorted bands leave a gap or overlap; nothing is saved.
                    BelsaVia.MainWindow.AddResourceType("Nem összefüggő ÁLK már levásárolt sorából.");
                    return;
                }
                BelsaVia.Adattar.ChangeProjectPropertyFile(tempADA);
            }
            catch (FormatException)
            {
                BelsaVia.MainWindow.AddResourceType("Egy tartalat konvertálás közben probléma adódott. Ellenőrizze az adatokat: \"tól\", \"ig\" értékek egész számok legyenek, \"évek\" oszlop tartalmazzon egészt és üres is lehet");
                return;
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.AddResourceType("Váratlan hiba történt mentés közben: "+ex.Message);
                return;
            }
            BelsaVia.MainWindow.KazettaFrissites("Mentés végrehajtva");
           

        }
        /// <summary>
        /// Sorts with ArSav's own comparison, then requires each band after the first to start
        /// exactly one above the previous Ig. An empty list passes. Example: 1–10 followed by 11–20
        /// passes, while 1–10 followed by 12–20 fails because 10+1 is not 12.
        /// </summary>
        private bool ArSavokEllenorzese(List<ArSav> arsorok)
        {
            if(arsorok.Count < 1)
            {
                return true;
            }
            arsorok.Sort();
            ArSav jelenlegi = arsorok[0];
            foreach (ArSav item in arsorok)
            {
                // The reference comparison skips only the first element, which jelenlegi starts
                // as.
                if ((object)item != (object)jelenlegi)
                {
                    if(jelenlegi.Ig + 1 != item.Tol)
                    {
                        return false;
                    }
                    jelenlegi = item;
                }
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            grpKarbantartas = new GroupBox();
            dgwQuantityLeft = new DataGridView();
            grpRaadas = new GroupBox();
            dgwArsavok = new DataGridView();
            clSzorzo = new DataGridViewTextBoxColumn();
            panelFelso = new Panel();
            btnKarbantartasiArsavMentes = new Button();
            btnGarenciaEvekMentes = new Button();
            numGarenciaEvek = new NumericUpDown();
            lblGarenciaEvek = new Label();
            grpKarbantartas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgwQuantityLeft).BeginInit();
            grpRaadas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgwArsavok).BeginInit();
            panelFelso.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numGarenciaEvek).BeginInit();
            SuspendLayout();
            // 
            // grpKarbantartas
            // 
            grpKarbantartas.Controls.Add(dgwQuantityLeft);
            grpKarbantartas.Dock = DockStyle.Fill;
            grpKarbantartas.Location = new System.Drawing.Point(0, 50);
            grpKarbantartas.Name = "grpKarbantartas";
            grpKarbantartas.Size = new System.Drawing.Size(760, 168);
            grpKarbantartas.TabIndex = 0;
            grpKarbantartas.TabStop = false;
            grpKarbantartas.Text = "Karbantartási ársávok";
            // 
            // dgwQuantityLeft
            // 
            dgwQuantityLeft.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgwQuantityLeft.Dock = DockStyle.Fill;
            dgwQuantityLeft.Location = new System.Drawing.Point(3, 16);
            dgwQuantityLeft.Name = "dgwQuantityLeft";
            dgwQuantityLeft.Size = new System.Drawing.Size(754, 149);
            dgwQuantityLeft.TabIndex = 0;
            // 
            // grpRaadas
            // 
            grpRaadas.Controls.Add(dgwArsavok);
            grpRaadas.Dock = DockStyle.Bottom;
            grpRaadas.Location = new System.Drawing.Point(0, 218);
            grpRaadas.Name = "grpRaadas";
            grpRaadas.Size = new System.Drawing.Size(760, 256);
            grpRaadas.TabIndex = 1;
            grpRaadas.TabStop = false;
            grpRaadas.Text = "Ráadási szorzók";
            // 
            // dgwArsavok
            // 
            dgwArsavok.AllowUserToAddRows = false;
            dgwArsavok.AllowUserToDeleteRows = false;
            dgwArsavok.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgwArsavok.Columns.AddRange(new DataGridViewColumn[] { clSzorzo });
            dgwArsavok.Dock = DockStyle.Fill;
            dgwArsavok.Location = new System.Drawing.Point(3, 16);
            dgwArsavok.Name = "dgwArsavok";
            dgwArsavok.Size = new System.Drawing.Size(754, 237);
            dgwArsavok.TabIndex = 0;
            // 
            // clSzorzo
            // 
            clSzorzo.HeaderText = "Szorzó";
            clSzorzo.Name = "clSzorzo";
            // 
            // panelFelso
            // 
            panelFelso.Controls.Add(btnKarbantartasiArsavMentes);
            panelFelso.Controls.Add(btnGarenciaEvekMentes);
            panelFelso.Controls.Add(numGarenciaEvek);
            panelFelso.Controls.Add(lblGarenciaEvek);
            panelFelso.Dock = DockStyle.Top;
            panelFelso.Location = new System.Drawing.Point(0, 0);
            panelFelso.Name = "panelFelso";
            panelFelso.Size = new System.Drawing.Size(760, 50);
            panelFelso.TabIndex = 2;
            // 
            // btnKarbantartasiArsavMentes
            // 
            btnKarbantartasiArsavMentes.Location = new System.Drawing.Point(673, 12);
            btnKarbantartasiArsavMentes.Name = "btnKarbantartasiArsavMentes";
            btnKarbantartasiArsavMentes.Size = new System.Drawing.Size(75, 23);
            btnKarbantartasiArsavMentes.TabIndex = 3;
            btnKarbantartasiArsavMentes.Text = "Mentés";
            btnKarbantartasiArsavMentes.UseVisualStyleBackColor = true;
            btnKarbantartasiArsavMentes.Click += BtnKarbantartasiArsavMentes_Click;
            // 
            // btnGarenciaEvekMentes
            // 
            btnGarenciaEvekMentes.Location = new System.Drawing.Point(202, 12);
            btnGarenciaEvekMentes.Name = "btnGarenciaEvekMentes";
            btnGarenciaEvekMentes.Size = new System.Drawing.Size(140, 23);
            btnGarenciaEvekMentes.TabIndex = 2;
            btnGarenciaEvekMentes.Text = "Garanciális évek mentése";
            btnGarenciaEvekMentes.UseVisualStyleBackColor = true;
            btnGarenciaEvekMentes.Click += BtnGarenciaEvekMentes_Click;
            // 
            // numGarenciaEvek
            // 
            numGarenciaEvek.Location = new System.Drawing.Point(148, 15);
            numGarenciaEvek.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numGarenciaEvek.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numGarenciaEvek.Name = "numGarenciaEvek";
            numGarenciaEvek.Size = new System.Drawing.Size(48, 20);
            numGarenciaEvek.TabIndex = 1;
            numGarenciaEvek.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblGarenciaEvek
            // 
            lblGarenciaEvek.AutoSize = true;
            lblGarenciaEvek.Location = new System.Drawing.Point(12, 17);
            lblGarenciaEvek.Name = "lblGarenciaEvek";
            lblGarenciaEvek.Size = new System.Drawing.Size(117, 13);
            lblGarenciaEvek.TabIndex = 0;
            lblGarenciaEvek.Text = "Garanciális évek száma:";
            // 
            // MenuItemScope
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(760, 474);
            Controls.Add(grpKarbantartas);
            Controls.Add(panelFelso);
            Controls.Add(grpRaadas);
            Name = "MenuItemScope";
            Text = "Karbantartási díjak";
            grpKarbantartas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgwQuantityLeft).EndInit();
            grpRaadas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgwArsavok).EndInit();
            panelFelso.ResumeLayout(false);
            panelFelso.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numGarenciaEvek).EndInit();
            ResumeLayout(false);
        }
    }
}
