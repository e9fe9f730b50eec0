/*
 * Shows a list of advance invoices in a grid with a checkbox on each row and hands the checked
 * ones back to the caller. The constructor turns each invoice into a row and stores the row's
 * position in the input list in its Tag. The select handler reads the checkboxes, maps the Tags
 * back to that list and sorts them, so the result follows list order. The list passed in is kept
 * by reference and read again on select, so it must not shrink while the dialog is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.ujSzamla
{
    /// <summary>
    /// Dialog that lists advance invoices with a checkbox per row. After the select button closes
    /// it with OK, KivalasztottElolegek holds the checked invoices in the order of the list passed
    /// in.
    /// </summary>
    public class ElolegFelhasznalasa : Form
    {
        /// <summary>
        /// Starts empty, so a caller reading it after the dialog closes without selecting sees no
        /// invoices.
        /// </summary>
        public List<AbsztraktSzamla> KivalasztottElolegek  = new List<AbsztraktSzamla>();
        /// <summary>
        /// This is the caller's own list object, not a copy, and the row Tags index into it.
        /// </summary>
        private readonly List<AbsztraktSzamla> _szamlak;
    	private IContainer components;
        private Panel panel1;
        private Button _btnKivalasztottFelhasznalasa;
        private DataGridView _dgwElolegek;
        private Button _btnMegse;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewCheckBoxColumn Kivalaszt;
        private DataGridViewTextBoxColumn Azon;
        private DataGridViewTextBoxColumn Sorszam;
        private DataGridViewTextBoxColumn Kelt;
        private DataGridViewTextBoxColumn Osszeg;
        
    	public ElolegFelhasznalasa(List<AbsztraktSzamla> szamlak)
        {
            InitializeComponent();

            _szamlak = szamlak;
            foreach (var elolegszamla in _szamlak)
            {
                // The array order must match the grid's column order: Kivalaszt, Azon, Sorszam,
                // Kelt, Osszeg. The leading false seeds the checkbox so that the bool cast in the
                // click handler finds a value.
                var lista = new object[] {false, elolegszamla.Azonosito, elolegszamla.SorszamTeljes, elolegszamla.Kelt, elolegszamla.TeljesOsszeg};
                int sor = _dgwElolegek.Rows.Add(lista);
                // Add returns the new row's index, which equals the invoice's list position
                // because the grid starts empty and users can't add or delete rows. For example,
                // the third invoice gets Tag 2.
                _dgwElolegek.Rows[sor].Tag = sor;
            }
        }
        void BtnKivalasztottFelhasznalasaClick(object sender, EventArgs e)
        {
            // Rebuilt on every press so an earlier selection does not carry over.
            this.KivalasztottElolegek = new List<AbsztraktSzamla>();
            var indexek = new List<int>();
            foreach (DataGridViewRow row in _dgwElolegek.Rows)
            {
                if ((bool)row.Cells["Kivalaszt"].Value)
                {
                    // Maps row to invoice by the list position stored in the row's Tag, so
                    // sorting the grid does not change which invoice a row stands for.
                    indexek.Add((int)row.Tag);
                }
            }
            // Sorting restores input-list order whatever the grid's display order. If rows with
            // Tags 3 and 0 are checked in that order, the result is _szamlak[0] then _szamlak[3].
            indexek.Sort();
            foreach (var index in indexek)
            {
                this.KivalasztottElolegek.Add(_szamlak[index]);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// This leaves KivalasztottElolegek as it was and still reports OK, so a caller can only
        /// tell this button from the select button by whether the list has items.
        /// </summary>
        void BtnMegseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

    	#region Windows Form Designer generated code
    	/// <summary>
    	/// Clean up any resources being used.
    	/// </summary>
    	protected override void Dispose(bool disposing)
    	{
    		if (disposing) {
    			if (components != null) {
    				components.Dispose();
    			}
    		}
    		base.Dispose(disposing);
    	}
    	
    	/// <summary>
    	/// This method is required for Windows Forms designer support.
    	/// Do not change the method contents inside the source code editor. The Forms designer might
    	/// not be able to load this method if it was changed manually.
    	/// </summary>
    	private void InitializeComponent()
    	{
            this.panel1 = new System.Windows.Forms.Panel();
            this._btnMegse = new System.Windows.Forms.Button();
            this._btnKivalasztottFelhasznalasa = new System.Windows.Forms.Button();
            this._dgwElolegek = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Kivalaszt = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Azon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sorszam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Kelt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Osszeg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgwElolegek)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._btnMegse);
            this.panel1.Controls.Add(this._btnKivalasztottFelhasznalasa);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 334);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(672, 38);
            this.panel1.TabIndex = 0;
            // 
            // _btnMegse
            // 
            this._btnMegse.Location = new System.Drawing.Point(182, 7);
            this._btnMegse.Name = "_btnMegse";
            this._btnMegse.Size = new System.Drawing.Size(104, 23);
            this._btnMegse.TabIndex = 1;
            this._btnMegse.Text = "Nincs kiválasztás";
            this._btnMegse.UseVisualStyleBackColor = true;
            this._btnMegse.Click += new System.EventHandler(this.BtnMegseClick);
            // 
            // _btnKivalasztottFelhasznalasa
            // 
            this._btnKivalasztottFelhasznalasa.Location = new System.Drawing.Point(12, 7);
            this._btnKivalasztottFelhasznalasa.Name = "_btnKivalasztottFelhasznalasa";
            this._btnKivalasztottFelhasznalasa.Size = new System.Drawing.Size(164, 23);
            this._btnKivalasztottFelhasznalasa.TabIndex = 0;
            this._btnKivalasztottFelhasznalasa.Text = "Kiválasztott felhasználása";
            this._btnKivalasztottFelhasznalasa.UseVisualStyleBackColor = true;
            this._btnKivalasztottFelhasznalasa.Click += new System.EventHandler(this.BtnKivalasztottFelhasznalasaClick);
            // 
            // _dgwElolegek
            // 
            this._dgwElolegek.AllowUserToAddRows = false;
            this._dgwElolegek.AllowUserToDeleteRows = false;
            this._dgwElolegek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgwElolegek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Kivalaszt,
            this.Azon,
            this.Sorszam,
            this.Kelt,
            this.Osszeg});
            this._dgwElolegek.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dgwElolegek.Location = new System.Drawing.Point(0, 0);
            this._dgwElolegek.MultiSelect = false;
            this._dgwElolegek.Name = "_dgwElolegek";
            this._dgwElolegek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgwElolegek.Size = new System.Drawing.Size(672, 334);
            this._dgwElolegek.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Azon";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Sorszám";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Kelt";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 150;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Összeg";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 200;
            // 
            // Kivalaszt
            // 
            this.Kivalaszt.HeaderText = "Kiválaszt";
            this.Kivalaszt.Name = "Kivalaszt";
            // 
            // Azon
            // 
            this.Azon.HeaderText = "Azon";
            this.Azon.Name = "Azon";
            this.Azon.ReadOnly = true;
            this.Azon.Visible = false;
            // 
            // Sorszam
            // 
            this.Sorszam.HeaderText = "Sorszám";
            this.Sorszam.Name = "Sorszam";
            this.Sorszam.ReadOnly = true;
            this.Sorszam.Width = 150;
            // 
            // Kelt
            // 
            this.Kelt.HeaderText = "Kelt";
            this.Kelt.Name = "Kelt";
            this.Kelt.ReadOnly = true;
            this.Kelt.Width = 150;
            // 
            // Osszeg
            // 
            this.Osszeg.HeaderText = "Összeg";
            this.Osszeg.Name = "Osszeg";
            this.Osszeg.ReadOnly = true;
            this.Osszeg.Width = 200;
            // 
            // ElolegFelhasznalasa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 372);
            this.Controls.Add(this._dgwElolegek);
            this.Controls.Add(this.panel1);
            this.Name = "ElolegFelhasznalasa";
            this.Text = "Előleg felhasználása";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dgwElolegek)).EndInit();
            this.ResumeLayout(false);

    	}
        #endregion

    }
}
