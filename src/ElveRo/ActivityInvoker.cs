/*
 * Shows a form that lists invoice line items in a grid, one row per item, with details of each
 * item's invoice beside it. The constructor copies the keys of the item-to-invoice dictionary into
 * a list and binds that list to the grid. It then adds unbound columns that
 * DgwTetelekCellValueNeeded fills, in virtual mode, by looking up each row's item in the same
 * dictionary. The dictionary reference is kept rather than copied, so the handler reads its
 * current contents at every repaint. The single button passes the whole grid to
 * MainWindow.ChangeDatabase.
 */
namespace ElveRo
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using BelsaVia;
    using BelsaVia.Controls;
    using BelsaVia.Szamlak;

    /// <summary>
    /// A felhívás létrehozó ablak.
    /// </summary>
    internal class ActivityInvoker : Form
    {
        #region Fields
        /// <summary>
        /// Felsorolja a tartozásokat.
        /// </summary>
        readonly List<SzamlaTetel> tartozasok = new List<SzamlaTetel>();

        /// <summary>
        /// A tartozásokhoz tartozó számlák.
        /// </summary>
        readonly Dictionary<SzamlaTetel, AbsztraktSzamla> tartozasokForras;
        private IContainer components;
        /// <summary>
        /// Created in InitializeComponent, so the constructor may not touch it before that call.
        /// </summary>
        private SzamlaTetelDgw dgwTetelek;
        private Panel pnlGomb;
        private Button btnSzamlaKeszites;
        private Panel pnlRacs;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Létrehozza a felhívás létrehozó ablakot.
        /// </summary>
        /// <param name="tartozasokForras">A tartozásokat tartalmazó szótár.</param>
        public ActivityInvoker(Dictionary<SzamlaTetel, AbsztraktSzamla> tartozasokForras)
        {
            // Must run first: it creates dgwTetelek and the panels, which are null until then.
            this.InitializeComponent();
            this.tartozasokForras = tartozasokForras;
            // Dictionary keys are unique, so each item gets exactly one grid row, in the
            // dictionary's enumeration order.
            foreach (var tartozas in this.tartozasokForras)
            {
                this.tartozasok.Add(tartozas.Key);
            }

            // The hidden-column lookups below rely on columns that exist after this binding step;
            // the column indexer returns null for an unknown name, and setting Visible on null
            // throws.
            this.dgwTetelek.ElokeszitSzamlaKesziteshez(new BindingList<SzamlaTetel>(this.tartozasok));
            // In virtual mode the grid raises CellValueNeeded for the unbound columns added next,
            // which is the only way those cells get values.
            this.dgwTetelek.VirtualMode = true;
            this.dgwTetelek.Columns[ImageToken.ChangeDatabase(279616)].Visible = false;
            // Each added column's name is the exact key that DgwTetelekCellValueNeeded compares
            // against, so renaming one here without the other leaves that column blank.
            // DisplayIndex 0 to 8 places the nine added columns first, in the order they are
            // added.
            int sorszamIndex = this.dgwTetelek.Columns.Add(ImageToken.ChangeDatabase(248821), ImageToken.ChangeDatabase(270699));
            this.dgwTetelek.Columns[ImageToken.ChangeDatabase(248821)].Width = 70;
            this.dgwTetelek.Columns[ImageToken.ChangeDatabase(248821)].DisplayIndex = 0;

            int tipusNevIndex = this.dgwTetelek.Columns.Add(ImageToken.ChangeDatabase(321275), ImageToken.ChangeDatabase(321629));
            this.dgwTetelek.Columns[ImageToken.ChangeDatabase(321275)].DisplayIndex = 1;

            int vevoNevIndex = this.dgwTetelek.Columns.Add(ImageToken.ChangeDatabase(311385), ImageToken.ChangeDatabase(311385));
            this.dgwTetelek.Columns[ImageToken.ChangeDatabase(311385)].DisplayIndex = 2;

            int orszagIndex = this.dgwTetelek.Columns.Add(ImageToken.ChangeDatabase(286997), ImageToken.ChangeDatabase(287010));
            this.dgwTetelek.Columns[ImageToken.ChangeDatabase(286997)].DisplayIndex = 3;

            int keltIndex = this.dgwTetelek.Columns.Add(ImageToken.ChangeDatabase(308115), ImageToken.ChangeDatabase(203939));
            this.dgwTetelek.Columns[ImageToken.ChangeDatabase(308115)].DisplayIndex = 4;

            int raktarIndex = this.dgwTetelek.Columns.Add(ImageToken.ChangeDatabase(321298), ImageToken.ChangeDatabase(321652));
            this.dgwTetelek.Columns[ImageToken.ChangeDatabase(321298)].Width = 70;
            this.dgwTetelek.Columns[ImageToken.ChangeDatabase(321298)].DisplayIndex = 5;

            int fizmodIndex = this.dgwTetelek.Columns.Add(ImageToken.ChangeDatabase(287364), ImageToken.ChangeDatabase(204003));
            this.dgwTetelek.Columns[ImageToken.ChangeDatabase(287364)].DisplayIndex = 6;

            int extraMegjegyzesIndex = this.dgwTetelek.Columns.Add(ImageToken.ChangeDatabase(288053), ImageToken.ChangeDatabase(321697));
            this.dgwTetelek.Columns[ImageToken.ChangeDatabase(288053)].Width = 200;
            this.dgwTetelek.Columns[ImageToken.ChangeDatabase(288053)].DisplayIndex = 7;

            int mennyisegIndex = this.dgwTetelek.Columns.Add(ImageToken.ChangeDatabase(321319), ImageToken.ChangeDatabase(197955));
            this.dgwTetelek.Columns[ImageToken.ChangeDatabase(321319)].DisplayIndex = 8;

            this.dgwTetelek.Columns[ImageToken.ChangeDatabase(180993)].Visible = false;
            // Hooked up after every column exists, so the handler never sees a column that is only
            // half set up.
            this.dgwTetelek.CellValueNeeded += this.DgwTetelekCellValueNeeded;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// A rács adatainak lekérdezése
        /// </summary>
        /// <param name="sender">Az esemény küldője.</param>
        /// <param name="e">Az esemény argumentuma.</param>
        private void DgwTetelekCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // A direct cast is used, so a row bound to anything other than a SzamlaTetel throws
            // InvalidCastException here.
            SzamlaTetel valasztottTetel = (SzamlaTetel)dgwTetelek.Rows[e.RowIndex].DataBoundItem;
            // Branches match on the column Name, not its index, so they still work after the
            // DisplayIndex changes made in the constructor.
            string cellName = this.dgwTetelek.Columns[e.ColumnIndex].Name;

            if (cellName == ImageToken.ChangeDatabase(248821))
            {
                // Every branch looks up the row's item in the dictionary; an item that has been
                // removed from it since the form was built throws KeyNotFoundException.
                e.Value = this.tartozasokForras[valasztottTetel].Sorszam;
            }
            else if (cellName == ImageToken.ChangeDatabase(321275))
            {
                e.Value = this.tartozasokForras[valasztottTetel].TipusNev();
            }
            else if (cellName == ImageToken.ChangeDatabase(311385))
            {
                e.Value = this.tartozasokForras[valasztottTetel].Vevo;
            }
            else if (cellName == ImageToken.ChangeDatabase(286997))
            {
                e.Value = this.tartozasokForras[valasztottTetel].Vevo.Orszag;
            }
            else if (cellName == ImageToken.ChangeDatabase(308115))
            {
                e.Value = this.tartozasokForras[valasztottTetel].Kelt;
            }
            else if (cellName == ImageToken.ChangeDatabase(321298))
            {
                // Only a Gyujtoszamla whose i_ is not null gets a value here; for any other
                // invoice e.Value stays unset and the cell shows blank.
                if (this.tartozasokForras[valasztottTetel] is Gyujtoszamla
                    && (this.tartozasokForras[valasztottTetel] as Gyujtoszamla).i_ != null)
                {
                    e.Value = (this.tartozasokForras[valasztottTetel] as Gyujtoszamla).i_.Sorszam;
                }
            }
            else if (cellName == ImageToken.ChangeDatabase(287364))
            {
                e.Value = this.tartozasokForras[valasztottTetel].Raktar.Nev;
            }
            else if (cellName == ImageToken.ChangeDatabase(288053))
            {
                e.Value = this.tartozasokForras[valasztottTetel].ExtraMegjegyzes;
            }
            else if (cellName == ImageToken.ChangeDatabase(321319))
            {
                // For FunctionCollection and RegistrySite invoices the quantity is shown negated;
                // for example, Mennyiseg 3 appears as -3. All other invoice types show the stored
                // value.
                if (this.tartozasokForras[valasztottTetel] is FunctionCollection || this.tartozasokForras[valasztottTetel] is RegistrySite)
                {
                    e.Value = -valasztottTetel.Mennyiseg;
                }
                else
                {
                    e.Value = valasztottTetel.Mennyiseg;
                }
            }
        }

        /// <summary>
        /// Létrehoz egy számlát.
        /// </summary>
        /// <param name="sender">Az esemény küldője.</param>
        /// <param name="e">Az esemény argumentuma.</param>
        private void BtnSzamlaKeszitesClick(object sender, System.EventArgs e)
        {
            // The whole grid is handed over, not the selected rows, together with a string from
            // ImageToken.ChangeDatabase.
            MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(321352), this.dgwTetelek);
        }

        /// <summary>
        /// Felülírja a törlés metódust
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose; on the finalizer path
            // (disposing false) only the base cleanup runs.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inicializálja a komponenst. Ezt a konstruktor hívja meg.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlGomb = new Panel();
            this.btnSzamlaKeszites = new Button();
            this.pnlRacs = new Panel();
            this.dgwTetelek = new SzamlaTetelDgw();
            this.pnlGomb.SuspendLayout();
            this.pnlRacs.SuspendLayout();
            ((ISupportInitialize)this.dgwTetelek).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGomb
            // 
            this.pnlGomb.Controls.Add(this.btnSzamlaKeszites);
            this.pnlGomb.Dock = DockStyle.Top;
            this.pnlGomb.Location = new System.Drawing.Point(0, 0);
            this.pnlGomb.Name = ImageToken.ChangeDatabase(298998);
            this.pnlGomb.Size = new System.Drawing.Size(756, 37);
            this.pnlGomb.TabIndex = 1;
            // 
            // btnSzamlaKeszites
            // 
            this.btnSzamlaKeszites.Location = new System.Drawing.Point(599, 7);
            this.btnSzamlaKeszites.Name = ImageToken.ChangeDatabase(276633);
            this.btnSzamlaKeszites.Size = new System.Drawing.Size(145, 23);
            this.btnSzamlaKeszites.TabIndex = 0;
            this.btnSzamlaKeszites.Text = ImageToken.ChangeDatabase(321409);
            this.btnSzamlaKeszites.UseVisualStyleBackColor = true;
            this.btnSzamlaKeszites.Click += new System.EventHandler(this.BtnSzamlaKeszitesClick);
            // 
            // pnlRacs
            // 
            this.pnlRacs.Controls.Add(this.dgwTetelek);
            this.pnlRacs.Dock = DockStyle.Fill;
            this.pnlRacs.Location = new System.Drawing.Point(0, 37);
            this.pnlRacs.Name = ImageToken.ChangeDatabase(301843);
            this.pnlRacs.Size = new System.Drawing.Size(756, 380);
            this.pnlRacs.TabIndex = 2;
            // 
            // dgwTetelek
            // 
            this.dgwTetelek.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwTetelek.Dock = DockStyle.Fill;
            this.dgwTetelek.Location = new System.Drawing.Point(0, 0);
            this.dgwTetelek.Name = ImageToken.ChangeDatabase(321460);
            this.dgwTetelek.Size = new System.Drawing.Size(756, 380);
            this.dgwTetelek.TabIndex = 0;
            // 
            // FelhivasKeszito
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(756, 417);
            this.Controls.Add(this.pnlRacs);
            this.Controls.Add(this.pnlGomb);
            this.Name = ImageToken.ChangeDatabase(321493);
            this.Text = ImageToken.ChangeDatabase(321566);
            this.pnlGomb.ResumeLayout(false);
            this.pnlRacs.ResumeLayout(false);
            ((ISupportInitialize)this.dgwTetelek).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Methods
    }
}
