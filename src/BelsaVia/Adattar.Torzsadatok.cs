using BelsaVia.Alaposztalyok;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelsaVia
{
    public partial class Adattar
    {

		#region EgyeniTermektulajdonsagok

		/// <summary>
		/// Regisztrálja az egyéni termék tulajdonságokat: név, ID és típus -> a táblákat aszerint módosítja
		/// </summary>
		/// <param name="eTul"></param>
		internal static void egyeniTermektulajdonsagokRegisztral(List<EgyeniTermekTulajdonsag> eTul)
		{
			// A null list is rejected before any transaction is opened. An empty list still
			// truncates the table.
			if (eTul == null) throw new ArtException("Paraméter hiba: egyéni terméktulajdonságok regisztrálása");
			NpgsqlTransaction NpgTransaction = null;
			try
			{
				NpgTransaction = ConnectionHandler.getConnection().BeginTransaction();
				string tableName = "egyenitermektulajdonsagok";
				Ertekek td = new Ertekek();
				td.Add("azon", null);
				td.Add("nev", null);
				td.Add("tipus", null);
				// The whole table is emptied and rebuilt from the list, so any property missing
				// from eTul loses its row here.
				DBCore.Order($"TRUNCATE TABLE {tableName}; ");
				int azon = 0;
				foreach (EgyeniTermekTulajdonsag egyen in eTul)
				{
					// Ids are renumbered from 0 in list order on every call and written back into
					// the passed objects. So a property's azon is its position, and the product
					// column it uses is e(azon+1): the first property goes in e1, the third in e3.
					td["azon"] = egyen.azon = azon++;
					td["nev"] = egyen.Nev;
					td["tipus"] = egyen.tipus;
					DBCore.ExecuteInsert(tableName, td);

					// The EXISTS result is read as an int, so 0 means the column e(azon+1) is not
					// on termekek yet.
					int exists = DBCore.Scalar(@" SELECT EXISTS (SELECT 1 
                                FROM information_schema.columns 
                                WHERE table_schema='public' AND table_name='termekek' AND column_name='e" + (egyen.azon + 1).ToString() + "') as letezik;");

					// A product column is only ever added, never dropped or renamed. After the
					// list shrinks from 5 to 3 entries, columns e4 and e5 stay on termekek with
					// their data. If the list is reordered, a property reads the values another
					// property stored in that column before.
					if (exists == 0) DBCore.Order("ALTER TABLE termekek ADD COLUMN e" + (egyen.azon + 1).ToString() + " character varying(255) DEFAULT '' ");
				}
				// The cache is invalidated before the commit. If the commit then fails, the next
				// read reloads from the rolled-back state, not stale cached data.
				cache.Invalidate(CachedTables.egyenitermektulajdonsagok);
				NpgTransaction.Commit();
			}
			catch (Exception ex)
			{
				if (NpgTransaction != null) NpgTransaction.Rollback();
				throw DBCore.DBEx("Nem sikerült regisztrálni az egyéni terméktulajdonságokat", ex);
			}
		}

		/// <summary>
		/// lekéri az összes egyéni termék tulajdonságot
		/// </summary>
		/// <returns></returns>
		internal static List<EgyeniTermekTulajdonsag> getEgyeniTermektulajdonsagok()
		{
			return cache.getEgyeniTermekTulajdonsagok();
		}

		/// <summary>
		/// Loads the rows straight from the database for the cache. Ordering by azon keeps list
		/// position equal to azon, which the e-column mapping relies on.
		/// </summary>
		private static List<EgyeniTermekTulajdonsag> do_getEgyeniTermektulajdonsagok()
		{
			List<EgyeniTermekTulajdonsag> ret = new List<EgyeniTermekTulajdonsag>();
			try
			{
				using (NpgsqlDataReader dr = DBCore.Query("SELECT * FROM egyenitermektulajdonsagok WHERE true ORDER BY azon ASC"))
				{
					while (dr.Read())
					{
						EgyeniTermekTulajdonsag egyen = new EgyeniTermekTulajdonsag();
						egyen.azon = (int)dr["azon"];
						egyen.Nev = (string)dr["nev"];
						egyen.tipus = (string)dr["tipus"];
						ret.Add(egyen);
					}
				}
				return ret;
			}
			catch (Exception ex)
			{
				throw DBCore.DBEx("Nem sikerült kiolvasni az egyéni terméktulajdonságok neveit", ex);
			}
		}

		/// <summary>
		/// Módosítja az almenük Terméklista megjelenő oszlopait,
		/// <para>illetve a számlákon láthatóak összeállítását.</para>
		/// </summary>
		/// <param name="mentendoTualjdonsagBeallitasok">A paraméter kulcsa megfelel a táblázat oszlopnevének, az érték pedig bool, hogy mutatandó legyen-e [igen/nem].
		/// <para>Bt: Brutto</para>
		/// <para>Fajsuly: Mennyiegység</para>
		/// </param>
		internal static void ModifySzamlanMegjelenoEgyeniTulajdonsagok(Dictionary<string, bool> mentendoTualjdonsagBeallitasok)
		{
			if (mentendoTualjdonsagBeallitasok == null) throw new ArtException("Paraméter hiba: számlaformátum regisztrálása");
			//Beállítjuk, hogy mely egyéni terméktulajdonságok MEGJELENJENEK a TERMÉKTÁBLÁZATBAN és a SZÁMLÁN
			NpgsqlTransaction NpgTransaction = null;
			try
			{
				NpgTransaction = ConnectionHandler.getConnection().BeginTransaction();
				// Each key is used as the tulajdonsag value in the WHERE clause. A key with no
				// matching row updates nothing, and no new row is created.
				foreach (KeyValuePair<string, bool> ert in mentendoTualjdonsagBeallitasok)
				{
					Ertekek td = new Ertekek();
					td.Add("megjelenike", ert.Value);
					DBCore.ExecuteUpdate("szamlanmegjelenok", td, new Ertekek("tulajdonsag", ert.Key));
				}
				NpgTransaction.Commit();
				// After a successful commit the cache entry is marked clean, not reloaded.
				cache.setClean(CachedTables.szamlanmegjelenok, true);
			}
			catch (Exception ex)
			{
				if (NpgTransaction != null) NpgTransaction.Rollback();
				throw DBCore.DBEx("A számlaformátum rögzítése az adatbázisban sikertelen", ex);
			}
		}

		/// <summary>
		/// lekéri azt a tulajdonságot, hogy mely oszlopok jelenjenek meg a számlán, a Termékadatlapon, illetve a Termékek ablakban
		/// </summary>
		/// <returns>A visszatérő kulcs a tulajdonság neve, az érték pedig, hogy megjelenik-e.</returns>
		internal static Dictionary<string , bool> szamlanMegjelenoEgyeniTulajdonsagok()
		{
			return cache.getSzamlanmegjelenok();
		}
		/// <summary>
		/// Loads the visibility settings from the database for the cache. A duplicate tulajdonsag
		/// value makes Dictionary.Add throw, and the whole load fails.
		/// </summary>
		internal static Dictionary<string, bool> do_getSzamlanmegjelenok()
		{
			Dictionary<string, bool> ret = new Dictionary<string, bool>();
			try
			{
				using (NpgsqlDataReader dr = DBCore.ExecuteSelect("szamlanmegjelenok", false)) {
					while (dr.Read())
					{
						ret.Add((string)dr["tulajdonsag"], (bool)dr["megjelenike"]);
					}
				}
				return ret;
			}
			catch (Exception ex)
			{
				throw DBCore.DBEx("Nem sikerült kiolvasni az egyéni terméktulajdonságok neveit", ex);
			}
		}
		#endregion

		#region KedvezmenyKategoriak

		internal static List<KedvezmenyKategoria> getKedvezmenyKategoriak() { return getKedvezmenyKategoriak(false); }
		/// <summary>
		/// By default only the non-Egyeni categories are returned. Pass true to get every category.
		/// </summary>
		internal static List<KedvezmenyKategoria> getKedvezmenyKategoriak(bool NemCsakEgyeni)
		{
			if (NemCsakEgyeni) return cache.getKedvezmenyKategoriak();
			return (from e in cache.getKedvezmenyKategoriak() where !e.Egyeni select e).ToList();
		}
		private static List<KedvezmenyKategoria> do_getKedvezmenyKategoriak()
		{
			// The list is also stored in the static field kk, so every call replaces that field's
			// content.
			kk = new List<KedvezmenyKategoria>();
			try
			{
				using (NpgsqlDataReader dr = DBCore.ExecuteSelect("kedvezmenykategoriak", "", true))
				{
					while (dr.Read())
					{
						kk.Add(new KedvezmenyKategoria((string)dr["azon"], (bool)dr["egyeni"], (double)dr["kat1"], (double)dr["kat2"], (double)dr["kat3"], 
							(double)dr["kat4"], (double)dr["kat5"], (double)dr["kat6"], (double)dr["kat7"], (double)dr["kat8"], (double)dr["kat9"], (double)dr["kat10"]));
					}
				}
				return kk;
			}
			catch (Exception ex)
			{
				throw DBCore.DBEx("A kedvezménykategóriák kiolvasása nem sikerült", ex);
			}
		}

		/// <summary>
		/// Lekérdezi a kedvezménykategóriák közül azt az egyetlen példányt, mely a paraméterben átadott azonosítóval rendelkezik.
		/// </summary>
		/// <param name="azon">A lekérdezésre kerülő rekord azonosítója.</param>
		/// <returns></returns>
		internal static KedvezmenyKategoria GetKedvezmenyKategoriaByAzon(string azon)
		{
			int i = 0;
			// A numeric azon is searched among all categories and a non-numeric one only among the
			// non-Egyeni ones. A non-Egyeni category can never have an all-digit name (see
			// AddKedvezmenyKategoria), so numeric ids belong to Egyeni categories.
			if (!int.TryParse(azon, out i)) foreach (KedvezmenyKategoria kk in getKedvezmenyKategoriak())
				{
					if (kk.Azonosito == azon) return kk;
				}
			else foreach (KedvezmenyKategoria kk in getKedvezmenyKategoriak(true))
				{
					if (kk.Azonosito == azon) return kk;
				}
			return null;
		}

		/// <summary>
		/// Elmenti a kedvezménykategóriát: ha már létezik, módosítja, különben felveszi.
		/// </summary>
		/// <param name="kk"></param>
		internal static void SaveKedvezmenyKategoria(KedvezmenyKategoria kk)
		{
            // Reloads the categories from the database before the lookup, so the choice between
            // update and insert does not depend on a stale cache.
            do_getKedvezmenyKategoriak();
            if (GetKedvezmenyKategoriaByAzon(kk.Azonosito) != null)
			{
				ModifyKedvezmenyKategoria(kk);
			}
			else
			{
				AddKedvezmenyKategoria(kk);
			}		
		}

		/// <summary>
		/// Hozzáadja a kedvezménykategóriákhoz a paraméterben átadott objektumot.
		/// </summary>
		/// <param name="ujKedvkat"></param>
		private static void AddKedvezmenyKategoria(KedvezmenyKategoria ujKedvkat)
		{
			try {
				int tmp;
				// Non-Egyeni, user-defined names may not be pure digits. This keeps them apart
				// from the numeric ids that GetKedvezmenyKategoriaByAzon looks up among all
				// categories.
				if (!ujKedvkat.Egyeni && Int32.TryParse(ujKedvkat.Azonosito, out tmp)) throw new Exception("Felhasználó által definiált kedvezménykategória neve nem tartalmazhat csak számokat!");
				Ertekek ert = new Ertekek();
				ert.Add("azon", ujKedvkat.Azonosito);
				ert.Add("egyeni", ujKedvkat.Egyeni);
				// The indexer is 1-based. Values 1 to 10 fill columns kat1 to kat10.
				for (int i = 1; i < 11; i++)
				{
					ert.Add("kat" + i.ToString(), ujKedvkat[i]);
				}
				DBCore.ExecuteInsert("kedvezmenykategoriak", ert);
				cache.Invalidate(CachedTables.kedvezmenykategoria);
			}
			catch (Exception ex)
			{
				throw DBCore.DBEx("A kedvezménykategória felvétele nem sikerült", ex);
			}
		}

		/// <summary>
		/// Módosítja a kedvezménykategóriákban a paraméterként átadott rekordot. Az "azon" nem módosul.
		/// </summary>
		/// <param name="kedvkat"></param>
		internal static void ModifyKedvezmenyKategoria(KedvezmenyKategoria kedvkat)
		{
			try
			{
				int tmp;
				if (!kedvkat.Egyeni && Int32.TryParse(kedvkat.Azonosito, out tmp)) throw new Exception("Felhasználó által definiált kedvezménykategória neve nem tartalmazhat csak számokat!");
				Ertekek ert = new Ertekek();
				ert.Add("egyeni", kedvkat.Egyeni);
				for (int i = 1; i < 11; i++)
				{
					ert.Add("kat" + i.ToString(), kedvkat[i]);
				}
				// The row is found by azon, so the azon itself never changes here.
				DBCore.ExecuteUpdate("kedvezmenykategoriak", ert, new Ertekek("azon", kedvkat.Azonosito));
				cache.Invalidate(CachedTables.kedvezmenykategoria);
			}
			catch (Exception ex)
			{
				throw DBCore.DBEx("A kedvezménykategória módosítása nem sikerült", ex);
			}
		}

		/// <summary>
		/// Törli a kedvezménykategóriák közül a paraméterben átadott azonosítójú kategóriát.
		/// </summary>
		/// <param name="azon">A felhasználó által definiált azonosító/név</param>
		internal static void deleteKedvezmenyKategorai(string azon)
		{
			try
			{
				DBCore.ExecuteDelete("kedvezmenykategoriak", new Ertekek("azon", azon));
				cache.Invalidate(CachedTables.kedvezmenykategoria);
			}
			catch (Exception ex)
			{
				// A failed delete is reported as the category probably still being assigned to a
				// product.
				throw DBCore.DBEx("A kedvezménykategória törlése nem sikerült, valószínűleg még termékhez van hozzárendelve!\n", ex);
			}
		}

		/// <summary>
		/// A készpénzes kedvezmények lekérése.
		/// </summary>
		/// <returns>Visszatérési érték: a kedvezmények listája.</returns>
		internal static List<double> getKeszpenzesKedvezmenyek() { return cache.getKeszpenzesKedvezmenyek(); }
		private static List<double> do_getKeszpenzesKedvezmenyek()
		{
			try
			{
				List<double> ret = new List<double>();
				using (NpgsqlDataReader dr = DBCore.ExecuteSelect("*",
					"keszpenzeskedvezmenyek", string.Empty, true, false))
				{
					while (dr.Read())
					{
						ret.Add((double)dr["kedvezmeny"]);
					}
					// The discounts are returned in ascending order, whatever order the table
					// holds them in.
					ret.Sort();
					return ret;
				}
			}
			catch (Exception)
			{
				throw new Exception("A készépnzes kedvezmények nem kérhetők le!");
			}
		}

		/// <summary>
		/// Készpénzes kedvezmény hozzáadása.
		/// </summary>
		/// <param name="kedvezmeny">A hozzáadásra kerülő kedvezmény.</param>
		internal static void addKeszpenzesKedvezmeny(double kedvezmeny)
		{
			// There is no duplicate check here. Adding the same value twice gives two rows, and
			// deleteKeszpenzesKedvezmeny removes every row with that value.
			DBCore.ExecuteInsert("keszpenzeskedvezmenyek",
											new Ertekek("kedvezmeny", kedvezmeny));
			cache.Invalidate(CachedTables.keszpenzeskedvezmenyek);
		}

		/// <summary>
		/// Készpénzes kedvezmény törlése.
		/// </summary>
		/// <param name="kedvezmeny">A törlésre kerülő kedvezmény értéke.</param>
		internal static void deleteKeszpenzesKedvezmeny(double kedvezmeny)
		{
			try
			{
				DBCore.ExecuteDelete("keszpenzeskedvezmenyek",
												new Ertekek("kedvezmeny", kedvezmeny));
				//Ha valamelyik partnerhez hozzá volt rendelve, akkor azt ki kell venni
				DBCore.ExecuteUpdate("partnerek",
						new Ertekek("keszpenzeskedvezmeny", 0),
					new Ertekek("keszpenzeskedvezmeny", kedvezmeny));
				cache.Invalidate(CachedTables.keszpenzeskedvezmenyek);
			}
			catch (Exception)
			{
				throw new Exception("A készépnzes kedvezmények törlése nem sikerült!");
			}
		}
		#endregion

		#region MennyisegiEgysegek
		/// <summary>
		/// Lekéri a mennyiségi egységek összes példányát.
		/// </summary>
		/// <returns>Azon MennyisegiEgysegek példányainak listájával tér.</returns>
		internal static List<MennyisegiEgyseg> GetMennyisegiEgysegek()
		{
			return cache.getMennyisegiEgysegek();
		}

		private static List<MennyisegiEgyseg> DoGetMennyisegiEgysegek()
		{
			List<MennyisegiEgyseg> ret = new List<MennyisegiEgyseg>();
			try
			{
				using (NpgsqlDataReader dr = DBCore.ExecuteSelect("mennyisegiegysegek", string.Empty, true))
				{
					while (dr.Read())
					{
						ret.Add(new MennyisegiEgyseg((int)dr["azon"], (string)dr["nev"]));
					}
				}
				return ret;
			}
			catch (Exception ex)
			{
				throw DBCore.DBEx("A mennyiségi egységek kiolvasása nem sikerült.", ex);
			}
		}

		/// <summary>
		/// Mentés a mennyiségi egységek között, a paraméterben 
		/// <para>átadott mennyiségi egység példány módosításával.</para>
		/// </summary>
		/// <param name="me">A mentésre kerülő mennyiségi egység.</param>
		internal static void ModifyMennyisegiEgyseg(MennyisegiEgyseg me)
		{
			try
			{
				Ertekek ert = new Ertekek();
				ert.Add("nev", me.Nev);
				// The cache is invalidated before the update. Even if the update throws, the next
				// read goes to the database.
				cache.Invalidate(CachedTables.mennyisegiegyseg);
				DBCore.ExecuteUpdate("mennyisegiegysegek", ert,
														me.Azonosito);
			}
			catch (Exception ex)
			{
				throw DBCore.DBEx("Hiba a mennyiségi egység módosítása során", ex);
			}
		}

		/// <summary>
		/// Mennyiségi egység törlése.
		/// </summary>
		/// <param name="azon">A törlésre kerülő mennyiségi egység azonosítója.</param>
		internal static void DeleteMennyisegiEgyseg(int azon)
		{
			try
			{
				cache.Invalidate(CachedTables.mennyisegiegyseg);
				DBCore.ExecuteDelete("mennyisegiegysegek", azon);
			}
			catch (Exception ex)
			{
				throw DBCore.DBEx("A mennyiségi egység törlése nem sikerült", ex);
			}
		}

		/// <summary>
		/// Mennyiségi egység felvétele a táblábhoz
		/// </summary>
		/// <param name="me">A felveendő rekord.</param>
		internal static void AddMennyisegiEgyseg(MennyisegiEgyseg me)
		{
			try
			{
				Ertekek ert = new Ertekek();
				ert.Add("nev", me.Nev);
				cache.Invalidate(CachedTables.mennyisegiegyseg);
				DBCore.ExecuteInsert("mennyisegiegysegek", ert);
			}
			catch (Exception ex)
			{
				throw DBCore.DBEx("A mennyiségi egység felvétele nem sikerült", ex);
			}
		}

		/// <summary>
		/// Visszatér a megadott azonosítóhoz tartozó mennyiségi egységgel.
		/// </summary>
		/// <param name="azon">A keresett mennyiségi egység azonosítója.</param>
		/// <returns>A keresett rekord egy MennyisegiEgyseg példányként.</returns>
		private static MennyisegiEgyseg GetMennyisegiEgysegByAzon(int azon)
		{
			foreach (MennyisegiEgyseg me in GetMennyisegiEgysegek())
			{
				if (me.Azonosito == azon) return me;
			}
			// Unlike some other lookups, a missing id throws instead of returning null.
			throw new ArtException("Nincs " + azon.ToString() + " azonosítójú mennyiségiegység");
		}

		/// <summary>
		/// Visszatér a megadott névhez tartozó mennyiségi egységgel.
		/// </summary>
		/// <param name="nev">A keresett mennyiségi egység neve.</param>
		/// <returns>A keresett rekord egy MennyisegiEgyseg példányként.</returns>
		internal static MennyisegiEgyseg GetMennyisegiEgysegByNev(string nev)
		{
			foreach (MennyisegiEgyseg me in GetMennyisegiEgysegek())
			{
				if (me.Nev == nev) return me;
			}
			throw new ArtException("Nincs " + nev + " nevű mennyiségi egység");
		}
		#endregion

		#region FizetesiMod

		/// <summary>
		/// lekéri az fizetési mód azonosítójához tartozó FizetésiMod konkrét példányát
		/// </summary>
		/// <param name="azon">Az adatbázisban rögzített azonosítója a fizetési módnak</param>
		/// <returns>AdatbázisbanLévőEgyetlenPéldány; ha nem lenne megfelelő azonosítójú, akkor FizetesiMod.Osszes értékkel tér vissza</returns>
		internal static FizetesiMod GetFizetesiModByAzon(int azon)
		{
			foreach (KeyValuePair<FizetesiMod, int> pair in GetFizetesiModok())
			{
				if (azon == pair.Value) return pair.Key;
			}
			// An unknown id gives FizetesiMod.Osszes, so callers cannot tell a miss from a real
			// Osszes entry.
			return FizetesiMod.Osszes;
		}

		/// <summary>
		/// lekéri az fizetési módhoz tartozó ID-t
		/// </summary>
		/// <param name="azon">Az enum érték</param>
		/// <returns>AdatbázisbanLévőID; ha nem lenne megfelelő, akkor -1 értékkel tér vissza</returns>
		internal static int GetFizetesiModAzon(FizetesiMod azon)
		{
			foreach (KeyValuePair<FizetesiMod, int> pair in GetFizetesiModok())
			{
				if (azon == pair.Key) return pair.Value;
			}
			// -1 marks an enum value that has no row in the database.
			return -1;
		}

		/// <summary>
		/// Visszaadja a fizetési módokat és azonosítóikat az adatbázisból.
		/// </summary>
		/// <returns></returns>
		internal static Dictionary<FizetesiMod, int> DoGetFizetesiModok()
		{
			Dictionary<FizetesiMod, int> ret = new Dictionary<FizetesiMod, int>();
			try
			{
				using (NpgsqlDataReader dr = DBCore.ExecuteSelect("fizetesimod"))
				{
					while (dr.Read())
					{
						// The stored name has to match a FizetesiMod member name exactly.
						// Otherwise Enum.Parse throws and the whole load fails. Two rows with the
						// same name make Dictionary.Add throw.
						FizetesiMod fm = (FizetesiMod)Enum.Parse(typeof(FizetesiMod), (string)DBCore.ReadNullHelyettUresStr(dr["nev"]));
						ret.Add(fm, (int)dr["azon"]);
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception("Fizetési módok lekérése sikertelen!\n" + ex.Message);
			}
			return ret;
		}
		/// <summary>
		/// Visszaadja a fizetési módokat és azonosítóikat.
		/// </summary>
		/// <returns></returns>
		internal static Dictionary<FizetesiMod, int> GetFizetesiModok()
		{
			return cache.GetFizetesiModok();
		}
		#endregion

		#region PartnerCsoportok

		/// <summary>
		/// Egy adott azonosítóhoz tartozó partnercsoportot keres
		/// </summary>
		/// <param name="azon">A definiált azonosító.</param>
		/// <returns></returns>
		internal static PartnerCsoport getPartnerCsoportByAzon(int azon)
		{
			foreach (PartnerCsoport csop in getPartnerCsoportok())
			{
				if (csop.Azonosito == azon) return csop;
			}
			throw new ArtException("Nincs " + azon.ToString() + " azonosítójú partnercsoport");
		}

		/// <summary>
		/// Egy adott névhez tartozó partnercsoportot keres
		/// </summary>
		/// <param name="nev"></param>
		/// <returns></returns>
		internal static PartnerCsoport getPartnerCsoportByNev(string nev)
		{
			foreach (PartnerCsoport pc in getPartnerCsoportok())
			{
				if (pc.Nev == nev) return pc;
			}
			throw new ArtException("Nincs " + nev + " nevű partnercsoport");
		}

		/// <summary>
		/// Visszaadja az összes létező partnercsoportot.
		/// </summary>
		/// <returns>A létező partnercsoportok</returns>
		internal static List<PartnerCsoport> getPartnerCsoportok(bool forced = false)
		{
			return cache.getPartnerCsoportok(forced);
		}
		private static List<PartnerCsoport> do_getPartnerCsoportok()
		{
			List<PartnerCsoport> csops = new List<PartnerCsoport>();
			try
			{
				// The left join gives one row per member, and a group with no members gives one
				// row with a null partnerazon. Ordering by group azon keeps each group's rows
				// together.
				using (NpgsqlDataReader dr =
					DBCore.ExecuteSelect("*", "partnercsoportok left join partnercsoporttagok on partnercsoporttagok.partnercsoportazon = partnercsoportok.azon",
					string.Empty, true, false, "partnercsoportok.azon"))
				{
					while (dr.Read())
					{
						PartnerCsoport csop = new PartnerCsoport((int)dr["azon"], (string)dr["nev"]
							, new List<int>());
						// Finding the group already built relies on PartnerCsoport equality for
						// the new instance. Members are then added to the instance kept in the
						// list.
						if (!csops.Contains(csop)) csops.Add(csop);
						// The null row of a member-less group adds no member, so such a group is
						// returned with an empty Tagok.
						if (DBCore.ReadNull(dr["partnerazon"]) != null) csops[csops.IndexOf(csop)].Tagok.Add((int)dr["partnerazon"]);
					}
				}
				return csops;
			}
			catch (Exception ex)
			{
				throw DBCore.DBEx("Nem sikerült a partnercsoportokat kiolvasni", ex);
			}
		}


		/// <summary>
		/// Egy partnercsoport felvétele a tárolóba
		/// </summary>
		/// <param name="csop">A felveendő partnercsoport</param>
		internal static void addPartnerCsoport(PartnerCsoport csop)
		{
			NpgsqlTransaction NpgTransaction = null;
			try
			{
				NpgTransaction =
					ConnectionHandler.getConnection().BeginTransaction();
				// The id comes from the sequence before the insert, so member rows can refer to it
				// within the same transaction. It is also written back into csop.
				csop.Azonosito = DBCore.Scalar("SELECT nextval('partnercsoportazon_seq')");
				Ertekek ertek = new Ertekek();
				ertek.Add("nev", csop.Nev);
				ertek.Add("azon", csop.Azonosito);
				DBCore.ExecuteInsert("partnercsoportok", ertek);
				partnerCsoportTagokatRegisztral(csop);
				cache.Invalidate(CachedTables.partnercsoport);
				NpgTransaction.Commit();
			}
			catch (Exception ex)
			{
				if (NpgTransaction != null) NpgTransaction.Rollback();
				throw DBCore.DBEx("A partnercsoport felvétele nem sikerült", ex);
			}
		}

		/// <summary>
		/// Egy létező partnercsoport módosítására alkalmazzuk
		/// </summary>
		/// <param name="csoport">A módosítandó partnercsoport</param>
		internal static void modifyPartnerCsoport(PartnerCsoport csoport)
		{
			NpgsqlTransaction NpgTransaction = null;
			try
			{
				NpgTransaction = ConnectionHandler.getConnection().BeginTransaction();
				DBCore.ExecuteUpdate("partnercsoportok", new Ertekek("nev", csoport.Nev), csoport.Azonosito);
				// Membership is replaced completely. The old member rows are deleted, then Tagok
				// is inserted again.
				tagokTorleseCsoportbol(csoport.Azonosito);
				partnerCsoportTagokatRegisztral(csoport);
				cache.Invalidate(CachedTables.partnercsoport);
				NpgTransaction.Commit();
			}
			catch (Exception ex)
			{
				if (NpgTransaction != null) NpgTransaction.Rollback();
				throw DBCore.DBEx("Hiba a partnercsoport módosítása során", ex);
			}
		}

		/// <summary>
		/// Távolítsuk el az összes partnert a kapott csoportból.
		/// </summary>
		/// <param name="partnerCsoportAzon">A csoport azonosítója, amelyből ki vannak szedve a tagok a csoportból</param>
		private static void tagokTorleseCsoportbol(int partnerCsoportAzon)
		{
			cache.Invalidate(CachedTables.partnercsoport);
			DBCore.ExecuteDelete("partnercsoporttagok", new Ertekek("partnercsoportazon", partnerCsoportAzon));
		}

		/// <summary>
		/// Beállítja hogy a csoport adott partnerekből áll
		/// </summary>
		/// <param name="csoport"></param>
		private static void partnerCsoportTagokatRegisztral(PartnerCsoport csoport)
		{
			// A failed insert for one member is ignored, and the rest are still tried. So the
			// group can be saved with fewer members than Tagok holds.
			foreach (int tag in csoport.Tagok)
			{
				try
				{
					AddPartnerToCsoport(tag, csoport);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Egy paramterben kapott partnert felveszünk a paraméterben megadott csoportba.
		/// </summary>
		/// <param name="partnerAzon">Az új tag azonosítója</param>
		/// <param name="pcs">A csoport melybe a tagot hozzá szeretnénk adni.</param>
		public static void AddPartnerToCsoport(int partnerAzon, PartnerCsoport pcs)
		{
			Ertekek ertek = new Ertekek();
			ertek.Add("partnercsoportazon", pcs.Azonosito);
			// The -1 only creates the key and is overwritten on the next line.
			ertek.Add("partnerazon",-1);
			ertek["partnerazon"] = partnerAzon;
			DBCore.ExecuteInsert("partnercsoporttagok", ertek);
			cache.Invalidate(CachedTables.partnercsoport);
		}

		/// <summary>
		/// Egy paramterben kapott partnert elveszünk a paraméterben megadott csoportból.
		/// </summary>
		/// <param name="p">A kitörlendő tag</param>
		/// <param name="pcs">A csoport melyből a tagot töröljük.</param>
		private static void removePartnerFromCsoport(Partner p, PartnerCsoport pcs)
		{
			Ertekek ertek = new Ertekek();
			ertek.Add("partnercsoportazon", pcs.Azonosito);
			ertek.Add("partnerazon", -1);
			ertek["partnerazon"] = p.Azonosito;
			DBCore.ExecuteDelete("partnercsoporttagok", ertek);
			cache.Invalidate(CachedTables.partnercsoport);
		}

		/// <summary>
		/// Törli a paraméterben átadott partnercsoportot, valamint a csoport tagságait.
		/// </summary>
		/// <param name="azon">the azon</param>
		internal static void deletePartnerCsoport(int azon)
		{
			NpgsqlTransaction NpgTransaction = null;
			try
			{
				NpgTransaction =
					ConnectionHandler.getConnection().BeginTransaction();
				// Member rows are deleted before the group row, so no membership row is left
				// pointing to a group that no longer exists.
				tagokTorleseCsoportbol(azon);
				DBCore.ExecuteDelete("partnercsoportok", azon);
				cache.Invalidate(CachedTables.partnercsoport);
				NpgTransaction.Commit();
			}
			catch (Exception ex)
			{
				if (NpgTransaction != null) NpgTransaction.Rollback();
				throw DBCore.DBEx("A partnercsoport törlése nem sikerült", ex);
			}
		}

		/// <summary>
		/// Visszaadja a paraméterben megadott partnercsoporthoz tartozó partnereket.
		/// </summary>
		/// <param name="csoport">A partnercsoport</param>
		/// <returns>A csoporthoz tartozó partnerek listája</returns>
		internal static List<Partner> getPartnerek(PartnerCsoport csoport)
		{
			// The lookup goes through a partner filter that has this single group as its only
			// condition.
			PartnerSzuro pszuro = new PartnerSzuro();
			pszuro.Csoportok = new List<PartnerCsoport>();
			pszuro.Csoportok.Add(csoport);
			return getPartnerek(pszuro);
		}
		#endregion
		#region penznem

		/// <summary>
		/// Visszaadja a létező pénznemeket
		/// </summary>
		/// <returns></returns>
		internal static List<Penznem> GetPenznemek()
		{
			return cache.getPenznemek();
		}

		private static List<Penznem> DoGetPenznemek()
		{
			List<Penznem> ret = new List<Penznem>();
			try
			{
				using (NpgsqlDataReader dr = DBCore.ExecuteSelect("penznemek", string.Empty, true))
				{
					while (dr.Read())
					{
						ret.Add(FillPenznemData(dr, false));
					}
				}
				return ret;
			}
			catch (Exception ex)
			{
				throw DBCore.DBEx("A pénznemek kiolvasása nem sikerült", ex);
			}
		}

		/// <summary>
		/// pazon picks the id column: "pazon" when the reader comes from a query naming it that
		/// way, otherwise "azon".
		/// </summary>
		private static Penznem FillPenznemData(NpgsqlDataReader dataReader, bool pazon)
		{
			return new Penznem(
				(int)dataReader[pazon ? "pazon" : "azon"],
				((string)dataReader["jel"]).Trim(),
				(string)dataReader["nev"], (double)dataReader["arfolyam"],
				(int)dataReader["tizedesjegy"]);
		}

		/// <summary>
		/// A paraméterben kapott pénznem megváltoztatása
		/// </summary>
		/// <param name="penznem">A módosítandó pénznem</param>
		internal static void ModifyPenznem(Penznem penznem)
		{
			try
			{
				Ertekek ert = new Ertekek();
				ert.Add("nev", penznem.Nev);
				ert.Add("arfolyam", penznem.Arfolyam);
				ert.Add("jel", penznem.Jel);
				ert.Add("tizedesjegy", penznem.Tizedesjegy);
				cache.Invalidate(CachedTables.penznem);
				DBCore.ExecuteUpdate("penznemek", ert, penznem.Azonosito);
				// The cache is filled again right after the update, so later reads see the new
				// rate and sign.
				cache.getPenznemek();
			}
			catch (Exception ex)
			{
				throw DBCore.DBEx("Hiba a pénznem módosítása során", ex);
			}
		}

		/// <summary>
		/// Egy pénznem azonosítója alapján töröl a létezők közül
		/// </summary>
		/// <param name="azon">A törlendő paénznem azonosítója.</param>
		internal static void DeletePenznem(int azon)
		{
			// Ids 1 and below are refused. Id 1 is the forint, which must always exist.
			if (azon <= 1) throw new ArtException("A forint pénznem nem törölhető!");
			try
			{
				cache.Invalidate(CachedTables.penznem);
				DBCore.ExecuteDelete("penznemek", azon);
			}
			catch (Exception ex)
			{
				throw DBCore.DBEx("A pénznem törlése nem sikerült", ex);
			}
		}

		/// <summary>
		/// Felvesz a pénznemek közé a paraméterben átadott pénznemet, és minden felhasználóhoz hozzárendeli
		/// </summary>
		/// <param name="penznem">The penznem.</param>
		internal static void AddPenznem(Penznem penznem)
		{
			NpgsqlTransaction trans = null;
			try
			{
				trans = ConnectionHandler.getConnection().BeginTransaction();
				// The id is taken from the sequence first, so the same value can be used both for
				// the currency row and for each user's row below.
				int azon = DBCore.Scalar("SELECT nextval('penznem_azon_seq')");
				Ertekek ert = new Ertekek();
				ert.Add("azon", azon);
				ert.Add("jel", penznem.Jel);
				ert.Add("nev", penznem.Nev);
				ert.Add("tizedesjegy", penznem.Tizedesjegy);
				ert.Add("arfolyam", penznem.Arfolyam);
				cache.Invalidate(CachedTables.penznem);
				DBCore.ExecuteInsert("penznemek", ert);

				Ertekek ptar = new Ertekek();
				ptar.Add("felhasznaloazon", null);
				ptar.Add("penznemazon", azon);
				// Every existing user gets a felhasznalopenznemhezpenztar row for the new
				// currency, inside the same transaction.
				foreach (Felhasznalo fh in GetFelhasznalok())
				{
					ptar["felhasznaloazon"] = fh.Azonosito;
					DBCore.ExecuteInsert("felhasznalopenznemhezpenztar", ptar);
				}
				trans.Commit();

			}
			catch (Exception ex)
			{
				// A failure rolls back both the currency and the user rows together.
				trans.Rollback();
				throw DBCore.DBEx("A pénznem felvétele nem sikerült", ex);
			}
		}

		/// <summary>
		/// Visszaadja a pénznemek közül a paraméterben megadott azonosítóhoz tartozót.
		/// </summary>
		/// <param name="azon">Az azonosító.</param>
		/// <returns></returns>
		internal static Penznem GetPenznemByAzon(int azon)
		{
			foreach (Penznem p in GetPenznemek())
			{
				if (p.Azonosito == azon) return p;
			}
			throw new ArtException("Nincs " + azon.ToString() + " azonosítójú pénznem");
		}

		/// <summary>
		/// Visszaadja a pénznemek közül a paraméterben megadott jelhez tartozót.
		/// </summary>
		/// <param name="jel">A jel.</param>
		/// <returns></returns>
		internal static Penznem GetPenznemByName(string jel)
		{
			foreach (Penznem p in GetPenznemek())
			{
				if (p.Jel == jel) return p;
			}
			throw new ArtException("Nincs " + jel + " jelű pénznem");
		}

		#endregion

		#region penztarak
		/// <summary>
		/// Reads every cash register straight from the database with no error wrapping, so database
		/// exceptions reach the caller unchanged.
		/// </summary>
		internal static List<Penztar> do_getPenztarak()
		{
			List<Penztar> ret = new List<Penztar>();
			// The currencies are read first: after a currency change their cache is empty, and
			// reading them inside the open reader below fails (a command already in progress).
			GetPenznemek();
			using (NpgsqlDataReader dr =
				DBCore.ExecuteSelect("penztarak"))
			{
				while (dr.Read())
				{
					ret.Add(fillPenztarData(dr, false));
				}
			}

			return ret;
		}

		/// <summary>
		/// visszatér a megadott azonosítóhoz tartozó pénztár példánnyal
		/// </summary>
		/// <param name="p"></param>
		/// <returns>a pénztár, vagy null, ha nincs ilyen</returns>
		private static Penztar getPenztarByAzon(int p)
		{
			foreach (Penztar pt in GetPenztarak())
			{
				if (pt.Azonosito == p) return pt;
			}
			// A missing id returns null here instead of throwing.
			return null;
		}
		#endregion

		#region raktarak

		/// <summary>
		/// A raktárak közül a paraméterben megadott azonosítóhoz tartozót visszaadja
		/// </summary>
		/// <param name="azon">A raktár azonosítója.</param>
		/// <returns></returns>
		internal static Raktar GetRaktarByAzon(int azon)
		{
			// Searches the cached warehouse list directly. A missing id throws.
			List<Raktar> raktarak = cache.getRaktarak();
			foreach (Raktar rakt in raktarak)
			{
				if (rakt.Azonosito == azon) return rakt;
			}
			throw new ArtException("Nincs " + azon.ToString() + " azonosítójú raktár");
		}

		/// <summary>
		/// az adott névhez tartozó raktárat keressük meg
		/// </summary>
		/// <param name="nev">A raktár neve.</param>
		/// <returns></returns>
		internal static Raktar getRaktarByName(string nev, bool exception = true)
		{
			foreach (Raktar rakt in GetRaktarak(false))
			{
				if (rakt.Nev == nev) return rakt;
			}
			// With exception set to false, a missing name gives null instead of an ArtException.
			if (exception) throw new ArtException("Nincs " + nev + " nevű raktár");
			return null;
		}

		/// <summary>
		/// Visszaadja a létező raktárakat
		/// </summary>
		/// <returns></returns>
		internal static List<Raktar> GetRaktarak(bool virtualisatis = false)
		{
			// Forwards to the overload with false as the first argument and passes virtualisatis
			// through unchanged.
			return GetRaktarak(false, virtualisatis);
		}
		#endregion
	}
}
