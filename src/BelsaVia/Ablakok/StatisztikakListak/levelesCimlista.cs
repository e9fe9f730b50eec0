/*
 * Shows partners' postal addresses in a read-only grid and saves that grid to a file. The
 * constructor either loads partners through a filter or takes the caller's list, puts it behind a
 * BindingSource, and then dgwInit binds the grid. dgwInit hides the generated columns and adds
 * five unbound ones. The CellValueNeeded handler fills those five per row, choosing between the
 * mailing address and the registered address. The save button asks for a file name, exports the
 * grid, reports the result and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.StatisztikakListak
{
    /// <summary>
    /// Postal address list of partners, saved to a file from the grid.
    /// </summary>
    class levelesCimlista : Form
    {
        #region Adattagok

        /// <summary>
        /// Either the filter's result or the very list object the caller passed, since only the
        /// reference is assigned.
        /// </summary>
        private List<Partner> lstPartnerek;
        private BindingSource bsPartnerek = new BindingSource();

        /// <summary>
        /// Only consulted when the constructor gets null. The caller's list is never filtered by
        /// it.
        /// </summary>
        private PartnerSzuro partnerSzuro = new PartnerSzuro();

        private IContainer components;
        private DataGridView dgwCimlista;
        private Button btnMentes;
        private Panel panel1;
        private Panel panel2;

        #endregion

        #region Inicializálás

        public levelesCimlista(List<Partner> lstPartnerI)
        {
            // Set before the partners are loaded, so the default list holds only partners flagged
            // for the address list.
            partnerSzuro.CimlistabanSzerepel = true;

            // Must run before dgwInit, which uses dgwCimlista; the grid object is only created
            // inside InitializeComponent.
            this.InitializeComponent();

            // With null, partners are loaded through the filter. A supplied list is shown as
            // given, without this filter.
            if (lstPartnerI == null)
                lstPartnerek = partnerSzuro.getPartnerek(true);
            else
                lstPartnerek = lstPartnerI;

            // The grid is pointed at this BindingSource in dgwInit, so its data source has to be
            // set first.
            bsPartnerek.DataSource = lstPartnerek;
            dgwInit();
        }

        private void dgwInit()
        {
            dgwCimlista.DataSource = bsPartnerek;
            // Columns generated from Partner properties are hidden below, so only the five
            // computed columns are visible.
            dgwCimlista.AutoGenerateColumns = false;

            // Virtual mode lets the computed columns get their values from CellValueNeeded.
            dgwCimlista.VirtualMode = true;

            // Hides every column present at this point; the five columns added after the loop stay
            // visible.
            foreach (DataGridViewColumn dgwC in dgwCimlista.Columns)
                dgwC.Visible = false;
            // Unbound text columns; their names must match the case labels in
            // dgwCimlista_CellValueNeeded, or their cells stay empty.
            dgwCimlista.Columns.Add("MegjelenitendoNev", "Név");
            dgwCimlista.Columns.Add("MegjelenitendoCegnev", "Cégnév");
            dgwCimlista.Columns.Add("MegjelenitendoIrszam", "Ir.szam");
            dgwCimlista.Columns.Add("MegjelenitendoVaros", "Város");
            dgwCimlista.Columns.Add("MegjelenitendoUtca", "Utca");

            // DisplayIndex 0 to 4 fixes the left-to-right order; widths are in pixels.
            dgwCimlista.Columns["MegjelenitendoNev"].DisplayIndex = 0;
            dgwCimlista.Columns["MegjelenitendoNev"].Width = 200;
            dgwCimlista.Columns["MegjelenitendoCegnev"].DisplayIndex = 1;
            dgwCimlista.Columns["MegjelenitendoCegnev"].Width = 200;
            dgwCimlista.Columns["MegjelenitendoIrszam"].DisplayIndex = 2;
            dgwCimlista.Columns["MegjelenitendoIrszam"].Width = 50;
            dgwCimlista.Columns["MegjelenitendoVaros"].DisplayIndex = 3;
            dgwCimlista.Columns["MegjelenitendoVaros"].Width = 170;
            dgwCimlista.Columns["MegjelenitendoUtca"].DisplayIndex = 4;
            dgwCimlista.Columns["MegjelenitendoUtca"].Width = 200;

            dgwCimlista.CellValueNeeded += new DataGridViewCellValueEventHandler(dgwCimlista_CellValueNeeded);
        }

        /// <summary>
        /// Takes the row's partner from its bound item. A column name with no matching case leaves
        /// e.Value unchanged.
        /// </summary>
        private void dgwCimlista_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            Partner p = dgwCimlista.Rows[e.RowIndex].DataBoundItem as Partner;

            switch (dgwCimlista.Columns[e.ColumnIndex].Name)
            {
                // All five columns use the same test. A non-empty mailing name switches the whole
                // row to the mailing address. Otherwise the registered name and address are used.
                // In that case Név and Cégnév both show Partnernev.
                case "MegjelenitendoNev":
                    // A mailing name of null or "" both fall back to registered data, even when
                    // the other mailing fields are filled in.
                    if (!string.IsNullOrEmpty(p.LevelezesicimNev))
                        e.Value = p.LevelezesicimNev;
                    else
                        e.Value = p.Partnernev;
                    break;
                case "MegjelenitendoCegnev":
                    if (!string.IsNullOrEmpty(p.LevelezesicimNev))
                        e.Value = p.LevelezesicimCegnev;
                    else
                        e.Value = p.Partnernev;
                    break;
                case "MegjelenitendoIrszam":
                    if (!string.IsNullOrEmpty(p.LevelezesicimNev))
                        e.Value = p.LevelezesicimIrszam;
                    else
                        e.Value = p.Irszam;
                    break;
                case "MegjelenitendoVaros":
                    if (!string.IsNullOrEmpty(p.LevelezesicimNev))
                        e.Value = p.LevelezesicimVaros;
                    else
                        e.Value = p.Varos;
                    break;
                case "MegjelenitendoUtca":
                    if (!string.IsNullOrEmpty(p.LevelezesicimNev))
                        e.Value = p.LevelezesicimUtca;
                    else
                        e.Value = p.Utca;
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Dialog, export and closing run in this order, all on the UI thread.
        /// </summary>
        private void btnMentes_Click(object sender, EventArgs e)
        {
            // Null means the dialog was cancelled; nothing is written and the form stays open.
            String fajlNev = ImportExport.GetSaveFileName("cimlista");

            if (fajlNev == null)
                return;

            try
            {
                // The waiting indicator is ended on the success path and in the ArtException
                // handler.
                Varakoztatas.start();
                // Passes the grid control itself, not lstPartnerek.
                ImportExport.ExDGW(fajlNev, dgwCimlista);
                Varakoztatas.end();
                MainWindow.Sikerult("A címlista elmentésre került.");
            }
            catch (ArtException aex)
            {
                // Only ArtException is handled here; any other exception leaves the method before
                // Varakoztatas.end and Close run.
                Varakoztatas.end();
                MainWindow.HibaUzenet("A címlistát nem sikerült a kijelölt fájlba menteni.\n" + aex.Message);
            }
            // Reached after a save and after an ArtException, so the form closes whether or not
            // the save succeeded.
            this.Close();
        }

        /// <summary>
        /// Owned components are released only when disposing is true; the base class is called in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid fills panel2 and the save button sits on panel1, docked at the bottom.
        /// AcceptButton makes Enter start the save. The grid is read-only, and users can neither
        /// add nor delete rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgwCimlista = new DataGridView();
            this.btnMentes = new Button();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            ((ISupportInitialize)this.dgwCimlista).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();

            this.dgwCimlista.AllowUserToAddRows = false;
            this.dgwCimlista.AllowUserToDeleteRows = false;
            this.dgwCimlista.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwCimlista.Dock = DockStyle.Fill;
            this.dgwCimlista.Location = new Point(0, 0);
            this.dgwCimlista.Name = "dgwCimlista";
            this.dgwCimlista.ReadOnly = true;
            this.dgwCimlista.Size = new Size(558, 476);
            this.dgwCimlista.TabIndex = 3;

            this.btnMentes.Location = new Point(442, 3);
            this.btnMentes.Name = "btnMentes";
            this.btnMentes.Size = new Size(104, 23);
            this.btnMentes.TabIndex = 2;
            this.btnMentes.Text = "Mentés fájlba";
            this.btnMentes.UseVisualStyleBackColor = true;
            this.btnMentes.Click += new EventHandler(this.btnMentes_Click);

            this.panel1.Controls.Add(this.btnMentes);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 476);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(558, 36);
            this.panel1.TabIndex = 4;

            this.panel2.Controls.Add(this.dgwCimlista);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(558, 476);
            this.panel2.TabIndex = 5;

            this.AcceptButton = this.btnMentes;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(558, 512);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "levelesCimlista";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Leveles címlista készítése";
            ((ISupportInitialize)this.dgwCimlista).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
