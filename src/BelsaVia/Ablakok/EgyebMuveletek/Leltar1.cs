/*
 * Lists stock per product and per warehouse for a chosen moment, totals each warehouse's net
 * value, and prints the product list page by page. _btnLeltar_Click loads the product rows into
 * dataGridView1 and builds a separate table for dataGridView2 holding one value row per warehouse
 * plus a grand total. Warehouse stock columns are keyed "r" + Azonosito, and the query result, the
 * totals, the print header and the printed rows all use that key. nyomtatas_Click resets lastRowID
 * and starts printing, and pd_PrintPage then draws the header and rows, using lastRowID to resume
 * on the next page. egyOldal and fekvoOldal are static, so all instances of the window share them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
    /// <summary>
    /// Stock-taking window. It lists per-warehouse stock for a chosen date and totals each
    /// warehouse's net value at average purchase price.
    /// </summary>
    public class Leltar1: Form
    {
        /// <summary>
        /// -1 means no row has been printed yet in the current print job.
        /// </summary>
        private int lastRowID = -1;
        private IContainer components;

        /// <summary>
        /// Product rows from the last query, including the "r" + Azonosito stock columns. Printing
        /// and export read from this grid.
        /// </summary>
        protected DataGridView dataGridView1;

        /// <summary>
        /// These fonts are static and shared by every instance. fejlecFont draws the page title
        /// line, tablaFejlec the column headings and tablaSor the data rows.
        /// </summary>
        private static Font fejlecFont = new Font("Verdana", 12F, FontStyle.Bold);
        private static Font tablaFejlec = new Font("Verdana", 9F, FontStyle.Bold);
        private static Font tablaSor = new Font("Verdana", 9F);
        /// <summary>
        /// Rows per portrait page. pd_PrintPage lowers this to 39 for landscape.
        /// </summary>
        private static int egyOldal = 59;
        /// <summary>
        /// nyomtatas_Click sets this when there are more than three warehouses, and pd_PrintPage
        /// reads it to shrink egyOldal.
        /// </summary>
        private static bool fekvoOldal = false;
        protected RadioButton _rbMegnevezeseRendezes;
        protected RadioButton _rbCikkszamraRendezes;
        private TextBox _txbCikkszam;
        private Label _lblCikkszam;
        protected GroupBox gbBeszerzesiArTipus;
        private RadioButton rbTenylegesErtek;
        private RadioButton rbBeszAtlagSzerint;
        protected Panel _panelLeltariErtekek;
        protected CheckBox ckbBeszerzesiArakkal;
        protected Panel _panelTop;
        private Button btnExport;
        protected Button _btnLeltar;
        protected Label lblLeltarNapjanakKivalasztasa;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        /// <summary>
        /// Shows the per-warehouse net value table that _btnLeltar_Click builds.
        /// </summary>
        private DataGridView dataGridView2;
        /// <summary>
        /// The printed header reads the picker's current value. If the date changes after a query,
        /// the header shows the new date while the rows still come from the old one.
        /// </summary>
        protected DateTimePicker _datum;
        /// <summary>
        /// Starts disabled in InitializeComponent and is enabled by the first Leltár click.
        /// </summary>
        protected Button nyomtatas;

        public Leltar1()
        {
            InitializeComponent();
            this.Text = "Leltár";
            this._datum.Format = DateTimePickerFormat.Custom;
            // The format includes seconds so the 23:59:59 default is visible, and the time of day
            // is passed on to GetLeltar1.
            this._datum.CustomFormat = "yyyy-MM-dd  HH:mm:ss";
            // The default is the last second of today.
            DateTime dateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
            this._datum.Value = dateTime;
        }

        /// <summary>
        /// Each click builds a new totals table, so values from an earlier query are never carried
        /// over.
        /// </summary>
        private void _btnLeltar_Click(object sender, EventArgs e)
        {
            DataTable result = new DataTable();
            DataColumn raktarColumn = new DataColumn("raktar");
            DataColumn raktar_idColumn = new DataColumn("raktar_id");
            DataColumn nettoErterkColumn = new DataColumn("netto_ertek", Type.GetType("System.Decimal"));
            result.Columns.Add(raktar_idColumn);
            result.Columns.Add(raktarColumn);
            result.Columns.Add(nettoErterkColumn);

            // Printing is enabled before the query runs, so it stays enabled even when the query
            // below throws.
            nyomtatas.Enabled = true;
            int sortKind = 2; // megnevezesre rendezes
            if (this._rbCikkszamraRendezes.Checked)
            {
                sortKind = 1; // cikkszamra rendezes
            }

            // end is called before start and again in finally, so each click leaves end as the
            // last call even when an exception is swallowed.
            Varakoztatas.end();
            Varakoztatas.start();
            try
            {
                // A missing column among the header names below throws. The outer catch then skips
                // everything that follows, which leaves dt bound without warehouse totals.
                DataTable dt = Adattar.GetLeltar1(_datum.Value, sortKind, null);
                dataGridView1.DataSource = dt;
                dataGridView1.Columns["azon"].HeaderText = "Azonosító";
                dataGridView1.Columns["cikkszam"].HeaderText = "Cikkszám";
                dataGridView1.Columns["megnevezes"].HeaderText = "Megnevezés";
                dataGridView1.Columns["sum_szallitolevel1"].HeaderText = "Szállítólevél";
                dataGridView1.Columns["sum_gyujtoszamla1"].HeaderText = "Gyűjtőszámla";
                dataGridView1.Columns["sum_foglalas1"].HeaderText = "Foglalás";
                dataGridView1.Columns["sum_bizomanyikihelyezes1"].HeaderText = "Bizományikkihelyezés";
                dataGridView1.Columns["sum_keszletcsokkentesek1"].HeaderText = "Készletcsökkentések";
                dataGridView1.Columns["sum_atlagosbeszerzesiar"].HeaderText = "Átlagos nettó beszerzési ár";
                dataGridView1.Columns["sum_atlagosbeszerzesiar"].ReadOnly = true;

                // The format only affects display. The sums below use the cell's full decimal
                // value.
                dataGridView1.Columns["sum_atlagosbeszerzesiar"].DefaultCellStyle.Format = "0.00";

                // The order of this list sets the order of the warehouse rows here and of the
                // warehouse columns when printing.
                List<Raktar> raktarak = Adattar.GetRaktarak(false);
                dataGridView1.Columns["osszesen"].HeaderText = "Összesen";
                foreach (Raktar rakt in raktarak)
                {
                    // Every warehouse needs a matching "r" + Azonosito column in the result. If
                    // one is missing, the rest of the setup stops in the outer catch.
                    dataGridView1.Columns["r" + rakt.Azonosito].HeaderText = rakt.Nev;
                    DataRow row = result.NewRow();
                    row["raktar_id"] = "r" + rakt.Azonosito;
                    row["raktar"] = rakt.Nev;
                    // Starting at 0 gives the first addition a value to parse.
                    row["netto_ertek"] = 0;
                    result.Rows.Add(row);
                }
                // Each product row is visited once for every warehouse, so 100 products and 3
                // warehouses make 300 additions.
                foreach (DataRow dtRow in dt.Rows)
                {

                    foreach (DataRow res_row in result.Rows)
                    {
                        try
                        {
                            // Each warehouse's value grows by stock times average net purchase
                            // price, e.g. 5 units at 120.50 add 602.50. If either cell fails to
                            // convert, that product adds nothing to that warehouse.
                            res_row["netto_ertek"] = Convert.ToDecimal(res_row["netto_ertek"].ToString()) + Convert.ToDecimal(dtRow[res_row["raktar_id"].ToString()]) * Convert.ToDecimal(dtRow["sum_atlagosbeszerzesiar"]);
                        }
                        catch
                        {
                        }
                    }
                }
                // The grid is bound before the total row is added. Rows added to a bound DataTable
                // still show up in the grid.
                this.dataGridView2.DataSource = result;
                //nettóérték összegzett sora
                DataRow totalRow = result.NewRow();
                totalRow["raktar"] = "Összes raktár";
                // The total row is not yet in the table here, so the sum covers only the warehouse
                // rows and never counts itself.
                totalRow["netto_ertek"] = result.Compute("Sum(netto_ertek)", "");
                result.Rows.Add(totalRow);
                // raktar_id holds only the lookup key. The total row leaves it empty.
                this.dataGridView2.Columns["raktar_id"].Visible = false;
                this.dataGridView2.Columns["raktar"].HeaderText = "Raktárak";
                this.dataGridView2.Columns["netto_ertek"].HeaderText = "Netto érték";
            }
            catch
            {
            }
            finally
            {
                Varakoztatas.end();
            }
        }

        /// <summary>
        /// Only dataGridView1 is exported, so the warehouse totals in dataGridView2 are not
        /// included.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            MainWindow.ListaExportalasa("leltar.txt", this.dataGridView1);
        }

        private void nyomtatas_Click(object sender, EventArgs e)
        {
            // pd.Print calls pd_PrintPage once per page until HasMorePages is false, and only then
            // does the using block dispose the document.
            using (PrintDocument pd = Nyomtato.MonoSzoveghelyJavitas(new PrintDocument()))
            {
                // Printing restarts from the first row, because pd_PrintPage resumes after
                // lastRowID on each page.
                this.lastRowID = -1;
                // The printer name comes from the current user's SzamlaNyomtato setting.
                pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
                pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
                pd.OriginAtMargins = false;
                // Warehouse columns are 80 wide from x = 500, so more than three of them need
                // landscape. fekvoOldal is static and is only ever set to true here.
                if (Adattar.GetRaktarak(false).Count > 3)
                {
                    Leltar1.fekvoOldal = true;
                    pd.DefaultPageSettings.Landscape = true;
                }
                // With zero margins and OriginAtMargins false, drawing coordinates start at the
                // page's top-left corner. The fixed positions from x = 10 rely on that.
                pd.DefaultPageSettings.Margins.Top = 0;
                pd.DefaultPageSettings.Margins.Left = 0;
                pd.DefaultPageSettings.Margins.Right = 0;
                pd.DefaultPageSettings.Margins.Bottom = 0;

                PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
                printPreviewDialog.Document = pd;
                pd.Print();
            }

        }

        /// <summary>
        /// Runs at the top of every page, so each page repeats the title line at y = 10 and the
        /// column headings at y = 35, above the rows that start at y = 70.
        /// </summary>
        private static void printLeltarHeader(PrintPageEventArgs ev, System.DateTime datum)
        {
            // The right edge is 40 units in from the page width. The right-aligned author text and
            // the row lines end there.
            int width = ev.PageBounds.Width - 40;
            // The date, title and author share one rectangle and are split only by their
            // alignment: left, centre and right.
            ev.Graphics.DrawString(datum.ToString(), fejlecFont, System.Drawing.Brushes.Black, new Rectangle(10, 10, width, 30), new StringFormat() { Alignment = StringAlignment.Near });
            ev.Graphics.DrawString(Adattar.UzletAdatok.CegNev+" Leltár", fejlecFont, System.Drawing.Brushes.Black, new Rectangle(10, 10, width, 30), new StringFormat() { Alignment = StringAlignment.Center});
            ev.Graphics.DrawString("Készítette: "+MainWindow.CurrentApp.User.TeljesNev, fejlecFont, System.Drawing.Brushes.Black, new Rectangle(10, 10, width, 30), new StringFormat() { Alignment = StringAlignment.Far });

            ev.Graphics.DrawString("Cikkszám", tablaFejlec, System.Drawing.Brushes.Black, new Rectangle(10, 35, width, 30), new StringFormat() { Alignment = StringAlignment.Near });
            ev.Graphics.DrawString("Megnevezés", tablaFejlec, System.Drawing.Brushes.Black, new Rectangle(150, 35, width, 30), new StringFormat() { Alignment = StringAlignment.Near });

            List<Raktar> raktarak = Adattar.GetRaktarak(false);
            int j = 0;
            int rax = 80;
            foreach (Raktar rakt in raktarak)
            {
                // Warehouse header cells use the same x = 500 + j * 80 layout as the data cells in
                // printLeltarRow, so the third warehouse starts at 660.
                ev.Graphics.DrawString(rakt.Nev, tablaFejlec, System.Drawing.Brushes.Black, new Rectangle(500 + j * rax, 35, rax,30), new StringFormat() { Alignment = StringAlignment.Center });
                j++;
            }

        }

        /// <summary>
        /// Called once per page during pd.Print. Each call scans dataGridView1 from the first row.
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs ev)
        {
            if (Leltar1.fekvoOldal)
            {
                // Landscape pages hold fewer rows, 39 instead of 59. The static value stays
                // changed for later prints.
                Leltar1.egyOldal = 39;
            }

            printLeltarHeader(ev, this._datum.Value);
            // This counter is local and starts at zero on every page call.
            int y = 0;
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                y++;
                // Rows up to lastRowID were printed on earlier pages and are skipped. y counts
                // every row from the top, so it always equals r.Index + 1.
                if (lastRowID == -1 || r.Index > lastRowID)
                {
                    printLeltarRow(ev, r);
                    lastRowID = r.Index;
                    if (r.Index > 1)
                    {
                        // This ends a page after the row whose 1-based number is a multiple of
                        // egyOldal. With 59 rows per page, the break comes after index 58 and the
                        // next page starts at index 59.
                        if (y % Leltar1.egyOldal == 0)
                        {
                            ev.HasMorePages = true;
                            y = 0;
                            return;
                        }
                    }
                }
            }

            // After the last row the job ends. lastRowID keeps the last index until the next
            // nyomtatas_Click resets it.
            ev.HasMorePages = false;
        }

        /// <summary>
        /// Draws one grid row at its slot on the current page: numbered cikkszam, megnevezes, then
        /// one centred stock cell per warehouse.
        /// </summary>
        private void printLeltarRow(PrintPageEventArgs ev, DataGridViewRow row)
        {
            int width = ev.PageBounds.Width - 40;
            // This is the row's slot on its page and matches the page breaks in pd_PrintPage. For
            // example, index 60 at 59 per page gives slot 1, drawn at 70 + 18 = 88.
            int y = row.Index % Leltar1.egyOldal;
            // With 59 rows per page, the last slot, 58, starts at 70 + 58 * 18 = 1114. In
            // landscape the last slot, 38, starts at 70 + 38 * 18 = 754.
            int rowheight = 18;
            int tabletop = 70;
            // The number is 1-based, so index 0 prints as "1. ".
            ev.Graphics.DrawString((row.Index + 1).ToString() + ". " + row.Cells["cikkszam"].Value.ToString(), tablaSor, System.Drawing.Brushes.Black, new Rectangle(10, tabletop + y * rowheight, 140, rowheight), new StringFormat() { Alignment = StringAlignment.Near });
            ev.Graphics.DrawString(row.Cells["megnevezes"].Value.ToString(), tablaSor, System.Drawing.Brushes.Black, new Rectangle(150, tabletop + y * rowheight, 350, rowheight), new StringFormat() { Alignment = StringAlignment.Near });

            List<Raktar> raktarak = Adattar.GetRaktarak(false);
            int j = 0;
            int rax = 80;
            foreach (Raktar rakt in raktarak)
            {
                // The cell rectangles match the header cells from printLeltarHeader, so index j in
                // the warehouse list always lands under the same heading.
                ev.Graphics.DrawString(row.Cells["r" + rakt.Azonosito].Value.ToString(), tablaSor, System.Drawing.Brushes.Black, new Rectangle(500 + j * rax, tabletop + y * rowheight, rax, rowheight), new StringFormat() { Alignment = StringAlignment.Center });
                j++;
                // The line sits one unit above the row's top edge and separates it from the row
                // above.
                ev.Graphics.DrawLine(new Pen(System.Drawing.Brushes.Black), 10, -1 + tabletop + y * rowheight, width, -1 + tabletop + y * rowheight);
            }            
        }


        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here, and only when disposing is true and
            // the container was created.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the window layout. dataGridView1 is docked at the top below _panelTop, and
        /// dataGridView2 sits at a fixed position beneath it. Only nyomtatas, btnExport and
        /// _btnLeltar get Click handlers. _rbCikkszamraRendezes starts checked, so sorting by
        /// cikkszam is the default. gbBeszerzesiArTipus, _txbCikkszam, _lblCikkszam and
        /// _panelLeltariErtekek start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this._rbMegnevezeseRendezes = new System.Windows.Forms.RadioButton();
            this._rbCikkszamraRendezes = new System.Windows.Forms.RadioButton();
            this._txbCikkszam = new System.Windows.Forms.TextBox();
            this._lblCikkszam = new System.Windows.Forms.Label();
            this.gbBeszerzesiArTipus = new System.Windows.Forms.GroupBox();
            this.rbTenylegesErtek = new System.Windows.Forms.RadioButton();
            this.rbBeszAtlagSzerint = new System.Windows.Forms.RadioButton();
            this._panelLeltariErtekek = new System.Windows.Forms.Panel();
            this.ckbBeszerzesiArakkal = new System.Windows.Forms.CheckBox();
            this._panelTop = new System.Windows.Forms.Panel();
            this.nyomtatas = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this._btnLeltar = new System.Windows.Forms.Button();
            this._datum = new System.Windows.Forms.DateTimePicker();
            this.lblLeltarNapjanakKivalasztasa = new System.Windows.Forms.Label();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.gbBeszerzesiArTipus.SuspendLayout();
            this._panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView1.Location = new System.Drawing.Point(0, 49);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.Size = new System.Drawing.Size(1276, 234);
            this.dataGridView1.TabIndex = 4;
            // 
            // _rbMegnevezeseRendezes
            // 
            this._rbMegnevezeseRendezes.AutoSize = true;
            this._rbMegnevezeseRendezes.Location = new System.Drawing.Point(723, 26);
            this._rbMegnevezeseRendezes.Name = "_rbMegnevezeseRendezes";
            this._rbMegnevezeseRendezes.Size = new System.Drawing.Size(141, 17);
            this._rbMegnevezeseRendezes.TabIndex = 11;
            this._rbMegnevezeseRendezes.Text = "Megnevezésre rendezés";
            this._rbMegnevezeseRendezes.UseVisualStyleBackColor = true;
            // 
            // _rbCikkszamraRendezes
            // 
            this._rbCikkszamraRendezes.AutoSize = true;
            this._rbCikkszamraRendezes.Checked = true;
            this._rbCikkszamraRendezes.Location = new System.Drawing.Point(723, 8);
            this._rbCikkszamraRendezes.Name = "_rbCikkszamraRendezes";
            this._rbCikkszamraRendezes.Size = new System.Drawing.Size(125, 17);
            this._rbCikkszamraRendezes.TabIndex = 10;
            this._rbCikkszamraRendezes.TabStop = true;
            this._rbCikkszamraRendezes.Text = "Cikkszámra rendezés";
            this._rbCikkszamraRendezes.UseVisualStyleBackColor = true;
            // 
            // _txbCikkszam
            // 
            this._txbCikkszam.Location = new System.Drawing.Point(617, 19);
            this._txbCikkszam.Name = "_txbCikkszam";
            this._txbCikkszam.Size = new System.Drawing.Size(100, 20);
            this._txbCikkszam.TabIndex = 9;
            this._txbCikkszam.Visible = false;
            // 
            // _lblCikkszam
            // 
            this._lblCikkszam.AutoSize = true;
            this._lblCikkszam.Location = new System.Drawing.Point(614, 6);
            this._lblCikkszam.Name = "_lblCikkszam";
            this._lblCikkszam.Size = new System.Drawing.Size(52, 13);
            this._lblCikkszam.TabIndex = 8;
            this._lblCikkszam.Text = "Cikkszám";
            this._lblCikkszam.Visible = false;
            // 
            // gbBeszerzesiArTipus
            // 
            this.gbBeszerzesiArTipus.Controls.Add(this.rbTenylegesErtek);
            this.gbBeszerzesiArTipus.Controls.Add(this.rbBeszAtlagSzerint);
            this.gbBeszerzesiArTipus.Enabled = false;
            this.gbBeszerzesiArTipus.Location = new System.Drawing.Point(378, 7);
            this.gbBeszerzesiArTipus.Name = "gbBeszerzesiArTipus";
            this.gbBeszerzesiArTipus.Size = new System.Drawing.Size(221, 36);
            this.gbBeszerzesiArTipus.TabIndex = 7;
            this.gbBeszerzesiArTipus.TabStop = false;
            this.gbBeszerzesiArTipus.Text = "Beszerzési ár";
            this.gbBeszerzesiArTipus.Visible = false;
            // 
            // rbTenylegesErtek
            // 
            this.rbTenylegesErtek.AutoSize = true;
            this.rbTenylegesErtek.Enabled = false;
            this.rbTenylegesErtek.Location = new System.Drawing.Point(104, 16);
            this.rbTenylegesErtek.Name = "rbTenylegesErtek";
            this.rbTenylegesErtek.Size = new System.Drawing.Size(101, 17);
            this.rbTenylegesErtek.TabIndex = 1;
            this.rbTenylegesErtek.Text = "Tényleges érték";
            this.rbTenylegesErtek.UseVisualStyleBackColor = true;
            // 
            // rbBeszAtlagSzerint
            // 
            this.rbBeszAtlagSzerint.AutoSize = true;
            this.rbBeszAtlagSzerint.Checked = true;
            this.rbBeszAtlagSzerint.Enabled = false;
            this.rbBeszAtlagSzerint.Location = new System.Drawing.Point(7, 16);
            this.rbBeszAtlagSzerint.Name = "rbBeszAtlagSzerint";
            this.rbBeszAtlagSzerint.Size = new System.Drawing.Size(91, 17);
            this.rbBeszAtlagSzerint.TabIndex = 0;
            this.rbBeszAtlagSzerint.TabStop = true;
            this.rbBeszAtlagSzerint.Text = "Átlagár szerint";
            this.rbBeszAtlagSzerint.UseVisualStyleBackColor = true;
            // 
            // _panelLeltariErtekek
            // 
            this._panelLeltariErtekek.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._panelLeltariErtekek.Location = new System.Drawing.Point(0, 280);
            this._panelLeltariErtekek.Name = "_panelLeltariErtekek";
            this._panelLeltariErtekek.Size = new System.Drawing.Size(1276, 255);
            this._panelLeltariErtekek.TabIndex = 5;
            this._panelLeltariErtekek.Visible = false;
            // 
            // ckbBeszerzesiArakkal
            // 
            this.ckbBeszerzesiArakkal.AutoSize = true;
            this.ckbBeszerzesiArakkal.Enabled = false;
            this.ckbBeszerzesiArakkal.Location = new System.Drawing.Point(258, 6);
            this.ckbBeszerzesiArakkal.Name = "ckbBeszerzesiArakkal";
            this.ckbBeszerzesiArakkal.Size = new System.Drawing.Size(114, 17);
            this.ckbBeszerzesiArakkal.TabIndex = 6;
            this.ckbBeszerzesiArakkal.Text = "Beszerzési árakkal";
            this.ckbBeszerzesiArakkal.UseVisualStyleBackColor = true;
            // 
            // _panelTop
            // 
            this._panelTop.Controls.Add(this.nyomtatas);
            this._panelTop.Controls.Add(this._rbMegnevezeseRendezes);
            this._panelTop.Controls.Add(this._rbCikkszamraRendezes);
            this._panelTop.Controls.Add(this._txbCikkszam);
            this._panelTop.Controls.Add(this._lblCikkszam);
            this._panelTop.Controls.Add(this.gbBeszerzesiArTipus);
            this._panelTop.Controls.Add(this.ckbBeszerzesiArakkal);
            this._panelTop.Controls.Add(this.btnExport);
            this._panelTop.Controls.Add(this._btnLeltar);
            this._panelTop.Controls.Add(this._datum);
            this._panelTop.Controls.Add(this.lblLeltarNapjanakKivalasztasa);
            this._panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTop.Location = new System.Drawing.Point(0, 0);
            this._panelTop.Name = "_panelTop";
            this._panelTop.Size = new System.Drawing.Size(1276, 49);
            this._panelTop.TabIndex = 3;
            // 
            // nyomtatas
            // 
            this.nyomtatas.BackColor = System.Drawing.Color.Turquoise;
            this.nyomtatas.Enabled = false;
            this.nyomtatas.Location = new System.Drawing.Point(967, 7);
            this.nyomtatas.Name = "nyomtatas";
            this.nyomtatas.Size = new System.Drawing.Size(87, 35);
            this.nyomtatas.TabIndex = 12;
            this.nyomtatas.Text = "Nyomtatás";
            this.nyomtatas.UseVisualStyleBackColor = false;
            this.nyomtatas.Click += new System.EventHandler(this.nyomtatas_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(1167, 10);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(87, 23);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // _btnLeltar
            // 
            this._btnLeltar.BackColor = System.Drawing.Color.DarkSeaGreen;
            this._btnLeltar.Location = new System.Drawing.Point(870, 7);
            this._btnLeltar.Name = "_btnLeltar";
            this._btnLeltar.Size = new System.Drawing.Size(87, 35);
            this._btnLeltar.TabIndex = 2;
            this._btnLeltar.Text = "Leltár";
            this._btnLeltar.UseVisualStyleBackColor = false;
            this._btnLeltar.Click += new System.EventHandler(this._btnLeltar_Click);
            // 
            // _datum
            // 
            this._datum.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._datum.Location = new System.Drawing.Point(12, 22);
            this._datum.Name = "_datum";
            this._datum.Size = new System.Drawing.Size(225, 20);
            this._datum.TabIndex = 1;
            // 
            // lblLeltarNapjanakKivalasztasa
            // 
            this.lblLeltarNapjanakKivalasztasa.AutoSize = true;
            this.lblLeltarNapjanakKivalasztasa.Location = new System.Drawing.Point(9, 6);
            this.lblLeltarNapjanakKivalasztasa.Name = "lblLeltarNapjanakKivalasztasa";
            this.lblLeltarNapjanakKivalasztasa.Size = new System.Drawing.Size(144, 13);
            this.lblLeltarNapjanakKivalasztasa.TabIndex = 0;
            this.lblLeltarNapjanakKivalasztasa.Text = "Leltár napjának kiválasztása:";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView2.Location = new System.Drawing.Point(3, 286);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView2.Size = new System.Drawing.Size(297, 216);
            this.dataGridView2.TabIndex = 5;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Raktár";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Készlet";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 200;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Nettó érték";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 150;
            // 
            // Leltar1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1276, 535);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this._panelTop);
            this.Controls.Add(this._panelLeltariErtekek);
            this.Name = "Leltar1";
            this.Text = "Leltar1";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.gbBeszerzesiArTipus.ResumeLayout(false);
            this.gbBeszerzesiArTipus.PerformLayout();
            this._panelTop.ResumeLayout(false);
            this._panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
