/*
 * Reuses the document search window to export seven kinds of documents, including corrective,
 * advance and storno invoices. The constructor shows only the select-all box, the copy-count
 * controls and an Exportál button. The button passes the selected documents, cast to Szamla, to
 * RLB_exportCL.Exportal with a file chosen under the default name RLB_EXPORT.csv.
 */
namespace BelsaVia.Ablakok.EgyebMuveletek
{
	using BelsaVia.Szamlak;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	internal class RLB_export : Keresesek.BizonylatokKeresese
	{
		public RLB_export() : base("RLB_export", true, true, new List<Szamlatipus> { Szamlatipus.szamla, Szamlatipus.visszaru, Szamlatipus.sztornoszamla , Szamlatipus.helyesbitoszamla
			, Szamlatipus.helyesbitosztorno, Szamlatipus.elolegszamla, Szamlatipus.pozitivsztornoszamla }, false)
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
				string fajlNev = ImportExport.GetSaveFileName("RLB_EXPORT.csv");
				RLB_exportCL.Exportal(fajlNev, DGWSzamlak.KijeloltSzamlak.Select(s => (Szamla)s));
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
