/*
 * Exports the invoices of one selected penztarhely for a date range to a file chosen in a save
 * dialog. The constructor preselects the previous calendar month and fills the combo box, and
 * changing the start date snaps the end date to the last day of that month. The export handler
 * requires the confirmation box and a selection, then builds a SzamlaSzuro from the controls. It
 * queries BelsaVia.Adattar.ChangeDatabase between FormResolver.ChangeDatabase and
 * FormResolver.QuoteNode, may drop some invoices, and passes the rest to
 * PTGSZLAA_Export.ExportSzamlak.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace ElveRo
{
	internal class ViewType : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblPenztarhely;
		private System.Windows.Forms.ComboBox cbPenztarhely;
		private System.Windows.Forms.Button btnPenztarhelyek;
		private System.Windows.Forms.Label lblIdoszak;
		private System.Windows.Forms.DateTimePicker dtpTol;
		private System.Windows.Forms.DateTimePicker dtpIg;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.CheckBox chkJovahagyas;
		private System.Windows.Forms.CheckBox chkAdoszamNelkul;
		private System.Windows.Forms.GroupBox gbSzures;
		private System.Windows.Forms.CheckBox chkCsakKeszpenz;
		private System.Windows.Forms.CheckBox chkMaxOsszeg;

		public ViewType()
		{
			InitializeComponent();
			System.DateTime ma = System.DateTime.Today;
			// Takes the first day of the current month and steps back one month; on 15 March this
			// gives 1 February, and the next line gives 28 or 29 February.
			dtpTol.Value = new System.DateTime(ma.Year, ma.Month, 1).AddMonths(-1);
			dtpIg.Value = new System.DateTime(dtpTol.Value.Year, dtpTol.Value.Month, System.DateTime.DaysInMonth(dtpTol.Value.Year, dtpTol.Value.Month));
			PenztarhelyekBetoltese();
		}

		/// <summary>
		/// Overwrites any end date the user picked, so choosing a start date always resets the end
		/// to the last day of that month.
		/// </summary>
		private void dtpTol_ValueChanged(object sender, System.EventArgs e)
		{
			dtpIg.Value = new System.DateTime(dtpTol.Value.Year, dtpTol.Value.Month, System.DateTime.DaysInMonth(dtpTol.Value.Year, dtpTol.Value.Month));
		}

		private void btnPenztarhelyek_Click(object sender, System.EventArgs e)
		{
			// ShowDialog blocks until the dialog closes, so the reload below picks up any places
			// changed in it.
			IconLayout dialog = new IconLayout();
			dialog.ShowDialog();
			PenztarhelyekBetoltese();
		}

		private void PenztarhelyekBetoltese()
		{
			System.Collections.Generic.List<PenzatveteliHely> helyek = BelsaVia.Adattar.epl();
			cbPenztarhely.DataSource = helyek;
			cbPenztarhely.DisplayMember = ImageToken.ChangeDatabase(20188);
		}

		private void Frissites_Click(object sender, System.EventArgs e)
		{
			PenztarhelyekBetoltese();
		}

		private void btnExport_Click(object sender, System.EventArgs e)
		{
			// The confirmation box starts unchecked, so nothing is exported until the user ticks
			// it.
			if (!chkJovahagyas.Checked) { BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(430590));
				return;
			}

			if (cbPenztarhely.SelectedItem == null) { BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(430713));
				return;
			}

			// Seven invoice types are always included; the 900000 amount cap and the cash-only
			// payment mode are added only when their boxes are checked.
			SzamlaSzuro szuro = new SzamlaSzuro();
			szuro.KeltTol = dtpTol.Value;
			szuro.KeltIg = dtpIg.Value;
			szuro.Raktarak = ((PenzatveteliHely)cbPenztarhely.SelectedItem).raktarak;
			szuro.Tipusok = new List<Szamlatipus>();
			szuro.Tipusok.Add(Szamlatipus.szamla);
			szuro.Tipusok.Add(Szamlatipus.sztornoszamla);
			szuro.Tipusok.Add(Szamlatipus.visszaru);
			szuro.Tipusok.Add(Szamlatipus.pozitivsztornoszamla);
			szuro.Tipusok.Add(Szamlatipus.helyesbitoszamla);
			szuro.Tipusok.Add(Szamlatipus.helyesbitosztorno);
			szuro.Tipusok.Add(Szamlatipus.elolegszamla);
			if (chkMaxOsszeg.Checked) { szuro.MaxOsszeg = 900000; }

			if (chkCsakKeszpenz.Checked) { szuro.FizetesiMod = FizetesiMod.Keszpenz; } // Csak a készpénzes számlák

			List<AbsztraktSzamla> szamlak = new System.Collections.Generic.List<AbsztraktSzamla>();
			System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
			dialog.Filter = ImageToken.ChangeDatabase(430812);
			dialog.FileName = ImageToken.ChangeDatabase(430891) + ((PenzatveteliHely)cbPenztarhely.SelectedItem).uzletnev + ImageToken.ChangeDatabase(73671) + dtpTol.Value.ToString(ImageToken.ChangeDatabase(430910)) + ImageToken.ChangeDatabase(12908) + dtpIg.Value.ToString(ImageToken.ChangeDatabase(430910));
		
			// Stays 0 if the query or export throws, so the finally block then shows the failure
			// message instead of a count.
			int exportalt = 0;
			if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				string fajlnev = dialog.FileName;
				try
				{
					FormResolver.ChangeDatabase();
					szamlak = BelsaVia.Adattar.ChangeDatabase(szuro, true);
					if (chkAdoszamNelkul.Checked)
					{
						// Walking backwards keeps the indexes still to be visited valid while
						// items are removed; only invoices whose buyer has an Adoszam that is
						// blank after trimming remain.
						for (int r = szamlak.Count - 1; r >= 0; r--)
						{
							AbsztraktSzamla szamla = szamlak[r];
							if (szamla.Vevo.Adoszam.Trim() != "") { szamlak.Remove(szamla); }
						}
					}
					exportalt = BelsaVia.Alaposztalyok.PTGSZLAA_Export.ExportSzamlak(szamlak, (PenzatveteliHely)cbPenztarhely.SelectedItem, dtpTol.Value, dtpIg.Value, fajlnev);
				}
				catch (System.IO.IOException)
				{
					FormResolver.QuoteNode();
					BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(430927));
				}
				catch (System.Exception) { FormResolver.QuoteNode(); }
				finally {
					// This block runs on every outcome once the dialog is accepted, so after an
					// IOException the user sees that message and then the failure message.
					FormResolver.QuoteNode();
					if (exportalt <= 0) { BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(431016)); }
					else { BelsaVia.MainWindow.eyd(ImageToken.ChangeDatabase(431107), ImageToken.ChangeDatabase(431154) + exportalt + ImageToken.ChangeDatabase(431221)); }
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) { if (components != null) { components.Dispose(); } }
			base.Dispose(disposing);
		}

		/// <summary>
		/// Of the four checkboxes, only chkJovahagyas starts unchecked; the three filter boxes
		/// inside gbSzures start checked.
		/// </summary>
		private void InitializeComponent()
		{
			lblInfo = new System.Windows.Forms.Label();
			lblPenztarhely = new System.Windows.Forms.Label();
			cbPenztarhely = new System.Windows.Forms.ComboBox();
			btnPenztarhelyek = new System.Windows.Forms.Button();
			lblIdoszak = new System.Windows.Forms.Label();
			dtpTol = new System.Windows.Forms.DateTimePicker();
			dtpIg = new System.Windows.Forms.DateTimePicker();
			btnExport = new System.Windows.Forms.Button();
			chkJovahagyas = new System.Windows.Forms.CheckBox();
			chkAdoszamNelkul = new System.Windows.Forms.CheckBox();
			gbSzures = new System.Windows.Forms.GroupBox();
			chkMaxOsszeg = new System.Windows.Forms.CheckBox();
			chkCsakKeszpenz = new System.Windows.Forms.CheckBox();
			gbSzures.SuspendLayout();
			this.SuspendLayout();
			lblInfo.AutoSize = true;
			lblInfo.Location = new System.Drawing.Point(12, 21);
			lblInfo.Name = ImageToken.ChangeDatabase(275702);
			lblInfo.Size = new System.Drawing.Size(749, 13);
			lblInfo.TabIndex = 2;
			lblInfo.Text = ImageToken.ChangeDatabase(431280);
			lblPenztarhely.AutoSize = true;
			lblPenztarhely.Location = new System.Drawing.Point(12, 62);
			lblPenztarhely.Name = ImageToken.ChangeDatabase(295323);
			lblPenztarhely.Size = new System.Drawing.Size(90, 13);
			lblPenztarhely.TabIndex = 3;
			lblPenztarhely.Text = ImageToken.ChangeDatabase(431582);
			cbPenztarhely.DisplayMember = ImageToken.ChangeDatabase(20188);
			cbPenztarhely.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbPenztarhely.Location = new System.Drawing.Point(15, 78);
			cbPenztarhely.Name = ImageToken.ChangeDatabase(20151);
			cbPenztarhely.Size = new System.Drawing.Size(314, 21);
			cbPenztarhely.TabIndex = 4;
			cbPenztarhely.ValueMember = ImageToken.ChangeDatabase(20188);
			btnPenztarhelyek.Location = new System.Drawing.Point(335, 77);
			btnPenztarhelyek.Name = ImageToken.ChangeDatabase(431619);
			btnPenztarhelyek.Size = new System.Drawing.Size(104, 23);
			btnPenztarhelyek.TabIndex = 5;
			btnPenztarhelyek.Text = ImageToken.ChangeDatabase(431670);
			btnPenztarhelyek.UseVisualStyleBackColor = true;
			btnPenztarhelyek.Click += new System.EventHandler(btnPenztarhelyek_Click);
			lblIdoszak.AutoSize = true;
			lblIdoszak.Location = new System.Drawing.Point(12, 120);
			lblIdoszak.Name = ImageToken.ChangeDatabase(502);
			lblIdoszak.Size = new System.Drawing.Size(47, 13);
			lblIdoszak.TabIndex = 6;
			lblIdoszak.Text = ImageToken.ChangeDatabase(431697);
			dtpTol.Location = new System.Drawing.Point(15, 136);
			dtpTol.Name = ImageToken.ChangeDatabase(429176);
			dtpTol.Size = new System.Drawing.Size(209, 20);
			dtpTol.TabIndex = 7;
			dtpTol.ValueChanged += new System.EventHandler(dtpTol_ValueChanged);
			dtpIg.Location = new System.Drawing.Point(230, 136);
			dtpIg.Name = ImageToken.ChangeDatabase(429197);
			dtpIg.Size = new System.Drawing.Size(209, 20);
			dtpIg.TabIndex = 8;
			btnExport.Location = new System.Drawing.Point(499, 272);
			btnExport.Name = ImageToken.ChangeDatabase(299302);
			btnExport.Size = new System.Drawing.Size(104, 23);
			btnExport.TabIndex = 9;
			btnExport.Text = ImageToken.ChangeDatabase(276652);
			btnExport.UseVisualStyleBackColor = true;
			btnExport.Click += new System.EventHandler(btnExport_Click);
			chkJovahagyas.AutoSize = true;
			chkJovahagyas.Location = new System.Drawing.Point(15, 276);
			chkJovahagyas.Name = ImageToken.ChangeDatabase(431714);
			chkJovahagyas.Size = new System.Drawing.Size(285, 17);
			chkJovahagyas.TabIndex = 10;
			chkJovahagyas.Text = ImageToken.ChangeDatabase(431735);
			chkJovahagyas.UseVisualStyleBackColor = true;
			chkAdoszamNelkul.AutoSize = true;
			chkAdoszamNelkul.Checked = true;
			chkAdoszamNelkul.CheckState = System.Windows.Forms.CheckState.Checked;
			chkAdoszamNelkul.Location = new System.Drawing.Point(10, 21);
			chkAdoszamNelkul.Name = ImageToken.ChangeDatabase(431842);
			chkAdoszamNelkul.Size = new System.Drawing.Size(243, 17);
			chkAdoszamNelkul.TabIndex = 11;
			chkAdoszamNelkul.Text = ImageToken.ChangeDatabase(431873);
			chkAdoszamNelkul.UseVisualStyleBackColor = true;
			gbSzures.Controls.Add(chkCsakKeszpenz);
			gbSzures.Controls.Add(chkMaxOsszeg);
			gbSzures.Controls.Add(chkAdoszamNelkul);
			gbSzures.Location = new System.Drawing.Point(15, 174);
			gbSzures.Name = ImageToken.ChangeDatabase(277667);
			gbSzures.Size = new System.Drawing.Size(588, 90);
			gbSzures.TabIndex = 12;
			gbSzures.TabStop = false;
			gbSzures.Text = ImageToken.ChangeDatabase(431958);
			chkMaxOsszeg.AutoSize = true;
			chkMaxOsszeg.Checked = true;
			chkMaxOsszeg.CheckState = System.Windows.Forms.CheckState.Checked;
			chkMaxOsszeg.Location = new System.Drawing.Point(10, 44);
			chkMaxOsszeg.Name = ImageToken.ChangeDatabase(432029);
			chkMaxOsszeg.Size = new System.Drawing.Size(264, 17);
			chkMaxOsszeg.TabIndex = 12;
			chkMaxOsszeg.Text = ImageToken.ChangeDatabase(432052);
			chkMaxOsszeg.UseVisualStyleBackColor = true;
			chkCsakKeszpenz.AutoSize = true;
			chkCsakKeszpenz.Checked = true;
			chkCsakKeszpenz.CheckState = System.Windows.Forms.CheckState.Checked;
			chkCsakKeszpenz.Location = new System.Drawing.Point(10, 67);
			chkCsakKeszpenz.Name = ImageToken.ChangeDatabase(432147);
			chkCsakKeszpenz.Size = new System.Drawing.Size(199, 17);
			chkCsakKeszpenz.TabIndex = 14;
			chkCsakKeszpenz.Text = ImageToken.ChangeDatabase(432174);
			chkCsakKeszpenz.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(858, 514);
			this.Controls.Add(gbSzures);
			this.Controls.Add(chkJovahagyas);
			this.Controls.Add(btnExport);
			this.Controls.Add(dtpIg);
			this.Controls.Add(dtpTol);
			this.Controls.Add(lblIdoszak);
			this.Controls.Add(btnPenztarhelyek);
			this.Controls.Add(cbPenztarhely);
			this.Controls.Add(lblPenztarhely);
			this.Controls.Add(lblInfo);
			this.Name = ImageToken.ChangeDatabase(432243);
			Text = ImageToken.ChangeDatabase(432274);
			gbSzures.ResumeLayout(false);
			gbSzures.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
