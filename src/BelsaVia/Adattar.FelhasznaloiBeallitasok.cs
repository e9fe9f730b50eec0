/*
 * Reads and writes PostgreSQL data for supplier reordering, stock moves between stores and
 * per-user settings, building SQL text and running it through DBCore. getRendelesGyartotolLista
 * works out each product's shortfall across the given stores. The inter-store methods sum
 * requested and in-transit quantities, and when a movement's quantity changes they shift the
 * difference between the store stock columns of keszlet_bnx. User settings are saved by deleting
 * and reinserting the user's rows table by table, and loaded by reading each table back into one
 * FelhasznaloiBeallitasok. Printer settings are keyed by user and by this machine's MAC address,
 * so each computer keeps its own.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Segedosztalyok;

using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Net.NetworkInformation;

namespace BelsaVia
{
	public partial class Adattar
	{
		#region Szamla

		/// <summary>
		/// Returns one row per visible, non-service product in keszlet_bnx, with its stock, min and
		/// max for each given store, and a computed "szukseg" column. Rows come sorted by szukseg,
		/// largest first. raktarak must hold at least one store, because both generated SQL
		/// fragments are trimmed by a fixed length below.
		/// </summary>
		internal static DataTable getRendelesGyartotolLista(string beszallito, bool webremehet, List<Raktar> raktarak)
		{
			DataTable datatable = new DataTable();

			string osszeg = "";
			// Spaces become wildcards, so "abc def" turns into ILIKE '%abc%def%' and matches both
			// words in that order with anything between them. An empty string adds no supplier
			// filter.
			string beszallitoWhere = beszallito == "" ? "" : " AND beszallito ILIKE '%" + beszallito.Replace(' ', '%') + "%'";
			string webWhere = webremehet ? " AND webaruhazbamehet='true'" : "";
			string rakt = "";
			foreach (Raktar r in raktarak)
			{
				// Each store adds a term that gives what is needed to refill it to its max, but
				// only when stock is at or below its min. For store 3 with r3=2, rmin3=5 and
				// rmax3=10, the term is 8; with r3=6 it is 0.
				osszeg += " CASE WHEN r" + r.Azonosito + " <= rmin" + r.Azonosito + " THEN rmax" + r.Azonosito + "-r" + r.Azonosito + " ELSE 0 END +";
				// Per-store stock, min and max columns, named by the store's Azonosito, are
				// selected next to the total.
				rakt += "keszlet.r" + r.Azonosito + ", minmax.rmin" + r.Azonosito + ",  minmax.rmax" + r.Azonosito + ", ";
			}
			// Drops the trailing " +" left by the last term so the sum is valid SQL. rakt is
			// trimmed of its trailing ", " the same way inside the query.
			osszeg = osszeg.Substring(0, osszeg.Length - 2);
			// GREATEST(...,0) keeps szukseg from going below zero. The LEFT JOINs keep every
			// keszlet_bnx row even when it has no min/max or last purchase price row.
			using (NpgsqlDataReader reader = DBCore.Query("SELECT termekek.azon,cikkszam,gyarikod,vonalkod, webaruhazbamehet, beszallito as utolsobeszallito, megnevezes, round(beszar) as beszar, 0 as koltseg,0 as rendeles, rendelesiegyseg, fogyas, " +
				"GREATEST(" + osszeg + ",0) AS szukseg, keszlet.osszkeszlet, "+rakt.Substring(0, rakt.Length - 2)+" " +
				@"
                                           FROM keszlet_bnx AS keszlet 
                                           LEFT JOIN termekek ON keszlet.termekazon=termekek.azon
                                           LEFT JOIN termekek_keszlet_minmax  AS minmax ON minmax.termekazon=termekek.azon

                                           LEFT JOIN v_utolsobeszar ON v_utolsobeszar.termekazon=termekek.azon
                                           
                                           WHERE rejtett='false' AND szolgaltatas='N'" + beszallitoWhere + webWhere + @"
                                           ORDER BY szukseg DESC;"))
			{
				datatable.Load(reader);
			}

			return datatable;
		}

		#endregion Szamla

		#region Raktarkozimozgatas

		/// <summary>
		/// Sums the active transfer requests that ask this store to send goods, giving one row per
		/// product and destination store.
		/// </summary>
		internal static DataTable getAtkeresek(Raktar raktar)
		{
			var result = new DataTable();
			using (NpgsqlDataReader reader = DBCore.Query("SELECT termekazon, hova, SUM(mennyiseg) as mennyiseg FROM termek_atkeres WHERE honnan=" + raktar.Azonosito + " AND statusz='aktiv' GROUP BY termekazon, hova"))
			{
				result.Load(reader);
			}
			return result;
		}

		/// <summary>
		/// Maps product id to the total quantity of every movement row headed to rHova, with no
		/// filter on ellenorizendo or megtalalt. GROUP BY gives one row per product, so Add never
		/// meets a duplicate key. The casts expect the columns to come back as int and double.
		/// </summary>
		internal static Dictionary<int, double> getMozgatasAlatt(Raktar rHova)
		{
			var result = new Dictionary<int, double>();
			using (NpgsqlDataReader reader = DBCore.Query("SELECT termekazon, SUM(mennyiseg) as mennyiseg FROM mozgatasraktarakkozott WHERE raktarazon_hova = " + rHova.Azonosito + " GROUP BY termekazon"))
			{
				while (reader.Read())
				{
					result.Add((int)reader["termekazon"], (double)reader["mennyiseg"]);
				}
			}
			return result;
		}

		/// <summary>
		/// Counts only movements to rHova for this product that are flagged ellenorizendo and not
		/// yet fully found (megtalalt &lt; mennyiseg). It returns 0 when there is no such row.
		/// </summary>
		internal static double getMozgatasAlatt(Raktar rHova, Termek t)
		{
			double result = 0;
			using (NpgsqlDataReader reader = DBCore.Query("SELECT SUM(mennyiseg) as mennyiseg FROM mozgatasraktarakkozott WHERE raktarazon_hova = " + rHova.Azonosito + " AND termekazon=" + t.Azonosito + " AND ellenorizendo AND megtalalt<mennyiseg GROUP BY termekazon"))
			{
				if (reader.Read())
				{
					return (double)reader["mennyiseg"];
				}
			}
			return result;
		}
		/// <summary>
		/// Changes the quantity of one stored movement row and corrects stock by the difference. If
		/// the row's azon no longer exists, it returns without touching anything.
		/// </summary>
		internal static void UpdateRaktarkoziMozgatasMennyiseg(RaktarkoziMozgatasTetel raktarkoziMozgatasTetel)
		{
			double eredetimennyiseg;
			double megtalalt=0;
			int raktarazonHonnan;
			int raktarazonHova=0;
			using (NpgsqlDataReader reader = DBCore.Query("SELECT raktarazon_honnan,raktarazon_hova,mennyiseg,megtalalt FROM mozgatasraktarakkozott WHERE azon=" + raktarkoziMozgatasTetel.RaktarkoziMozgatasTetelAzon))
			{
				if (!reader.Read()) return;
				eredetimennyiseg = (double)reader["mennyiseg"];
				raktarazonHonnan = (int)reader["raktarazon_honnan"];
				raktarazonHova = (int)reader["raktarazon_hova"];
				megtalalt = (double)reader["megtalalt"];
			}
			// temp is the old quantity minus the new one, and it goes back to the source store.
			// From 10 to 7 gives temp 3: source +3, destination -3. Raising it from 10 to 12 gives
			// temp -2: source -2, destination -(-2), which is why temp is wrapped in parentheses.
			// InvariantCulture keeps a decimal point rather than a culture-specific comma in the
			// SQL.
			if (raktarkoziMozgatasTetel.Ellenorizendo)
			{
				double temp = eredetimennyiseg - raktarkoziMozgatasTetel.Mennyiseg;

				// For a movement still being checked, the destination is reduced only when the new
				// quantity is below megtalalt. With megtalalt 5, old 10 and new 4, source +6 and
				// destination -6. With new 7, only the source gains 3.
				DBCore.ExecuteUpdate("keszlet_bnx", "r" + raktarazonHonnan + "=r" + raktarazonHonnan + "+" + temp.ToString(CultureInfo.InvariantCulture) + (raktarkoziMozgatasTetel.Mennyiseg < megtalalt ? ",r" + raktarazonHova + "=r" + raktarazonHova + "-(" + temp.ToString(CultureInfo.InvariantCulture) + ")" : ""), "termekazon=" + raktarkoziMozgatasTetel.Termek.Azonosito);
			}
			else
			{
				double temp = eredetimennyiseg - raktarkoziMozgatasTetel.Mennyiseg;
				// A movement not under checking always moves the difference between both stores.
				DBCore.ExecuteUpdate("keszlet_bnx", "r" + raktarazonHonnan + "=r" + raktarazonHonnan + "+" + temp.ToString(CultureInfo.InvariantCulture) + ",r" + raktarazonHova + "=r" + raktarazonHova + "-(" + temp.ToString(CultureInfo.InvariantCulture) + ")", "termekazon=" + raktarkoziMozgatasTetel.Termek.Azonosito);
			}
			// The row's quantity has to be stored before the recalculation below, because that
			// recalculation reads mennyiseg from this table.
			DBCore.ExecuteUpdate("mozgatasraktarakkozott", new Ertekek("mennyiseg", raktarkoziMozgatasTetel.Mennyiseg), raktarkoziMozgatasTetel.RaktarkoziMozgatasTetelAzon);
			// Rebuilds keszlet_bnx.mozgatasalatt as the unfound remainder (mennyiseg - megtalalt)
			// summed over all ellenorizendo movements. Products with no such rows fall out of the
			// join and keep their old value. The reader is only opened to run the statement and is
			// disposed at once.
			using (NpgsqlDataReader reader2 = DBCore.Query("UPDATE keszlet_bnx SET mozgatasalatt=ma.sum FROM (SELECT termekazon, SUM(mennyiseg-megtalalt) FROM mozgatasraktarakkozott WHERE ellenorizendo GROUP BY termekazon) as ma WHERE keszlet_bnx.termekazon=ma.termekazon;"))
			{
			}
		}
		#endregion Raktarkozimozgatas

		#region felhasznaloi beälltiasok

		/// <summary>
		/// Begins a transaction on the connection from ConnectionHandler.getConnection(-1), runs
		/// every save step including printers, then commits. On any exception it rolls back if the
		/// transaction was started and rethrows to the caller.
		/// </summary>
		internal static void SaveFelhasznaloiBeallitasok(FelhasznaloiBeallitasok beallitasok)
		{
			NpgsqlTransaction tr = null;
			try
			{
				NpgsqlConnection connection = ConnectionHandler.getConnection(-1);

				tr = connection.BeginTransaction();

				SaveBeallitasokNyomtatok(beallitasok);

				SaveBeallitasok(beallitasok);
				SaveBeallitasokRaktarjegy(beallitasok);
				SaveBeallitasokBlokk(beallitasok);
				SaveBeallitasokPartnerOszlopok(beallitasok);
				SaveBeallitasokSzamlatetelTulajdonsag(beallitasok);
				SaveBeallitasokTermekOszlopok(beallitasok);
				tr.Commit();
			}
			catch (Exception)
			{
				if (tr != null)
				{
					tr.Rollback();
				}

				throw;
			}
		}

		/// <summary>
		/// True when a printer row exists for this machine's MAC and the user currently logged into
		/// the application. That user is not beallitasok.Felhasznalo.
		/// </summary>
		internal static bool IsNyomtatobeallitasokExists()
		{
			using (NpgsqlDataReader dr = DBCore.ExecuteSelect("*", "felhasznaloibeallitasoknyomtatok", "mac = '" + GetMacAddress() + "' and felhasznaloazon = " + MainWindow.CurrentApp.User.Azonosito, false, false))
			{
				return dr.Read();
			}
		}

		/// <summary>
		/// Updates the existing printer row for this machine and current user. If no row exists, it
		/// inserts one only when a szamla printer is set, so an empty configuration creates
		/// nothing. The key columns are added only for the insert, so an update never rewrites
		/// them.
		/// </summary>
		private static void SaveBeallitasokNyomtatok(FelhasznaloiBeallitasok beallitasok)
		{
			string macaddress = GetMacAddress();

			Ertekek ertekek = new Ertekek();
			ertekek.Add("szamlanyomtato", beallitasok.SzamlaNyomtato);
			ertekek.Add("pdfnyomtato", beallitasok.PDFNyomtato);
			ertekek.Add("blokknyomtato", beallitasok.BlokkNyomtato);
			ertekek.Add("cimkenyomtato", beallitasok.cimkeNyomtato);
			ertekek.Add("csomagnyomtato", beallitasok.csomagNyomtato);
			ertekek.Add("garancialevelnyomtato", beallitasok.GarancialevelNyomtato);

			if (IsNyomtatobeallitasokExists())
			{
				string upsql = DBCore.GetSqlModifyFromErtekek(ertekek);
				DBCore.ExecuteUpdate("felhasznaloibeallitasoknyomtatok", upsql, "mac = '" + GetMacAddress() + "' and felhasznaloazon = " + MainWindow.CurrentApp.User.Azonosito);
			}
			else if (!string.IsNullOrEmpty(beallitasok.SzamlaNyomtato))
			{
				ertekek.Add("felhasznaloazon", MainWindow.CurrentApp.User.Azonosito);
				ertekek.Add("mac", macaddress);

				DBCore.ExecuteInsert("felhasznaloibeallitasoknyomtatok", ertekek);
			}
		}

		/// <summary>
		/// Returns the physical address, as PhysicalAddress.ToString gives it, of the first network
		/// interface in enumeration order that is Up. It returns an empty string when none is.
		/// </summary>
		private static string GetMacAddress()
		{
			string macAddress = "";
			foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
			{
				// Csak aktív felületeket vizsgál
				if (nic.OperationalStatus == OperationalStatus.Up)
				{
					macAddress += nic.GetPhysicalAddress().ToString();
					break;
				}
			}
			return macAddress;
		}

		/// <summary>
		/// Replaces this user's rows: deletes them all, then inserts one row per invoice type,
		/// storing the enum by name. FillRaktarjegyBeallitasok parses it back with Enum.Parse.
		/// </summary>
		private static void SaveBeallitasokRaktarjegy(FelhasznaloiBeallitasok beallitasok)
		{
			DBCore.ExecuteDelete("felhasznaloibeallitasokraktarjegyszamlatipusok", new Ertekek("felhasznaloazon", beallitasok.Felhasznalo.Azonosito));
			foreach (KeyValuePair<Szamlatipus, bool> pair in beallitasok.RaktarjegyetSzamlatipusokhozNyomtat)
			{
				Ertekek ertekek = new Ertekek();
				ertekek.Add("szamlatipus", pair.Key.ToString());
				ertekek.Add("nyomtat", pair.Value);
				ertekek.Add("felhasznaloazon", beallitasok.Felhasznalo.Azonosito);
				DBCore.ExecuteInsert("felhasznaloibeallitasokraktarjegyszamlatipusok", ertekek);
			}
		}

		/// <summary>
		/// Same delete-then-insert replacement as the raktarjegy rows, for the per-invoice-type
		/// blokk printing flags.
		/// </summary>
		private static void SaveBeallitasokBlokk(FelhasznaloiBeallitasok beallitasok)
		{
			DBCore.ExecuteDelete("felhasznaloibeallitasokblokkszamlatipus", new Ertekek("felhasznaloazon", beallitasok.Felhasznalo.Azonosito));
			foreach (KeyValuePair<Szamlatipus, bool> pair in beallitasok.BlokkotSzamlatipusokhozNyomtat)
			{
				Ertekek ertekek = new Ertekek();
				ertekek.Add("szamlatipus", pair.Key.ToString());
				ertekek.Add("nyomtat", pair.Value);
				ertekek.Add("felhasznaloazon", beallitasok.Felhasznalo.Azonosito);
				DBCore.ExecuteInsert("felhasznaloibeallitasokblokkszamlatipus", ertekek);
			}
		}

		/// <summary>
		/// Stores the partner grid column widths, one row per column keyed by its enum name, after
		/// clearing the user's old rows.
		/// </summary>
		private static void SaveBeallitasokPartnerOszlopok(FelhasznaloiBeallitasok beallitasok)
		{
			DBCore.ExecuteDelete("felhasznaloibeallitasokpartneroszlopok", new Ertekek("felhasznaloazon", beallitasok.Felhasznalo.Azonosito));
			foreach (KeyValuePair<PartnerDGWOszlopok, int> pair in beallitasok.PartnerOszlopSzelesseg)
			{
				Ertekek ertekek = new Ertekek();
				ertekek.Add("partneroszlop", pair.Key.ToString());
				ertekek.Add("szelesseg", pair.Value);
				ertekek.Add("felhasznaloazon", beallitasok.Felhasznalo.Azonosito);
				DBCore.ExecuteInsert("felhasznaloibeallitasokpartneroszlopok", ertekek);
			}
		}

		/// <summary>
		/// Every key in SzamlatetelTulajdonsagokSorrend must also be in
		/// SzamlatetelTulajdonsagokSzelesseg, otherwise the indexer throws KeyNotFoundException.
		/// Rows are collected and passed to the list overload of ExecuteInsert in one call.
		/// </summary>
		public static void SaveBeallitasokSzamlatetelTulajdonsag(FelhasznaloiBeallitasok beallitasok)
		{
			DBCore.ExecuteDelete("felhasznaloibeallitasokszamlateteltulajdonsag", new Ertekek("felhasznaloazon", beallitasok.Felhasznalo.Azonosito));
			List<Ertekek> dataList = new List<Ertekek>();
			foreach (KeyValuePair<Ablakok.Beallitas.szamlatetelTulajdonsagok, int> pair in beallitasok.SzamlatetelTulajdonsagokSorrend)
			{
				Ertekek ertekek = new Ertekek();
				ertekek.Add("szamlateteltulajdonsag", pair.Key.ToString());
				ertekek.Add("sorrend", pair.Value);
				ertekek.Add("szelesseg", beallitasok.SzamlatetelTulajdonsagokSzelesseg[pair.Key]);
				ertekek.Add("felhasznaloazon", beallitasok.Felhasznalo.Azonosito);
				dataList.Add(ertekek);
			}
			DBCore.ExecuteInsert("felhasznaloibeallitasokszamlateteltulajdonsag", dataList);
		}

		/// <summary>
		/// Writes order and width per product column. TermekOszlopSzelesseg must hold every key of
		/// TermekOszlopSorrend, the same pairing FillTermekBeallitasok reads back.
		/// </summary>
		public static void SaveBeallitasokTermekOszlopok(FelhasznaloiBeallitasok beallitasok)
		{
			DBCore.ExecuteDelete("felhasznaloibeallitasoktermekoszlopok", new Ertekek("felhasznaloazon", beallitasok.Felhasznalo.Azonosito));
			foreach (KeyValuePair<TermekOszlopok, int> pair in beallitasok.TermekOszlopSorrend)
			{
				Ertekek ertekek = new Ertekek();
				ertekek.Add("termekoszlopok", pair.Key.ToString());
				ertekek.Add("sorrend", pair.Value);
				ertekek.Add("szelesseg", beallitasok.TermekOszlopSzelesseg[pair.Key]);
				ertekek.Add("felhasznaloazon", beallitasok.Felhasznalo.Azonosito);
				DBCore.ExecuteInsert("felhasznaloibeallitasoktermekoszlopok", ertekek);
			}
		}

		/// <summary>
		/// Keeps exactly one main settings row per user by deleting before inserting. Enum settings
		/// are stored by name, and the color as ColorTranslator.ToHtml text, which FillBeallitasok
		/// turns back with FromHtml.
		/// </summary>
		private static void SaveBeallitasok(FelhasznaloiBeallitasok beallitasok)
		{
			DBCore.ExecuteDelete("felhasznaloibeallitasok", new Ertekek("felhasznaloazon", beallitasok.Felhasznalo.Azonosito));
			Ertekek ertekek = new Ertekek();
			ertekek.Add("bevetelezesalapertelmezettnyotmatasa", beallitasok.BevetelezesAutomatikusNyomtatasa);
			ertekek.Add("automatikusszureskarakter", beallitasok.AutoFilterAfterXChar);
			ertekek.Add("kepekutvonala", beallitasok.KepekUtvonala);
			ertekek.Add("adatbazissorlimit", beallitasok.AdatbazisSorLimit);
			ertekek.Add("termekautomatikusbetoltodese", beallitasok.TermekekAutomatikusBetoltodese);
			ertekek.Add("szamlanyomtatasa", beallitasok.SzamlaNyomtatasa.ToString());
			ertekek.Add("belsaviainditaskorfrissitesellenorzes", beallitasok.AutomatikusInditaskoriBelsaViaFrissitesEllenorzese);
			ertekek.Add("garanciajegyautomatikusnyomtatasa", beallitasok.GaranciajegyAutomatikusanNyomtatja);
			ertekek.Add("termekdijjalszamoljonszamlakeszitesekor", beallitasok.TermekdijjalSzamoljonSzamlaKeszitesekor);
			ertekek.Add("valutaarfolyamfrissitese", beallitasok.AutomatikusInditaskoriValutaarfolyamFrissites);
			ertekek.Add("egyebmappa", beallitasok.EgyebMappa);
			ertekek.Add("automatafoglalas", beallitasok.AutomataFoglalas);
			ertekek.Add("teljesablak", beallitasok.TeljesKepernyo);
			ertekek.Add("vonalkodleolvaso", beallitasok.VonalkodLeolvaso);
			ertekek.Add("zarolasido", beallitasok.ZarolasIdoPercben);
			ertekek.Add("termekekelsdlegessorbarendezese", beallitasok.TermekekElsodlegesSorbarendezese.ToString());
			ertekek.Add("termekekmasodlagossorbarendezese", beallitasok.TermekekMasodlagosSorbarendezese.ToString());
			ertekek.Add("logo", beallitasok.Logo);
			ertekek.Add("felhasznaloazon", beallitasok.Felhasznalo.Azonosito);
			ertekek.Add("partnerszamlainakautomatikusosszegzese", beallitasok.PartnerSzamlainakAutomatikusBetoltese);
			ertekek.Add("tizezerfelettjotallas", beallitasok.tizezerfelettjotallas);
			ertekek.Add("ertesitesatkeresrol", beallitasok.Felugroertesitesatkeresrol);
			ertekek.Add("ertesitesbevetelezesrol", beallitasok.Felugroertesitesbevetelezesrol);
			ertekek.Add("ertesitesmozgatasrol", beallitasok.Felugroertesitesmozgatasrol);
			ertekek.Add("ertesitesrendelesrol", beallitasok.Felugroertesitesrendelesrol);
			ertekek.Add("lezargombszine", ColorTranslator.ToHtml(beallitasok.LezargombSzine));
			DBCore.ExecuteInsert("felhasznaloibeallitasok", ertekek);
		}

		/// <summary>
		/// Same transaction handling as SaveFelhasznaloiBeallitasok, but it leaves the printer
		/// table untouched.
		/// </summary>
		internal static void ModifyFelhasznaloiBeallitasok(FelhasznaloiBeallitasok beallitasok)
		{
			NpgsqlTransaction tr = null;
			try
			{
				NpgsqlConnection connection = ConnectionHandler.getConnection(-1);

				tr = connection.BeginTransaction();

				SaveBeallitasok(beallitasok);
				SaveBeallitasokRaktarjegy(beallitasok);
				SaveBeallitasokBlokk(beallitasok);
				SaveBeallitasokPartnerOszlopok(beallitasok);
				SaveBeallitasokSzamlatetelTulajdonsag(beallitasok);
				SaveBeallitasokTermekOszlopok(beallitasok);
				tr.Commit();
			}
			catch (Exception)
			{
				if (tr != null)
				{
					tr.Rollback();
				}

				throw;
			}
		}
		/// <summary>
		/// Builds the user's settings from all settings tables. Any exception, including a missing
		/// main row thrown by FillBeallitasok, a null column or an unknown enum name, makes it
		/// return null instead of a partial object.
		/// </summary>
		internal static FelhasznaloiBeallitasok GetFelhasznaloiBeallitasok(Felhasznalo felhasznalo)
		{
			FelhasznaloiBeallitasok beallitasok = new FelhasznaloiBeallitasok(felhasznalo);
			try
			{
				using (NpgsqlDataReader dreader = DBCore.ExecuteSelect("*", "felhasznaloibeallitasok", "felhasznaloazon=" + felhasznalo.Azonosito, true, false))
				{
					FillBeallitasok(beallitasok, dreader);
				}
				using (NpgsqlDataReader subdr = DBCore.ExecuteSelect("*", "felhasznaloibeallitasokraktarjegyszamlatipusok", "felhasznaloazon=" + felhasznalo.Azonosito, true, false))
				{
					FillRaktarjegyBeallitasok(beallitasok, subdr);
				}
				using (NpgsqlDataReader subdr = DBCore.ExecuteSelect("*", "felhasznaloibeallitasokblokkszamlatipus", "felhasznaloazon=" + felhasznalo.Azonosito, true, false))
				{
					FillBlokkBeallitasok(beallitasok, subdr);
				}
				using (NpgsqlDataReader subdr = DBCore.ExecuteSelect("*", "felhasznaloibeallitasoktermekoszlopok", "felhasznaloazon=" + felhasznalo.Azonosito, true, false))
				{
					FillTermekBeallitasok(beallitasok, subdr);
				}
				using (NpgsqlDataReader subdr = DBCore.ExecuteSelect("*", "felhasznaloibeallitasokszamlateteltulajdonsag", "felhasznaloazon=" + felhasznalo.Azonosito, true, false))
				{
					FillSzamlatetelBeallitasok(beallitasok, subdr);
				}
				using (NpgsqlDataReader subdr = DBCore.ExecuteSelect("*", "felhasznaloibeallitasokpartneroszlopok", "felhasznaloazon=" + felhasznalo.Azonosito, true, false))
				{
					FillPartnerBeallitasok(beallitasok, subdr);
				}
				// Printer settings are read for this machine's MAC only, so on another computer
				// the printer fields keep their constructor values.
				using (NpgsqlDataReader subdr = DBCore.ExecuteSelect("*", "felhasznaloibeallitasoknyomtatok", "felhasznaloazon=" + felhasznalo.Azonosito+ " and mac ='"+GetMacAddress()+"' ", true, false))
				{
					FillNyomtatok(beallitasok, subdr);
				}
			}
			catch (Exception) { return null; }
			return beallitasok;
		}

		/// <summary>
		/// Reads only the first matching row. If there is none, the printer properties are left as
		/// they were.
		/// </summary>
		private static void FillNyomtatok(FelhasznaloiBeallitasok beallitasok, NpgsqlDataReader drNyomtatok)
		{
			if (drNyomtatok.Read())
			{
				beallitasok.SzamlaNyomtato = (string)DBCore.ReadNullHelyettUresStr(drNyomtatok["szamlanyomtato"]);
				beallitasok.GarancialevelNyomtato = (string)DBCore.ReadNullHelyettUresStr(drNyomtatok["garancialevelnyomtato"]);
				beallitasok.BlokkNyomtato = (string)DBCore.ReadNullHelyettUresStr(drNyomtatok["blokknyomtato"]);
				beallitasok.PDFNyomtato = (string)DBCore.ReadNullHelyettUresStr(drNyomtatok["pdfnyomtato"]);
				beallitasok.cimkeNyomtato = (string)DBCore.ReadNullHelyettUresStr(drNyomtatok["cimkenyomtato"]);
				beallitasok.csomagNyomtato = (string)DBCore.ReadNullHelyettUresStr(drNyomtatok["csomagnyomtato"]);
			}
		}

		/// <summary>
		/// Requires the main row: with none it throws, which GetFelhasznaloiBeallitasok turns into
		/// null. The direct casts expect non-null values in those columns.
		/// </summary>
		private static void FillBeallitasok(FelhasznaloiBeallitasok beallitasok, NpgsqlDataReader dr)
		{
			if (!dr.Read())
			{
				throw new Exception("Nincs a felhasználóhoz tartozó beállítás!");
			}
			beallitasok.BevetelezesAutomatikusNyomtatasa = (bool)dr["bevetelezesalapertelmezettnyotmatasa"];
			beallitasok.AutoFilterAfterXChar = (int)dr["automatikusszureskarakter"];
			beallitasok.KepekUtvonala = (string)DBCore.ReadNullHelyettUresStr(dr["kepekutvonala"]);
			beallitasok.AdatbazisSorLimit = (int)dr["adatbazissorlimit"];
			beallitasok.TermekekAutomatikusBetoltodese = (bool)dr["termekautomatikusbetoltodese"];
			beallitasok.SzamlaNyomtatasa = (NyomtatasTipus)System.Enum.Parse(typeof(NyomtatasTipus), (string)dr["szamlanyomtatasa"]);
			beallitasok.AutomatikusInditaskoriBelsaViaFrissitesEllenorzese = (bool)dr["belsaviainditaskorfrissitesellenorzes"];
			beallitasok.GaranciajegyAutomatikusanNyomtatja = (bool)dr["garanciajegyautomatikusnyomtatasa"];
			beallitasok.TermekdijjalSzamoljonSzamlaKeszitesekor = (bool)dr["termekdijjalszamoljonszamlakeszitesekor"];
			beallitasok.AutomataFoglalas = (bool)dr["automatafoglalas"];
			beallitasok.AutomatikusInditaskoriValutaarfolyamFrissites = (bool)dr["valutaarfolyamfrissitese"];
			beallitasok.EgyebMappa = (string)DBCore.ReadNullHelyettUresStr(dr["egyebmappa"]);
			beallitasok.TeljesKepernyo = (bool)dr["teljesablak"];
			beallitasok.VonalkodLeolvaso = (bool)dr["vonalkodleolvaso"];
			beallitasok.tizezerfelettjotallas = (bool)dr["tizezerfelettjotallas"];
			beallitasok.ZarolasIdoPercben = (int)dr["zarolasido"];
			beallitasok.TermekekElsodlegesSorbarendezese = (TermekOszlopok)System.Enum.Parse(typeof(TermekOszlopok), (string)dr["termekekelsdlegessorbarendezese"]);
			beallitasok.TermekekMasodlagosSorbarendezese = (TermekOszlopok)System.Enum.Parse(typeof(TermekOszlopok), (string)dr["termekekmasodlagossorbarendezese"]);
			beallitasok.Logo = (string)DBCore.ReadNullHelyettUresStr(dr["logo"]);
			beallitasok.PartnerSzamlainakAutomatikusBetoltese = (bool)dr["partnerszamlainakautomatikusosszegzese"];
			beallitasok.Felugroertesitesatkeresrol = (bool)dr["ertesitesatkeresrol"];
			beallitasok.Felugroertesitesbevetelezesrol = (bool)dr["ertesitesbevetelezesrol"];
			beallitasok.Felugroertesitesmozgatasrol = (bool)dr["ertesitesmozgatasrol"];
			beallitasok.Felugroertesitesrendelesrol = (bool)dr["ertesitesrendelesrol"];
			beallitasok.LezargombSzine = ColorTranslator.FromHtml(dr["lezargombszine"].ToString());
		}

		/// <summary>
		/// After the stored rows, adds false for every Szamlatipus value except Null that has no
		/// row, so each such type has an entry. A duplicate stored type would make Add throw.
		/// </summary>
		private static void FillRaktarjegyBeallitasok(FelhasznaloiBeallitasok beallitasok, NpgsqlDataReader dr)
		{
			beallitasok.RaktarjegyetSzamlatipusokhozNyomtat = new Dictionary<Szamlatipus, bool>();
			while (dr.Read())
			{
				beallitasok.RaktarjegyetSzamlatipusokhozNyomtat.Add((Szamlatipus)System.Enum.Parse(typeof(Szamlatipus), (string)dr["szamlatipus"]), (bool)dr["nyomtat"]);
			}
			foreach (Szamlatipus st in System.Enum.GetValues(typeof(Szamlatipus)))
			{
				if (st == Szamlatipus.Null) { continue; }
				if (!beallitasok.RaktarjegyetSzamlatipusokhozNyomtat.ContainsKey(st))
				{
					beallitasok.RaktarjegyetSzamlatipusokhozNyomtat.Add(st, false);
				}
			}
		}

		/// <summary>
		/// Unlike the raktarjegy map, this one holds only the stored rows, with no defaults added
		/// for missing types.
		/// </summary>
		private static void FillBlokkBeallitasok(FelhasznaloiBeallitasok beallitasok, NpgsqlDataReader dr)
		{
			beallitasok.BlokkotSzamlatipusokhozNyomtat = new Dictionary<Szamlatipus, bool>();
			while (dr.Read())
			{
				beallitasok.BlokkotSzamlatipusokhozNyomtat.Add((Szamlatipus)System.Enum.Parse(typeof(Szamlatipus), (string)dr["szamlatipus"]), (bool)dr["nyomtat"]);
			}
		}

		/// <summary>
		/// Each row fills both maps under the same parsed key, so the two dictionaries always hold
		/// the same columns.
		/// </summary>
		private static void FillTermekBeallitasok(FelhasznaloiBeallitasok beallitasok, NpgsqlDataReader dr)
		{
			beallitasok.TermekOszlopSorrend = new Dictionary<TermekOszlopok, int>();
			beallitasok.TermekOszlopSzelesseg = new Dictionary<TermekOszlopok, int>();
			while (dr.Read())
			{
				beallitasok.TermekOszlopSorrend.Add((TermekOszlopok)System.Enum.Parse(typeof(TermekOszlopok), (string)dr["termekoszlopok"]), (int)dr["sorrend"]);
				beallitasok.TermekOszlopSzelesseg.Add((TermekOszlopok)System.Enum.Parse(typeof(TermekOszlopok), (string)dr["termekoszlopok"]), (int)dr["szelesseg"]);
			}
		}
		#endregion felhasznaloi beälltiasok
	}
}
