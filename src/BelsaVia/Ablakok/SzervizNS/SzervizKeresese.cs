/*
 * Searches service jobs by partner, date range, invoice number, worksheet number and settled or
 * unsettled status, and shows the matches in a grid. The search handler reads every filter
 * control, asks Adattar.getSzervizList for the list, binds it to the grid and then lets dgwInit
 * set column widths, order and headers. The chosen partner is kept in a field that the partner
 * dialog sets, Törlés clears and the search reads. A double-click or the Megnyit button opens the
 * chosen job in SzervizMegjeleniteseLerendezese through MainWindow.CurrentApp.MDIShow, and Export
 * hands the grid to MainWindow.ListaExportalasa.
 */
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.SzervizNS
{
    /// <summary>
    /// A search screen for service jobs. The grid is bound to the Szerviz objects returned by the
    /// last search.
    /// </summary>
    internal class SzervizKeresese : Form
    {
        /// <summary>
        /// Null until a partner is chosen. The search passes whatever it holds, null included.
        /// </summary>
        private Partner kivalasztottPartner;
        /// <summary>
        /// Replaced only when getSzervizList returns. If the call throws, the previous list and
        /// grid binding stay.
        /// </summary>
        private List<Szerviz> lista;

        public SzervizKeresese()
        {
            // Has to run first, because every line after it works on controls it creates.
            InitializeComponent();
            // The print button stays hidden, so nyomtatasClick can only be reached if the button
            // is made visible.
            btnNyomtat.Visible = false;
            // The designer wires only Click handlers. The Validating and double-click handlers are
            // attached here.
            txbMunkalapSorszama.Validating += TxbMunkalapSorszama_Validating;
            // The start date defaults to midnight on the first day of the current month. The end
            // date keeps the picker's default of the current date and time.
            dtpTol.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dgwSzerviz.CellDoubleClick += DgwSzerviz_CellDoubleClick;
        }
        /// <summary>
        /// An empty box is allowed. Any text that does not convert to an integer cancels
        /// validation, so focus stays in the box until it is cleared or holds a number. The
        /// converted value itself is discarded.
        /// </summary>
        private void TxbMunkalapSorszama_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txbMunkalapSorszama.Text)) return;
                // Text such as "12a" throws FormatException, and a value outside the int range,
                // such as "3000000000", throws OverflowException. The catch handles both.
                int azon = Convert.ToInt32(txbMunkalapSorszama.Text);
            }
            catch
            {
                e.Cancel = true;
            }
        }

        private void DgwSzerviz_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A double-click on the header row gives RowIndex -1, and the empty catch absorbs
                // the resulting exception. Unlike the Megnyit button, this path opens the job
                // without loading invoice data.
                Szerviz szervizFeljegyzes = (Szerviz)dgwSzerviz.Rows[e.RowIndex].DataBoundItem;
                // The Szerviz bound to the clicked row is passed as the data for the opened form.
                MainWindow.CurrentApp.MDIShow(typeof(SzervizMegjeleniteseLerendezese), szervizFeljegyzes);
            }
            catch
            {
            }
        }
        private void btnKereses_Click(object sender, EventArgs e)
        {
            try
            {
                // Both pickers' full DateTime values, including the time of day, go to the query.
                DateTime tol = dtpTol.Value;
                DateTime ig = dtpIg.Value;
                // The invoice number is passed as raw text, or as an empty string when the box is
                // empty. It is not converted.
                string szamlasorszam = txbSzamlaSorszam.Text;
                // The worksheet number is converted inside the call below. Text that fails
                // conversion throws there and lands in the catch, which shows the message and
                // leaves the list and the grid unchanged.
                bool lerendezve = ckbLerendezve.Checked;
                // An empty worksheet box is passed as -1. Both status boxes are passed as they
                // are, and by default only "Nincs lerendezve" is checked.
                lista = Adattar.getSzervizList(kivalasztottPartner, tol, ig, szamlasorszam, lerendezve,
                    ckbNincsLerendezve.Checked, string.IsNullOrEmpty(txbMunkalapSorszama.Text) ? -1 : Convert.ToInt32(txbMunkalapSorszama.Text));
                
                // Mono's grid drops the generated columns when it is bound anew with
                // AutoGenerateColumns off (dgwInit turns it off), so they are generated again.
                dgwSzerviz.AutoGenerateColumns = true;
                dgwSzerviz.DataSource = new BindingList<Szerviz>(lista);
                // This has to run after DataSource is set, because the columns it looks up by
                // Szerviz property name exist only once binding has generated them. A renamed
                // property makes a lookup return null, and the exception is shown through
                // HibaUzenet.
                dgwInit();
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, whatever the source: the query, the
                // conversion or a missing column in dgwInit.
                MainWindow.HibaUzenet(ex.Message);
            }
        }
        private void dgwInit()
        {
            // Auto-generation is switched off only after the first binding. Later searches then
            // rebind to the existing columns and keep these widths and this order.
            dgwSzerviz.AutoGenerateColumns = false;
            // Widths are set on 13 columns. Columns not named here keep the width the binding
            // generated.
            dgwSzerviz.Columns["Partner"].Width = 150;
            dgwSzerviz.Columns["Megnevezes"].Width = 150;
            dgwSzerviz.Columns["Lerendezve"].Width = 60;
            dgwSzerviz.Columns["Azon"].Width = 60;
            dgwSzerviz.Columns["Gyariszam"].Width = 120;
            dgwSzerviz.Columns["HibaLeirasa"].Width = 200;            
            dgwSzerviz.Columns["Szervizfeljegyzesek"].Width = 150;
            dgwSzerviz.Columns["TermekJavitvaVolt"].Width = 60;
            dgwSzerviz.Columns["GaranciasHibaVolt"].Width = 60;
            dgwSzerviz.Columns["TermekCserelveVolt"].Width = 60;
            dgwSzerviz.Columns["NemJavithatoVolt"].Width = 60;
            dgwSzerviz.Columns["Garancias"].Width = 60;
            dgwSzerviz.Columns["JavitasiDij"].Width = 70;

            // Indices are assigned in ascending order. Moving a column to index k shifts only the
            // columns from k upward, so positions already set below k stay put. Any generated
            // column not named here ends up after index 17.
            dgwSzerviz.Columns["Partner"].DisplayIndex = 0;
            dgwSzerviz.Columns["Megnevezes"].DisplayIndex = 1;
            dgwSzerviz.Columns["Cikkszam"].DisplayIndex = 2;
            dgwSzerviz.Columns["HibaLeirasa"].DisplayIndex = 3;
            dgwSzerviz.Columns["AtvetelIdeje"].DisplayIndex = 4;
            dgwSzerviz.Columns["VarhatoAtadasIdeje"].DisplayIndex = 5;
            dgwSzerviz.Columns["Garancias"].DisplayIndex = 6;
            dgwSzerviz.Columns["Haromnapostermek"].DisplayIndex = 7;
            dgwSzerviz.Columns["Gyariszam"].DisplayIndex = 8;
            dgwSzerviz.Columns["Lerendezve"].DisplayIndex = 9;
            dgwSzerviz.Columns["TermekJavitvaVolt"].DisplayIndex = 10;
            dgwSzerviz.Columns["JavitasiDij"].DisplayIndex = 11;
            dgwSzerviz.Columns["NemJavithatoVolt"].DisplayIndex = 12;
            dgwSzerviz.Columns["Szervizfeljegyzesek"].DisplayIndex = 13;
            dgwSzerviz.Columns["GaranciasHibaVolt"].DisplayIndex = 14;
            dgwSzerviz.Columns["TermekCserelveVolt"].DisplayIndex = 15;
            dgwSzerviz.Columns["Felhasznalo"].DisplayIndex = 16;
            dgwSzerviz.Columns["Azon"].DisplayIndex = 17;

            // Partner and Cikkszam get no header text here and keep whatever the binding
            // generated.
            dgwSzerviz.Columns["Megnevezes"].HeaderText = "Megnevezés";
            dgwSzerviz.Columns["HibaLeirasa"].HeaderText = "Hiba leírása";
            dgwSzerviz.Columns["AtvetelIdeje"].HeaderText = "Átvétel ideje";
            dgwSzerviz.Columns["VarhatoAtadasIdeje"].HeaderText = "Várható átadás";
            dgwSzerviz.Columns["Garancias"].HeaderText = "Garanciás";
            dgwSzerviz.Columns["Haromnapostermek"].HeaderText = "Háromnapos termék";
            dgwSzerviz.Columns["Gyariszam"].HeaderText = "Gyáriszám";
            dgwSzerviz.Columns["Lerendezve"].HeaderText = "Lerendezve";
            dgwSzerviz.Columns["TermekJavitvaVolt"].HeaderText = "Termék javítva volt";
            dgwSzerviz.Columns["JavitasiDij"].HeaderText = "Javítási díj";
            dgwSzerviz.Columns["NemJavithatoVolt"].HeaderText = "Nem volt javítható";
            dgwSzerviz.Columns["Szervizfeljegyzesek"].HeaderText = "szerviz feljegyzések";
            dgwSzerviz.Columns["GaranciasHibaVolt"].HeaderText = "Garanciás hiba volt";
            dgwSzerviz.Columns["TermekCserelveVolt"].HeaderText = "Termék cserélve volt";
            dgwSzerviz.Columns["Felhasznalo"].HeaderText = "Felhasználó";
            dgwSzerviz.Columns["Azon"].HeaderText = "Azonosító";
        }
        private void btnPartner_Click(object sender, EventArgs e)
        {
            // The dialog is built with the string "szamlakimutatas" as its only argument.
            BelsaVia.Ablakok.Partnerek.partnerekKeresese partnerekKer = new Partnerek.partnerekKeresese("szamlakimutatas");
            partnerekKer.ShowDialog();
            // Any other result, such as closing the dialog, leaves both the stored partner and the
            // text box as they were.
            if (partnerekKer.DialogResult == DialogResult.OK)
            {
                kivalasztottPartner = partnerekKer.getSelectedPartner();
                // When the dialog returns OK with no partner, the previous selection has already
                // been overwritten with null.
                if (kivalasztottPartner == null)
                {
                    MainWindow.HibaUzenet("Nem sikerült partnert kiválasztani!");
                    return;
                }
                // The text box is disabled, so the user cannot type into it. Only this line and
                // Törlés change its text.
                txbPartner.Text = kivalasztottPartner.Partnernev;
            }
        }
        private void btnTorles_Click(object sender, EventArgs e)
        {
            // Both the field and the box are cleared, so the next search passes a null partner.
            kivalasztottPartner = null;
            txbPartner.Text = "";
        }
        private void btnLerendez_Click(object sender, EventArgs e)
        {
            // A negative result is taken to mean there is no single valid selection. Otherwise it
            // is used directly as the row index.
            int id = MainWindow.GetSelectedRowId(dgwSzerviz);
            // A negative result means there is no single valid selection, and nothing is opened.
            if (id < 0)
            {
                MainWindow.HibaUzenet("Válasszon ki érvényesen 1 szervizt!");
                return;
            }
            // The id is used directly as the row index, so it has to be a grid row position.
            Szerviz szerviz = (Szerviz)dgwSzerviz.Rows[id].DataBoundItem;
            // A nonzero Szamlaazon with no Szamla object means the linked invoice has not been
            // loaded yet. The record returned by fillSzamlaData is the one shown.
            if (szerviz.Szamlaazon!=0 && szerviz.Szamla==null)
            {
                szerviz = Adattar.fillSzamlaData(szerviz);
            }
            // Unlike the double-click path, the record passed here has its invoice loaded whenever
            // it has a nonzero Szamlaazon.
            MainWindow.CurrentApp.MDIShow(typeof(SzervizMegjeleniteseLerendezese), szerviz);
        }
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The grid control itself is passed along with the name, as it stands after the last
            // search. Before any search the grid is empty.
            MainWindow.ListaExportalasa("szerviz", dgwSzerviz);
        }

        private void nyomtatasClick(object sender, EventArgs e)
        {
            
            // A new document and preview dialog are built on every click.
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            // With StandardPrintController, printing from the preview shows no progress dialog.
            pd.PrintController = new System.Drawing.Printing.StandardPrintController();
            // PdPrintPage is static and reads no form state, so the page never contains the search
            // results.
            pd.PrintPage += PdPrintPage;
            

            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Document = pd;
            ppd.ShowDialog();
        }

        /// <summary>
        /// Only the title and the frame rules are drawn. HasMorePages is never set, so output is
        /// always a single page.
        /// </summary>
        private static void PdPrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Graphics gcont = e.Graphics;
            // PrintableArea is measured in hundredths of an inch, so the offsets 25 and 50 below
            // correspond to a quarter inch and half an inch.
            RectangleF printableArea = e.PageSettings.PrintableArea;
            int printableAreaWidth = (int)Math.Floor(printableArea.Width);
            int printableAreaHeight = (int)Math.Floor(printableArea.Height);

            // The first rule runs along the top edge of the printable area, from Left to Right.
            gcont.DrawLine(FormazasiBeallitasok.Pen, printableArea.Left, printableArea.Top, printableArea.Right, printableArea.Top);

            // Centring on both axes makes the PointF passed to DrawString the midpoint of the
            // title text.
            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Center;

            // The title is centred at 25 units below the top, halfway between the top rule and the
            // rule at 50.
            gcont.DrawString("Szervíz összesítő", FormazasiBeallitasok.Bold20, Brushes.Black,
                new PointF(printableArea.Width / 2, printableArea.Y + 25), stringFormat);

            gcont.DrawLine(FormazasiBeallitasok.Pen, printableArea.Left, printableArea.Y + 50, printableArea.Right, printableArea.Y + 50);
            // Drawing 1 unit above Bottom keeps the bottom rule inside the printable area.
            gcont.DrawLine(FormazasiBeallitasok.Pen, printableArea.Left, printableArea.Bottom - 1, printableArea.Right, printableArea.Bottom - 1);
        }

        #region designer
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private TextBox txbSzamlaSorszam;
        private Label label4;
        private DateTimePicker dtpIg;
        private DateTimePicker dtpTol;
        /// <summary>
        /// Display only. The partner that is actually searched is held in kivalasztottPartner.
        /// </summary>
        private TextBox txbPartner;
        private Label label3;
        private Label label2;
        private Button btnKereses;
        private Label label1;
        private Panel panel2;
        private CheckBox ckbLerendezve;
        private DataGridView dgwSzerviz;
        private Button btnPartner;
        private Button btnTorles;
        private Button btnLerendez;
        private TextBox txbMunkalapSorszama;
        private Label label5;
        /// <summary>
        /// Starts checked, so the first search is limited to unsettled jobs unless the user changes
        /// the boxes.
        /// </summary>
        private CheckBox ckbNincsLerendezve;
        private Button btnExport;
        /// <summary>
        /// Wired to nyomtatasClick in the designer, but hidden by the constructor.
        /// </summary>
        private Button btnNyomtat;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates the container, so components stays null and only
            // base.Dispose runs. That call disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.ckbNincsLerendezve = new System.Windows.Forms.CheckBox();
            this.txbMunkalapSorszama = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnLerendez = new System.Windows.Forms.Button();
            this.btnTorles = new System.Windows.Forms.Button();
            this.btnPartner = new System.Windows.Forms.Button();
            this.ckbLerendezve = new System.Windows.Forms.CheckBox();
            this.txbSzamlaSorszam = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpIg = new System.Windows.Forms.DateTimePicker();
            this.dtpTol = new System.Windows.Forms.DateTimePicker();
            this.txbPartner = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnKereses = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgwSzerviz = new System.Windows.Forms.DataGridView();
            this.btnNyomtat = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwSzerviz)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnNyomtat);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.ckbNincsLerendezve);
            this.panel1.Controls.Add(this.txbMunkalapSorszama);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btnLerendez);
            this.panel1.Controls.Add(this.btnTorles);
            this.panel1.Controls.Add(this.btnPartner);
            this.panel1.Controls.Add(this.ckbLerendezve);
            this.panel1.Controls.Add(this.txbSzamlaSorszam);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.dtpIg);
            this.panel1.Controls.Add(this.dtpTol);
            this.panel1.Controls.Add(this.txbPartner);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnKereses);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 87);
            this.panel1.TabIndex = 0;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(620, 57);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 17;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // ckbNincsLerendezve
            // 
            this.ckbNincsLerendezve.AutoSize = true;
            this.ckbNincsLerendezve.Checked = true;
            this.ckbNincsLerendezve.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbNincsLerendezve.Location = new System.Drawing.Point(382, 61);
            this.ckbNincsLerendezve.Name = "ckbNincsLerendezve";
            this.ckbNincsLerendezve.Size = new System.Drawing.Size(108, 17);
            this.ckbNincsLerendezve.TabIndex = 16;
            this.ckbNincsLerendezve.Text = "Nincs lerendezve";
            this.ckbNincsLerendezve.UseVisualStyleBackColor = true;
            // 
            // txbMunkalapSorszama
            // 
            this.txbMunkalapSorszama.Location = new System.Drawing.Point(399, 35);
            this.txbMunkalapSorszama.Name = "txbMunkalapSorszama";
            this.txbMunkalapSorszama.Size = new System.Drawing.Size(100, 20);
            this.txbMunkalapSorszama.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(291, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Munkalap sorszáma";
            // 
            // btnLerendez
            // 
            this.btnLerendez.Location = new System.Drawing.Point(513, 57);
            this.btnLerendez.Name = "btnLerendez";
            this.btnLerendez.Size = new System.Drawing.Size(101, 23);
            this.btnLerendez.TabIndex = 13;
            this.btnLerendez.Text = "Megnyit";
            this.btnLerendez.UseVisualStyleBackColor = true;
            this.btnLerendez.Click += new System.EventHandler(this.btnLerendez_Click);
            // 
            // btnTorles
            // 
            this.btnTorles.Location = new System.Drawing.Point(229, 4);
            this.btnTorles.Name = "btnTorles";
            this.btnTorles.Size = new System.Drawing.Size(45, 23);
            this.btnTorles.TabIndex = 12;
            this.btnTorles.Text = "Törlés";
            this.btnTorles.UseVisualStyleBackColor = true;
            this.btnTorles.Click += new System.EventHandler(this.btnTorles_Click);
            // 
            // btnPartner
            // 
            this.btnPartner.Location = new System.Drawing.Point(15, 4);
            this.btnPartner.Name = "btnPartner";
            this.btnPartner.Size = new System.Drawing.Size(75, 23);
            this.btnPartner.TabIndex = 11;
            this.btnPartner.Text = "Partner";
            this.btnPartner.UseVisualStyleBackColor = true;
            this.btnPartner.Click += new System.EventHandler(this.btnPartner_Click);
            // 
            // ckbLerendezve
            // 
            this.ckbLerendezve.AutoSize = true;
            this.ckbLerendezve.Location = new System.Drawing.Point(294, 61);
            this.ckbLerendezve.Name = "ckbLerendezve";
            this.ckbLerendezve.Size = new System.Drawing.Size(82, 17);
            this.ckbLerendezve.TabIndex = 10;
            this.ckbLerendezve.Text = "Lerendezve";
            this.ckbLerendezve.UseVisualStyleBackColor = true;
            // 
            // txbSzamlaSorszam
            // 
            this.txbSzamlaSorszam.Location = new System.Drawing.Point(399, 6);
            this.txbSzamlaSorszam.Name = "txbSzamlaSorszam";
            this.txbSzamlaSorszam.Size = new System.Drawing.Size(100, 20);
            this.txbSzamlaSorszam.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(291, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Számla sorszáma";
            // 
            // dtpIg
            // 
            this.dtpIg.Location = new System.Drawing.Point(96, 58);
            this.dtpIg.Name = "dtpIg";
            this.dtpIg.Size = new System.Drawing.Size(178, 20);
            this.dtpIg.TabIndex = 7;
            // 
            // dtpTol
            // 
            this.dtpTol.Location = new System.Drawing.Point(96, 32);
            this.dtpTol.Name = "dtpTol";
            this.dtpTol.Size = new System.Drawing.Size(178, 20);
            this.dtpTol.TabIndex = 6;
            // 
            // txbPartner
            // 
            this.txbPartner.Enabled = false;
            this.txbPartner.Location = new System.Drawing.Point(96, 6);
            this.txbPartner.Name = "txbPartner";
            this.txbPartner.Size = new System.Drawing.Size(127, 20);
            this.txbPartner.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Dátum, -ig";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Dátum, -tól";
            // 
            // btnKereses
            // 
            this.btnKereses.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnKereses.Location = new System.Drawing.Point(513, 26);
            this.btnKereses.Name = "btnKereses";
            this.btnKereses.Size = new System.Drawing.Size(101, 23);
            this.btnKereses.TabIndex = 1;
            this.btnKereses.Text = "Keresés";
            this.btnKereses.UseVisualStyleBackColor = false;
            this.btnKereses.Click += new System.EventHandler(this.btnKereses_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgwSzerviz);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 87);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 454);
            this.panel2.TabIndex = 1;
            // 
            // dgwSzerviz
            // 
            this.dgwSzerviz.AllowUserToAddRows = false;
            this.dgwSzerviz.AllowUserToDeleteRows = false;
            this.dgwSzerviz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwSzerviz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwSzerviz.Location = new System.Drawing.Point(0, 0);
            this.dgwSzerviz.Name = "dgwSzerviz";
            this.dgwSzerviz.ReadOnly = true;
            this.dgwSzerviz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwSzerviz.Size = new System.Drawing.Size(700, 454);
            this.dgwSzerviz.TabIndex = 0;
            // 
            // btnNyomtat
            // 
            this.btnNyomtat.Location = new System.Drawing.Point(620, 26);
            this.btnNyomtat.Name = "btnNyomtat";
            this.btnNyomtat.Size = new System.Drawing.Size(75, 23);
            this.btnNyomtat.TabIndex = 18;
            this.btnNyomtat.Text = "Nyomtatás";
            this.btnNyomtat.UseVisualStyleBackColor = false;
            this.btnNyomtat.Click += new System.EventHandler(this.nyomtatasClick);
            // 
            // SzervizKeresese
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 541);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "SzervizKeresese";
            this.Text = "Szerviz keresése";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwSzerviz)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
