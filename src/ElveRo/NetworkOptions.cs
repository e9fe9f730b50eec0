/*
 * Shows purchase records (Beszerzes) in the inherited grid dcp, and provides a date comparer for
 * those records. EditForm queries Adattar using the filter controls, and the inherited checkbox
 * dcl picks the display mode: one row per record, or one row per Termek with quantities summed.
 * The grid is bound to a list of Termek, so after binding, MapRowsToBeszerzes builds dby from grid
 * row index to record. Grid_CellValueNeeded, the button handlers and the double-click handler all
 * read records through dby, so they act on the state left by the last EditForm call.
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
    /// <summary>
    /// Adds its filter inputs to the inherited panel dcm and reads the inherited date range
    /// dcr/dcj/dck and the grid dcp, so it relies on ProcessStream having created them.
    /// </summary>
    internal class NetworkOptions : ProcessStream
    {
        private readonly Button btnPartnerSelect = new Button();
        protected readonly Button variablePosition = new Button();
        private readonly Button btnGyariszamok;
        private readonly ComboBox cbMonetary = new ComboBox();
        private readonly TextBox entrySignature = new TextBox();
        private readonly TextBox entryTicket = new TextBox();
        private readonly TextBox entryUser = new TextBox();
        private readonly Label lblSche = new Label();
        private readonly TextBox parentValues = new TextBox();
        private readonly Button pbDatGr = new Button();
        private readonly Button pbEditg = new Button();
        private readonly Panel pnSumary = new Panel();
        private readonly Label txtOsszNett = new Label();
        private readonly Label txtOsszteljes = new Label();
        /// <summary>
        /// The records behind the grid rows, in row order: either dbx itself or the grouped list
        /// GroupByTermek builds from it.
        /// </summary>
        private List<Beszerzes> _cBesz;
        /// <summary>
        /// The last query result with one entry per record; the double-click handler filters this
        /// list, not the grouped one.
        /// </summary>
        private List<Beszerzes> dbx;
        /// <summary>
        /// Grid row index to record, rebuilt on every EditForm call and read by every row-based
        /// handler.
        /// </summary>
        private Dictionary<int, Beszerzes> dby;
        /// <summary>
        /// The Termek of each _cBesz entry in the same order; this is the list handed to the grid.
        /// </summary>
        private List<Termek> dca;
        /// <summary>
        /// Stays true until the first EditForm call attaches the double-click handler, so later
        /// refreshes do not attach it again.
        /// </summary>
        private bool dbz = true;

        public NetworkOptions() : base(ImageToken.ChangeDatabase(238070))
        {
            var groupBox = new GroupBox();
            Controls.Add(groupBox);

            groupBox.AutoSize = true;
            groupBox.Location = new Point(10, 10);

            groupBox.Name = ImageToken.ChangeDatabase(405983);
            // Set before the handler is wired, so this assignment raises no CheckedChanged.
            dcl.Checked = false;

            variablePosition.AutoSize = true;
            variablePosition.Text = ImageToken.ChangeDatabase(413938);
            // Placed 220 pixels to the right of the inherited dci control, on the same line.
            variablePosition.Location = new Point(dci.Location.X + 220, dci.Location.Y);
            variablePosition.Size = new Size(100, 23);
            variablePosition.Enabled = false;
            variablePosition.Visible = false;

            dcm.Controls.Add(variablePosition);
            // The panel grows by 50 pixels so that the extra row of controls at y 138 to 167 fits
            // inside it.
            dcm.Size = new Size(dcm.Size.Width, dcm.Size.Height + 50);

            var lblDoc = new Label();
            lblDoc.Text = ImageToken.ChangeDatabase(327141);

            btnPartnerSelect.AutoSize = true;
            btnPartnerSelect.Text = ImageToken.ChangeDatabase(413971);

            var lblPartner = new Label();
            lblPartner.AutoSize = true;
            lblPartner.Text = ImageToken.ChangeDatabase(370738);

            // DropDownList allows only these three items, and EditForm reads
            // SelectedItem.ToString(), so an item must always be selected.
            cbMonetary.Items.Add(ImageToken.ChangeDatabase(84229));
            cbMonetary.Items.Add(ImageToken.ChangeDatabase(328202));
            cbMonetary.Items.Add(ImageToken.ChangeDatabase(367975));
            cbMonetary.DropDownStyle = ComboBoxStyle.DropDownList;

            var label5 = new Label();
            label5.Text = ImageToken.ChangeDatabase(204016);

            lblSche.Text = ImageToken.ChangeDatabase(272081);

            pbDatGr.Text = ImageToken.ChangeDatabase(299833);
            pbEditg.Text = ImageToken.ChangeDatabase(299068);

            lblSche.AutoSize = true;
            InitSummaryPanel();

            var chcToggle = new CheckBox();
            chcToggle.Text = ImageToken.ChangeDatabase(374879);

            chcToggle.AutoSize = true;
            chcToggle.Location = new Point(13, 138);
            dcm.Controls.Add(chcToggle);

            dcm.Controls.Add(lblDoc);
            dcm.Controls.Add(entrySignature);
            dcm.Controls.Add(btnPartnerSelect);
            dcm.Controls.Add(entryTicket);
            dcm.Controls.Add(cbMonetary);
            dcm.Controls.Add(lblPartner);
            dcm.Controls.Add(label5);
            dcm.Controls.Add(entryUser);
            dcm.Controls.Add(lblSche);
            dcm.Controls.Add(parentValues);
            dcm.Controls.Add(pbDatGr);
            dcm.Controls.Add(pbEditg);

            lblDoc.Location = new Point(113, 142);
            entrySignature.Location = new Point(190, 140);
            btnPartnerSelect.Location = new Point(303, 138);
            entryTicket.Location = new Point(440, 140);
            lblPartner.Location = new Point(560, 142);
            cbMonetary.Location = new Point(680, 140);
            label5.Location = new Point(810, 142);
            entryUser.Location = new Point(880, 140);
            lblSche.Location = new Point(10, 167);
            parentValues.Location = new Point(100, 167);
            pbDatGr.Location = new Point(215, 165);
            pbEditg.Location = new Point(300, 165);

            // These text boxes overlap the labels next to them, so they are raised in the z-order
            // to stay clickable.
            entryTicket.BringToFront();
            entryUser.BringToFront();
            entrySignature.BringToFront();

            // Setting Checked to false when it is already false raises no event, so the handler is
            // also called by hand; this disables the filter inputs and selects item 0 of
            // cbMonetary before the first query.
            dcl.CheckedChanged +=
                chcFilter_CheckedChanged;
            dcl.Checked = false;
            chcFilter_CheckedChanged(
                this, // sender
                null);

            dcl.Text = ImageToken.ChangeDatabase(414018);

            variablePosition.Visible = true;
            // The button stays disabled without the BeszerzesTorlese permission; EditForm later
            // also requires detailed mode.
            variablePosition.Enabled = OutlineSerializer.ChangeDatabase(JogosultsagAltalanos.BeszerzesTorlese);

            chcToggle.Click += chcToggle_Click;
            variablePosition.Click += ChangeDatabase;
            btnPartnerSelect.Click += btnPartnerSelect_Click;
            pbEditg.Click += pbAdatlapPrint_Click;
            pbDatGr.Click += btnAdatlapFelulet_Click;

            btnGyariszamok = new Button();
            btnGyariszamok.AutoSize = true;
            btnGyariszamok.Text = ImageToken.ChangeDatabase(414049);
            dcm.Controls.Add(btnGyariszamok);
            btnGyariszamok.Location = new Point(642, 115);
            btnGyariszamok.Click += btnGyariszamok_Click;
        }

        private void btnAdatlapFelulet_Click(object sender, EventArgs eventArgs)
        {
            // fbv maps the grid's selected rows, so an empty selection is reported and nothing
            // else happens.
            if (fbv().Count < 1)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(404826));
                return;
            }

            // Only the first selected record is used, even when several rows are selected.
            var torzs = fbv()[0].Torzs;
            // The document returned with flag false goes to EmulatorSite; pbAdatlapPrint_Click
            // passes true and ignores the result.
            var printDocument = RegistryQueue.ChangeDatabase(torzs, false);
            EmulatorSite.ChangeDatabase(printDocument);
        }

        private void pbAdatlapPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // A row index that has no entry in dby makes the lookup throw
                // KeyNotFoundException, which the catch reports with a prefix.
                var row = MainWindow.ChangeDatabase(dcp);
                var beszerzes = dby[row];

                RegistryQueue.ChangeDatabase(beszerzes.Torzs, true);
            }
            catch (Exception exception)
            {
                MainWindow.eya(ImageToken.ChangeDatabase(405226) + exception.Message);
            }
        }

        private void chcToggle_Click(object sender, EventArgs e)
        {
            // When checked, the grid's UpdateMenuItem is called; when unchecked, its QuoteNode.
            if (((CheckBox) sender).Checked)
            {
                dcp.UpdateMenuItem();
            }
            else
            {
                dcp.QuoteNode();
            }
        }

        /// <summary>
        /// Builds a bottom-docked panel 70 pixels high with two caption labels and two value labels
        /// at x 120. It stays hidden until EditForm shows it in detailed mode.
        /// </summary>
        private void InitSummaryPanel()
        {
            var lblNetto = new Label();
            var lblDarab = new Label();

            lblNetto.Font = LineInvoker.nameHandle;
            lblDarab.Font = LineInvoker.nameHandle;
            txtOsszNett.Font = LineInvoker.nameHandle;
            txtOsszteljes.Font = LineInvoker.nameHandle;

            lblDarab.AutoSize = true;
            lblNetto.AutoSize = true;
            txtOsszNett.AutoSize = true;
            txtOsszteljes.AutoSize = true;

            lblDarab.Text = ImageToken.ChangeDatabase(413882);
            lblDarab.Location = new Point(10, 10);
            lblNetto.Text = ImageToken.ChangeDatabase(413909);
            lblNetto.Location = new Point(10, 35);

            txtOsszNett.BringToFront();
            txtOsszteljes.BringToFront();

            txtOsszNett.Location = new Point(120, 10);
            txtOsszteljes.Location = new Point(120, 35);

            pnSumary.Controls.Add(txtOsszNett);
            pnSumary.Controls.Add(txtOsszteljes);
            pnSumary.Controls.Add(lblDarab);
            pnSumary.Controls.Add(lblNetto);
            Controls.Add(pnSumary);
            pnSumary.Visible = false;
            pnSumary.Height = 70;
            pnSumary.Dock = DockStyle.Bottom;
        }

        private void chcFilter_CheckedChanged(object sender, EventArgs e)
        {
            // The filter inputs can only be edited in detailed mode.
            entrySignature.Enabled = dcl.Checked;
            btnPartnerSelect.Enabled = dcl.Checked;
            entryTicket.Enabled = dcl.Checked;
            cbMonetary.Enabled = dcl.Checked;
            entryUser.Enabled = dcl.Checked;

            // Clearing the inputs and selecting item 0 keeps values left from detailed mode from
            // narrowing the query in grouped mode.
            if (!dcl.Checked)
            {
                cbMonetary.SelectedIndex = 0;
                entrySignature.Text = string.Empty;
                entryTicket.Text = string.Empty;
                entryUser.Text = string.Empty;
            }
        }

        private void btnPartnerSelect_Click(object sender, EventArgs e)
        {
            var partnerChooser = new DialogSerializer(ImageToken.ChangeDatabase(60280));
            partnerChooser.ShowDialog();
            // Anything but OK leaves entryTicket unchanged.
            if (partnerChooser.DialogResult == DialogResult.OK)
            {
                var partner = partnerChooser.fbf();
                if (partner == null)
                {
                    MainWindow.eya(ImageToken.ChangeDatabase(225910));
                    return;
                }

                // The partner filter is the name text, which EditForm passes to Adattar as a
                // string.
                entryTicket.Text = partner.Partnernev;
            }
        }

        private void btnGyariszamok_Click(object sender, EventArgs e)
        {
            try
            {
                var row = MainWindow.ChangeDatabase(dcp);
                // A negative index means no current row, and it is checked before dby is read.
                if (row < 0)
                {
                    MainWindow.eya(ImageToken.ChangeDatabase(404875));
                    return;
                }

                var beszerzes = dby[row];
                // The editor gets the record's current Gyariszamok. Only on OK is its y_ value
                // written back and the record passed to Adattar.QuoteNode.
                var valueUpdaterFrm = new ProcessEditor(beszerzes.Gyariszamok);
                valueUpdaterFrm.ShowDialog();

                if (valueUpdaterFrm.DialogResult == DialogResult.OK)
                {
                    beszerzes.Gyariszamok = valueUpdaterFrm.y_;
                    Adattar.QuoteNode(beszerzes);
                }
            }
            catch (Exception exception)
            {
                MainWindow.eya(exception.Message);
            }
        }

        /// <summary>
        /// Handler of variablePosition. It needs a selection and a confirmation, then passes each
        /// selected record to Adattar.PrintNetwork and reloads the grid.
        /// </summary>
        protected virtual void ChangeDatabase(object sender, EventArgs eventArgs)
        {

            var cBesz = fbv();
            if (cBesz.Count > 0)
            {
                if (
                    MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(404936))
                    )
                {
                    // A failure on one record is reported with that record's Azonosito, and the
                    // loop goes on to the rest.
                    foreach (var besz in cBesz)
                    {
                        try
                        {
                            Adattar.PrintNetwork(besz);
                        }
                        catch (Exception e)
                        {
                            MainWindow.eya(
                                ImageToken.ChangeDatabase(405019) + besz.Azonosito +
                                ImageToken.ChangeDatabase(189323) + e.Message);
                        }
                    }


                    // The grid is reloaded after the loop, so dby matches the new data; the return
                    // skips the message below.
                    EditForm(
                        this,
                        new EventArgs());
                    return;
                }
            }

            // Reached both when no row is selected and when the confirmation returns false.
            MainWindow.eya(ImageToken.ChangeDatabase(405106));
        }

        /// <summary>
        /// Turns the grid's selected row indices into records through dby, in the order the grid
        /// reports them. An empty selection gives an empty list.
        /// </summary>
        protected List<Beszerzes> fbv()
        {
            var cBesz= new List<Beszerzes>();
            var indexok = dcp.ChangeDatabase;

            foreach (var i in indexok)
            {
                cBesz.Add(dby[i]);
            }

            return cBesz;
        }

        protected override void EditForm(object sender, EventArgs eventArgs)
        {
            // The FormResolver call here is paired with FormResolver.QuoteNode in finally, so the
            // pair runs even when the load throws.
            FormResolver.ChangeDatabase();

            try
            {
                var cBeszFn = new ControlLayout();

                var partnerek = base.QuoteNode();

                // With dcr unchecked, the range is DateTime.MinValue to MaxValue. A list of more
                // than 5000 partners is passed as null. An empty parentValues gives -1;
                // non-numeric text makes Convert.ToInt32 throw, and the catch reports it.
                dbx = Adattar.ChangeDatabase(dcr.Checked ? dcj.Value : DateTime.MinValue,
                    dcr.Checked ? dck.Value : DateTime.MaxValue,
                    partnerek.Count > 5000 ? null : partnerek,
                    false,
                    null,
                    entryTicket.Text,
                    cbMonetary.SelectedItem.ToString(),
                    string.Empty,
                    entrySignature.Text,
                    entryUser.Text,
                    string.IsNullOrEmpty(parentValues.Text) ? -1 : Convert.ToInt32(parentValues.Text),
                    -1,
                    -1);

                // The accumulator starts at zero for each load; ForEach then adds every record of
                // dbx, not the grouped list.
                cBeszFn.ossz = new double[2];
                cBeszFn.ossz[0] = 0;
                cBeszFn.ossz[1] = 0;

                dbx.ForEach(
                    cBeszFn.tetel_osszegektkiszamolasa);

                // Totals are formatted with the Forint decimal places and shown only in detailed
                // mode.
                pnSumary.Visible = dcl.Checked;
                txtOsszNett.Text = string.Format(LineInvoker.EditForm(Penznem.Forint.Tizedesjegy), cBeszFn.ossz[0]) +
                               ImageToken.ChangeDatabase(5595);
                txtOsszteljes.Text = string.Format(LineInvoker.EditForm(Penznem.Forint.Tizedesjegy), cBeszFn.ossz[1]) +
                               ImageToken.ChangeDatabase(5595);

                // DataSource and columns are cleared first, so columns from the previous load do
                // not remain when AddColumns adds them again.
                dca = new List<Termek>();
                dcp.DataSource = null;
                dcp.Columns.Clear();

                variablePosition.Enabled = false;
                // In grouped mode, records with the same Termek.Azonosito collapse into one row,
                // e.g. quantities 2 and 5 become one row with 7.
                if (!dcl.Checked)
                {
                    _cBesz = GroupByTermek(dbx);
                }
                else
                {
                    _cBesz = dbx;
                }

                // Both row-editing buttons are usable only in detailed mode.
                btnGyariszamok.Enabled = dcl.Checked;
                variablePosition.Enabled = dcl.Checked &&
                                     OutlineSerializer.ChangeDatabase(JogosultsagAltalanos
                                         .BeszerzesTorlese);

                foreach (var besz in _cBesz)
                {
                    dca.Add(besz.Termek);
                }


                // The grid is bound to the Termek list; its own columns come from the inherited
                // setup using dcq.
                dcp.ChangeDatabase(
                    dca,
                    dcq,
                    dcp.Location,
                    dcp.Size,
                    true,
                    false,
                    false);

                // Must run after binding, because it walks dcp.Rows and reads each row's bound
                // Termek.
                dby = MapRowsToBeszerzes(new BindingList<Beszerzes>(_cBesz), dca);
                AddColumns(
                    dcl.Checked);
                dcp.CellValueNeeded += Grid_CellValueNeeded;

                if (dbz)
                {
                    dbz = false;
                    dcp.CellDoubleClick +=
                        Grid_CellDoubleClick;
                }
            }
            catch (Exception e)
            {
                MainWindow.eya(e.Message);
            }
            finally
            {
                FormResolver.QuoteNode();
            }
        }

        /// <summary>
        /// Adds nine named columns and, in detailed mode, two more at display positions 10 and 11.
        /// Grid_CellValueNeeded fills them by matching these names.
        /// </summary>
        private void AddColumns(bool detailed)
        {
            dcp.Columns.Add(ImageToken.ChangeDatabase(290112), ImageToken.ChangeDatabase(358695));
            dcp.Columns.Add(ImageToken.ChangeDatabase(360630), ImageToken.ChangeDatabase(204043));
            dcp.Columns.Add(ImageToken.ChangeDatabase(360603), ImageToken.ChangeDatabase(204016));
            dcp.Columns.Add(ImageToken.ChangeDatabase(308115), ImageToken.ChangeDatabase(203939));
            dcp.Columns.Add(ImageToken.ChangeDatabase(360699), ImageToken.ChangeDatabase(404731));
            dcp.Columns.Add(ImageToken.ChangeDatabase(180993), ImageToken.ChangeDatabase(197955));
            dcp.Columns.Add(ImageToken.ChangeDatabase(287364), ImageToken.ChangeDatabase(204003));
            dcp.Columns.Add(ImageToken.ChangeDatabase(360668), ImageToken.ChangeDatabase(381814));
            dcp.Columns.Add(ImageToken.ChangeDatabase(287330), ImageToken.ChangeDatabase(206962));

            dcp.Columns[ImageToken.ChangeDatabase(279586)].Visible = true;
            dcp.Columns[ImageToken.ChangeDatabase(360630)].Visible = detailed;
            dcp.Columns[ImageToken.ChangeDatabase(360603)].Visible = detailed;
            dcp.Columns[ImageToken.ChangeDatabase(308115)].Visible = detailed;
            dcp.Columns[ImageToken.ChangeDatabase(360699)].Visible = detailed;
            dcp.Columns[ImageToken.ChangeDatabase(180993)].Visible = true;
            dcp.Columns[ImageToken.ChangeDatabase(287364)].Visible = detailed;
            dcp.Columns[ImageToken.ChangeDatabase(360668)].Visible = detailed;

            dcp.Columns[ImageToken.ChangeDatabase(290112)].DisplayIndex = 1;
            dcp.Columns[ImageToken.ChangeDatabase(360630)].DisplayIndex = 2;
            dcp.Columns[ImageToken.ChangeDatabase(360603)].DisplayIndex = 3;
            dcp.Columns[ImageToken.ChangeDatabase(308115)].DisplayIndex = 4;
            dcp.Columns[ImageToken.ChangeDatabase(360699)].DisplayIndex = 5;
            dcp.Columns[ImageToken.ChangeDatabase(180993)].DisplayIndex = 6;
            dcp.Columns[ImageToken.ChangeDatabase(287364)].DisplayIndex = 7;
            dcp.Columns[ImageToken.ChangeDatabase(360668)].DisplayIndex = 8;
            dcp.Columns[ImageToken.ChangeDatabase(287330)].DisplayIndex = 9;

            dcp.Columns[ImageToken.ChangeDatabase(290112)].Width = 80;
            dcp.Columns[ImageToken.ChangeDatabase(180993)].Width = 50;
            dcp.Columns[ImageToken.ChangeDatabase(360668)].Width = 70;
            dcp.Columns[ImageToken.ChangeDatabase(360699)].Width = 70;

            // The two extra columns exist only in detailed mode, and Grid_CellValueNeeded fills
            // them only when present.
            if (detailed)
            {
                dcp.Columns.Add(ImageToken.ChangeDatabase(404685), ImageToken.ChangeDatabase(404774));
                dcp.Columns.Add(ImageToken.ChangeDatabase(404710), ImageToken.ChangeDatabase(268693));
                
                dcp.Columns[ImageToken.ChangeDatabase(404685)].DisplayIndex = 10;
                dcp.Columns[ImageToken.ChangeDatabase(404710)].DisplayIndex = 11;
            }
        }

        /// <summary>
        /// Matches the column name against the names AddColumns uses and reads that property of
        /// dby[RowIndex]. Columns with other names are left untouched.
        /// </summary>
        private void Grid_CellValueNeeded(
            object sender,
            DataGridViewCellValueEventArgs e)
        {
            var columnName = dcp.Columns[e.ColumnIndex].Name;
            if (columnName == ImageToken.ChangeDatabase(290112))
            {
                e.Value = dby[e.RowIndex].Azonosito;
            }
            else if (columnName == ImageToken.ChangeDatabase(360699))
            {
                e.Value = dby[e.RowIndex].ValutasAr;
            }
            else if (columnName == ImageToken.ChangeDatabase(180993))
            {
                e.Value = dby[e.RowIndex].Mennyiseg;
            }
            else if (columnName == ImageToken.ChangeDatabase(360630))
            {
                e.Value = dby[e.RowIndex].Beszallito;
            }
            else if (columnName == ImageToken.ChangeDatabase(287364))
            {
                e.Value = dby[e.RowIndex].Raktar;
            }
            else if (columnName == ImageToken.ChangeDatabase(360603))
            {
                e.Value = dby[e.RowIndex].BizonylatSzam;
            }
            else if (columnName == ImageToken.ChangeDatabase(308115))
            {
                // ToShortDateString formats with the current culture.
                e.Value = dby[e.RowIndex].Datum.ToShortDateString();
            }
            else if (columnName == ImageToken.ChangeDatabase(360668))
            {
                e.Value = dby[e.RowIndex].TenylegesBeszAr;
            }
            else if (columnName == ImageToken.ChangeDatabase(287330))
            {
                e.Value = dby[e.RowIndex].Felhasznalo.ToString();
            }
            else if (columnName == ImageToken.ChangeDatabase(404685))
            {
                e.Value = dby[e.RowIndex].AminErkezettABeszerzes;
            }
            else if (columnName == ImageToken.ChangeDatabase(404710))
            {
                e.Value = dby[e.RowIndex].SzamlaszamAminErkezett;
            }
        }

        /// <summary>
        /// Maps each grid row to a record by occurrence: the nth row showing a given Termek gets
        /// the nth record in cBesz with the same Cikkszam. Example: rows 0 and 3 show X and cBesz
        /// is [A(X), B(Y), C(X)]. Row 0 has sorszam 1 and takes A. Row 3 has sorszam 2, counts down
        /// to 1 on A and takes C.
        /// </summary>
        private Dictionary<int, Beszerzes> MapRowsToBeszerzes(BindingList<Beszerzes> cBesz, List<Termek> termekek)
        {
            var dgvT = new Dictionary<int, Beszerzes>();

            var termekIdszam = new Dictionary<Termek, int>();
            foreach (DataGridViewRow gridViewRow in dcp.Rows)
            {
                var termek = (Termek) gridViewRow.DataBoundItem;

                // The counter is keyed by the Termek object, so repeated rows of one product are
                // numbered 1, 2, 3.
                if (!termekIdszam.ContainsKey(termek))
                {
                    termekIdszam.Add(termek, 0);
                }

                termekIdszam[termek]++;

                var sorszam = termekIdszam[termek];

                foreach (var beszerzes in cBesz)
                {
                    if (beszerzes.Termek.Cikkszam == termek.Cikkszam)
                    {
                        if (sorszam == 1)
                        {
                            dgvT.Add(gridViewRow.Index, beszerzes);
                        }

                        // After the match is taken, sorszam drops to zero or below, so later
                        // matching records are not added for this row.
                        sorszam--;
                    }
                }
            }

            return dgvT;
        }

        /// <summary>
        /// Keeps the input order of first appearance. Each first record of a Termek.Azonosito is
        /// added as a Clone, and later ones only add their Mennyiseg to it.
        /// </summary>
        private List<Beszerzes> GroupByTermek(List<Beszerzes> ossBes)
        {
            var beszerzesek = new List<Beszerzes>();

            foreach (var besz in ossBes)
            {
                if (!AddToExisting(besz, beszerzesek))
                {
                    beszerzesek.Add((Beszerzes) besz.Clone());
                }
            }

            return beszerzesek;
        }

        /// <summary>
        /// Linear search by Termek.Azonosito; returns false when no entry matches, so the caller
        /// adds a new one.
        /// </summary>
        private bool AddToExisting(Beszerzes besz, List<Beszerzes> beszerzesek)
        {
            foreach (var beszerzes in beszerzesek)
            {
                if (besz.Termek.Azonosito == beszerzes.Termek.Azonosito)
                {
                    beszerzes.Mennyiseg += besz.Mennyiseg;
                    return true;
                }
            }

            return false;
        }

        private void Grid_CellDoubleClick(
            object sender,
            DataGridViewCellEventArgs e)
        {
            // Header cells report row -1, which has no entry in dby.
            if (e.RowIndex < 0)
            {
                return;
            }

            var besz = dby[e.RowIndex];
            // dbx is searched, so in grouped mode the window still receives each individual record
            // of that product.
            var beszerzesek = FilterByTermek(besz, dbx);

            MainWindow.ChangeDatabase.MDIShow(
                typeof(EmulatorHelper),
                new object[]
                {
                    beszerzesek
                });
        }

        /// <summary>
        /// Returns, in dbx order, every record sharing the Termek.Azonosito of the given one.
        /// </summary>
        private BindingList<Beszerzes> FilterByTermek(Beszerzes besz, List<Beszerzes> ossBes)
        {
            var beszerzesek = new BindingList<Beszerzes>();
            foreach (var my in ossBes)
            {
                if (my.Termek.Azonosito == besz.Termek.Azonosito)
                {
                    beszerzesek.Add(my);
                }
            }

            return beszerzesek;
        }

        /// <summary>
        /// Holds the two running totals during EditForm: net at index 0 and the
        /// AfaBesorolas-converted total at index 1. ossz must be allocated before the first call.
        /// </summary>
        private sealed class ControlLayout
        {
            public double[] ossz;

            public ControlLayout()
            {
            }

            internal void tetel_osszegektkiszamolasa(Beszerzes jelenlegbesz)
            {
                // Each record adds price times quantity, e.g. TenylegesBeszAr 100 and Mennyiseg 3
                // adds 300.
                ossz[0] += jelenlegbesz.TenylegesBeszAr * jelenlegbesz.Mennyiseg;
                ossz[1] += jelenlegbesz.Termek.AfaBesorolas.EditForm(jelenlegbesz.TenylegesBeszAr) *
                           jelenlegbesz.Mennyiseg;
            }
        }
    }

    /// <summary>
    /// Orders records by Datum, earliest first, with null records placed after non-null ones.
    /// </summary>
    internal class TextFileHelper : IComparer<Beszerzes>
    {
        /// <summary>
        /// The first argument is named beszerzes2. Example: first dated Jan 1 and second Jan 5
        /// gives result 1 and returns -1, so Jan 1 sorts first.
        /// </summary>
        public int Compare(Beszerzes beszerzes2, Beszerzes beszerzes1)
        {
            // A null second argument returns -1, so the non-null first argument sorts before it.
            if (beszerzes1 == null)
            {
                return -1;
            }

            if (beszerzes2 == null)
            {
                return 1;
            }

            var t1 = beszerzes1.Datum;
            var result = t1.CompareTo(beszerzes2.Datum);
            // Only a result of exactly 1 counts as later. Equal dates return 0, and every other
            // result returns 1.
            if (result == 0)
            {
                return 0;
            }

            if (result == 1)
            {
                return -1;
            }

            return 1;
        }
    }
}
