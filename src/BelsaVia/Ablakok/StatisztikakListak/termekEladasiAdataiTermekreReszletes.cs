/*
 * Lists the invoice lines sold for one product, each shown beside data taken from the invoice it
 * belongs to. The constructor receives a dictionary from line to invoice and copies the keys into
 * a list. It binds that list through SzamlaTetelDgw.ElokeszitSzamlaKesziteshez and adds nine
 * unbound columns. The CellValueNeeded handler fills those columns by looking up the row's bound
 * line in the same dictionary. The export button hands the grid to MainWindow.ListaExportalasa.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using BelsaVia.Controls;

namespace BelsaVia.Ablakok.StatisztikakListak
{
    /// <summary>
    /// Detail list of invoice lines sold for one product; each line is shown next to data from its
    /// own invoice.
    /// </summary>
    class termekEladasiAdataiTermekreReszletes : Form
    {

        /// <summary>
        /// Holds the dictionary's keys in enumeration order and is the list wrapped by the grid's
        /// BindingList.
        /// </summary>
        private List<SzamlaTetel> szamlatetelek = new List<SzamlaTetel>();
        /// <summary>
        /// Each row's cells are looked up here by the row's bound item, so every listed line must
        /// be a key in this dictionary.
        /// </summary>
        private Dictionary<SzamlaTetel, AbsztraktSzamla> dicsSzamlatetelSzamla;

        private IContainer components;
        private SzamlaTetelDgw dgwSzamlatetelek;
        private Panel panel1;
        private Button btnExport;
        private Panel panel2;

        #region Inicializálás, kiiratás

        /// <summary>
        /// Keeps a reference to the caller's dictionary, so entries the caller changes later are
        /// seen by the cell lookups.
        /// </summary>
        public termekEladasiAdataiTermekreReszletes(Dictionary<SzamlaTetel, AbsztraktSzamla> megjelenitendok)
        {
            // Creates dgwSzamlatetelek, which every later step of the constructor uses.
            this.InitializeComponent();

            dicsSzamlatetelSzamla = megjelenitendok;

            // Each key becomes one row, so at construction rows and dictionary entries correspond
            // one to one.
            foreach (KeyValuePair<SzamlaTetel, AbsztraktSzamla> kvSzT in dicsSzamlatetelSzamla)
                szamlatetelek.Add(kvSzT.Key);

            // Rows follow the dictionary's enumeration order.
            dgwSzamlatetelek.ElokeszitSzamlaKesziteshez(new BindingList<SzamlaTetel>(szamlatetelek));

            // Virtual mode lets the unbound columns added below get their values from
            // CellValueNeeded.
            dgwSzamlatetelek.VirtualMode = true;
            // The name must exist after ElokeszitSzamlaKesziteshez. For an unknown name the column
            // indexer returns null, and this line throws.
            dgwSzamlatetelek.Columns["KedvezmenyTermekDijraIs"].Visible = false;

            // Setting DisplayIndex 0 to 8 in turn places the invoice columns to the left of the
            // line's own columns.
            dgwSzamlatetelek.Columns.Add("Sorszam", "Számla sorszáma");
            dgwSzamlatetelek.Columns["Sorszam"].Width = 70;
            dgwSzamlatetelek.Columns["Sorszam"].DisplayIndex = 0;
            dgwSzamlatetelek.Columns.Add("Szamlatipus", "Számlatípus");
            dgwSzamlatetelek.Columns["Szamlatipus"].DisplayIndex = 1;
            dgwSzamlatetelek.Columns.Add("Partner", "Partner");
            dgwSzamlatetelek.Columns["Partner"].DisplayIndex = 2;
            dgwSzamlatetelek.Columns.Add("Orszag", "Ország");
            dgwSzamlatetelek.Columns["Orszag"].DisplayIndex = 3;
            dgwSzamlatetelek.Columns.Add("Datum", "Dátum");
            dgwSzamlatetelek.Columns["Datum"].DisplayIndex = 4;
            dgwSzamlatetelek.Columns.Add("AmiLezarta", "Lezáró számla sorszáma");
            dgwSzamlatetelek.Columns["AmiLezarta"].Width = 70;
            dgwSzamlatetelek.Columns["AmiLezarta"].DisplayIndex = 5;
            dgwSzamlatetelek.Columns.Add("Raktar", "Raktár");
            dgwSzamlatetelek.Columns["Raktar"].DisplayIndex = 6;
            dgwSzamlatetelek.Columns.Add("ExtraMegjegyzes", "Extra megjegyzés");
            dgwSzamlatetelek.Columns["ExtraMegjegyzes"].Width = 200;
            dgwSzamlatetelek.Columns["ExtraMegjegyzes"].DisplayIndex = 7;
            dgwSzamlatetelek.Columns.Add("MennyisegSzamolt", "Mennyiség");
            dgwSzamlatetelek.Columns["MennyisegSzamolt"].DisplayIndex = 8;
            // Hidden because MennyisegSzamolt shows the same quantity with its sign applied.
            dgwSzamlatetelek.Columns["Mennyiseg"].Visible = false;

            // Subscribed only after all the unbound columns exist.
            dgwSzamlatetelek.CellValueNeeded += new DataGridViewCellValueEventHandler(dgwSzamlatetelek_CellValueNeeded);
        }

        /// <summary>
        /// The cast throws for a row whose bound item is not a SzamlaTetel. A line that is not a
        /// dictionary key throws KeyNotFoundException at the first lookup.
        /// </summary>
        private void dgwSzamlatetelek_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            SzamlaTetel szamlatetel = (SzamlaTetel)dgwSzamlatetelek.Rows[e.RowIndex].DataBoundItem;
            switch (dgwSzamlatetelek.Columns[e.ColumnIndex].Name)
            {
                case "Sorszam":
                    e.Value = dicsSzamlatetelSzamla[szamlatetel].Sorszam;
                    break;

                case "Szamlatipus":
                    e.Value = dicsSzamlatetelSzamla[szamlatetel].TipusNev();
                    break;

                case "Partner":
                    // Stores the buyer object itself; the grid's formatting turns it into the
                    // displayed text.
                    e.Value = dicsSzamlatetelSzamla[szamlatetel].Vevo;
                    break;

                case "Orszag":
                    // Needs a non-null Vevo on the invoice.
                    e.Value = dicsSzamlatetelSzamla[szamlatetel].Vevo.Orszag;
                    break;

                case "Datum":
                    e.Value = dicsSzamlatetelSzamla[szamlatetel].Kelt;
                    break;

                case "AmiLezarta":
                    // Left empty for any other invoice type, and for a collective invoice that has
                    // not been closed yet.
                    if (dicsSzamlatetelSzamla[szamlatetel] is Gyujtoszamla && ((Gyujtoszamla)dicsSzamlatetelSzamla[szamlatetel]).SzamlaAmiLezarta != null)
                        e.Value = ((Gyujtoszamla)dicsSzamlatetelSzamla[szamlatetel]).SzamlaAmiLezarta.Sorszam;
                    break;

                case "Raktar":
                    // Needs a non-null Raktar on the invoice.
                    e.Value = dicsSzamlatetelSzamla[szamlatetel].Raktar.Nev;
                    break;

                case "ExtraMegjegyzes":
                    e.Value = dicsSzamlatetelSzamla[szamlatetel].ExtraMegjegyzes;
                    break;

                case "MennyisegSzamolt":
                    // Storno and return invoices reduce sales, so their quantity is negated: a
                    // return of 5 shows as -5. Other invoice types keep the stored value.
                    if (dicsSzamlatetelSzamla[szamlatetel] is Sztornoszamla || dicsSzamlatetelSzamla[szamlatetel] is Visszaru)
                        e.Value = -szamlatetel.Mennyiseg;
                    else
                        e.Value = szamlatetel.Mennyiseg;
                    break;

                // Bound columns and any other name leave e.Value as the grid supplied it.
                default:
                    break;
            }
        }

        /// <summary>
        /// The base name is passed on; choosing the file and writing it happen inside
        /// ListaExportalasa.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            MainWindow.ListaExportalasa("termekEladasiAdataiReszletes", dgwSzamlatetelek);
        }


        #endregion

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
        /// The export button sits on panel1, docked at the top, and the grid fills panel2 below it.
        /// BeginInit and EndInit bracket the grid's setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btnExport = new Button();
            this.panel2 = new Panel();
            this.dgwSzamlatetelek = new SzamlaTetelDgw();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.dgwSzamlatetelek).BeginInit();
            this.SuspendLayout();

            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(756, 37);
            this.panel1.TabIndex = 1;

            this.btnExport.Location = new Point(599, 7);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(145, 23);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "Lista exportálása excelbe";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);

            this.panel2.Controls.Add(this.dgwSzamlatetelek);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(756, 380);
            this.panel2.TabIndex = 2;

            this.dgwSzamlatetelek.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwSzamlatetelek.Dock = DockStyle.Fill;
            this.dgwSzamlatetelek.Location = new Point(0, 0);
            this.dgwSzamlatetelek.Name = "dgwSzamlatetelek";
            this.dgwSzamlatetelek.Size = new Size(756, 380);
            this.dgwSzamlatetelek.TabIndex = 0;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(756, 417);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "termekEladasiAdataiTermekreReszletes";
            this.Text = "Termék eladási adatai részletes";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)this.dgwSzamlatetelek).EndInit();
            this.ResumeLayout(false);
        }

    }
}
