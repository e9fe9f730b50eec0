/*
 * Each invoice becomes one row of text values. The three dates are written as yyyy.MM.dd. The
 * three amounts are formatted in the machine's current culture, and the VAT amount is derived from
 * the two totals rather than read from the invoice.
 */
namespace BelsaVia.Ablakok.EgyebMuveletek
{
	using BelsaVia.Szamlak;
	using System.Collections.Generic;
	using System.Globalization;

	/// <summary>
	/// Számlák kiírása az RLB könyvelőprogram számára pontosvesszővel tagolt csv fájlba:
	/// fejlécsor, majd számlánként egy sor a fej- és összegadatokkal.
	/// </summary>
	internal static class RLB_exportCL
	{
		/// <summary>
		/// Defines the 13 column titles, whose order must match the 13 values written per invoice
		/// in Exportal.
		/// </summary>
		private static readonly string[] Fejlec = { "Sorszám", "Típus", "Kelt", "Teljesítés", "Fizetési határidő",
			"Fizetési mód", "Vevő neve", "Vevő adószáma", "Vevő címe", "Pénznem", "Nettó", "ÁFA", "Bruttó" };

		internal static void Exportal(string fajlNev, IEnumerable<Szamla> szamlak)
		{
			TabSepOutput kimenet = new TabSepOutput(fajlNev, ImportExport.ExportTipus.csv);
			try
			{
				kimenet.SortKiir(Fejlec);
				foreach (Szamla szamla in szamlak)
				{
					// The same net value feeds both the Nettó column and the VAT difference below.
					// For example, net 1000 and gross 1270 give an ÁFA of 270.
					double netto = szamla.TeljesNettoKedvezmennyel;
					double brutto = szamla.TeljesOsszeg;
					// Amounts use CurrentCulture, so the decimal separator follows the user's
					// settings; under a Hungarian culture, 1234.5 is written as 1234,5.
					kimenet.SortKiir(new[] {
						szamla.SorszamTeljes,
						szamla.TipusNev(),
						szamla.Kelt.ToString("yyyy.MM.dd"),
						szamla.TeljesitesDatuma.ToString("yyyy.MM.dd"),
						szamla.FizetesiHatarido.ToString("yyyy.MM.dd"),
						szamla.FizetesiMod.ToString(),
						szamla.Vevo.Partnernev,
						szamla.Vevo.Adoszam,
						szamla.Vevo.CimetKonkatenal(),
						szamla.Penznem.Nev,
						netto.ToString(CultureInfo.CurrentCulture),
						(brutto - netto).ToString(CultureInfo.CurrentCulture),
						brutto.ToString(CultureInfo.CurrentCulture)
					});
				}
			}
			finally
			{
				// Runs in finally, so the output is closed even if a row throws, for example on a
				// missing customer; the exception still reaches the caller.
				kimenet.Close();
			}
		}
	}
}
