/*
 * Builds the item list of a worksheet in a grid and writes it back to the worksheet on save. The
 * constructor copies any existing items into the grid. Picking a product and entering a quantity
 * adds a row, or raises the quantity of the row with the same article number. A dictionary from
 * grid row index to product runs alongside the grid, so adding and deleting rows must keep its
 * keys equal to the row indices. Saving clears the worksheet's items, refills them row by row from
 * the grid and the dictionary, then stores the worksheet through Adattar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.Termekek;

namespace BelsaVia.Ablakok.SzervizNS
{
    /// <summary>
    /// Tételek feltöltése a létrehozás során.
    /// </summary>
    public class MunkalapKesziteseTetelekFeltoltese : Form
    {
        //az első mezőnek adja vissza a dgw sorszámát, másiknak pedig a termék referenciáját
        //módosításánál fog csak használni
        private readonly Dictionary<int, Termek> dicsTermekDgw = new Dictionary<int, Termek>();
        private readonly Munkalap munkalap;
        private Termek kivalasztottTermek;
        private bool modosit;

        public MunkalapKesziteseTetelekFeltoltese(Munkalap munkalap)
        {
            InitializeComponent();
            this.munkalap = munkalap;
            if (munkalap.Tetelek.Count > 0)
            {
                modosit = true;
                foreach (var termek in munkalap.Tetelek)
                {
                    // Tetelek maps product to quantity, so Value is the quantity and Key the
                    // product; items sharing an article number end up merged into one row.
                    addTermekToTetelek(termek.Value, termek.Key);
                }
            }
        }

        private void btnMegse_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnTetelHozzaadasa_Click(object sender, EventArgs e)
        {
            termekekKivalasztasa f = new termekekKivalasztasa(false);
            // The previous selection stays unless the selector closes with OK; focus moves to the
            // quantity box either way.
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                kivalasztottTermek = f.selectedTermek;
                lblTermek.Text = kivalasztottTermek.Megnevezes;
            }

            txbMennyiseg.Focus();
        }

        private void btnHozzaad_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txbMennyiseg.Text))
            {
                MainWindow.HibaUzenet("A mennyiség mező kitöltése kötelező!");
                return;
            }

            if (kivalasztottTermek == null)
            {
                MainWindow.HibaUzenet("Válasszon ki terméket vagy szolgáltatást!");
                return;
            }

            try
            {
                var mennyiseg = Convert.ToDouble(txbMennyiseg.Text);
                addTermekToTetelek(mennyiseg, kivalasztottTermek);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A tétel felvétele nem sikerült!\n" + ex.Message);
            }
        }

        private void addTermekToTetelek(double mennyiseg, Termek termek)
        {
            var vanEmarIlyentermek = false;
            // Rows are matched by article number text; a match adds to its quantity (2 in the grid
            // plus 3 gives 5), and the dictionary keeps the product first stored for that row.
            for (var i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i].Cells["Cikkszam"].Value.ToString() == termek.Cikkszam)
                {
                    vanEmarIlyentermek = true;

                    var mennyisegListban = Convert.ToDouble(dataGridView1.Rows[i].Cells["Mennyiseg"].Value);
                    mennyisegListban += mennyiseg;
                    dataGridView1.Rows[i].Cells["Mennyiseg"].Value = mennyisegListban;
                }
            }

            if (!vanEmarIlyentermek)
            {
                // Rows.Add returns the new row's index, which becomes the dictionary key; rows are
                // only appended here, so keys stay 0..Count-1.
                var rowId = dataGridView1.Rows.Add(termek.Cikkszam, termek.Megnevezes, mennyiseg, termek.MennyisegiEgyseg);
                dicsTermekDgw.Add(rowId, termek);
            }
        }

        private void txbMennyiseg_TextChanged(object sender, EventArgs e)
        {
            txbMennyiseg.Text = MainWindow.JustDoublePositive(txbMennyiseg.Text);
        }

        private void btnTorol_Click(object sender, EventArgs e)
        {
            var rowid = MainWindow.GetSelectedRowId(dataGridView1);
            if (rowid >= 0)
            {
                dataGridView1.Rows.RemoveAt(rowid);
                dicsTermekDgw.Remove(rowid);
                // Removing a grid row shifts later rows up, so each later entry moves down one
                // key: with rows 0, 1, 2 and row 1 deleted, key 1 is dropped, key 2's product
                // moves to key 1 and key 2 is removed. The loop stops at the first missing key.
                for (var i = rowid; dicsTermekDgw.ContainsKey(i + 1); i++)
                {
                    dicsTermekDgw[i] = dicsTermekDgw[i + 1];
                    dicsTermekDgw.Remove(i + 1);
                }
            }
        }

        private void btnMunkalapAdatainakModositasa_Click(object sender, EventArgs e)
        {
            MunkalapKeszitese f = new MunkalapKeszitese(munkalap);
            f.ShowDialog();
        }

        private void btnLezar_Click(object sender, EventArgs e)
        {
            // An empty list is refused, so a save never leaves the worksheet with no items.
            if (dataGridView1.Rows.Count <= 0)
            {
                MainWindow.HibaUzenet("Vegyen fel tételet a listára lezárás előtt!");
                return;
            }

            // Items are rebuilt from scratch, so rows deleted in the grid disappear; this relies
            // on every row index having a dictionary entry.
            munkalap.Tetelek.Clear();
            for (var i = 0; i < dataGridView1.RowCount; i++)
            {
                munkalap.Tetelek.Add(dicsTermekDgw[i],
                    Convert.ToDouble(dataGridView1.Rows[i].Cells["Mennyiseg"].Value));
            }

            try
            {
                // The form closes only if storing succeeds; otherwise the message is shown and the
                // list stays open.
                Adattar.ModifyMunkalap(munkalap);
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        #region DESIGNER

        private IContainer components;
        private Button btnTetelHozzaadasa;
        private Button btnLezar;
        private Panel panel1;
        private Button btnMegse;
        private DataGridView dataGridView1;
        private Label lblTermek;
        private Button btnHozzaad;
        private TextBox txbMennyiseg;
        private Label lblMennyiseg;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn Cikkszam;
        private DataGridViewTextBoxColumn Termek;
        private DataGridViewTextBoxColumn Mennyiseg;
        private DataGridViewTextBoxColumn MennyisegiEgyseg;
        private Button btnTorol;
        private Button btnMunkalapAdatainakModositasa;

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
            btnTetelHozzaadasa = new Button();
            btnLezar = new Button();
            panel1 = new Panel();
            btnMunkalapAdatainakModositasa = new Button();
            btnTorol = new Button();
            lblTermek = new Label();
            btnHozzaad = new Button();
            txbMennyiseg = new TextBox();
            lblMennyiseg = new Label();
            btnMegse = new Button();
            dataGridView1 = new DataGridView();
            Cikkszam = new DataGridViewTextBoxColumn();
            Termek = new DataGridViewTextBoxColumn();
            Mennyiseg = new DataGridViewTextBoxColumn();
            MennyisegiEgyseg = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            panel1.SuspendLayout();
            ((ISupportInitialize) dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // btnTetelHozzaadasa
            // 
            btnTetelHozzaadasa.Location = new Point(14, 14);
            btnTetelHozzaadasa.Name = "btnTetelHozzaadasa";
            btnTetelHozzaadasa.Size = new Size(108, 23);
            btnTetelHozzaadasa.TabIndex = 0;
            btnTetelHozzaadasa.Text = "Tétel hozzáadása";
            btnTetelHozzaadasa.UseVisualStyleBackColor = true;
            btnTetelHozzaadasa.Click += btnTetelHozzaadasa_Click;
            // 
            // btnLezar
            // 
            btnLezar.Location = new Point(583, 41);
            btnLezar.Name = "btnLezar";
            btnLezar.Size = new Size(75, 23);
            btnLezar.TabIndex = 1;
            btnLezar.Text = "Mentés";
            btnLezar.UseVisualStyleBackColor = true;
            btnLezar.Click += btnLezar_Click;
            // 
            // panel1
            // 
            panel1.Controls.Add(btnMunkalapAdatainakModositasa);
            panel1.Controls.Add(btnTorol);
            panel1.Controls.Add(lblTermek);
            panel1.Controls.Add(btnHozzaad);
            panel1.Controls.Add(txbMennyiseg);
            panel1.Controls.Add(lblMennyiseg);
            panel1.Controls.Add(btnMegse);
            panel1.Controls.Add(btnTetelHozzaadasa);
            panel1.Controls.Add(btnLezar);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(859, 78);
            panel1.TabIndex = 2;
            // 
            // btnMunkalapAdatainakModositasa
            // 
            btnMunkalapAdatainakModositasa.DialogResult = DialogResult.Cancel;
            btnMunkalapAdatainakModositasa.Location = new Point(502, 14);
            btnMunkalapAdatainakModositasa.Name = "btnMunkalapAdatainakModositasa";
            btnMunkalapAdatainakModositasa.Size = new Size(156, 23);
            btnMunkalapAdatainakModositasa.TabIndex = 8;
            btnMunkalapAdatainakModositasa.Text = "Tulajdonságok módosítása";
            btnMunkalapAdatainakModositasa.UseVisualStyleBackColor = true;
            btnMunkalapAdatainakModositasa.Click += btnMunkalapAdatainakModositasa_Click;
            // 
            // btnTorol
            // 
            btnTorol.DialogResult = DialogResult.Cancel;
            btnTorol.Location = new Point(263, 41);
            btnTorol.Name = "btnTorol";
            btnTorol.Size = new Size(75, 23);
            btnTorol.TabIndex = 7;
            btnTorol.Text = "Töröl";
            btnTorol.UseVisualStyleBackColor = true;
            btnTorol.Click += btnTorol_Click;
            // 
            // lblTermek
            // 
            lblTermek.AutoSize = true;
            lblTermek.Location = new Point(128, 19);
            lblTermek.Name = "lblTermek";
            lblTermek.Size = new Size(58, 13);
            lblTermek.TabIndex = 6;
            lblTermek.Text = "Mennyiség";
            // 
            // btnHozzaad
            // 
            btnHozzaad.DialogResult = DialogResult.Cancel;
            btnHozzaad.Location = new Point(182, 41);
            btnHozzaad.Name = "btnHozzaad";
            btnHozzaad.Size = new Size(75, 23);
            btnHozzaad.TabIndex = 5;
            btnHozzaad.Text = "Hozzáad";
            btnHozzaad.UseVisualStyleBackColor = true;
            btnHozzaad.Click += btnHozzaad_Click;
            // 
            // txbMennyiseg
            // 
            txbMennyiseg.Location = new Point(76, 43);
            txbMennyiseg.Name = "txbMennyiseg";
            txbMennyiseg.Size = new Size(100, 20);
            txbMennyiseg.TabIndex = 4;
            txbMennyiseg.TextChanged += txbMennyiseg_TextChanged;
            // 
            // lblMennyiseg
            // 
            lblMennyiseg.AutoSize = true;
            lblMennyiseg.Location = new Point(12, 46);
            lblMennyiseg.Name = "lblMennyiseg";
            lblMennyiseg.Size = new Size(58, 13);
            lblMennyiseg.TabIndex = 3;
            lblMennyiseg.Text = "Mennyiség";
            // 
            // btnMegse
            // 
            btnMegse.DialogResult = DialogResult.Cancel;
            btnMegse.Location = new Point(502, 41);
            btnMegse.Name = "btnMegse";
            btnMegse.Size = new Size(75, 23);
            btnMegse.TabIndex = 2;
            btnMegse.Text = "Mégse";
            btnMegse.UseVisualStyleBackColor = true;
            btnMegse.Click += btnMegse_Click;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { Cikkszam, Termek, Mennyiseg, MennyisegiEgyseg });
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Location = new Point(0, 78);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(859, 459);
            dataGridView1.TabIndex = 3;
            // 
            // Cikkszam
            // 
            Cikkszam.HeaderText = "Cikkszám";
            Cikkszam.Name = "Cikkszam";
            Cikkszam.ReadOnly = true;
            // 
            // Termek
            // 
            Termek.HeaderText = "Termék";
            Termek.Name = "Termek";
            Termek.ReadOnly = true;
            Termek.Width = 450;
            // 
            // Mennyiseg
            // 
            Mennyiseg.HeaderText = "Mennyiség";
            Mennyiseg.Name = "Mennyiseg";
            Mennyiseg.ReadOnly = true;
            // 
            // MennyisegiEgyseg
            // 
            MennyisegiEgyseg.HeaderText = "Mennyiségi egység";
            MennyisegiEgyseg.Name = "MennyisegiEgyseg";
            MennyisegiEgyseg.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.HeaderText = "Cikkszám";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.HeaderText = "Termék";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.Width = 450;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.HeaderText = "Mennyiség";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // MunkalapKesziteseTetelekFeltoltese
            // 
            AcceptButton = btnLezar;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnMegse;
            ClientSize = new Size(859, 537);
            Controls.Add(dataGridView1);
            Controls.Add(panel1);
            Name = "MunkalapKesziteseTetelekFeltoltese";
            Text = "Munkalap készíése, tételek feltöltése";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize) dataGridView1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
