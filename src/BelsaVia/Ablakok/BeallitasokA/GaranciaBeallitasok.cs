/*
 * Edits two tables of Garancia settings in virtual-mode grids: a banded one, each row an ArSav
 * range (Tol to Ig) with one value per year, and a percentage one with a row per year. initDgws
 * sizes both to the stored year count and reloads the bands from Adattar.GaranciaBeallitasok. The
 * banded grid keeps no data: mapping ties each row index to a band and its year values, the value
 * handlers read and write it, and RowsRemoved keeps its keys in line. Saving reads every cell,
 * pads both tables to ten years, checks that the bands meet without gaps, and hands a new Garancia
 * to Adattar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.BeallitasokA
{
    class GaranciaBeallitasok : Form
    {
        /// <summary>
        /// Loaded once in the constructor. The percentage grid reads and writes g.SzazalekosAr by
        /// row index, and initDgwSavosAr copies the entries of g.SavosAr into mapping.
        /// </summary>
        private readonly Garancia g;
        /// <summary>
        /// The year count last read by initDgws. It sets how many year columns and percentage rows
        /// exist.
        /// </summary>
        private int kezelendoEvek;
        private IContainer components;
        private GroupBox gpSavosGarancia;
        private GroupBox gpSzazalekosGarancia;
        private Panel panel1;
        private DataGridView dgwSavosGarancia;
        private DataGridView dgwSzazalekosGarancia;
        private Button btnMentes;
        private Button btnKezelendoEvekMentese;
        private NumericUpDown nudEvekSzama;
        private Label lblGaranciaEvek;
        private DataGridViewTextBoxColumn Szazalek;
        /// <summary>
        /// Maps a banded-grid row index to that row's band and year values. Entries taken from
        /// g.SavosAr share its ArSav objects and lists, so grid edits reach g. ArSav must be a
        /// class, because Tol is assigned through the Key property. Each list is indexed by year
        /// minus one.
        /// </summary>
        private readonly Dictionary<int, KeyValuePair<ArSav, List<double>>> mapping = new Dictionary<int, KeyValuePair<ArSav, List<double>>>();

        public GaranciaBeallitasok()
        {
            // The controls must exist before the grids are configured below.
            InitializeComponent();
            // g must be set before initDgws, because initDgwSavosAr enumerates g.SavosAr.
            g = Adattar.GaranciaBeallitasok;

            dgwSzazalekosGarancia.RowHeadersWidth = 70;
            // In virtual mode the grids hold no cell data. Every read goes through CellValueNeeded
            // and every edit through CellValuePushed, which are wired below.
            dgwSavosGarancia.VirtualMode = true;
            dgwSzazalekosGarancia.VirtualMode = true;
            // Both grids share one DataError handler. It fires when typed text can't be converted
            // to the column's ValueType.
            dgwSzazalekosGarancia.DataError += new DataGridViewDataErrorEventHandler(dgwSzazalekosGarancia_DataError);
            dgwSavosGarancia.DataError += new DataGridViewDataErrorEventHandler(dgwSzazalekosGarancia_DataError);
            dgwSzazalekosGarancia.CellValueNeeded += new DataGridViewCellValueEventHandler(dgwSzazalekosGarancia_CellValueNeeded);
            dgwSzazalekosGarancia.CellValuePushed += new DataGridViewCellValueEventHandler(dgwSzazalekosGarancia_CellValuePushed);
            dgwSavosGarancia.CellValueNeeded += new DataGridViewCellValueEventHandler(dgwSavosGarancia_CellValueNeeded);
            dgwSavosGarancia.CellValuePushed += new DataGridViewCellValueEventHandler(dgwSavosGarancia_CellValuePushed);
            dgwSavosGarancia.RowsRemoved += new DataGridViewRowsRemovedEventHandler(dgwSavosGarancia_RowsRemoved);

            initDgws();
            // This runs after initDgws, which loads kezelendoEvek. NumericUpDown throws if the
            // stored count lies outside its 1–10 range.
            nudEvekSzama.Value = kezelendoEvek;
        }

        private void dgwSavosGarancia_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridViewRow row = dgwSavosGarancia.Rows[e.RowIndex];
            // Values pushed for the placeholder new row are ignored.
            if (row.IsNewRow) return;

            // The column name picks the target. ArTol and ArIg set the band bounds, and a name
            // such as "ev3" gives 3 from Substring(2), which writes list slot 2.
            string key = dgwSavosGarancia.Columns[e.ColumnIndex].Name;

            switch (key)
            {
                case "ArTol":
                    mapping[row.Index].Key.Tol = Convert.ToDouble(e.Value);
                    break;
                case "ArIg":
                    mapping[row.Index].Key.Ig = Convert.ToDouble(e.Value);
                    break;
                default:
                    if (key.Contains("ev"))
                    {
                        int targetIndex = Convert.ToInt32(key.Substring(2));
                        mapping[row.Index].Value[targetIndex - 1] = Convert.ToDouble(e.Value);
                    }
                    break;
            }
        }

        private void dgwSavosGarancia_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                DataGridViewRow row = dgwSavosGarancia.Rows[e.RowIndex];

                // Mono asks no value of the new row, so the entry may first be missed once the
                // row is committed.
                if (!mapping.ContainsKey(row.Index))
                {
                    List<double> evValues = new List<double>();
                    ArSav ars = new ArSav() { Tol = 0, Ig = 0 };
                    KeyValuePair<ArSav, List<double>> toMap = new KeyValuePair<ArSav, List<double>>(ars, evValues);
                    mapping.Add(row.Index, toMap);

                    // A new row gets ten slots whatever the current year count, because the year
                    // selector allows up to ten and save reads up to ten values.
                    for (int i = 1; i <= 10; i++)
                    {
                        mapping[row.Index].Value.Add(0);
                    }
                }

                // This uses the same column-name dispatch as CellValuePushed, so "ev3" reads list
                // slot 2.
                string key = dgwSavosGarancia.Columns[e.ColumnIndex].Name;
                KeyValuePair<ArSav, List<double>> value = mapping[row.Index];

                switch (key)
                {
                    case "ArTol":
                        e.Value = value.Key.Tol;
                        break;
                    case "ArIg":
                        e.Value = value.Key.Ig;
                        break;
                    default:
                        if (key.Contains("ev"))
                        {
                            int targetIndex = Convert.ToInt32(key.Substring(2));
                            e.Value = value.Value[targetIndex - 1];
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported through MainWindow.HibaUzenet and are not thrown out of the
                // grid event.
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// Drops the entries of removed rows and shifts later keys down, so keys stay equal to row
        /// indexes.
        /// </summary>
        private void dgwSavosGarancia_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Example: with keys 0–4 and one row removed at 1, key 0 stays, key 1 is dropped, and
            // keys 2–4 become 1–3. The result is built in a separate dictionary because mapping
            // can't be changed while it is being enumerated.
            var rekeyed = new Dictionary<int, KeyValuePair<ArSav, List<double>>>();
            foreach (var entry in mapping)
            {
                if (entry.Key < e.RowIndex)
                {
                    rekeyed.Add(entry.Key, entry.Value);
                }
                else if (entry.Key >= e.RowIndex + e.RowCount)
                {
                    rekeyed.Add(entry.Key - e.RowCount, entry.Value);
                }
            }
            mapping.Clear();
            foreach (var entry in rekeyed)
            {
                mapping.Add(entry.Key, entry.Value);
            }
        }

        private void dgwSzazalekosGarancia_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Row i is year i+1, and users can't add or delete rows, so row indexes map straight
            // onto the list. g.SzazalekosAr needs an entry for every row, or the indexer throws.
            g.SzazalekosAr[e.RowIndex] = Convert.ToDouble(e.Value);
        }

        private void dgwSzazalekosGarancia_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // This has the same precondition as the push handler: every row index must exist in
            // g.SzazalekosAr.
            e.Value = g.SzazalekosAr[e.RowIndex];
        }

        private void dgwSzazalekosGarancia_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MainWindow.HibaUzenet("A cella értéke csak szám lehet. Egy helyes érték pl.: 12,3");
        }

        private void btnKezelendoEvekMentese_Click(object sender, EventArgs e)
        {
            try
            {
                // The selector's Minimum and Maximum keep this value within 1–10.
                Adattar.UzletAdatok.GarancialisEvekSzama = Convert.ToInt32(nudEvekSzama.Value);
                Adattar.SaveUzletAdatok(Adattar.UzletAdatok);
                // Both grids are rebuilt to the new count. Banded rows are reloaded from
                // g.SavosAr, so rows that exist only in mapping are not kept.
                initDgws();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Az évek mentése sikertelen!\n" + ex.Message);
            }
        }

        private void initDgws()
        {
            // The count comes from the stored settings, not from the selector, so the grids follow
            // the saved value.
            kezelendoEvek = Adattar.UzletAdatok.GarancialisEvekSzama;
            initDgwSavosAr(kezelendoEvek);
            initDgwSzazalekosAr(kezelendoEvek);
        }

        private void initDgwSzazalekosAr(int kezelendoEvek)
        {
            dgwSzazalekosGarancia.Columns["Szazalek"].ValueType = typeof(double);
            // Only missing rows are added. With 3 rows and 5 years, i runs 4 and 5, adding rows
            // headed "4. év" and "5. év".
            for (int i = dgwSzazalekosGarancia.Rows.Count + 1; i <= kezelendoEvek; i++)
            {
                var row = new DataGridViewRow();
                row.HeaderCell.Value = i + ". év";
                dgwSzazalekosGarancia.Rows.Add(row);
            }

            // Rows are then trimmed from the end. With 5 rows and 3 years, the rows at index 4 and
            // 3 are removed. On any call at most one of the two loops does work.
            for (int i = dgwSzazalekosGarancia.Rows.Count; i > kezelendoEvek; i--)
            {
                dgwSzazalekosGarancia.Rows.RemoveAt(i - 1);
            }
        }

        private void initDgwSavosAr(int kezelendoEvek)
        {
            // itt 2 hozzáadás van.
            if (!dgwSavosGarancia.Columns.Contains("ArTol"))
            {
                // The two bound columns are created once. Later calls find them and leave them at
                // indexes 0 and 1.
                dgwSavosGarancia.Columns.Add("ArTol", "Ársáv kezdő érték");
                dgwSavosGarancia.Columns.Add("ArIg", "Ársáv -ig");
                // Because the ValueType is int, typed bounds must parse as integers or DataError
                // fires, though they are stored as double.
                dgwSavosGarancia.Columns["ArTol"].ValueType = typeof(int);
                dgwSavosGarancia.Columns["ArIg"].ValueType = typeof(int);
            }
            // innentől a 10 évből annyit hozzáadok amire szükségem van.
            for (int i = dgwSavosGarancia.Columns.Count - 1; i <= kezelendoEvek; i++)
            {
                // Year columns start at Columns.Count - 1. With only the two bound columns the
                // first one is "ev1". With ev1–ev3 present and 5 years, the loop adds ev4 and ev5.
                dgwSavosGarancia.Columns.Add("ev" + i, i + ". év");
                dgwSavosGarancia.Columns["ev" + i].ValueType = typeof(double);
            }

            // innentől pedig a feleslegeset eltávolítom
            // a for loop alsó határa (dgwSavosGarancia.Columns.Count - 2 > kezelendoEvek)
            // miatt a 2 adminisztratív oszlop nem kerül törlésre.
            for (int i = dgwSavosGarancia.Columns.Count - 2; i > kezelendoEvek; i--)
            {
                // Each pass removes the last year column. With ev1–ev5 and 3 years, i=5 removes
                // index 6 (ev5), then i=4 removes index 5 (ev4).
                dgwSavosGarancia.Columns.RemoveAt(i + 2 - 1);
            }

            // a sorokat egyszerűen kitörlöm ....
            dgwSavosGarancia.Rows.Clear();
            // mapping is cleared together with the rows, so its keys restart at 0 and match the
            // indexes Rows.Add returns.
            mapping.Clear();
            // ... és újra hozzáadom az adatokat a Garancia osztályból
            foreach (var item in g.SavosAr)
            {
                var rowIndex = dgwSavosGarancia.Rows.Add();
                mapping.Add(rowIndex, item);
            }
        }

        /// <summary>
        /// Garancia beállítások mentése.
        /// </summary>
        private void btnMentes_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh Garancia is built from the grid contents. g is not replaced here.
                Garancia gar = new Garancia
                {
                    SzazalekosAr = new List<double>(),
                    SavosAr = new Dictionary<ArSav, List<double>>()
                };

                // SzazalekosAr always gets ten entries, and years beyond the grid's rows are
                // filled with 0.
                for (int i = 1; i <= 10; i++)
                {
                    if (dgwSzazalekosGarancia.Rows.Count >= i)
                    {
                        // In virtual mode, reading Value raises CellValueNeeded, so this returns
                        // what g.SzazalekosAr holds.
                        gar.SzazalekosAr.Add(Convert.ToDouble(dgwSzazalekosGarancia[0, i - 1].Value));
                    }
                    else
                    {
                        gar.SzazalekosAr.Add(0);
                    }
                }

                // Rows.Count includes the placeholder new row. Its bounds read as 0, so like any
                // row with both bounds 0 it is skipped below.
                for (int i = 0; i < dgwSavosGarancia.Rows.Count; i++)
                {
                    ArSav ars = new ArSav() { Tol = Convert.ToDouble(dgwSavosGarancia[0, i].Value), Ig = Convert.ToDouble(dgwSavosGarancia[1, i].Value) };
                    if (ars.Tol != 0 || ars.Ig != 0)
                    {
                        List<double> evek = new List<double>();
                        for (int j = 1; j <= 10; j++)
                        {
                            // Columns.Count - 2 is the number of year columns. Year j sits at
                            // column j + 1, so year 1 is at index 2.
                            if (dgwSavosGarancia.Columns.Count - 2 >= j)
                            {
                                evek.Add(Convert.ToDouble(dgwSavosGarancia[j + 1, i].Value));
                            }
                            else
                            {
                                evek.Add(0);
                            }
                        }
                        gar.SavosAr.Add(ars, evek);
                    }
                }

                // The check runs on a copy of the keys, because checkArSavok sorts the list it is
                // given.
                if (!checkArSavok(new List<ArSav>(gar.SavosAr.Keys)))
                {
                    MainWindow.HibaUzenet("A sávos garancia sáv értékei nem megfelelően vannak beállítva! A sáv felső határa és a következő sáv alsó határa között nem maradhat ki érték!");
                    return;
                }

                Adattar.do_saveGaranciaBeallitasok(gar);
            }
            catch (FormatException)
            {
                MainWindow.HibaUzenet("A táblázatok értékei nem megfelelőek! Ellenőrizze, hogy mindenhol számok szerepeljenek! Pl.: 12,3");
                return;
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A garancia mentése sikertelen!\n" + ex.Message);
                return;
            }
            // This is reached only when no catch has returned.
            MainWindow.Sikerult("A garancia beállításokat sikeresen elmentettük!");
        }

        /// <summary>
        /// Ha az előző sáv -ig értéke 10 akkor a következő sáv kezdő értléke 11 kell legyen.
        /// </summary>
        private bool checkArSavok(List<ArSav> savok)
        {
            if (savok.Count < 1)
            {
                return true;
            }

            // Sorting uses ArSav's own comparison. If ArSav is not comparable, List.Sort throws
            // InvalidOperationException.
            savok.Sort();
            ArSav prev = savok[0];

            foreach (var item in savok)
            {
                // The first item only serves as the starting point.
                if (ReferenceEquals(item, prev))
                {
                    continue;
                }
                else
                {
                    // Example: 0–10 then 11–20 passes. 0–10 then 12–20 fails, and so does an
                    // overlap such as 0–10 then 5–20. The comparison on doubles is exact, so a
                    // band ending at 10.5 needs the next one to start at 11.5.
                    if (prev.Ig + 1 != item.Tol)
                    {
                        return false;
                    }
                    else
                    {
                        prev = item;
                        continue;
                    }
                }
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The banded grid fills the space between the top panel, which holds
        /// the year selector and buttons, and the bottom percentage box. The percentage grid
        /// forbids adding and deleting rows, so its row count follows only the year count. The
        /// selector is limited to 1–10.
        /// </summary>
        private void InitializeComponent()
        {
            gpSavosGarancia = new GroupBox();
            dgwSavosGarancia = new DataGridView();
            gpSzazalekosGarancia = new GroupBox();
            dgwSzazalekosGarancia = new DataGridView();
            Szazalek = new DataGridViewTextBoxColumn();
            panel1 = new Panel();
            btnMentes = new Button();
            btnKezelendoEvekMentese = new Button();
            nudEvekSzama = new NumericUpDown();
            lblGaranciaEvek = new Label();
            gpSavosGarancia.SuspendLayout();
            ((ISupportInitialize)dgwSavosGarancia).BeginInit();
            gpSzazalekosGarancia.SuspendLayout();
            ((ISupportInitialize)dgwSzazalekosGarancia).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)nudEvekSzama).BeginInit();
            SuspendLayout();
            // 
            // gpSavosGarancia
            // 
            gpSavosGarancia.Controls.Add(dgwSavosGarancia);
            gpSavosGarancia.Dock = DockStyle.Fill;
            gpSavosGarancia.Location = new Point(0, 50);
            gpSavosGarancia.Name = "gpSavosGarancia";
            gpSavosGarancia.Size = new Size(760, 168);
            gpSavosGarancia.TabIndex = 0;
            gpSavosGarancia.TabStop = false;
            gpSavosGarancia.Text = "Érték szerinti garancia beállítások";
            // 
            // dgwSavosGarancia
            // 
            dgwSavosGarancia.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgwSavosGarancia.Dock = DockStyle.Fill;
            dgwSavosGarancia.Location = new Point(3, 16);
            dgwSavosGarancia.Name = "dgwSavosGarancia";
            dgwSavosGarancia.Size = new Size(754, 149);
            dgwSavosGarancia.TabIndex = 0;
            // 
            // gpSzazalekosGarancia
            // 
            gpSzazalekosGarancia.Controls.Add(dgwSzazalekosGarancia);
            gpSzazalekosGarancia.Dock = DockStyle.Bottom;
            gpSzazalekosGarancia.Location = new Point(0, 218);
            gpSzazalekosGarancia.Name = "gpSzazalekosGarancia";
            gpSzazalekosGarancia.Size = new Size(760, 256);
            gpSzazalekosGarancia.TabIndex = 1;
            gpSzazalekosGarancia.TabStop = false;
            gpSzazalekosGarancia.Text = "Százalékos garancia beállítások";
            // 
            // dgwSzazalekosGarancia
            // 
            dgwSzazalekosGarancia.AllowUserToAddRows = false;
            dgwSzazalekosGarancia.AllowUserToDeleteRows = false;
            dgwSzazalekosGarancia.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgwSzazalekosGarancia.Columns.AddRange(new DataGridViewColumn[] { Szazalek });
            dgwSzazalekosGarancia.Dock = DockStyle.Fill;
            dgwSzazalekosGarancia.Location = new Point(3, 16);
            dgwSzazalekosGarancia.Name = "dgwSzazalekosGarancia";
            dgwSzazalekosGarancia.Size = new Size(754, 237);
            dgwSzazalekosGarancia.TabIndex = 0;
            // 
            // Szazalek
            // 
            Szazalek.HeaderText = "Százalék";
            Szazalek.Name = "Szazalek";
            // 
            // panel1
            // 
            panel1.Controls.Add(btnMentes);
            panel1.Controls.Add(btnKezelendoEvekMentese);
            panel1.Controls.Add(nudEvekSzama);
            panel1.Controls.Add(lblGaranciaEvek);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(760, 50);
            panel1.TabIndex = 2;
            // 
            // btnMentes
            // 
            btnMentes.Location = new Point(673, 12);
            btnMentes.Name = "btnMentes";
            btnMentes.Size = new Size(75, 23);
            btnMentes.TabIndex = 3;
            btnMentes.Text = "Mentés";
            btnMentes.UseVisualStyleBackColor = true;
            btnMentes.Click += new EventHandler(btnMentes_Click);
            // 
            // btnKezelendoEvekMentese
            // 
            btnKezelendoEvekMentese.Location = new Point(202, 12);
            btnKezelendoEvekMentese.Name = "btnKezelendoEvekMentese";
            btnKezelendoEvekMentese.Size = new Size(140, 23);
            btnKezelendoEvekMentese.TabIndex = 2;
            btnKezelendoEvekMentese.Text = "Kezelendő évek mentése";
            btnKezelendoEvekMentese.UseVisualStyleBackColor = true;
            btnKezelendoEvekMentese.Click += new EventHandler(btnKezelendoEvekMentese_Click);
            // 
            // nudEvekSzama
            // 
            nudEvekSzama.Location = new Point(148, 15);
            nudEvekSzama.Maximum = 10;
            nudEvekSzama.Minimum = 1;
            nudEvekSzama.Name = "nudEvekSzama";
            nudEvekSzama.Size = new Size(48, 20);
            nudEvekSzama.TabIndex = 1;
            nudEvekSzama.Value = 1;
            // 
            // lblGaranciaEvek
            // 
            lblGaranciaEvek.AutoSize = true;
            lblGaranciaEvek.Location = new Point(12, 17);
            lblGaranciaEvek.Name = "lblGaranciaEvek";
            lblGaranciaEvek.Size = new Size(117, 13);
            lblGaranciaEvek.TabIndex = 0;
            lblGaranciaEvek.Text = "Kezelendő évek száma";
            // 
            // GaranciaBeallitasok
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(760, 474);
            Controls.Add(gpSavosGarancia);
            Controls.Add(panel1);
            Controls.Add(gpSzazalekosGarancia);
            Name = "GaranciaBeallitasok";
            Text = "Garancia beállítások";
            gpSavosGarancia.ResumeLayout(false);
            ((ISupportInitialize)dgwSavosGarancia).EndInit();
            gpSzazalekosGarancia.ResumeLayout(false);
            ((ISupportInitialize)dgwSzazalekosGarancia).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)nudEvekSzama).EndInit();
            ResumeLayout(false);
        }
    }
}
