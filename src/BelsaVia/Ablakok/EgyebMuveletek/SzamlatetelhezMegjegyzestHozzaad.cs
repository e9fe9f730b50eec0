/*
 * Shows invoice lines in a grid so each line's comment fields can be edited, with one column for
 * each name in SzamlatetelMegjegyzes.MegjegyzesNevek. Comment cells run in virtual mode.
 * CellValueNeeded reads a comment by the index in its column name, and CellValuePushed writes it
 * back into the line's SzamlatetelMegjegyzes.Megjegyzesek. Depending on the constructor flag, the
 * save button either writes every line through Adattar or closes with OK, leaving the caller to
 * collect the edited lines from GetTetelek.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.EgyebMuveletek
{
    public class SzamlatetelhezMegjegyzestHozzaad : Form
    {
        /// <summary>
        /// Wraps the list the caller passed in, so the grid rows are the caller's own SzamlaTetel
        /// objects.
        /// </summary>
        readonly BindingList<SzamlaTetel> _tetelek;

        private IContainer components;
        private Button _btnMegjegyzesHozzaad;
        private Panel panelBottom;
        private DataGridView dgwMegjegyzes;
        private Button btnClose;

        public SzamlatetelhezMegjegyzestHozzaad(IList<SzamlaTetel> tetelek, bool adatbazisMentessel)
        {
            InitializeComponent();

            _tetelek = new BindingList<SzamlaTetel>(tetelek);
            dgwMegjegyzes.DataSource = _tetelek;

            foreach (DataGridViewColumn col in dgwMegjegyzes.Columns)
            {
                col.Visible = false;
            }

            dgwMegjegyzes.Columns["Azonosito"].Visible = true;
            dgwMegjegyzes.Columns["Mennyiseg"].Visible = true;
            dgwMegjegyzes.Columns.Add("Cikkszam", "Cikkszám");
            dgwMegjegyzes.Columns.Add("Megnevezes", "Megnevezés");

            // Column names end in the comment index: "Megjegyzes0", "Megjegyzes1", and so on. The
            // value handlers parse that suffix, so names and indices must stay in step.
            for (int i = 0; i < SzamlatetelMegjegyzes.MegjegyzesNevek.Count; i++)
            {
                dgwMegjegyzes.Columns.Add("Megjegyzes" + i, SzamlatetelMegjegyzes.MegjegyzesNevek[i]);
            }

            ((DataGridViewTextBoxColumn)dgwMegjegyzes.Columns["Megjegyzes1"]).MaxInputLength = 10;
            ((DataGridViewTextBoxColumn)dgwMegjegyzes.Columns["Megjegyzes2"]).MaxInputLength = 5;
            ((DataGridViewTextBoxColumn)dgwMegjegyzes.Columns["Megjegyzes3"]).MaxInputLength = 8;
            ((DataGridViewTextBoxColumn)dgwMegjegyzes.Columns["Megjegyzes4"]).MaxInputLength = 8;
            // Registered before the general push handler, so a "Megjegyzes5" value has already
            // been passed through MainWindow.JustNumber by the time it is stored.
            dgwMegjegyzes.CellValuePushed += new DataGridViewCellValueEventHandler(dgwMegjegyzes_CellValuePushed);
            dgwMegjegyzes.Columns["Megnevezes"].DataPropertyName = "Tetel";

            dgwMegjegyzes.VirtualMode = true;
            dgwMegjegyzes.CellValueNeeded += new DataGridViewCellValueEventHandler(DGWMegjegyzesCellValueNeeded);
            dgwMegjegyzes.CellValuePushed += new DataGridViewCellValueEventHandler(DGWMegjegyzesCellValuePushed);

            // With saving enabled, the button writes every line. Without it, the button only
            // closes the dialog with OK.
            if (adatbazisMentessel)
            {
                _btnMegjegyzesHozzaad.Click += new EventHandler(BtnMegjegyzesHozzaadClick);
            }
            else
            {
                _btnMegjegyzesHozzaad.Click += new EventHandler(CloseDialogWithDialogResult);
            }
        }

        private void dgwMegjegyzes_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (dgwMegjegyzes.Columns[e.ColumnIndex].Name == "Megjegyzes5")
                e.Value = MainWindow.JustNumber(Convert.ToString(e.Value));
        }

        private void CloseDialogWithDialogResult(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Returns a new list, but it holds the same SzamlaTetel objects the grid edited.
        /// </summary>
        internal List<SzamlaTetel> GetTetelek()
        {
            return new List<SzamlaTetel>(_tetelek);
        }

        private void DGWMegjegyzesCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            string colname = dgwMegjegyzes.Columns[e.ColumnIndex].Name;

            // Pushes to columns other than comment columns are ignored here.
            if (colname.Contains("Megjegyzes") == false)
                return;

            SzamlaTetel tetel = (SzamlaTetel)dgwMegjegyzes.Rows[e.RowIndex].DataBoundItem;
            // Example: "Megjegyzes3".Substring(10) gives "3", so the value goes to
            // Megjegyzesek[3].
            int MegjegyzesIndex = Convert.ToInt32(colname.Substring("Megjegyzes".Length));
            tetel.SzamlatetelMegjegyzes.Megjegyzesek[MegjegyzesIndex] = e.Value.ToString();
        }

        private void DGWMegjegyzesCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            SzamlaTetel tetel = (SzamlaTetel)dgwMegjegyzes.Rows[e.RowIndex].DataBoundItem;
            string colname = dgwMegjegyzes.Columns[e.ColumnIndex].Name;

            if (colname.Contains("Megjegyzes"))
            {
                int MegjegyzesIndex = Convert.ToInt32(colname.Substring("Megjegyzes".Length));
                e.Value = tetel.SzamlatetelMegjegyzes.Megjegyzesek[MegjegyzesIndex];
            }
            else if (colname == "Cikkszam")
            {
                e.Value = tetel.Tetel.Cikkszam;
            }
        }

        private void BtnMegjegyzesHozzaadClick(object sender, EventArgs e)
        {
            try
            {
                // Saves every line, edited or not. An exception from any save stops the loop and
                // shows the error, and lines saved before it stay saved.
                foreach (SzamlaTetel tetel in _tetelek)
                {
                    Adattar.SaveSzamlatetelMegjegyzes(tetel, false);
                }
                MainWindow.Sikerult("A mentés sikerült!");
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Számlatétel megjegyzések mentése nem sikerült!\n" + ex.Message);
            }
        }
        private void BtnCloseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._btnMegjegyzesHozzaad = new Button();
            this.panelBottom = new Panel();
            this.btnClose = new Button();
            this.dgwMegjegyzes = new DataGridView();
            this.panelBottom.SuspendLayout();
            ((ISupportInitialize)(this.dgwMegjegyzes)).BeginInit();
            this.SuspendLayout();
            // 
            // _btnMegjegyzesHozzaad
            // 
            this._btnMegjegyzesHozzaad.Location = new Point(147, 16);
            this._btnMegjegyzesHozzaad.Name = "_btnMegjegyzesHozzaad";
            this._btnMegjegyzesHozzaad.Size = new Size(78, 23);
            this._btnMegjegyzesHozzaad.TabIndex = 0;
            this._btnMegjegyzesHozzaad.Text = "Mentés";
            this._btnMegjegyzesHozzaad.UseVisualStyleBackColor = true;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnClose);
            this.panelBottom.Controls.Add(this._btnMegjegyzesHozzaad);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Location = new Point(0, 461);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(1131, 59);
            this.panelBottom.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(231, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(71, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Mégse";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.BtnCloseClick);
            // 
            // dgwMegjegyzes
            // 
            this.dgwMegjegyzes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwMegjegyzes.Dock = DockStyle.Fill;
            this.dgwMegjegyzes.Location = new Point(0, 0);
            this.dgwMegjegyzes.Name = "dgwMegjegyzes";
            this.dgwMegjegyzes.Size = new Size(1131, 461);
            this.dgwMegjegyzes.TabIndex = 2;
            // 
            // SzamlatetelhezMegjegyzestHozzaad
            // 
            this.AcceptButton = this._btnMegjegyzesHozzaad;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(1131, 520);
            this.Controls.Add(this.dgwMegjegyzes);
            this.Controls.Add(this.panelBottom);
            this.Name = "SzamlatetelhezMegjegyzestHozzaad";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Számlatételhez megjegyzést hozzáad";
            this.panelBottom.ResumeLayout(false);
            ((ISupportInitialize)(this.dgwMegjegyzes)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
