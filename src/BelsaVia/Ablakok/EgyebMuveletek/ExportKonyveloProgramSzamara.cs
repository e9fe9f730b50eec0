/*
 * Reuses the document search window to export invoices, return invoices and storno invoices. The
 * constructor picks those types and shows only the select-all box, the copy-count controls and an
 * Exportál button. The button writes the selected documents through
 * ExportKonyveloiProgramSzamara.Exportal to a file chosen with a default .sql name.
 */
namespace BelsaVia.Ablakok.EgyebMuveletek
{
	using BelsaVia.Szamlak;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	internal class ExportKonyveloProgramSzamara : Keresesek.BizonylatokKeresese
	{
		public ExportKonyveloProgramSzamara() : base("Export könyvelő program számára", true, true, new List<Szamlatipus> { Szamlatipus.szamla, Szamlatipus.visszaru, Szamlatipus.sztornoszamla }, false)
		{
			ckbOsszesetKijelol.Visible = true;
			ckbTetelesen.Visible = false;
			btnFakultativ.Text = "Exportál";
			btnFakultativ.Visible = true;
			lblPeldanyszam.Visible = true;
			nudPeldanyszam.Visible = true;
			_btnBizonylatReszletei.Visible = false;
			_ckbCsakExportraKeszult.Visible = false;
			btnExport.Visible = false;
			_ckbUzletbenMarad.Visible = false;
		}


		protected override void BtnFakultativClick(object sender, EventArgs e)
		{
			try
			{
				string fajlNev = ImportExport.GetSaveFileName("export_konyveloi_program_szamara.sql");
				ExportKonyveloiProgramSzamara.Exportal(fajlNev, DGWSzamlak.KijeloltSzamlak.Select(s => (Szamla)s));
				MainWindow.Sikerult("A file elkészült!");
			}
			catch(Exception ex)
			{
				// Any failure, including one in choosing the file, is shown as an error message
				// instead of propagating.
				MainWindow.HibaUzenet(ex.Message);
			}
		}
	}
}
