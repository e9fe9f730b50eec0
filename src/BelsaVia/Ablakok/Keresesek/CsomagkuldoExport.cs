/*
 * Invoice search window for parcel-carrier export. It hides most inherited filters and swaps in
 * its own invoice grid. Invoices reach the grid either through the normal search or by scanning
 * serial numbers into the barcode box. A scan starting with SPECI instead edits the shipping
 * properties of the first selected row and saves them at once. The export button collects the
 * selected Szamla rows, asks for a carrier, asks for a target file and hands both to that
 * carrier's exporter. The shipping-data button edits one invoice's properties in a dialog and
 * saves them through Adattar.
 */
using BelsaVia.Ablakok.ujSzamla;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Keresesek
{
	/// <summary>
	/// Invoice search window with barcode selection and parcel-carrier export.
	/// </summary>
	internal class CsomagkuldoExport : BizonylatokKeresese
	{
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Scanner input box; every Enter is processed by _vonalkod_KeyDown, and the box is cleared
		/// for the next scan.
		/// </summary>
		private System.Windows.Forms.TextBox _vonalkod;
		private System.Windows.Forms.Button _szallitasiAdatok;
		
		public CsomagkuldoExport() : base("Csomagküldő export", false)
		{
			btnFakultativ.Text = "Exportot készít";
			btnFakultativ.Visible = true;
			lblSzamlaOsszege.Visible = false;
			lblKotojel.Visible = false;
			lblFizMod.Visible = false;
			ckbLejart.Visible = false;
			txbSzamlaOsszegeTol.Visible = false;
			txbSzamlaOsszegeIg.Visible = false;
			cbFizetesiMod.Visible = false;
			cbKiegyenlitett.Visible = false;
			lblKiegyenlites.Visible = false;
			ckbTetelesen.Visible = false;
			ckbCsakLezaratlan.Checked = true;
			ckbOsszesetKijelol.Visible = true;
			ckbOsszesSzamlatCheckol.Enabled = true;
			// A new, empty SzamlaDgw replaces the inherited grid field before
			// DGWSzamlakInitBeallitasai and InitializeComponent run, so both of them work on this
			// instance.
			DGWSzamlak = new SzamlaDgw(new List<AbsztraktSzamla>(), this, new System.Drawing.Point(12, 183), new System.Drawing.Size(894, 375), true, true, true);
			DGWSzamlakInitBeallitasai();
			InitializeComponent();
			// Focus starts in the barcode box, so the first scan lands there without a click.
			_vonalkod.Focus();
		}

		protected override void BtnFakultativClick(object sender, EventArgs e)
		{
			try
			{
				// KijeloltSorok gives row indexes into DGWSzamlak.Rows, and the loop uses them
				// directly to read each bound invoice.
				List<int> idsel = DGWSzamlak.KijeloltSorok;

				if (idsel.Count < 1)
				{
					MainWindow.HibaUzenet("Válasszon ki érvényesen számlá(ka)t!");
					return;
				}

				List<AbsztraktSzamla> szamlak = new List<AbsztraktSzamla>();

				foreach (int rowIndex in idsel)
				{
					// Only Szamla rows are exported. Other document types are reported and
					// skipped, and the rest still go out.
					AbsztraktSzamla akt = (AbsztraktSzamla)DGWSzamlak.Rows[rowIndex].DataBoundItem;

					if (!(akt is Szamla))
					{
						MainWindow.HibaUzenet(akt.TipusNev() + "-ból nem készíthető export! A " + akt.SorszamTeljes + " kihagyásra kerül.");
						continue;
					}

					szamlak.Add(akt);
				}
				
				// szamlak can be empty here if every selected row was skipped; the carrier dialog
				// is still shown, and the exporter still runs. Only the dialog's result string
				// decides the branch; its DialogResult is not checked.
				csomagexportValasztoPanel csomagExportValasztoPanel = new csomagexportValasztoPanel();
				csomagExportValasztoPanel.ShowDialog();

				// 14 digits, from year to second, so repeated exports get distinct default names.
				string datum = DateTime.Now.ToString("yyyyMMddHHmmss");
				// Default name for TOF, GLS and DPD: for the GLS choice it is GLS_export_ followed
				// by the 14 timestamp digits and .csv. SPR and MPL suggest their own names
				// instead.
				string filename = csomagExportValasztoPanel.result + "_export_" + datum + ".csv";
					
				// An unknown or empty choice returns without the success message.
				switch (csomagExportValasztoPanel.result)
					{
						case "TOF":
						filename = ImportExport.GetSaveFileName(filename);
							
						// A cancelled save dialog becomes an exception, which the catch below
						// shows instead of the success message.
						if (string.IsNullOrEmpty(filename))
							throw new Exception("Válasszon ki érvényesen file-t!");

						BelsaVia.CsomagkuldoExport.Export(szamlak, filename);
						break;

						case "GLS":
						filename = ImportExport.GetSaveFileName(filename);
						
						if (string.IsNullOrEmpty(filename))
							throw new Exception("Válasszon ki érvényesen file-t!");

						CsomagkuldoExportGLS.Export(szamlak, filename);
						break;

						case "DPD":
						filename = ImportExport.GetSaveFileName(filename);
						
						if (string.IsNullOrEmpty(filename))
							throw new Exception("Válasszon ki érvényesen file-t!");

						CsomagkuldoExportDPD.Export(szamlak, filename);
						break;

						case "SPR":
						// SPR suggests an .xlsx name with the same timestamp instead of the .csv
						// default.
						filename = ImportExport.GetSaveFileName($"SPR_sprinter_export-{datum}.xlsx");
						
						if (string.IsNullOrEmpty(filename))
							throw new Exception("Válasszon ki érvényesen file-t!");

						CsomagkuldoExportSprinter.Export(szamlak, filename);
						break;

						case "MPL":
						// MPL suggests a fixed full path instead of a timestamped name, so each
						// save dialog opens on the same file.
						filename = ImportExport.GetSaveFileName(@"C:\Címiratkitöltő\Import\Import fájlok\MPL csomag export.csv");
						
						if (string.IsNullOrEmpty(filename))
							throw new Exception("Válasszon ki érvényesen file-t!");

						CsomagkuldoExportMPL.Export(szamlak, filename);
						break;

						default:
						return;
					}
			}
			catch (Exception ex)
			{
				MainWindow.HibaUzenet(ex.Message);
				return;
			}

			// Reached only after one of the five carrier branches finishes without an exception.
			MainWindow.Sikerult("Az Export file elkészült!");
			return;
		}

		

		/// <summary>
		/// Adds the barcode label, the barcode box and the shipping-data button to _gpTop and
		/// places the inherited buttons in one row at the bottom. Each SetChildIndex call with 0
		/// brings that control to the front, so btnFakultativ, moved last, ends up frontmost.
		/// </summary>
		private void InitializeComponent()
		{
			this._szallitasiAdatok = new System.Windows.Forms.Button();
			this._vonalkod = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.panelHaszon.SuspendLayout();
			this.panel2.SuspendLayout();
			this._gpTop.SuspendLayout();
			this.gpDatumraSzures.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudPeldanyszam)).BeginInit();
			this.SuspendLayout();
			// 
			// panelHaszon
			// 
			this.panelHaszon.Size = new System.Drawing.Size(1018, 35);
			// 
			// panel2
			// 
			this.panel2.Size = new System.Drawing.Size(1018, 397);
			// 
			// panel1
			// 
			this.panel1.Size = new System.Drawing.Size(1018, 362);
			// 
			// _gpTop
			// 
			this._gpTop.Controls.Add(this.label5);
			this._gpTop.Controls.Add(this._vonalkod);
			this._gpTop.Controls.Add(this._szallitasiAdatok);
			this._gpTop.Size = new System.Drawing.Size(1018, 186);
			this._gpTop.Controls.SetChildIndex(this.adougyiCheckBox, 0);
			this._gpTop.Controls.SetChildIndex(this.label1, 0);
			this._gpTop.Controls.SetChildIndex(this.txbBizonylatAzonositoja, 0);
			this._gpTop.Controls.SetChildIndex(this.txbSzamlaOsszegeTol, 0);
			this._gpTop.Controls.SetChildIndex(this.txbSzamlaOsszegeIg, 0);
			this._gpTop.Controls.SetChildIndex(this.lblSzamlaOsszege, 0);
			this._gpTop.Controls.SetChildIndex(this.lblKotojel, 0);
			this._gpTop.Controls.SetChildIndex(this.ckbLejart, 0);
			this._gpTop.Controls.SetChildIndex(this.cbKiegyenlitett, 0);
			this._gpTop.Controls.SetChildIndex(this.lblKiegyenlites, 0);
			this._gpTop.Controls.SetChildIndex(this.cbFizetesiMod, 0);
			this._gpTop.Controls.SetChildIndex(this.lblFizMod, 0);
			this._gpTop.Controls.SetChildIndex(this.btnPartnerKivalasztasa, 0);
			this._gpTop.Controls.SetChildIndex(this.txbPartner, 0);
			this._gpTop.Controls.SetChildIndex(this.lblSzamlaTipusa, 0);
			this._gpTop.Controls.SetChildIndex(this.btnKeres, 0);
			this._gpTop.Controls.SetChildIndex(this.btnExport, 0);
			this._gpTop.Controls.SetChildIndex(this.btnKivalasztasTorlese, 0);
			this._gpTop.Controls.SetChildIndex(this.lblTulcsordulas, 0);
			this._gpTop.Controls.SetChildIndex(this.cbFelhasznalo, 0);
			this._gpTop.Controls.SetChildIndex(this.btnFelhasznaloStatisztikai, 0);
			this._gpTop.Controls.SetChildIndex(this.btnSzamlaKivalasztasa, 0);
			this._gpTop.Controls.SetChildIndex(this.txbSzamla, 0);
			this._gpTop.Controls.SetChildIndex(this.btnSzamlaTorles, 0);
			this._gpTop.Controls.SetChildIndex(this.cbRaktar, 0);
			this._gpTop.Controls.SetChildIndex(this.cbPenznem, 0);
			this._gpTop.Controls.SetChildIndex(this.lblPenznem, 0);
			this._gpTop.Controls.SetChildIndex(this.ckbTetelesen, 0);
			this._gpTop.Controls.SetChildIndex(this.cbPartnercsoport, 0);
			this._gpTop.Controls.SetChildIndex(this.ckblSzamlaTipusa, 0);
			this._gpTop.Controls.SetChildIndex(this.ckbOsszesSzamlatCheckol, 0);
			this._gpTop.Controls.SetChildIndex(this.txbGyariSzamok, 0);
			this._gpTop.Controls.SetChildIndex(this.label4, 0);
			this._gpTop.Controls.SetChildIndex(this.ckbCsakLezaratlan, 0);
			this._gpTop.Controls.SetChildIndex(this.lblPeldanyszam, 0);
			this._gpTop.Controls.SetChildIndex(this.nudPeldanyszam, 0);
			this._gpTop.Controls.SetChildIndex(this.gpDatumraSzures, 0);
			this._gpTop.Controls.SetChildIndex(this._btnBizonylatReszletei, 0);
			this._gpTop.Controls.SetChildIndex(this.ckbOsszesetKijelol, 0);
			this._gpTop.Controls.SetChildIndex(this._ckbUzletbenMarad, 0);
			this._gpTop.Controls.SetChildIndex(this.ckbRaktarjegy, 0);
			this._gpTop.Controls.SetChildIndex(this.ckbNyomtatasArakkal, 0);
			this._gpTop.Controls.SetChildIndex(this.BtnZarasValtas, 0);
			this._gpTop.Controls.SetChildIndex(this.LblEv, 0);
			this._gpTop.Controls.SetChildIndex(this._ckbCsakExportraKeszult, 0);
			this._gpTop.Controls.SetChildIndex(this._ckbElozmenyekkel, 0);
			this._gpTop.Controls.SetChildIndex(this.cbuzletek, 0);
			this._gpTop.Controls.SetChildIndex(this._szallitasiAdatok, 0);
			this._gpTop.Controls.SetChildIndex(this._vonalkod, 0);
			this._gpTop.Controls.SetChildIndex(this.label5, 0);
			this._gpTop.Controls.SetChildIndex(this.btnFakultativ, 0);
			// 
			// _ckbElozmenyekkel
			// 
			this._ckbElozmenyekkel.Visible = false;

			// 
			// _btnBizonylatReszletei
			// 
			this._btnBizonylatReszletei.Location = new System.Drawing.Point(485, 127);
			this._btnBizonylatReszletei.Size = new System.Drawing.Size(126, 54);
			// 
			// lblPenznem
			// 
			this.lblPenznem.Location = new System.Drawing.Point(335, 13);
			// 
			// cbPenznem
			// 
			this.cbPenznem.Location = new System.Drawing.Point(431, 10);
			// 
			// btnFakultativ
			// 
			this.btnFakultativ.Location = new System.Drawing.Point(383, 127);
			this.btnFakultativ.Size = new System.Drawing.Size(100, 54);
			// 
			// _szallitasiAdatok
			// 
			this._szallitasiAdatok.Location = new System.Drawing.Point(279, 127);
			this._szallitasiAdatok.Name = "_szallitasiAdatok";
			this._szallitasiAdatok.Size = new System.Drawing.Size(100, 54);
			this._szallitasiAdatok.TabIndex = 180;
			this._szallitasiAdatok.Text = "Szálítási adatok";
			this._szallitasiAdatok.UseVisualStyleBackColor = true;
			this._szallitasiAdatok.Click += new System.EventHandler(this._szallitasiAdatok_Click);
			// 
			// _vonalkod
			// 
			this._vonalkod.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this._vonalkod.Location = new System.Drawing.Point(325, 99);
			this._vonalkod.Name = "_vonalkod";
			this._vonalkod.Size = new System.Drawing.Size(285, 26);
			this._vonalkod.TabIndex = 181;
			this._vonalkod.KeyDown += new System.Windows.Forms.KeyEventHandler(this._vonalkod_KeyDown);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(322, 83);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(109, 13);
			this.label5.TabIndex = 182;
			this.label5.Text = "Kijelölés vonalkóddal:";
			// 
			// CsomagkuldoExport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(1018, 583);
			this.Name = "CsomagkuldoExport";
			this.panelHaszon.ResumeLayout(false);
			this.panelHaszon.PerformLayout();
			this.panel2.ResumeLayout(false);
			this._gpTop.ResumeLayout(false);
			this._gpTop.PerformLayout();
			this.gpDatumraSzures.ResumeLayout(false);
			this.gpDatumraSzures.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudPeldanyszam)).EndInit();
			this.ResumeLayout(false);

		}

		private void _szallitasiAdatok_Click(object sender, EventArgs e)
		{
			// A value below zero means no selected row, and the click then does nothing.
			int rowind = MainWindow.GetSelectedRowId(this.DGWSzamlak);
			if (rowind > -1)
			{
				// The dialog opens on the row's current Tulajdonsagok, and the next line titles it
				// with the invoice's full serial number.
				SzamlaEgyeniTulajdonsagok ap = new SzamlaEgyeniTulajdonsagok(((AbsztraktSzamla)DGWSzamlak.Rows[rowind].DataBoundItem).Tulajdonsagok, false);
				ap.Text = ((AbsztraktSzamla)DGWSzamlak.Rows[rowind].DataBoundItem).SorszamTeljes + " szállítási adatok";
				// Properties are replaced and saved only when the dialog returns OK.
				if (ap.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					((AbsztraktSzamla)DGWSzamlak.Rows[rowind].DataBoundItem).Tulajdonsagok = ap.GetTulajdonsagok();
					// The save follows the replacement directly, so the stored record matches what
					// the dialog returned.
					Adattar.saveSzamlaTulajdonsagok(((AbsztraktSzamla)DGWSzamlak.Rows[rowind].DataBoundItem));
				}
			}
		}

		private void _vonalkod_KeyDown(object sender, KeyEventArgs e)
		{
			// Only Enter triggers processing; all other keys type into the box as usual.
			if (e.KeyCode == Keys.Enter)
			{
				// Uppercased and trimmed, so typed codes match the uppercase literals and any
				// stored value is uppercase.
				string value = _vonalkod.Text.ToUpper().Trim();
				// A blank scan only clears the box and keeps focus for the next scan.
				if (value == "" ) 
				{
					_vonalkod.Text = "";
					_vonalkod.Focus();
					return;
				}
				else 
				{ 
					// The box is cleared before the value is acted on, ready for the next scan.
					_vonalkod.Text = "";
				}
				e.Handled = true;
				// A scan starting with SPECI is a command for the first selected row: characters 5
				// to 9 pick the action, everything from index 10 is the value. For example,
				// "SPECITOMEG2.5" writes "2.5" into property 1.
				if (value.Length >= 5 && value.Substring(0, 5) == "SPECI")
				{
					// Without a selected row there is nothing to change.
					if (DGWSzamlak.SelectedRows.Count < 1)
						return;
					// Only the first selected row is changed, even when several rows are selected.
					int row = DGWSzamlak.SelectedRows[0].Index;
					// A SPECI scan needs at least 10 characters for this Substring call and for
					// the value read after it.
					string muvelet = value.Substring(5, 5);
					switch (muvelet)
					{
						// TOMEG stores everything after the ten-character prefix in property index
						// 1.
						case "TOMEG":
							((AbsztraktSzamla)DGWSzamlak.Rows[row].DataBoundItem).Tulajdonsagok[1].Ertek = value.Substring(10);
							Adattar.saveSzamlaTulajdonsagok(((AbsztraktSzamla)DGWSzamlak.Rows[row].DataBoundItem));
							break;
						// XLMRT and TOREK both write the value into property index 4.
						case "XLMRT":
							((AbsztraktSzamla)DGWSzamlak.Rows[row].DataBoundItem).Tulajdonsagok[4].Ertek = value.Substring(10);
							Adattar.saveSzamlaTulajdonsagok(((AbsztraktSzamla)DGWSzamlak.Rows[row].DataBoundItem));
							break;
						case "TOREK":
							((AbsztraktSzamla)DGWSzamlak.Rows[row].DataBoundItem).Tulajdonsagok[4].Ertek = value.Substring(10);
							Adattar.saveSzamlaTulajdonsagok(((AbsztraktSzamla)DGWSzamlak.Rows[row].DataBoundItem));
							break;
						// Parses the current package count as an integer and adds one. CSMRS below
						// resets it to "1".
						case "+1CSM":
							((AbsztraktSzamla)DGWSzamlak.Rows[row].DataBoundItem).Tulajdonsagok[0].Ertek = (int.Parse(((AbsztraktSzamla)DGWSzamlak.Rows[row].DataBoundItem).Tulajdonsagok[0].Ertek.ToString()) + 1).ToString();
							Adattar.saveSzamlaTulajdonsagok(((AbsztraktSzamla)DGWSzamlak.Rows[row].DataBoundItem));
							break;
						case "CSMRS":
							((AbsztraktSzamla)DGWSzamlak.Rows[row].DataBoundItem).Tulajdonsagok[0].Ertek = "1";
							Adattar.saveSzamlaTulajdonsagok(((AbsztraktSzamla)DGWSzamlak.Rows[row].DataBoundItem));
							break;
						// VISSZ and NOVIS store the strings "true" and "false" in property index
						// 3.
						case "VISSZ":
							((AbsztraktSzamla)DGWSzamlak.Rows[row].DataBoundItem).Tulajdonsagok[3].Ertek = "true";
							Adattar.saveSzamlaTulajdonsagok(((AbsztraktSzamla)DGWSzamlak.Rows[row].DataBoundItem));
							break;
						case "NOVIS":
							((AbsztraktSzamla)DGWSzamlak.Rows[row].DataBoundItem).Tulajdonsagok[3].Ertek = "false";
							Adattar.saveSzamlaTulajdonsagok(((AbsztraktSzamla)DGWSzamlak.Rows[row].DataBoundItem));
							break;
						// An unknown SPECI command changes and saves nothing.
						default:
							break;

					}
				}
				else
				{
					// With an empty grid, the scanned text is first used to load data, so a fresh
					// window can be driven by scanning alone.
					if (this.DGWSzamlak.RowCount <= 0)
						this.RefreshDatagridviewAndLoadData(value);

					// If the serial number is not in the grid, that invoice is added and then
					// selected, so repeated scans build up the export list.
					if (!this.DGWSzamlak.szamlatKijelol(value))
					{
						// The selection is tried again after the add, and its result is not
						// checked.
						this.DGWSzamlak.addSzamlaFromSorszam(value);
						this.DGWSzamlak.szamlatKijelol(value);
					}
					// The gross total is recalculated from every row after each scan.
					this.SetBruttoOsszeg(this.DGWSzamlak.getSzamlak());
					// Update and Refresh repaint the grid, so the new row and selection show right
					// away.
					DGWSzamlak.Update();
					DGWSzamlak.Refresh();
				}
				e.Handled = true;
			}
		}
	}


}
