/*
 * Editor for per-partner product discounts. A partner is chosen, either by search or from the
 * partners that already have a discount, and its saved discounts are loaded into a BindingList
 * bound to the grid. Products are added with one shared value from PartnerEgyediKedvezmeny, ticked
 * rows are removed, and the whole list is saved back through Adattar. The grid and the list hold
 * the same objects, so row edits change the items that get saved. Product selection stays disabled
 * until a partner is chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BelsaVia.Alaposztalyok;
using BelsaVia.Ablakok.Partnerek;

namespace BelsaVia.Ablakok.Termekek
{
    public class PartnerKedvezmenytLetrehoz : Form
    {
        /// <summary>
        /// Null until PartnerKivalasztasa runs; the product button is enabled only after that.
        /// </summary>
        private Partner _partner;
        /// <summary>
        /// Grid data source and the list BtnMentesClick saves, so adding or removing items here
        /// updates the grid rows.
        /// </summary>
        private BindingList<PartnerEgyediTermekKedvezmeny> _kedvezmenyek = new BindingList<PartnerEgyediTermekKedvezmeny>();

        private IContainer components;
        private Panel panel1;
        private Button _btnTermekKivalasztasa;
        private Label _lblPartner;
        private Button _btnPartnerKivalasztasa;
        private DataGridView _dgvTermekek;
        private Button _btnMentes;
        private Button _btnTorles;
        private Button _btnKedvezmenyesPartnerek;
        private CheckBox _ckbMindetKijelol;

        public PartnerKedvezmenytLetrehoz()
        {
            InitializeComponent();
            _btnTermekKivalasztasa.Enabled = false;
            // Binding generates the columns from the item properties, so the name lookups below
            // rely on properties named Termek, Ar and Szazalek.
            _dgvTermekek.DataSource = _kedvezmenyek;
            _dgvTermekek.Columns["Termek"].HeaderText = "Termék";
            _dgvTermekek.Columns["Termek"].Width = 400;
            _dgvTermekek.Columns["Termek"].ReadOnly = true;
            _dgvTermekek.Columns["Ar"].HeaderText = "Bruttó kedvezmény/százalék";
            _dgvTermekek.Columns["Ar"].ValueType = typeof(Double);
            _dgvTermekek.Columns["Szazalek"].HeaderText = "Százalékos kedvezmény";

            // Unbound tick column for marking rows to delete; DisplayIndex moves it first on
            // screen only, and its index in Columns stays after the bound ones.
            DataGridViewCheckBoxColumn ckbClm = new DataGridViewCheckBoxColumn { Name = "Kijeloles" };
            _dgvTermekek.Columns.Add(ckbClm);
            _dgvTermekek.Columns["Kijeloles"].DisplayIndex = 0;
            _dgvTermekek.DataError += DGVTermekekDataError;
            _dgvTermekek.CellValueChanged += DGVTermekekCellValueChanged;
        }

        private void DGVTermekekCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Reads the product from column 0 and the value from column 1 by Columns index, which
            // DisplayIndex changes do not affect.
            if (e.ColumnIndex != 1) { return; }
            Termek term = (Termek)_dgvTermekek[0, e.RowIndex].Value;
            PartnerEgyediTermekKedvezmeny kedv = PartnerEgyediTermekKedvezmeny.GetKedvezmeny(_kedvezmenyek, term);
            kedv.Ar = Convert.ToDouble(_dgvTermekek[1, e.RowIndex].Value);
        }

        private static void DGVTermekekDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only column 1 errors show a message; errors in other columns pass with no message.
            if ((e.ColumnIndex == 1))
                MainWindow.HibaUzenet("Nem megfelelő a szám formátuma!");
        }

        private void BtnPartnerKivalasztasaClick(object sender, EventArgs e)
        {
            partnerekKeresese p = new Partnerek.partnerekKeresese("szamlakimutatas");
            p.ShowDialog();

            // Closing the search without OK leaves the current partner and list untouched.
            if (p.DialogResult != DialogResult.OK) { return; }

            Partner partner = p.getSelectedPartner();
            if (partner == null) { MainWindow.HibaUzenet("Nem sikerült partnert kiválasztani!"); return; }
            PartnerKivalasztasa(partner);
        }

        private void PartnerKivalasztasa(Partner partner) 
        {
            _partner = partner;
            _btnTermekKivalasztasa.Enabled = true;
            // Empties the list first so the previous partner's entries are dropped; if loading
            // then throws, the list stays empty, only the message is shown, and the label still
            // switches to the new partner.
            _dgvTermekek.Rows.Clear();
            _kedvezmenyek.Clear();

            try
            {
                foreach (PartnerEgyediTermekKedvezmeny ek in Adattar.GetPartnerTermekKedvezmeny(_partner))
                {
                    _kedvezmenyek.Add(ek);
                }
            }
            catch (Exception ee)
            {
                MainWindow.HibaUzenet(ee.Message);
            }
            _lblPartner.Text = partner.ToString();
        }

        private void BtnTermekKivalasztasaClick(object sender, EventArgs e)
        {
            termekekKivalasztasa t = new termekekKivalasztasa(true);
            t.ShowDialog();

            if (t.DialogResult != DialogResult.OK) { return; }

            List<Termek> kivalasztottak = t.TermekSzuroFront.DGW.KijeloltTermekek;
            // Nothing is added when no product was ticked in the picker.
            if (kivalasztottak.Count < 1) { MainWindow.HibaUzenet("Válasszon ki előtte terméket!"); return; }

            try
            {
                PartnerEgyediKedvezmeny ped = new PartnerEgyediKedvezmeny();
                if (ped.ShowDialog() == DialogResult.OK)
                {
                    foreach (Termek currentTermek in kivalasztottak)
                    {
                        // One dialog value applies to every selected product, e.g. three products
                        // with 10 and percentage ticked give three entries each with Ar 10 and
                        // Szazalek true; a non-numeric entry throws on the first GetAr, before any
                        // Add, so nothing is added.
                        PartnerEgyediTermekKedvezmeny kedvezmeny = new PartnerEgyediTermekKedvezmeny { Ar = ped.GetAr(), Partner = _partner, Szazalek = ped.GetSzazalek(), Termek = currentTermek };
                        _kedvezmenyek.Add(kedvezmeny);
                    }
                }
            }
            catch (FormatException)
            {
                MainWindow.HibaUzenet("Nem megfelelő formátumú számot adott meg!");
            }
        }

        private void BtnMentesClick(object sender, EventArgs e)
        {
            try
            {
                // Sends a copy of the whole list for this partner; the form closes only if saving
                // did not throw, otherwise the list stays for another attempt.
                Adattar.SaveKedvezmeny(_partner,_kedvezmenyek.ToList());
                MainWindow.Sikerult("A kedvezményeket elmentettük!");
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A kedvezmény mentése sikertelen!\n" + ex.Message);
            }
        }

        private void BtnTorlesClick(object sender, EventArgs e)
        {
            // EditedFormattedValue also counts a tick still being edited; the items are gathered
            // first and removed afterwards, because removing them while enumerating the grid rows
            // would change the collection being read.
            List<PartnerEgyediTermekKedvezmeny> toBeRemovedRows = _dgvTermekek.Rows.Cast<DataGridViewRow>().Where(row => (Boolean)row.Cells["Kijeloles"].EditedFormattedValue).Select(row => (PartnerEgyediTermekKedvezmeny)row.DataBoundItem).ToList();
            toBeRemovedRows.ForEach(p => _kedvezmenyek.Remove(p));
        }

        private void BtnKedvezmenyesPartnerekClick(object sender, EventArgs e)
        {
            PartnerSzuro szűro = new PartnerSzuro();
            // Limits the list to partners that already have an individual discount.
            szűro.EgyeniKedvezmennyelRendelkezik = true;
            List<Partner> partnerek = szűro.getPartnerek(true);
            PartnerKivalasztasaEloreGyartottListabol listablak = new PartnerKivalasztasaEloreGyartottListabol(partnerek);
            if (listablak.ShowDialog() == DialogResult.OK)
            {
                // Goes through the same loading path as the search button.
                PartnerKivalasztasa(listablak.GetKivalasztottPartner());
            }
        }

        private void CkbMindetKijelolCheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row1 in _dgvTermekek.Rows)
            {
                // Applies the checkbox's new state to every row, so it both ticks and unticks.
                row1.Cells["Kijeloles"].Value = _ckbMindetKijelol.Checked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this._btnKedvezmenyesPartnerek = new Button();
            this._btnTorles = new Button();
            this._btnMentes = new Button();
            this._btnTermekKivalasztasa = new Button();
            this._lblPartner = new Label();
            this._btnPartnerKivalasztasa = new Button();
            this._dgvTermekek = new DataGridView();
            this._ckbMindetKijelol = new CheckBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this._dgvTermekek)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._ckbMindetKijelol);
            this.panel1.Controls.Add(this._btnKedvezmenyesPartnerek);
            this.panel1.Controls.Add(this._btnTorles);
            this.panel1.Controls.Add(this._btnMentes);
            this.panel1.Controls.Add(this._btnTermekKivalasztasa);
            this.panel1.Controls.Add(this._lblPartner);
            this.panel1.Controls.Add(this._btnPartnerKivalasztasa);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(597, 76);
            this.panel1.TabIndex = 0;
            // 
            // _btnKedvezmenyesPartnerek
            // 
            this._btnKedvezmenyesPartnerek.Location = new Point(427, 14);
            this._btnKedvezmenyesPartnerek.Name = "_btnKedvezmenyesPartnerek";
            this._btnKedvezmenyesPartnerek.Size = new Size(158, 23);
            this._btnKedvezmenyesPartnerek.TabIndex = 5;
            this._btnKedvezmenyesPartnerek.Text = "Kedvezményes partnerek";
            this._btnKedvezmenyesPartnerek.UseVisualStyleBackColor = true;
            this._btnKedvezmenyesPartnerek.Click += new EventHandler(this.BtnKedvezmenyesPartnerekClick);
            // 
            // _btnTorles
            // 
            this._btnTorles.Location = new Point(427, 43);
            this._btnTorles.Name = "_btnTorles";
            this._btnTorles.Size = new Size(76, 23);
            this._btnTorles.TabIndex = 4;
            this._btnTorles.Text = "Törlés";
            this._btnTorles.UseVisualStyleBackColor = true;
            this._btnTorles.Click += new EventHandler(this.BtnTorlesClick);
            // 
            // _btnMentes
            // 
            this._btnMentes.Location = new Point(509, 43);
            this._btnMentes.Name = "_btnMentes";
            this._btnMentes.Size = new Size(76, 23);
            this._btnMentes.TabIndex = 3;
            this._btnMentes.Text = "Mentés";
            this._btnMentes.UseVisualStyleBackColor = true;
            this._btnMentes.Click += new EventHandler(this.BtnMentesClick);
            // 
            // _btnTermekKivalasztasa
            // 
            this._btnTermekKivalasztasa.Location = new Point(15, 43);
            this._btnTermekKivalasztasa.Name = "_btnTermekKivalasztasa";
            this._btnTermekKivalasztasa.Size = new Size(119, 23);
            this._btnTermekKivalasztasa.TabIndex = 2;
            this._btnTermekKivalasztasa.Text = "Termék kiválasztása";
            this._btnTermekKivalasztasa.UseVisualStyleBackColor = true;
            this._btnTermekKivalasztasa.Click += new EventHandler(this.BtnTermekKivalasztasaClick);
            // 
            // _lblPartner
            // 
            this._lblPartner.AutoSize = true;
            this._lblPartner.Location = new Point(140, 19);
            this._lblPartner.Name = "_lblPartner";
            this._lblPartner.Size = new Size(126, 13);
            this._lblPartner.TabIndex = 1;
            this._lblPartner.Text = "Nincs partner kiválasztva";
            // 
            // _btnPartnerKivalasztasa
            // 
            this._btnPartnerKivalasztasa.Location = new Point(15, 14);
            this._btnPartnerKivalasztasa.Name = "_btnPartnerKivalasztasa";
            this._btnPartnerKivalasztasa.Size = new Size(119, 23);
            this._btnPartnerKivalasztasa.TabIndex = 0;
            this._btnPartnerKivalasztasa.Text = "Partner kiválasztása";
            this._btnPartnerKivalasztasa.UseVisualStyleBackColor = true;
            this._btnPartnerKivalasztasa.Click += new EventHandler(this.BtnPartnerKivalasztasaClick);
            // 
            // _dgvTermekek
            // 
            this._dgvTermekek.AllowUserToAddRows = false;
            this._dgvTermekek.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgvTermekek.Dock = DockStyle.Fill;
            this._dgvTermekek.Location = new Point(0, 76);
            this._dgvTermekek.Name = "_dgvTermekek";
            this._dgvTermekek.Size = new Size(597, 304);
            this._dgvTermekek.TabIndex = 1;
            // 
            // _ckbMindetKijelol
            // 
            this._ckbMindetKijelol.AutoSize = true;
            this._ckbMindetKijelol.Location = new Point(143, 47);
            this._ckbMindetKijelol.Name = "_ckbMindetKijelol";
            this._ckbMindetKijelol.Size = new Size(87, 17);
            this._ckbMindetKijelol.TabIndex = 6;
            this._ckbMindetKijelol.Text = "Mindet kijelöl";
            this._ckbMindetKijelol.UseVisualStyleBackColor = true;
            this._ckbMindetKijelol.CheckedChanged += new EventHandler(this.CkbMindetKijelolCheckedChanged);
            // 
            // PartnerKedvezmenytLetrehoz
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(597, 380);
            this.Controls.Add(this._dgvTermekek);
            this.Controls.Add(this.panel1);
            this.Name = "PartnerKedvezmenytLetrehoz";
            this.Text = "Egyedi partnerkedvezményt létrehoz";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this._dgvTermekek)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
