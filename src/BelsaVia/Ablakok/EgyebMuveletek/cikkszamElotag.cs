/*
 * Manages article-number prefixes: it lists them from Adattar, adds new ones after checks, and
 * deletes the selected one. The BindingList loaded in the constructor stays bound to the grid.
 * Each reload clears and refills that same list rather than replacing it. The grid is set up only
 * once the list has at least one entry, either at start or after the first reload that finds data.
 * The full-length box is kept to 30 or less.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
    class cikkszamElotag : Form
    {
        private readonly BindingList<CikkszamElotag> cikkszamElotagok;
        private IContainer components;
        private DataGridView dataGridView1;
        private Panel panel2;
        private Label lblCim;
        private TextBox txbElotag;
        private Label lblElotag;
        private Button btnFelvesz;
        private TextBox txbMegnevezes;
        private Label lblMegnevezes;
        private Button btnExport;
        private Button btnTorol;
        private Panel panel1;
        private TextBox txbHossz;
        private Label label1;
        private Label lblCikkszamMaxHossza;
        private Dictionary<int, string> dgwCikkszamRows = new Dictionary<int, string>();


        public cikkszamElotag()
        {
            InitializeComponent();
            // Setting this fires txbHossz_TextChanged, so the starting value of 10 passes through
            // the same filter as user input.
            txbHossz.Text = "10";
            // 30 is the maximum total article-number length, enforced again in
            // txbHossz_TextChanged.
            lblCikkszamMaxHossza.Text = "A cikkszám maximális hossza " + 30.ToString() + " lehet";
            cikkszamElotagok = Adattar.getCikkszamSorszamok();

            // With no prefixes the grid stays unbound. cikkszamelotagokatUjraBetolt binds it
            // later, when the first prefix appears.
            if (cikkszamElotagok.Count > 0)
            {
                dgwInit();
            }
        }

        private void dgwInit()
        {
            dataGridView1.VirtualMode = true;
            dataGridView1.DataSource = cikkszamElotagok;
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.Columns["Elotag"].HeaderText = "Cikkszámelőtag";
            dataGridView1.Columns["Sorszam"].HeaderText = "Következő lehetséges érték";


            dataGridView1.Columns["Sorszam"].Visible = false;
            dataGridView1.Columns["SorszamStr"].Width = 180;
            dataGridView1.Columns["SorszamStr"].HeaderText = "Következő sorszám érték";

            dataGridView1.Columns["Megnevezes"].DisplayIndex = 0;
            dataGridView1.Columns["Elotag"].DisplayIndex = 1;
            dataGridView1.Columns["SorszamStr"].DisplayIndex = 2;
            dataGridView1.Columns["Hossz"].DisplayIndex = 3;

            dataGridView1.Columns["Megnevezes"].Width = 350;
        }

        private void btnFelvesz_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(txbElotag.Text) || String.IsNullOrEmpty(txbHossz.Text) || String.IsNullOrEmpty(txbMegnevezes.Text))
                {
                    MainWindow.HibaUzenet("Üres mezővel nem lehet cikkszámot felvenni!");
                    return;
                }
                // At least 4 characters must remain for the number after the prefix. Example:
                // length 10 allows a 6-character prefix (6 + 4 = 10), but length 8 rejects a
                // 5-character one (9 > 8). Prefixes over 6 characters are always rejected. A
                // non-numeric length throws, and the catch below reports it.
                if (txbElotag.Text.Length > 6 || txbElotag.Text.Length + 4 > Convert.ToInt32(txbHossz.Text))
                {
                    MainWindow.HibaUzenet("Nem marad elegendő hely a számnak!");
                    return;
                }
                // Compares only against the prefixes currently loaded, using exact, case-sensitive
                // string equality.
                if (szerepeleMar(txbElotag.Text))
                {
                    MainWindow.HibaUzenet("Ilyen cikkszámelőtag már létezik!");
                    return;
                }
                Adattar.addCikkszamSorszamElotag(txbElotag.Text, txbMegnevezes.Text, Convert.ToInt32(txbHossz.Text));
                MainWindow.Sikerult("Az előtagot felvettük!");
                // Reloads from Adattar so the grid shows the stored row, including values the data
                // layer fills in.
                cikkszamelotagokatUjraBetolt();
                txbElotag.Clear();
                txbMegnevezes.Clear();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        private void cikkszamelotagokatUjraBetolt()
        {
            // Refills the bound list in place, so the grid keeps its binding and column setup.
            cikkszamElotagok.Clear();
            foreach (CikkszamElotag cikkszamElotag in Adattar.getCikkszamSorszamok())
            {
                cikkszamElotagok.Add(cikkszamElotag);
            }
            // A null DataSource means the grid was never set up because the list was empty. It is
            // set up now that data exists.
            if (dataGridView1.DataSource == null && cikkszamElotagok.Count > 0)
            {
                dgwInit();
            }
        }

        private bool szerepeleMar(string p)
        {
            foreach (CikkszamElotag cikkszamElotag in cikkszamElotagok)
            {
                if (cikkszamElotag.Elotag == p)
                {
                    return true;
                }
            }
            return false;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            MainWindow.ListaExportalasa("cikkszamok", dataGridView1);
        }

        private void btnTorol_Click(object sender, EventArgs e)
        {
            try
            {
                // A negative index means no row is selected, and nothing is deleted.
                int index = MainWindow.GetSelectedRowId(dataGridView1);
                if (index >= 0)

                {
                    CikkszamElotag elotag = (CikkszamElotag)dataGridView1.Rows[index].DataBoundItem;
                    // A prefix whose Sorszam is 1 or less is deleted without asking. A higher
                    // value makes the user confirm first.
                    if (elotag.Sorszam <= 1 || MainWindow.Biztosan("A cikkszám használatban van! Biztosan törli?"))
                    {
                        Adattar.deleteCikkszam(elotag);
                        cikkszamelotagokatUjraBetolt();
                    }
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A cikkszám törlése nem sikerült!\n" + ex.Message);
            }
        }

        private void txbHossz_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Assigning Text here fires this handler again. The second pass gets text that is
                // already processed, so the recursion stops.
                txbHossz.Text = MainWindow.JustNumber(txbHossz.Text);
                // Values over 30 are reset to 30 after a warning. An empty box is left empty, and
                // btnFelvesz_Click rejects it.
                if (!String.IsNullOrEmpty(txbHossz.Text) && Convert.ToInt32(txbHossz.Text) > 30)
                {
                    MainWindow.HibaUzenet("A cikkszám hossza nem lehet nagyobb mint " + 30.ToString() + "!");
                    txbHossz.Text = 30.ToString();
                }
            }
            catch (Exception)
            {
                // A conversion failure, such as a number too large for Int32, also resets the
                // length to 30.
                MainWindow.HibaUzenet("Hiba a hossz megadása során!");
                txbHossz.Text = 30.ToString();
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.panel2 = new Panel();
            this.lblCikkszamMaxHossza = new Label();
            this.txbHossz = new TextBox();
            this.label1 = new Label();
            this.btnTorol = new Button();
            this.btnExport = new Button();
            this.txbMegnevezes = new TextBox();
            this.lblMegnevezes = new Label();
            this.txbElotag = new TextBox();
            this.lblElotag = new Label();
            this.btnFelvesz = new Button();
            this.lblCim = new Label();
            this.panel1 = new Panel();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(861, 498);
            this.dataGridView1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblCikkszamMaxHossza);
            this.panel2.Controls.Add(this.txbHossz);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.btnTorol);
            this.panel2.Controls.Add(this.btnExport);
            this.panel2.Controls.Add(this.txbMegnevezes);
            this.panel2.Controls.Add(this.lblMegnevezes);
            this.panel2.Controls.Add(this.txbElotag);
            this.panel2.Controls.Add(this.lblElotag);
            this.panel2.Controls.Add(this.btnFelvesz);
            this.panel2.Controls.Add(this.lblCim);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(861, 86);
            this.panel2.TabIndex = 1;
            // 
            // lblCikkszamMaxHossza
            // 
            this.lblCikkszamMaxHossza.AutoSize = true;
            this.lblCikkszamMaxHossza.Location = new Point(473, 17);
            this.lblCikkszamMaxHossza.Name = "lblCikkszamMaxHossza";
            this.lblCikkszamMaxHossza.Size = new Size(125, 13);
            this.lblCikkszamMaxHossza.TabIndex = 160;
            this.lblCikkszamMaxHossza.Text = "A cikkszám max. hossza ";
            // 
            // txbHossz
            // 
            this.txbHossz.Location = new Point(591, 35);
            this.txbHossz.Name = "txbHossz";
            this.txbHossz.Size = new Size(76, 20);
            this.txbHossz.TabIndex = 158;
            this.txbHossz.TextChanged += new EventHandler(this.txbHossz_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(473, 38);
            this.label1.Name = "label1";
            this.label1.Size = new Size(112, 13);
            this.label1.TabIndex = 159;
            this.label1.Text = "Teljes cikkszám hossz";
            // 
            // btnTorol
            // 
            this.btnTorol.Location = new Point(697, 59);
            this.btnTorol.Name = "btnTorol";
            this.btnTorol.Size = new Size(154, 23);
            this.btnTorol.TabIndex = 0;
            this.btnTorol.Text = "Kijelölt előtag törlése";
            this.btnTorol.UseVisualStyleBackColor = true;
            this.btnTorol.Click += new EventHandler(this.btnTorol_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new Point(746, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(105, 23);
            this.btnExport.TabIndex = 157;
            this.btnExport.Text = "Lista exportálása";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // txbMegnevezes
            // 
            this.txbMegnevezes.Location = new Point(285, 35);
            this.txbMegnevezes.Name = "txbMegnevezes";
            this.txbMegnevezes.Size = new Size(184, 20);
            this.txbMegnevezes.TabIndex = 2;
            // 
            // lblMegnevezes
            // 
            this.lblMegnevezes.AutoSize = true;
            this.lblMegnevezes.Location = new Point(211, 38);
            this.lblMegnevezes.Name = "lblMegnevezes";
            this.lblMegnevezes.Size = new Size(68, 13);
            this.lblMegnevezes.TabIndex = 32;
            this.lblMegnevezes.Text = "Megnevezés";
            // 
            // txbElotag
            // 
            this.txbElotag.Location = new Point(66, 35);
            this.txbElotag.MaxLength = 10;
            this.txbElotag.Name = "txbElotag";
            this.txbElotag.Size = new Size(132, 20);
            this.txbElotag.TabIndex = 1;
            // 
            // lblElotag
            // 
            this.lblElotag.AutoSize = true;
            this.lblElotag.Location = new Point(12, 38);
            this.lblElotag.Name = "lblElotag";
            this.lblElotag.Size = new Size(37, 13);
            this.lblElotag.TabIndex = 10;
            this.lblElotag.Text = "Előtag";
            // 
            // btnFelvesz
            // 
            this.btnFelvesz.Location = new Point(776, 31);
            this.btnFelvesz.Name = "btnFelvesz";
            this.btnFelvesz.Size = new Size(75, 23);
            this.btnFelvesz.TabIndex = 3;
            this.btnFelvesz.Text = "Felvesz";
            this.btnFelvesz.UseVisualStyleBackColor = true;
            this.btnFelvesz.Click += new EventHandler(this.btnFelvesz_Click);
            // 
            // lblCim
            // 
            this.lblCim.AutoSize = true;
            this.lblCim.Font = new Font("Microsoft Sans Serif", 8.28F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lblCim.Location = new Point(12, 5);
            this.lblCim.Name = "lblCim";
            this.lblCim.Size = new Size(186, 15);
            this.lblCim.TabIndex = 30;
            this.lblCim.Text = "Új cikkszám előtag felvétele";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 86);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(861, 498);
            this.panel1.TabIndex = 2;
            // 
            // cikkszamElotag
            // 
            this.AcceptButton = this.btnFelvesz;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(861, 584);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "cikkszamElotag";
            this.Text = "Cikkszám előtagok";
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
