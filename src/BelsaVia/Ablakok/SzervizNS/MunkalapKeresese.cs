/*
 * Provides a window for searching records of type Munkalap by a filter set: two from–to date
 * ranges, a "Lezártak" checkbox, free text and an optional partner. The search button passes all
 * filters to Adattar.GetMunkalapok, binds the returned list to the grid and then adjusts columns
 * by name. The chosen partner lives in _kivalasztottPartner; the partner dialog sets it and the
 * clear button resets it to null. Export hands the grid, as currently filled, to
 * MainWindow.ListaExportalasa.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;

#endregion

namespace BelsaVia.Ablakok.SzervizNS
{
	internal class MunkalapKeresese : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblFeljegyzesDatuma;
		private System.Windows.Forms.Label lblMunkavegzesDatuma;
		private System.Windows.Forms.TextBox txbSzabadSzavas;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox ckbLezart;
		private System.Windows.Forms.DateTimePicker dtpFeljegyzesDatumaTol;
		private System.Windows.Forms.DateTimePicker dtpMunkavegzesDatumaTol;
		private System.Windows.Forms.Label lblSzabadSzavasKereso;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DateTimePicker dtpMunkavegzesDatumaIg;
		private System.Windows.Forms.DateTimePicker dtpFeljegyzesDatumaIg;
		protected System.Windows.Forms.Button btnFunction;
		protected System.Windows.Forms.DataGridView dataGridView1;
		protected System.Windows.Forms.Button btnKereses;
		protected System.Windows.Forms.Button btnDeletePartnerKivalasztas;
		private System.Windows.Forms.TextBox txbPartner;
		protected System.Windows.Forms.Button btnPartnerKivalasztasa;
		/// <summary>
		/// Partner filter passed to every search; null after construction and after the clear
		/// button.
		/// </summary>
		private BelsaVia.Alaposztalyok.Partner _kivalasztottPartner;
		private System.ComponentModel.IContainer components;
		
		public MunkalapKeresese()
		{
			InitializeComponent();
			// Start pickers default to midnight on day 1 of the current month, so on day 17 the
			// range starts on day 1; the end pickers keep their default of the current date and
			// time.
			dtpFeljegyzesDatumaTol.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			dtpMunkavegzesDatumaTol.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
		}
		private void BtnKeresesClick(object sender, System.EventArgs e)
		{
			try
			{
				// Picker values are passed with their time of day, so an end picker left at its
				// default carries the time the window opened.
				List<Munkalap> munkalapok = Adattar.GetMunkalapok(_kivalasztottPartner,dtpFeljegyzesDatumaTol.Value,dtpFeljegyzesDatumaIg.Value,dtpMunkavegzesDatumaTol.Value,dtpMunkavegzesDatumaIg.Value, ckbLezart.Checked , txbSzabadSzavas.Text);
				dataGridView1.DataSource = munkalapok;
				// Column lookups depend on the bound Munkalap property names; an unknown name
				// yields a null column, and the resulting exception is reported by the catch
				// below.
				dataGridView1.Columns[ "Partner" ].Width = 250;
				dataGridView1.Columns[ "Azonosito" ].Width = 60;
				dataGridView1.Columns[ "Azonosito" ].HeaderText = "Azonosító";
				dataGridView1.Columns[ "Lezart" ].Width = 50;
				dataGridView1.Columns[ "Lezart" ].HeaderText = "Lezárt";
				dataGridView1.Columns[ "FeljegyzesDatuma" ].HeaderText = "Feljegyzés dátuma";
				dataGridView1.Columns[ "MunkavegzesDatuma" ].HeaderText = "Munkavégzés dátuma";
				dataGridView1.Columns[ "Sorszam" ].Width = 50;
				dataGridView1.Columns[ "Sorszam" ].HeaderText = "Sorszám";
				// The column stays bound but is hidden from view.
				dataGridView1.Columns[ "Szamlaazon" ].Visible = false;
				dataGridView1.Columns[ "Szamlasorszam" ].HeaderText = "Számla sorszáma";
			}
			catch(Exception ex)
			{
				// Any failure, in the query or in column setup, is reported in one message.
				MainWindow.HibaUzenet( "Munkalapok lekérése sikertelen!\n" + ex.Message );
			}
		}
		private void BtnPartnerKivalasztasaClick(object sender, System.EventArgs e)
		{
			Partnerek.partnerekKeresese pk = new Partnerek.partnerekKeresese("kivalaszt");
			pk.ShowDialog();
			// Only an OK result changes the filter; cancelling keeps the previous partner.
			if (pk.DialogResult == DialogResult.OK)
			{
				_kivalasztottPartner = pk.getSelectedPartner();
				// The search reads _kivalasztottPartner, not this text box.
				txbPartner.Text = _kivalasztottPartner.ToString();
			}
		}
		private void BtnDeletePartnerKivalasztasClick(object sender, System.EventArgs e)
		{
			_kivalasztottPartner = null;
			txbPartner.Text = String.Empty;
		}
		private void BtnExportClick(object sender, System.EventArgs e)
		{
			// Exports whatever rows the last successful search left in the grid.
			MainWindow.ListaExportalasa("munkalapok",dataGridView1);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Forms Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblFeljegyzesDatuma = new System.Windows.Forms.Label();
			this.lblMunkavegzesDatuma = new System.Windows.Forms.Label();
			this.txbSzabadSzavas = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnDeletePartnerKivalasztas = new System.Windows.Forms.Button();
			this.txbPartner = new System.Windows.Forms.TextBox();
			this.btnPartnerKivalasztasa = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dtpMunkavegzesDatumaIg = new System.Windows.Forms.DateTimePicker();
			this.dtpFeljegyzesDatumaIg = new System.Windows.Forms.DateTimePicker();
			this.ckbLezart = new System.Windows.Forms.CheckBox();
			this.lblSzabadSzavasKereso = new System.Windows.Forms.Label();
			this.dtpMunkavegzesDatumaTol = new System.Windows.Forms.DateTimePicker();
			this.btnFunction = new System.Windows.Forms.Button();
			this.btnKereses = new System.Windows.Forms.Button();
			this.dtpFeljegyzesDatumaTol = new System.Windows.Forms.DateTimePicker();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// lblFeljegyzesDatuma
			// 
			this.lblFeljegyzesDatuma.AutoSize = true;
			this.lblFeljegyzesDatuma.Location = new System.Drawing.Point(13, 12);
			this.lblFeljegyzesDatuma.Name = "lblFeljegyzesDatuma";
			this.lblFeljegyzesDatuma.Size = new System.Drawing.Size(94, 13);
			this.lblFeljegyzesDatuma.TabIndex = 0;
			this.lblFeljegyzesDatuma.Text = "Feljegyzés dátuma";
			// 
			// lblMunkavegzesDatuma
			// 
			this.lblMunkavegzesDatuma.AutoSize = true;
			this.lblMunkavegzesDatuma.Location = new System.Drawing.Point(13, 38);
			this.lblMunkavegzesDatuma.Name = "lblMunkavegzesDatuma";
			this.lblMunkavegzesDatuma.Size = new System.Drawing.Size(112, 13);
			this.lblMunkavegzesDatuma.TabIndex = 1;
			this.lblMunkavegzesDatuma.Text = "Munkavégzés dátuma";
			// 
			// txbSzabadSzavas
			// 
			this.txbSzabadSzavas.Location = new System.Drawing.Point(145, 61);
			this.txbSzabadSzavas.Name = "txbSzabadSzavas";
			this.txbSzabadSzavas.Size = new System.Drawing.Size(252, 20);
			this.txbSzabadSzavas.TabIndex = 2;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnDeletePartnerKivalasztas);
			this.panel1.Controls.Add(this.txbPartner);
			this.panel1.Controls.Add(this.btnPartnerKivalasztasa);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.dtpMunkavegzesDatumaIg);
			this.panel1.Controls.Add(this.dtpFeljegyzesDatumaIg);
			this.panel1.Controls.Add(this.ckbLezart);
			this.panel1.Controls.Add(this.lblSzabadSzavasKereso);
			this.panel1.Controls.Add(this.dtpMunkavegzesDatumaTol);
			this.panel1.Controls.Add(this.btnFunction);
			this.panel1.Controls.Add(this.txbSzabadSzavas);
			this.panel1.Controls.Add(this.lblFeljegyzesDatuma);
			this.panel1.Controls.Add(this.btnKereses);
			this.panel1.Controls.Add(this.dtpFeljegyzesDatumaTol);
			this.panel1.Controls.Add(this.lblMunkavegzesDatuma);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(729, 131);
			this.panel1.TabIndex = 3;
			// 
			// btnDeletePartnerKivalasztas
			// 
			this.btnDeletePartnerKivalasztas.Location = new System.Drawing.Point(285, 81);
			this.btnDeletePartnerKivalasztas.Name = "btnDeletePartnerKivalasztas";
			this.btnDeletePartnerKivalasztas.Size = new System.Drawing.Size(113, 23);
			this.btnDeletePartnerKivalasztas.TabIndex = 18;
			this.btnDeletePartnerKivalasztas.Text = "Kiválasztást töröl";
			this.btnDeletePartnerKivalasztas.UseVisualStyleBackColor = true;
			this.btnDeletePartnerKivalasztas.Click += new System.EventHandler(this.BtnDeletePartnerKivalasztasClick);
			// 
			// txbPartner
			// 
			this.txbPartner.Location = new System.Drawing.Point(145, 82);
			this.txbPartner.Name = "txbPartner";
			this.txbPartner.Size = new System.Drawing.Size(134, 20);
			this.txbPartner.TabIndex = 17;
			// 
			// btnPartnerKivalasztasa
			// 
			this.btnPartnerKivalasztasa.Location = new System.Drawing.Point(16, 80);
			this.btnPartnerKivalasztasa.Name = "btnPartnerKivalasztasa";
			this.btnPartnerKivalasztasa.Size = new System.Drawing.Size(123, 23);
			this.btnPartnerKivalasztasa.TabIndex = 16;
			this.btnPartnerKivalasztasa.Text = "Partner kiválasztása";
			this.btnPartnerKivalasztasa.UseVisualStyleBackColor = true;
			this.btnPartnerKivalasztasa.Click += new System.EventHandler(this.BtnPartnerKivalasztasaClick);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(379, 38);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(18, 13);
			this.label4.TabIndex = 15;
			this.label4.Text = "-ig";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(379, 12);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(18, 13);
			this.label3.TabIndex = 14;
			this.label3.Text = "-ig";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(251, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(21, 13);
			this.label2.TabIndex = 13;
			this.label2.Text = "-tól";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(251, 38);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(21, 13);
			this.label1.TabIndex = 12;
			this.label1.Text = "-tól";
			// 
			// dtpMunkavegzesDatumaIg
			// 
			this.dtpMunkavegzesDatumaIg.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpMunkavegzesDatumaIg.Location = new System.Drawing.Point(276, 35);
			this.dtpMunkavegzesDatumaIg.Name = "dtpMunkavegzesDatumaIg";
			this.dtpMunkavegzesDatumaIg.Size = new System.Drawing.Size(97, 20);
			this.dtpMunkavegzesDatumaIg.TabIndex = 11;
			// 
			// dtpFeljegyzesDatumaIg
			// 
			this.dtpFeljegyzesDatumaIg.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpFeljegyzesDatumaIg.Location = new System.Drawing.Point(276, 9);
			this.dtpFeljegyzesDatumaIg.Name = "dtpFeljegyzesDatumaIg";
			this.dtpFeljegyzesDatumaIg.Size = new System.Drawing.Size(97, 20);
			this.dtpFeljegyzesDatumaIg.TabIndex = 10;
			// 
			// ckbLezart
			// 
			this.ckbLezart.AutoSize = true;
			this.ckbLezart.Location = new System.Drawing.Point(403, 63);
			this.ckbLezart.Name = "ckbLezart";
			this.ckbLezart.Size = new System.Drawing.Size(67, 17);
			this.ckbLezart.TabIndex = 6;
			this.ckbLezart.Text = "Lezártak";
			this.ckbLezart.UseVisualStyleBackColor = true;
			// 
			// lblSzabadSzavasKereso
			// 
			this.lblSzabadSzavasKereso.AutoSize = true;
			this.lblSzabadSzavasKereso.Location = new System.Drawing.Point(13, 64);
			this.lblSzabadSzavasKereso.Name = "lblSzabadSzavasKereso";
			this.lblSzabadSzavasKereso.Size = new System.Drawing.Size(127, 13);
			this.lblSzabadSzavasKereso.TabIndex = 9;
			this.lblSzabadSzavasKereso.Text = "Keresés az adatok között";
			// 
			// dtpMunkavegzesDatumaTol
			// 
			this.dtpMunkavegzesDatumaTol.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpMunkavegzesDatumaTol.Location = new System.Drawing.Point(148, 35);
			this.dtpMunkavegzesDatumaTol.Name = "dtpMunkavegzesDatumaTol";
			this.dtpMunkavegzesDatumaTol.Size = new System.Drawing.Size(97, 20);
			this.dtpMunkavegzesDatumaTol.TabIndex = 8;
			// 
			// btnFunction
			// 
			this.btnFunction.Location = new System.Drawing.Point(531, 58);
			this.btnFunction.Name = "btnFunction";
			this.btnFunction.Size = new System.Drawing.Size(116, 44);
			this.btnFunction.TabIndex = 5;
			this.btnFunction.Text = "Számla készítése";
			this.btnFunction.UseVisualStyleBackColor = true;
			this.btnFunction.Visible = false;
			// 
			// btnKereses
			// 
			this.btnKereses.Location = new System.Drawing.Point(531, 10);
			this.btnKereses.Name = "btnKereses";
			this.btnKereses.Size = new System.Drawing.Size(116, 41);
			this.btnKereses.TabIndex = 4;
			this.btnKereses.Text = "Keresés";
			this.btnKereses.UseVisualStyleBackColor = true;
			this.btnKereses.Click += new System.EventHandler(this.BtnKeresesClick);
			// 
			// dtpFeljegyzesDatumaTol
			// 
			this.dtpFeljegyzesDatumaTol.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpFeljegyzesDatumaTol.Location = new System.Drawing.Point(148, 9);
			this.dtpFeljegyzesDatumaTol.Name = "dtpFeljegyzesDatumaTol";
			this.dtpFeljegyzesDatumaTol.Size = new System.Drawing.Size(97, 20);
			this.dtpFeljegyzesDatumaTol.TabIndex = 7;
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Location = new System.Drawing.Point(0, 131);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Size = new System.Drawing.Size(729, 370);
			this.dataGridView1.TabIndex = 4;
			// 
			// MunkalapKeresese
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(729, 501);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.panel1);
			this.Name = "MunkalapKeresese";
			this.Text = "MunkalapKeresese";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
