/*
 * Lists an invoice's items that have zero warranty years in a grid, next to a location combo bound
 * to Adattar.ChangeDatabase. The constructor binds the combo and stores the invoice in bie, then
 * loads the items, since the filter reads bie. The grid runs in virtual mode: its generated
 * columns are hidden, and four added columns get their values from CellValueNeeded, which reads
 * each row's bound SzamlaTetel. The protected controls let derived forms add their own controls
 * and handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using BelsaVia;

namespace ElveRo
{
    internal class DomainStream : Form
    {
        /// <summary>
        /// Designer constructor: nothing is bound and bie stays null.
        /// </summary>
        public DomainStream()
        {
            this.InitializeComponent();
        }

        public DomainStream(BelsaVia.Szamlak.Szamla szamla, bool kizarasNelkul = true)
        {
            this.InitializeComponent();
            this.bii.BackColor = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.LezargombSzine;
            this.bil.DataSource = new BindingSource(Adattar.ChangeDatabase, null);
            this.bil.DisplayMember = "Key";
            this.bil.ValueMember = "Value";
            // FindString matches the start of an item's display text, here the key; with no match
            // it returns -1, which clears the selection and leaves SelectedItem null.
            this.bil.SelectedIndex = this.bil.FindString(MainWindow.ChangeDatabase.ChangeDatabase.AlapUzlet.ToString());
            this.bie = szamla;
            this.TetelekBetoltese(kizarasNelkul);
        }

        /// <summary>
        /// Runs for each cell the grid needs; the column Name picks the property, and a name with
        /// no branch leaves e.Value unset.
        /// </summary>
        private void dgvTetelek_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            BelsaVia.Szamlak.SzamlaTetel tetel = (BelsaVia.Szamlak.SzamlaTetel)this.bih.Rows[e.RowIndex].DataBoundItem;
            string oszlop = this.bih.Columns[e.ColumnIndex].Name;
            if (oszlop == "Kódszám")
            {
                e.Value = tetel.Tetel.Cikkszam;
                return;
            }
            if (oszlop == "Név")
            {
                e.Value = tetel.Tetel.Megnevezes;
                return;
            }
            if (oszlop == "Ft/mn")
            {
                e.Value = tetel.BruttoErtek;
                return;
            }
            if (oszlop == "FtÖ")
            {
                e.Value = tetel.BruttoErtekOsszesen;
                return;
            }
            if (!(oszlop == "Mennyiség"))
            {
                return;
            }
            e.Value = tetel.Mennyiseg;
        }

        private void TetelekBetoltese(bool kizarasNelkul)
        {
            this.bih.VirtualMode = true;
            // Keeps items with GarancialisEvekSzama 0; when kizarasNelkul is true it also drops
            // items whose product Azonosito equals that of Termek.EditForm. E.g. items with
            // warranty years 0, 2, 0 give two rows, or one if either zero-year item is that
            // product.
            List<BelsaVia.Szamlak.SzamlaTetel> list = (from i in this.bie.Tetelek
                                                      where i.GarancialisEvekSzama == 0 && (!kizarasNelkul || !(i.Tetel.Azonosito == BelsaVia.Alaposztalyok.Termek.EditForm.Azonosito))
                                                      select i).ToList<BelsaVia.Szamlak.SzamlaTetel>();
            // With no rows left the form shows a message and closes itself before any column is
            // set up.
            if (list.Count<BelsaVia.Szamlak.SzamlaTetel>() == 0)
            {
                MainWindow.eya("Nincs tételPartner tábla bejegyzés nélkül!");
                base.Close();
                return;
            }
            this.bih.DataSource = new BindingList<BelsaVia.Szamlak.SzamlaTetel>(list);
            foreach (object obj in this.bih.Columns)
            {
                DataGridViewColumn dataGridViewColumn = (DataGridViewColumn)obj;
                dataGridViewColumn.Visible = false;
            }
            int index = this.bih.Columns.Add("Kódszám", "Cikkszám");
            int index2 = this.bih.Columns.Add("Név", "Megnevezés");
            int index3 = this.bih.Columns.Add("Ft/mn", "Ár");
            int index4 = this.bih.Columns.Add("FtÖ", "Érték");
            this.bih.Columns["Név"].Width = 200;
            // The added columns have no DataPropertyName, so their cells get values only through
            // this handler.
            this.bih.CellValueNeeded += this.dgvTetelek_CellValueNeeded;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid fills the upper panel, and the bottom panel bij holds the button, label and
        /// location combo; AcceptButton makes Enter press bii.
        /// </summary>
        private void InitializeComponent()
        {
            this.bih = new DataGridView();
            this.bij = new Panel();
            this.helyLabel = new Label();
            this.bil = new ComboBox();
            this.bii = new Button();
            this.tetelekPanel = new Panel();
            ((ISupportInitialize)this.bih).BeginInit();
            this.bij.SuspendLayout();
            this.tetelekPanel.SuspendLayout();
            base.SuspendLayout();
            this.bih.AllowUserToAddRows = false;
            this.bih.AllowUserToDeleteRows = false;
            this.bih.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.bih.Dock = DockStyle.Fill;
            this.bih.Location = new global::System.Drawing.Point(0, 0);
            this.bih.Name = "dgvTetelek";
            this.bih.Size = new global::System.Drawing.Size(950, 553);
            this.bih.TabIndex = 0;
            this.bij.Controls.Add(this.helyLabel);
            this.bij.Controls.Add(this.bil);
            this.bij.Controls.Add(this.bii);
            this.bij.Dock = DockStyle.Bottom;
            this.bij.Location = new global::System.Drawing.Point(0, 553);
            this.bij.Name = "panel2";
            this.bij.Size = new global::System.Drawing.Size(950, 57);
            this.bij.TabIndex = 1;
            this.helyLabel.AutoSize = true;
            this.helyLabel.Location = new global::System.Drawing.Point(693, 11);
            this.helyLabel.Name = "label1";
            this.helyLabel.Size = new global::System.Drawing.Size(31, 13);
            this.helyLabel.TabIndex = 90;
            this.helyLabel.Text = "Hely";
            this.bil.DropDownStyle = ComboBoxStyle.DropDownList;
            this.bil.FormattingEnabled = true;
            this.bil.Location = new global::System.Drawing.Point(728, 6);
            this.bil.Name = "ComboBoxLocations";
            this.bil.Size = new global::System.Drawing.Size(154, 21);
            this.bil.TabIndex = 89;
            this.bii.Location = new global::System.Drawing.Point(535, 3);
            this.bii.Name = "button1";
            this.bii.Size = new global::System.Drawing.Size(145, 51);
            this.bii.TabIndex = 0;
            this.bii.Text = "Garanciális tételek statisztikába véglegesítése";
            this.bii.UseVisualStyleBackColor = true;
            this.tetelekPanel.Controls.Add(this.bih);
            this.tetelekPanel.Dock = DockStyle.Fill;
            this.tetelekPanel.Location = new global::System.Drawing.Point(0, 0);
            this.tetelekPanel.Name = "panel1";
            this.tetelekPanel.Size = new global::System.Drawing.Size(950, 553);
            this.tetelekPanel.TabIndex = 2;
            base.AcceptButton = this.bii;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(950, 610);
            base.Controls.Add(this.tetelekPanel);
            base.Controls.Add(this.bij);
            this.Name = "GarancialisTetelek";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Garanciális tételek kezelése";
            ((ISupportInitialize)this.bih).EndInit();
            this.bij.ResumeLayout(false);
            this.bij.PerformLayout();
            this.tetelekPanel.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The invoice whose items are listed; protected so derived forms can read it.
        /// </summary>
        protected BelsaVia.Szamlak.Szamla bie;

        private global::System.ComponentModel.IContainer components;

        private Panel tetelekPanel;

        protected DataGridView bih;

        protected Button bii;

        protected Panel bij;

        private Label helyLabel;

        public ComboBox bil;
    }
}
