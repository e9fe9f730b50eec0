/*
 * Shows a read-only grid of partner addresses and writes that grid to a file the user chooses. The
 * constructor uses the given list, or loads one through a PartnerSzuro when the argument is null.
 * It binds the list via a BindingSource, and RacsElokeszites then hides every existing column and
 * adds five unbound ones. In virtual mode DgwCimekCellValueNeeded fills those columns, taking the
 * whole address from the mailing-address fields whenever LevelezesicimNev is non-empty. The button
 * asks for a file name, writes the grid between FormResolver.ChangeDatabase and
 * FormResolver.QuoteNode, reports the result and closes the form.
 */
namespace ElveRo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using BelsaVia;
    using BelsaVia.Alaposztalyok;

    /// <summary>
    /// Az etikettnyomtatás ablak.
    /// </summary>
    internal class SelectionManager : Form
    {
        #region Fields
        /// <summary>
        /// A megjelenített cimek
        /// </summary>
        private readonly List<Partner> cimek;

        /// <summary>
        /// A cimek listához kötése
        /// </summary>
        private readonly BindingSource cimekForras = new BindingSource();

        /// <summary>
        /// A cimek szűrője
        /// </summary>
        private readonly PartnerSzuro szuro = new PartnerSzuro();
        private IContainer components;
        /// <summary>
        /// Created in InitializeComponent; RacsElokeszites relies on that, so the constructor calls
        /// it only afterwards.
        /// </summary>
        private DataGridView dgwCimek;
        private Button btnKiir;
        private Panel pnlGomb;
        private Panel pnlRacs;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Létrehozza az etikettnyomtatás ablakot.
        /// </summary>
        /// <param name="cimek">A nyomtatandó címek.</param>
        public SelectionManager(List<Partner> cimek)
        {
            // Set before InitializeComponent and before any fetch, so getPartnerek in the
            // null-argument path runs with this flag already set.
            this.szuro.CimlistabanSzerepel = true;
            InitializeComponent();

            // Only null triggers loading here; any other list, even an empty one, is shown exactly
            // as given, with no filtering.
            if (cimek == null)
            {
                this.cimek = this.szuro.getPartnerek(true);
            }
            else
            {
                this.cimek = cimek;
            }

            // The BindingSource must hold the list before RacsElokeszites binds the grid to it.
            this.cimekForras.DataSource = this.cimek;
            this.RacsElokeszites();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Beállítja a rács oszlopait.
        /// </summary>
        private void RacsElokeszites()
        {
            // Binding the grid can already generate columns from Partner's properties; the loop
            // below hides whatever columns exist at this point.
            this.dgwCimek.DataSource = cimekForras;

            // Switched off after binding, so it does not remove columns generated above; the loop
            // after it is what keeps them out of view.
            this.dgwCimek.AutoGenerateColumns = false;
            this.dgwCimek.VirtualMode = true;

            //
            // Az alapértelmezett oszlopok leállítása
            //
            foreach (DataGridViewColumn column in this.dgwCimek.Columns)
            {
                column.Visible = false;
            }

            // Five unbound columns; each name is the exact string the cell handler compares, so
            // both places must change together.
            int cimzettNevIndex = this.dgwCimek.Columns.Add(ImageToken.ChangeDatabase(322207), ImageToken.ChangeDatabase(258249));
            int cimzettCegNevIndex = this.dgwCimek.Columns.Add(ImageToken.ChangeDatabase(322242), ImageToken.ChangeDatabase(322283));
            int cimzettIranyitoszamIndex = this.dgwCimek.Columns.Add(ImageToken.ChangeDatabase(322296), ImageToken.ChangeDatabase(290387));
            int cimzettVarosIndex = this.dgwCimek.Columns.Add(ImageToken.ChangeDatabase(322337), ImageToken.ChangeDatabase(277302));
            int cimzettUtcaIndex = this.dgwCimek.Columns.Add(ImageToken.ChangeDatabase(322376), ImageToken.ChangeDatabase(322413));

            // Display order 0 to 4 follows the order of addition, with fixed pixel widths.
            this.dgwCimek.Columns[ImageToken.ChangeDatabase(322207)].DisplayIndex = 0;
            this.dgwCimek.Columns[ImageToken.ChangeDatabase(322207)].Width = 200;

            this.dgwCimek.Columns[ImageToken.ChangeDatabase(322242)].DisplayIndex = 1;
            this.dgwCimek.Columns[ImageToken.ChangeDatabase(322242)].Width = 200;

            this.dgwCimek.Columns[ImageToken.ChangeDatabase(322296)].DisplayIndex = 2;
            this.dgwCimek.Columns[ImageToken.ChangeDatabase(322296)].Width = 50;

            this.dgwCimek.Columns[ImageToken.ChangeDatabase(322337)].DisplayIndex = 3;
            this.dgwCimek.Columns[ImageToken.ChangeDatabase(322337)].Width = 170;

            this.dgwCimek.Columns[ImageToken.ChangeDatabase(322376)].DisplayIndex = 4;
            this.dgwCimek.Columns[ImageToken.ChangeDatabase(322376)].Width = 200;

            this.dgwCimek.CellValueNeeded += new DataGridViewCellValueEventHandler(this.DgwCimekCellValueNeeded);
        }

        /// <summary>
        /// A rács celláinak adatainak feltöltése a megfelelő etikett értékekkel.
        /// </summary>
        /// <param name="sender">Az esemény küldője.</param>
        /// <param name="e">Az esemény argumentuma.</param>
        private void DgwCimekCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            Partner cim = this.dgwCimek.Rows[e.RowIndex].DataBoundItem as Partner;
            string cellName = this.dgwCimek.Columns[e.ColumnIndex].Name;
            // Every branch tests the same condition, so a row never mixes the two address sets.
            // For example, with LevelezesicimNev empty the name column shows Partnernev and the
            // city column shows Varos.
            if (cellName == ImageToken.ChangeDatabase(322207))
            {
                if (!string.IsNullOrEmpty(cim.LevelezesicimNev))
                {
                    e.Value = cim.LevelezesicimNev;
                }
                else
                {
                    e.Value = cim.Partnernev;
                }
            }
            else if (cellName == ImageToken.ChangeDatabase(322242))
            {
                // The fallback here is Partnernev as well, so a partner with no mailing name shows
                // the same text in the first two columns.
                if (!string.IsNullOrEmpty(cim.LevelezesicimNev))
                {
                    e.Value = cim.LevelezesicimCegnev;
                }
                else
                {
                    e.Value = cim.Partnernev;
                }
            }
            else if (cellName == ImageToken.ChangeDatabase(322296))
            {
                if (!string.IsNullOrEmpty(cim.LevelezesicimNev))
                {
                    e.Value = cim.LevelezesicimIrszam;
                }
                else
                {
                    e.Value = cim.Irszam;
                }
            }
            else if (cellName == ImageToken.ChangeDatabase(322337))
            {
                if (!string.IsNullOrEmpty(cim.LevelezesicimNev))
                {
                    e.Value = cim.LevelezesicimVaros;
                }
                else
                {
                    e.Value = cim.Varos;
                }
            }
            else if (cellName == ImageToken.ChangeDatabase(322376))
            {
                if (!string.IsNullOrEmpty(cim.LevelezesicimNev))
                {
                    e.Value = cim.LevelezesicimUtca;
                }
                else
                {
                    e.Value = cim.Utca;
                }
            }
        }

        private void BtnKiirClick(object sender, EventArgs e)
        {
            // On a null file name nothing is written and the form stays open.
            string filename = PcitureType.exj(ImageToken.ChangeDatabase(322422));
            if (filename == null)
            {
                return;
            }

            try
            {
                // ChangeDatabase and QuoteNode bracket the write; QuoteNode is called on both the
                // success path and the ArtException path, so the pair stays matched.
                FormResolver.ChangeDatabase();
                PcitureType.ChangeDatabase(filename, this.dgwCimek);
                FormResolver.QuoteNode();

                MainWindow.eyb(ImageToken.ChangeDatabase(322439));
            }
            catch (ArtException hiba)
            {
                // Only ArtException is caught, and its message is appended to a fixed prefix. Any
                // other exception leaves the method before QuoteNode and Close are called.
                FormResolver.QuoteNode();
                MainWindow.eya(ImageToken.ChangeDatabase(322498) + hiba.Message);
            }

            // Reached after success or after a caught ArtException, so the form closes in both
            // cases; only a null file name keeps it open.
            this.Close();
        }

        /// <summary>
        /// Felülírja a törlés metódust
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, never from the finalizer
            // path.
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
            this.dgwCimek = new DataGridView();
            this.btnKiir = new Button();
            this.pnlGomb = new Panel();
            this.pnlRacs = new Panel();
            ((ISupportInitialize)this.dgwCimek).BeginInit();
            this.pnlGomb.SuspendLayout();
            this.pnlRacs.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgwCimek
            // 
            this.dgwCimek.AllowUserToAddRows = false;
            this.dgwCimek.AllowUserToDeleteRows = false;
            this.dgwCimek.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwCimek.Dock = DockStyle.Fill;
            this.dgwCimek.Location = new System.Drawing.Point(0, 0);
            this.dgwCimek.Name = ImageToken.ChangeDatabase(322603);
            this.dgwCimek.ReadOnly = true;
            this.dgwCimek.Size = new System.Drawing.Size(558, 476);
            this.dgwCimek.TabIndex = 3;
            // 
            // btnKiir
            // 
            this.btnKiir.Location = new System.Drawing.Point(442, 3);
            this.btnKiir.Name = ImageToken.ChangeDatabase(322626);
            this.btnKiir.Size = new System.Drawing.Size(104, 23);
            this.btnKiir.TabIndex = 2;
            this.btnKiir.Text = ImageToken.ChangeDatabase(322645);
            this.btnKiir.UseVisualStyleBackColor = true;
            this.btnKiir.Click += new System.EventHandler(this.BtnKiirClick);
            // 
            // pnlGomb
            // 
            this.pnlGomb.Controls.Add(this.btnKiir);
            this.pnlGomb.Dock = DockStyle.Bottom;
            this.pnlGomb.Location = new System.Drawing.Point(0, 476);
            this.pnlGomb.Name = ImageToken.ChangeDatabase(298998);
            this.pnlGomb.Size = new System.Drawing.Size(558, 36);
            this.pnlGomb.TabIndex = 4;
            // 
            // pnlRacs
            // 
            this.pnlRacs.Controls.Add(this.dgwCimek);
            this.pnlRacs.Dock = DockStyle.Fill;
            this.pnlRacs.Location = new System.Drawing.Point(0, 0);
            this.pnlRacs.Name = ImageToken.ChangeDatabase(301843);
            this.pnlRacs.Size = new System.Drawing.Size(558, 476);
            this.pnlRacs.TabIndex = 5;
            // 
            // Cimek
            // 
            this.AcceptButton = this.btnKiir;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 512);
            this.Controls.Add(this.pnlRacs);
            this.Controls.Add(this.pnlGomb);
            this.Name = ImageToken.ChangeDatabase(322672);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ImageToken.ChangeDatabase(322703);
            ((ISupportInitialize)this.dgwCimek).EndInit();
            this.pnlGomb.ResumeLayout(false);
            this.pnlRacs.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Methods
    }
}
