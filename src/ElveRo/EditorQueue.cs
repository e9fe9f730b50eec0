/*
 * A form for assigning a ClientLayout to each currency (Penznem) for one chosen user
 * (Felhasznalo). The constructor loads currencies and layouts from Adattar, appends a default
 * layout, binds the grid, fills the user combo box and then loads the stored per-user,
 * per-currency mapping. Picking a user writes each row's mapped layout id into its combo-box cell,
 * falling back to the default. Saving validates the rows, rebuilds a currency-to-layout dictionary
 * from the grid, hands it to Adattar and reloads the mapping so later selections see the saved
 * values.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElveRo
{
    partial class EditorQueue : Form
    {
        readonly BindingSource nyelvekBindingSource = new BindingSource();
        /// <summary>
        /// Per-user map from currency to layout; replaced whole by sablonokNormalizalasa and read
        /// when the selected user changes.
        /// </summary>
        Dictionary<Felhasznalo, Dictionary<Penznem, ClientLayout>> felhasznaloSablonok;
        /// <summary>
        /// Fallback layout, used for id 0, for currencies with no stored mapping, and compared by
        /// reference in dijazasSzetszorasiEllenorzes.
        /// </summary>
        readonly ClientLayout alapertelmezett;

        readonly List<Penznem> penznemek;
        readonly BindingList<ClientLayout> arajanlatsablonok;

        private IContainer components = null;
        private Button btnMentes;
        private Label label1;
        private ComboBox comboBox1;
        private Panel panelFelso;
        private Panel panelAlso;
        private DataGridView dataGridView1;
        private Button button1;
        private BindingSource nyelvek;
        private DataGridViewComboBoxColumn sablonColumn;

        public EditorQueue()
        {
            try
            {
                // Must run first: the grid, combo box and nyelvek binding source used below are
                // created here.
                InitializeComponent();

                //alapértelmezett
                alapertelmezett = new ClientLayout(NincsOlyan, new Penznem(0, NincsOlyan, NincsOlyan, 1d, 0));

                // The same list feeds the grid rows and the penznemetKeres lookups.
                penznemek = Adattar.PenznemekLista();
                //mindig kell minimum egy valutának lennie
                if (penznemek.Count < 1)
                    throw new ArtException("Adja hozzá a valutákat a 'Valutatáblázat' pontban!");

                //plusz egy üres lesz lent
                arajanlatsablonok = new BindingList<ClientLayout>(Adattar.ArajanlatsablonokLista());

                // Checked before the default is appended, so the default alone never satisfies
                // this rule.
                if (arajanlatsablonok.Count < 1)
                    throw new ArtException("Vegye fel az árajánlatsablon(oka)t a típusok menüben!!");

                // The default is appended only when not already present, so the combo-box column
                // can always offer it.
                if (!arajanlatsablonok.Contains(alapertelmezett))
                    arajanlatsablonok.Add(alapertelmezett);

                dataGridView1.DataSource = new BindingList<Penznem>(penznemek);
                // The PenznemId column holds each row's layout id.
                dataGridView1.Columns[PenznemId].DisplayIndex = 4;
                dataGridView1.Columns[PenznemId].Width = 160;
                // The combo-box column draws its choices from this list through nyelvek.
                nyelvek.DataSource = arajanlatsablonok;
                // Hidden but still read by the row loops as the currency id of each row.
                dataGridView1.Columns[NxMId].Visible = false;
                dataGridView1.Columns[SablonokszanId].Visible = false;
                dataGridView1.Columns[NemtudommId].Visible = false;

                // Users are listed before the mapping is loaded.
                mindenFelhasznaloSzablonja();
                sablonokNormalizalasa();
            }
            catch (Exception ex)
            {
                // Any load failure is shown and the form closes.
                MainWindow.HibaKiiro(ex.Message);
                Close();
            }
        }

        private void sablonokNormalizalasa()
        {
            // Reloads the whole mapping; called at startup and after each save.
            felhasznaloSablonok = Adattar.ValutainkentiSzablonok();
        }

        private void mindenFelhasznaloSzablonja()
        {
            List<Felhasznalo> felhasznalok = Adattar.Felhasznalok();

            if (felhasznalok.Count < 1)
                throw new ArtException("Az adatbázis nem tartalmaz egyetlen felhasználót sem");

            foreach (Felhasznalo felhasznalo in felhasznalok)
            {
                // The user object itself is stored, so SelectedItem casts back to Felhasznalo.
                int itemIndex = comboBox1.Items.Add(felhasznalo);
            }

            comboBox1.SelectedItem = -1;
        }

        /// <summary>
        /// Id 0 returns the default without scanning; otherwise a linear scan by Azonosito, with
        /// null when nothing matches.
        /// </summary>
        private ClientLayout sablonKeresese(int azon)
        {
            if (azon == 0)
            {
                return alapertelmezett;
            }

            //ha végigérek és nem találok semmit
            foreach (ClientLayout sablon in arajanlatsablonok)
            {
                if (sablon.Azonosito == azon)
                {
                    return sablon;
                }
            }
            return null;
        }

        /// <summary>
        /// Linear scan by Azonosito; null when no currency has that id.
        /// </summary>
        private Penznem penznemetKeres(int penznemAzonosito)
        {
            foreach (Penznem pn in penznemek)
            {
                if (pn.Azonosito == penznemAzonosito)
                    return pn;
            }

            return null;
        }


        /// <summary>
        /// Refills every row's layout cell for the newly selected user.
        /// </summary>
        private void ComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    int penznemAzonosito = (int)row.Cells[NxMId].Value;
                    Penznem penznem = penznemetKeres(penznemAzonosito);
                    Felhasznalo currentHasznalo = (Felhasznalo)comboBox1.SelectedItem;

                    Dictionary<Penznem, ClientLayout> sablonok = new Dictionary<Penznem, ClientLayout>();

                    // A user with no stored mapping keeps an empty dictionary, so every row falls
                    // back to the default.
                    if (felhasznaloSablonok.ContainsKey(currentHasznalo))
                    {
                        sablonok = felhasznaloSablonok[currentHasznalo];
                    }

                    BindingList<ClientLayout> sablonLista = (BindingList<ClientLayout>)nyelvek.DataSource;


                    // E.g. currency mapped to layout 5 puts 5 in the cell; an unmapped currency,
                    // or one mapped to null, gets the default's Azonosito.
                    ClientLayout sablon = sablonok.ContainsKey(penznem) && sablonok[penznem] != null ? sablonok[penznem] : alapertelmezett;
                    row.Cells[PenznemId].Value = sablon.Azonosito;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown but the form stays open.
                MainWindow.HibaKiiro(ex.Message);
            }
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnMentes_Click(object sender, EventArgs e)
        {
            try
            {
                // A failed check aborts saving only while a user is selected.
                if (!dijazasSzetszorasiEllenorzes())
                {
                    if (comboBox1.SelectedIndex != -1)
                        throw new Exception("Azt jelenti hogy akárhonnan lehet árajánlatot díjaztatni és szétszórni!");
                }

                Dictionary<Penznem, ClientLayout> ujsablonok = new Dictionary<Penznem, ClientLayout>();
                Felhasznalo currentUser = (Felhasznalo)comboBox1.SelectedItem;

                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    int penznemAzonosito = (int)row.Cells[NxMId].Value;
                    Penznem penznem = penznemetKeres(penznemAzonosito);
                    ClientLayout sablon = sablonKeresese((int)row.Cells[PenznemId].Value);

                    // Dictionary.Add throws if two rows resolve to the same currency or the lookup
                    // returned null; the catch below reports it.
                    ujsablonok.Add(penznem, sablon);
                }

                // The default is passed along with the mapping; the mapping is then reloaded so
                // the grid and stored data agree.
                Adattar.ValutainkentiSzablonok(currentUser, ujsablonok, this.alapertelmezett);
                sablonokNormalizalasa();
                MainWindow.Uzenet("A felhasználó [" + currentUser.TeljesNev + "] sikeresen el lett mentve!");
            }
            catch (Exception ex)
            {
                MainWindow.HibaKiiro(ex.Message);
            }
        }

        /// <summary>
        /// False as soon as a row holds a non-default layout whose Sablonok.Azonosito differs from
        /// the row's currency id; true otherwise, including for an empty grid.
        /// </summary>
        private bool dijazasSzetszorasiEllenorzes()
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                int penznemAzonosito = (int)row.Cells[NxMId].Value;
                Penznem penznem = penznemetKeres(penznemAzonosito);
                Felhasznalo currentUser = (Felhasznalo)comboBox1.SelectedItem;
                ClientLayout sablon = sablonKeresese((int)row.Cells[PenznemId].Value);

                if (penznemAzonosito != sablon.Sablonok.Azonosito)
                {
                    if (sablon != alapertelmezett)
                        return false;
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

        /// <summary>
        /// A top panel holds the combo box and both buttons; the grid fills the rest, with
        /// sablonColumn bound to nyelvek using NxMId as its value member. button1 is the
        /// CancelButton, so Esc closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.btnMentes = new Button();
            this.label1 = new Label();
            this.comboBox1 = new ComboBox();
            this.panelFelso = new Panel();
            this.button1 = new Button();
            this.panelAlso = new Panel();
            this.dataGridView1 = new DataGridView();
            this.nyelvek = new BindingSource(this.components);
            this.sablonColumn = new DataGridViewComboBoxColumn();
            this.panelFelso.SuspendLayout();
            this.panelAlso.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((ISupportInitialize)(this.nyelvek)).BeginInit();
            this.SuspendLayout();
            // 
            // btnMentes
            // 
            this.btnMentes.Location = new System.Drawing.Point(362, 11);
            this.btnMentes.Name = "btnMentes";
            this.btnMentes.Size = new System.Drawing.Size(75, 23);
            this.btnMentes.TabIndex = 0;
            this.btnMentes.Text = "";
            this.btnMentes.UseVisualStyleBackColor = true;
            this.btnMentes.Click += new EventHandler(this.BtnMentes_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(100, 13);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(168, 21);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.ComboBox1_SelectedIndexChanged);
            // 
            // panelFelso
            // 
            this.panelFelso.Controls.Add(this.button1);
            this.panelFelso.Controls.Add(this.label1);
            this.panelFelso.Controls.Add(this.comboBox1);
            this.panelFelso.Controls.Add(this.btnMentes);
            this.panelFelso.Dock = DockStyle.Top;
            this.panelFelso.Location = new System.Drawing.Point(0, 0);
            this.panelFelso.Name = "panelFelso";
            this.panelFelso.Size = new System.Drawing.Size(686, 43);
            this.panelFelso.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.DialogResult = DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(443, 11);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.Button1_Click);
            // 
            // panelAlso
            // 
            this.panelAlso.Controls.Add(this.dataGridView1);
            this.panelAlso.Dock = DockStyle.Fill;
            this.panelAlso.Location = new System.Drawing.Point(0, 43);
            this.panelAlso.Name = "panelAlso";
            this.panelAlso.Size = new System.Drawing.Size(686, 431);
            this.panelAlso.TabIndex = 4;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.sablonColumn});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(686, 431);
            this.dataGridView1.TabIndex = 0;
            // 
            // nyelvek
            // 
            this.nyelvek.DataSource = typeof(ClientLayout);
            // 
            // sablonColumn
            // 
            this.sablonColumn.DataSource = this.nyelvek;
            this.sablonColumn.DisplayMember = "";
            this.sablonColumn.HeaderText = "";
            this.sablonColumn.Name = PenznemId;
            this.sablonColumn.ValueMember = NxMId;
            // 
            // EditorQueue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(686, 474);
            this.Controls.Add(this.panelAlso);
            this.Controls.Add(this.panelFelso);
            this.Name = "EditorQueue";
            this.Text = "";
            this.panelFelso.ResumeLayout(false);
            this.panelFelso.PerformLayout();
            this.panelAlso.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            ((ISupportInitialize)(this.nyelvek)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
