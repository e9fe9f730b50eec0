/*
 * Shows users from Adattar.epv in one grid and warehouses from Adattar.esc(false) in another. An
 * added checkbox column marks the warehouses the selected user has rights to. Both grids are bound
 * to BindingLists built in AdatokLekerese, and TablaKialakitasa then adjusts the generated columns
 * by name, so it must run after binding. The buttons open PartitionHelper or PackageList as MDI
 * children with this form passed along, or send the selected user to Adattar.EditForm and reload
 * the users through ChangeDatabase.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    class PaneAttribute : Form
    {
        IContainer components = null;

        Label lblRaktarak;
        DataGridView tblRaktarak;
        DataGridView tblFelhasznalok;
        Button btnModositas;
        Button btnMentesTorzsbe;
        Button btnMegsem;

        BindingList<Felhasznalo> Felhasznalok;
        BindingList<Raktar> Raktarak;

        /// <summary>
        /// User whose rights are currently shown; an empty selection does not reset it.
        /// </summary>
        Felhasznalo kivalasztottFelhasznalo;
        Label felhasznalokazon;
        Label Jogkategria;


	    public PaneAttribute()
        {
            // * GUI.
            InitializeComponent();

            // * Core.
            if (!OutlineSerializer.ChangeDatabase(MainWindow.ChangeDatabase.ChangeDatabase, JogosultsagAltalanos.FelhasznaloiJogosultsagok))
            {
                // When the OutlineSerializer.ChangeDatabase check returns false, the three buttons
                // are disabled, but both grids still load.
                btnMentesTorzsbe.Enabled = false;
                btnModositas.Enabled = false;
                btnMegsem.Enabled = false;
            }

            // * Display.
            try
            {
                // AdatokLekerese catches and reports its own errors, so TablaKialakitasa runs even
                // after a failed load; exceptions from the column setup are reported by the catch
                // below.
                AdatokLekerese();
                TablaKialakitasa();
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(469798) + ex.Message);
            }
        }

        #region Methods

        /// <summary>
        /// Refills the existing Felhasznalok list in place instead of replacing it, so
        /// tblFelhasznalok keeps its DataSource and the column settings made in TablaKialakitasa.
        /// </summary>
        internal void ChangeDatabase()
        {
            try
            {
                Felhasznalok.Clear();
                foreach (Felhasznalo felhasznalo in Adattar.epv())
                {
                    Felhasznalok.Add(felhasznalo);
                }
                tblFelhasznalok.Update();
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(468732) + ex.Message);
            }
        }

        void AdatokLekerese()
        {
            try
            {
                // Adatok lekérése:
                Felhasznalok = new BindingList<Felhasznalo>(Adattar.epv());
                Raktarak = new BindingList<Raktar>(Adattar.esc(false));
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(468815) + ex.Message);
            }
        }

        void TablaKialakitasa()
        {
            // Tábla kialakítása:
            tblRaktarak.DataSource = Raktarak;
            // Setting DataSource makes each grid generate a column for each property of the bound
            // type; every lookup by column name below depends on those generated columns.
            tblFelhasznalok.DataSource = Felhasznalok;
	        tblFelhasznalok.Columns[ImageToken.ChangeDatabase(468924)].HeaderText = ImageToken.ChangeDatabase(272313);
            tblFelhasznalok.Columns[ImageToken.ChangeDatabase(468924)].DisplayIndex = 0;
	        tblFelhasznalok.Columns[ImageToken.ChangeDatabase(468941)].HeaderText = ImageToken.ChangeDatabase(292963);
            tblFelhasznalok.Columns[ImageToken.ChangeDatabase(468941)].DisplayIndex = 1;
	        tblFelhasznalok.Columns[ImageToken.ChangeDatabase(468941)].Width = 180;
	        tblFelhasznalok.Columns[ImageToken.ChangeDatabase(406741)].Visible = false;
	        tblFelhasznalok.Columns[ImageToken.ChangeDatabase(468960)].Visible = false;
	        tblFelhasznalok.Columns[ImageToken.ChangeDatabase(468983)].Visible = false;
	        tblFelhasznalok.Columns[ImageToken.ChangeDatabase(469004)].HeaderText = ImageToken.ChangeDatabase(469039);
	        tblFelhasznalok.Columns[ImageToken.ChangeDatabase(469004)].Width = 120;
	        tblFelhasznalok.Columns[ImageToken.ChangeDatabase(469094)].HeaderText = ImageToken.ChangeDatabase(465277);
	        tblFelhasznalok.Columns[ImageToken.ChangeDatabase(469094)].Width = 100;
	        tblFelhasznalok.Columns[ImageToken.ChangeDatabase(469125)].Visible = false;
	        
            // Unbound checkbox column; JogokMegjelenitese writes into its cells under the same
            // ImageToken key, so both places must use the same key.
            DataGridViewCheckBoxColumn jogOszlop = new DataGridViewCheckBoxColumn();
            jogOszlop.Name = ImageToken.ChangeDatabase(464162);
            jogOszlop.HeaderText = ImageToken.ChangeDatabase(464177);
            jogOszlop.DisplayIndex = 2;
            jogOszlop.Width = 50;

            int oszlopIndex = tblRaktarak.Columns.Add(jogOszlop);
            tblRaktarak.Columns[ImageToken.ChangeDatabase(271925)].Visible = false;
            tblRaktarak.Columns[ImageToken.ChangeDatabase(279586)].Visible = false;
	        tblRaktarak.Columns[ImageToken.ChangeDatabase(209804)].HeaderText = ImageToken.ChangeDatabase(204003);
            tblRaktarak.Columns[ImageToken.ChangeDatabase(209804)].DisplayIndex = 1;
            tblRaktarak.Columns[ImageToken.ChangeDatabase(209804)].Width = 120;
        }

        #endregion

        #region Events

        void tblFelhasznalok_SelectionChanged(object sender, EventArgs e)
        {
            Felhasznalo felhasznalo = KivalasztottFelhasznalo();
            if (felhasznalo != null)
            {
                // With no row selected this branch is skipped, so the previous user's checkboxes
                // and category stay on screen.
                kivalasztottFelhasznalo = KivalasztottFelhasznalo();
                JogokMegjelenitese(kivalasztottFelhasznalo);
            }
        }

        Felhasznalo KivalasztottFelhasznalo()
        {
            // A negative row index from MainWindow.ChangeDatabase means no row is selected, and
            // null is returned; every caller checks for it.
            int sorIndex = BelsaVia.MainWindow.ChangeDatabase(tblFelhasznalok);
            if (sorIndex >= 0)
                return (Felhasznalo)tblFelhasznalok.Rows[sorIndex].DataBoundItem;
            return null;
        }

        void JogokMegjelenitese(Felhasznalo felhasznalo)
        {
            // Each row's bound Raktar is the key into the user's RaktarJogok. Because the grid is
            // read-only, the checkbox cells change only here.
            foreach (DataGridViewRow sor in tblRaktarak.Rows)
            {
                Raktar raktar = (Raktar)sor.DataBoundItem;
                sor.Cells[ImageToken.ChangeDatabase(464162)].Value = felhasznalo.RaktarJogok[raktar];
            }
	        Jogkategria.Text = felhasznalo.JogosultsagKategoria.ToString();
        }

        void btnModositas_Click(object sender, EventArgs e)
        {
	        // Opens whether or not a user is selected, passing only this form.
	        Form mdiChild = BelsaVia.MainWindow.ChangeDatabase.MDIShow(typeof(PartitionHelper), new object[] { this });
	        
        }

        void btnMegsem_Click(object sender, EventArgs e)
        {
            Felhasznalo felhasznalo = KivalasztottFelhasznalo();
            if (felhasznalo != null)
            {
                // Adattar.EditForm runs only when MainWindow.ChangeDatabase returns true for the
                // fixed text; the user grid is then reloaded in place.
                if (BelsaVia.MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(469138)))
                {
                    try
                    {
                        Adattar.EditForm(felhasznalo);
                        ChangeDatabase();
                    }
                    catch (Exception ex)
                    {
                        BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(469227) + ex.Message);
                    }
                }
            }
        }
        
        void btnMentesTorzsbe_Click(object sender, EventArgs e)
        {
            Felhasznalo felhasznalo = KivalasztottFelhasznalo();
            if (felhasznalo != null)
            {
                // Nothing opens without a selected user; the new form receives this form and the
                // user.
                Form mdiChild = BelsaVia.MainWindow.ChangeDatabase.MDIShow(typeof(PackageList), new object[] { this, felhasznalo });
            }
        }

        /// <summary>
        /// Attaching any handler stops DataGridView from showing its default error dialog for the
        /// warehouse grid; this handler ignores the errors.
        /// </summary>
        private void tblRaktarak_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        #endregion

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

        void InitializeComponent()
        {
            this.lblRaktarak = new Label();
            this.tblRaktarak = new DataGridView();
            this.tblFelhasznalok = new DataGridView();
            this.btnModositas = new Button();
            this.btnMentesTorzsbe = new Button();
            this.btnMegsem = new Button();
            this.felhasznalokazon = new Label();
            this.Jogkategria = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.tblRaktarak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblFelhasznalok)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRaktarak
            // 
            this.lblRaktarak.AutoSize = true;
            this.lblRaktarak.Location = new System.Drawing.Point(9, 259);
            this.lblRaktarak.Name = ImageToken.ChangeDatabase(469308);
            this.lblRaktarak.Size = new System.Drawing.Size(343, 26);
            this.lblRaktarak.TabIndex = 14;
            this.lblRaktarak.Text = ImageToken.ChangeDatabase(469331);
            // 
            // tblRaktarak
            // 
            this.tblRaktarak.AllowUserToAddRows = false;
            this.tblRaktarak.AllowUserToDeleteRows = false;
            this.tblRaktarak.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tblRaktarak.Location = new System.Drawing.Point(12, 288);
            this.tblRaktarak.Name = ImageToken.ChangeDatabase(469631);
            this.tblRaktarak.ReadOnly = true;
            this.tblRaktarak.Size = new System.Drawing.Size(612, 189);
            this.tblRaktarak.TabIndex = 13;
            this.tblRaktarak.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.tblRaktarak_DataError);
            // 
            // tblFelhasznalok
            // 
            this.tblFelhasznalok.AllowUserToAddRows = false;
            this.tblFelhasznalok.AllowUserToDeleteRows = false;
            this.tblFelhasznalok.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tblFelhasznalok.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.tblFelhasznalok.Location = new System.Drawing.Point(12, 12);
            this.tblFelhasznalok.MultiSelect = false;
            this.tblFelhasznalok.Name = ImageToken.ChangeDatabase(469660);
            this.tblFelhasznalok.ReadOnly = true;
            this.tblFelhasznalok.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tblFelhasznalok.Size = new System.Drawing.Size(612, 206);
            this.tblFelhasznalok.TabIndex = 11;
            this.tblFelhasznalok.VirtualMode = true;
            this.tblFelhasznalok.SelectionChanged += new System.EventHandler(this.tblFelhasznalok_SelectionChanged);
            // 
            // btnModositas
            // 
            this.btnModositas.Location = new System.Drawing.Point(421, 483);
            this.btnModositas.Name = ImageToken.ChangeDatabase(469691);
            this.btnModositas.Size = new System.Drawing.Size(60, 23);
            this.btnModositas.TabIndex = 17;
            this.btnModositas.Text = ImageToken.ChangeDatabase(469702);
            this.btnModositas.UseVisualStyleBackColor = true;
            this.btnModositas.Click += new System.EventHandler(this.btnModositas_Click);
            // 
            // btnMentesTorzsbe
            // 
            this.btnMentesTorzsbe.Location = new System.Drawing.Point(487, 483);
            this.btnMentesTorzsbe.Name = ImageToken.ChangeDatabase(277511);
            this.btnMentesTorzsbe.Size = new System.Drawing.Size(69, 23);
            this.btnMentesTorzsbe.TabIndex = 18;
            this.btnMentesTorzsbe.Text = ImageToken.ChangeDatabase(278138);
            this.btnMentesTorzsbe.UseVisualStyleBackColor = true;
            this.btnMentesTorzsbe.Click += new System.EventHandler(this.btnMentesTorzsbe_Click);
            // 
            // btnMegsem
            // 
            this.btnMegsem.Location = new System.Drawing.Point(562, 483);
            this.btnMegsem.Name = ImageToken.ChangeDatabase(276522);
            this.btnMegsem.Size = new System.Drawing.Size(62, 23);
            this.btnMegsem.TabIndex = 19;
            this.btnMegsem.Text = ImageToken.ChangeDatabase(276539);
            this.btnMegsem.UseVisualStyleBackColor = true;
            this.btnMegsem.Click += new System.EventHandler(this.btnMegsem_Click);
            // 
            // felhasznalokazon
            // 
            this.felhasznalokazon.AutoSize = true;
            this.felhasznalokazon.Location = new System.Drawing.Point(17, 227);
            this.felhasznalokazon.Name = ImageToken.ChangeDatabase(469707);
            this.felhasznalokazon.Size = new System.Drawing.Size(113, 13);
            this.felhasznalokazon.TabIndex = 21;
            this.felhasznalokazon.Text = ImageToken.ChangeDatabase(469732);
            // 
            // Jogkategria
            // 
            this.Jogkategria.AutoSize = true;
            this.Jogkategria.Location = new System.Drawing.Point(156, 227);
            this.Jogkategria.Name = ImageToken.ChangeDatabase(469777);
            this.Jogkategria.Size = new System.Drawing.Size(35, 13);
            this.Jogkategria.TabIndex = 22;
            this.Jogkategria.Text = ImageToken.ChangeDatabase(275702);
            // 
            // Jogosultsagok
            // 
            this.AcceptButton = this.btnModositas;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(786, 518);
            this.Controls.Add(this.Jogkategria);
            this.Controls.Add(this.felhasznalokazon);
            this.Controls.Add(this.btnMegsem);
            this.Controls.Add(this.btnMentesTorzsbe);
            this.Controls.Add(this.btnModositas);
            this.Controls.Add(this.lblRaktarak);
            this.Controls.Add(this.tblRaktarak);
            this.Controls.Add(this.tblFelhasznalok);
            this.Name = ImageToken.ChangeDatabase(105831);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ImageToken.ChangeDatabase(301213);
            ((System.ComponentModel.ISupportInitialize)(this.tblRaktarak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblFelhasznalok)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
