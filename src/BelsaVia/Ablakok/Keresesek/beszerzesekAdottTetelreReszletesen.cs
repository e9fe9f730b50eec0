/*
 * Shows purchase records (Beszerzes) in a grid bound to the given list. The object-valued Termek
 * and Torzs columns are hidden, and unbound columns for item code, quantity, user name and twelve
 * custom product properties are added, filled in virtual mode by CellValueNeeded. Módosítás
 * enables Mentés and unlocks TenylegesBeszAr for editing. Mentés writes each record's
 * TenylegesBeszAr back to the beszerzesek table, keyed by azon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelsaVia.Alaposztalyok;

namespace BelsaVia.Ablakok.Keresesek
{
	class beszerzesekAdottTetelreReszletesen : Form
	{
		BindingList<Beszerzes> beszerzes;
		List<EgyeniTermekTulajdonsag> egyeniTulok;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnMentes;
		private System.Windows.Forms.Button btnModositas;
		private System.Windows.Forms.DataGridView dataGridViewbeszerzo;

		/// <summary>
		/// Wraps the plain list in a BindingList and uses the binding constructor.
		/// </summary>
		public beszerzesekAdottTetelreReszletesen(List<Beszerzes> beszerzesek) : this(new BindingList<Beszerzes>(beszerzesek))
		{
		}

		public beszerzesekAdottTetelreReszletesen(BindingList<Beszerzes> beszerzesek)
		{
			InitializeComponent();
			beszerzes = beszerzesek;
			dataGridViewbeszerzo.DataSource = beszerzes;
			// These columns hold objects; their readable parts are shown through the unbound
			// columns added below.
			dataGridViewbeszerzo.Columns["Termek"].Visible = false;
			dataGridViewbeszerzo.Columns["Torzs"].Visible = false;
			//1
			dataGridViewbeszerzo.Columns.Add("Termekek1", "Termek");
			dataGridViewbeszerzo.Columns["Termekek1"].Width = 150;
			//2
			dataGridViewbeszerzo.Columns.Add("Mennyiseg", "Mennyiseg");
			dataGridViewbeszerzo.Columns["Mennyiseg"].Width = 100;
			//3
			dataGridViewbeszerzo.Columns.Add("Felhasznalo", "Felhasználó");
			//4
			egyeniTulok = Adattar.getEgyeniTermektulajdonsagok();
			// Needs at least twelve custom properties, or the indexing throws. Column order
			// matches the index read back in isinTermekTul.
			for (int i = 0; i < 12; i++)
			{
				dataGridViewbeszerzo.Columns.Add(egyeniTulok[i].Nev, egyeniTulok[i].Nev);
			}
			// With VirtualMode on, the grid raises CellValueNeeded for the unbound columns added
			// above.
			dataGridViewbeszerzo.VirtualMode = true;
			dataGridViewbeszerzo.CellValueNeeded += new DataGridViewCellValueEventHandler(dataGridViewbeszerzo_CellValueNeeded);

			dataGridViewbeszerzo.Refresh();
		}

		/// <summary>
		/// Matches the column name in turn against Termekek1, Mennyiseg, a custom property name and
		/// Felhasznalo, and takes each value from the row's bound Beszerzes. Any exception is shown
		/// through HibaUzenet rather than thrown.
		/// </summary>
		void dataGridViewbeszerzo_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			try
			{
				if (dataGridViewbeszerzo.Columns[e.ColumnIndex].Name == "Termekek1")
				{
					e.Value = ((Beszerzes)dataGridViewbeszerzo.Rows[e.RowIndex].DataBoundItem).Termek.Cikkszam;
					return;
				}
				if (dataGridViewbeszerzo.Columns[e.ColumnIndex].Name == "Mennyiseg")
				{
					e.Value = ((Beszerzes)dataGridViewbeszerzo.Rows[e.RowIndex].DataBoundItem).Mennyiseg;
					return;
				}
				int isin;
				if ((isin = isinTermekTul(dataGridViewbeszerzo.Columns[e.ColumnIndex].Name)) != -1)
				{
					Beszerzes b = (Beszerzes)dataGridViewbeszerzo.Rows[e.RowIndex].DataBoundItem;
					// For example, a column named like egyeniTulok[3].Nev yields isin 3, so the
					// cell shows Termek.EgyeniTulajdonsagok[3].
					e.Value = b.Termek.EgyeniTulajdonsagok[isin];
					return;
				}
				if (dataGridViewbeszerzo.Columns[e.ColumnIndex].Name == "Felhasznalo")
				{
					Beszerzes b = (Beszerzes)dataGridViewbeszerzo.Rows[e.RowIndex].DataBoundItem;
					e.Value = b.Felhasznalo.TeljesNev;
				}
			}
			catch (Exception ex)
			{
				MainWindow.HibaUzenet(ex.Message);
			}
		}
		/// <summary>
		/// Searches the first twelve names in order and returns the first matching index, or -1
		/// when no name matches.
		/// </summary>
		private int isinTermekTul(string nev)
		{
			for (int i = 0; i < 12; i++)
			{
				if (egyeniTulok[i].Nev == nev)
				{
					return i;
				}
			}
			return -1;
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			MainWindow.ListaExportalasa("beszerzesekReszletesen", dataGridViewbeszerzo);
		}

		private void btnModositas_Click(object sender, EventArgs e)
		{
			try
			{
				btnMentes.Enabled = true;
				// If no TenylegesBeszAr column exists, the empty catch ignores it, and Mentés is
				// already enabled.
				dataGridViewbeszerzo.Columns["TenylegesBeszAr"].ReadOnly = false;
			}
			catch (Exception)
			{ }
		}

		private void btnMentes_Click(object sender, EventArgs e)
		{
			try
			{
				// Updates every record in the list, whether edited or not.
				foreach (Beszerzes belso in beszerzes)
				{
					Ertekek frissit = new Ertekek();
					frissit.Add("tenylegesbeszar", belso.TenylegesBeszAr);
					// valutasar receives the same TenylegesBeszAr value.
					frissit.Add("valutasar", belso.TenylegesBeszAr);
					Ertekek hol = new Ertekek();
					hol.Add("azon", belso.Azonosito);
					DBCore.ExecuteUpdate("beszerzesek", frissit, hol);

				}
			}
			catch (Exception ex)
			{
				MainWindow.HibaUzenet(ex.Message);
			}

	
		}

        private void beszerzesekAdottTetelreReszletesen_Load(object sender, EventArgs e)
        {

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
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnMentes = new System.Windows.Forms.Button();
			this.btnModositas = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.dataGridViewbeszerzo = new System.Windows.Forms.DataGridView();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewbeszerzo)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnMentes);
			this.panel1.Controls.Add(this.btnModositas);
			this.panel1.Controls.Add(this.btnExport);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(902, 44);
			this.panel1.TabIndex = 2;
			// 
			// btnMentes
			// 
			this.btnMentes.Enabled = false;
			this.btnMentes.Location = new System.Drawing.Point(114, 12);
			this.btnMentes.Name = "btnMentes";
			this.btnMentes.Size = new System.Drawing.Size(105, 23);
			this.btnMentes.TabIndex = 159;
			this.btnMentes.Text = "Mentés";
			this.btnMentes.UseVisualStyleBackColor = true;
			this.btnMentes.Click += new System.EventHandler(this.btnMentes_Click);
			// 
			// btnModositas
			// 
			this.btnModositas.Location = new System.Drawing.Point(3, 12);
			this.btnModositas.Name = "btnModositas";
			this.btnModositas.Size = new System.Drawing.Size(105, 23);
			this.btnModositas.TabIndex = 158;
			this.btnModositas.Text = "Módosítás";
			this.btnModositas.UseVisualStyleBackColor = true;
			this.btnModositas.Click += new System.EventHandler(this.btnModositas_Click);
			// 
			// btnExport
			// 
			this.btnExport.Location = new System.Drawing.Point(785, 12);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(105, 23);
			this.btnExport.TabIndex = 157;
			this.btnExport.Text = "Lista exportálása";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.dataGridViewbeszerzo);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 44);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(902, 507);
			this.panel2.TabIndex = 3;
			// 
			// dataGridViewbeszerzo
			// 
			this.dataGridViewbeszerzo.AllowUserToAddRows = false;
			this.dataGridViewbeszerzo.AllowUserToDeleteRows = false;
			this.dataGridViewbeszerzo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dataGridViewbeszerzo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewbeszerzo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewbeszerzo.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewbeszerzo.MultiSelect = false;
			this.dataGridViewbeszerzo.Name = "dataGridView1";
			this.dataGridViewbeszerzo.Size = new System.Drawing.Size(902, 507);
			this.dataGridViewbeszerzo.TabIndex = 0;
			// 
			// beszerzesekAdottTetelreReszletesen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(902, 551);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "beszerzesekAdottTetelreReszletesen";
			this.Text = "Beszerzések részletezése";
			this.Load += new System.EventHandler(this.beszerzesekAdottTetelreReszletesen_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewbeszerzo)).EndInit();
			this.ResumeLayout(false);
		}
    }
}
