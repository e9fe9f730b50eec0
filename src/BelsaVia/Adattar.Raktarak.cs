/*
 * Reads, filters, creates, changes and deletes warehouses, invoice language texts and product sets
 * in the PostgreSQL database, and rebuilds the lists that the shared cache serves. The public
 * getters read from the cache. The private do_/Do loaders read the tables row by row. Each write
 * invalidates the cached table it touches, so the next getter call reloads it through those
 * loaders. Adding or deleting a warehouse also changes the schema: it adds or drops one stock
 * column and two min/max columns named after the new warehouse id. It also writes a selling right
 * for every user.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Linq;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia
{
   public partial class Adattar
   {

      /// <summary>
      /// Shorthand for the filter overload. Only the rights check and the virtual flag are set
      /// here, so every other filter field keeps whatever default RaktarSzuro gives it.
      /// </summary>
      internal static List<Raktar> GetRaktarak(bool csakHaJogaVanHozza, bool virtualisatis = false)
      {
         var szuro = new RaktarSzuro()
         {
            csakHaJogaVanHozza = csakHaJogaVanHozza,
            Virtualisat = virtualisatis
         };
         return GetRaktarak(szuro);
      }
      /// <summary>
      /// Filters the cached warehouse list and keeps its order. Each rule can only remove a
      /// warehouse. Rights are checked against the logged-in user. Virtual and hidden warehouses
      /// are dropped unless their flag asks for them. The list returned is new, but the Raktar
      /// objects in it are the cached instances.
      /// </summary>
      internal static List<Raktar> GetRaktarak(RaktarSzuro szuro)
      {
         var temp = cache.getRaktarak();

         List<Alaposztalyok.Raktar> visszatero = new List<Alaposztalyok.Raktar>();
         foreach (var raktar in temp)
         {
            bool add = true;
            // The rights lookup runs only when the filter asks for it, so callers passing false
            // get warehouses the current user has no right to.
            if (szuro.csakHaJogaVanHozza)
               if (!JogosultsagKezelo.HasRight(MainWindow.CurrentApp.User, raktar))
                  add = false;
            if (!szuro.Virtualisat)
               if (raktar.Virtualis)
                  add = false;
            if (!szuro.Rejtettet)
               if (raktar.Rejtett)
                  add = false;
            // When Bizomanyisat is set, consignment warehouses are left out of the result. When it
            // is clear, they stay in.
            if (szuro.Bizomanyisat)
               if (szuro.Bizomanyisat && raktar.Bizomanyis)
                  add = false;

            if (add)
               visszatero.Add(raktar);
         }
         return visszatero;
      }

      private static List<Felhasznalo> do_getFelhasznalok()
      {
         try
         {
            List<Felhasznalo> visszatero = new List<Felhasznalo>();
            // Each user reads his category and last warehouse: they are read first, as after one is
            // saved or added their cache is empty, and reading it inside the open reader fails.
            GetJogosultsagKategoriak(); GetRaktarak(false);
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("felhasznalok", string.Empty, true))
            {
               while (dr.Read())
               {
                  visszatero.Add(fillUserData(dr, false));
               }
            }
            return visszatero;
         }
         catch (Exception exc)
         {
            throw DBCore.DBEx("Nem sikerült kiolvasni a felhasználókat\n" + exc.Message, exc);
         }
      }

      /// <summary>
      /// Loads every row of raktarak. Only megjegyzes and sorrend may be NULL there: a NULL in
      /// email, emailmegjegyzes, the flags or the partner id fails its cast, and the whole load is
      /// rethrown through DBCore.DBEx.
      /// </summary>
      private static List<Raktar> do_getRaktarak()
      {
         List<Raktar> visszatero = new List<Raktar>();

         try
         {
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("raktarak", string.Empty, true))
            {
               while (dr.Read())
               {
                  Raktar rek = new Raktar((int)dr["azon"], (string)dr["nev"], (string)DBCore.ReadNull(dr["megjegyzes"]))
                  {
                     Sorrend = (int)(DBCore.ReadNull(dr["sorrend"]) ?? 0)
                  };
                  rek.email = (string)dr["email"];
                  rek.emailmegjegyzes = (string)dr["emailmegjegyzes"];
                  rek.Virtualis = (bool)dr["virtualis"];
                  rek.Bizomanyis = (bool)dr["bizomanyis"];
                  rek._bizomanyiPartnerAzon = (int)dr["bizomanyipartnerazon"];
                  rek.Rejtett = (bool)dr["rejtett"];
                  visszatero.Add(rek);
               }
            }
            // Sorted by Raktar's own comparison, so the cache and every filtered list built from
            // it come in that order.
            visszatero.Sort();
            return visszatero;
         }
         catch (Exception exc)
         {
            throw DBCore.DBEx("Nem sikerült a raktárakat kiolvasni", exc);
         }
      }

      /// <summary>
      /// Inserts the warehouse inside a transaction and reads back its generated id. It then adds
      /// the per-warehouse columns to the stock and min/max tables and gives every user a selling
      /// right on the new warehouse. For id 7 the new columns are r7, rmin7 and rmax7. Any failure
      /// rolls back and is rethrown through DBCore.DBEx.
      /// </summary>
      internal static int addRaktar(string nev, string megjegyzes, string email, string emailmegjegyzes, bool virtualis, bool bizomanyis, int bizomanyipartnerazon, bool rejtett = false)
      {
         NpgsqlTransaction tran = null;
         try
         {
            tran = ConnectionHandler.getConnection().BeginTransaction();
            Ertekek vals = new Ertekek();
            vals.Add("nev", nev);
            vals.Add("megjegyzes", megjegyzes);
            vals.Add("email", email);
            vals.Add("emailmegjegyzes", emailmegjegyzes);
            vals.Add("sorrend", 0);
            vals.Add("virtualis", virtualis);
            vals.Add("bizomanyis", bizomanyis);
            vals.Add("bizomanyipartnerazon", bizomanyipartnerazon);
            vals.Add("rejtett", rejtett);


            DBCore.ExecuteInsert("raktarak", vals);
            // The id is fetched by matching the values just inserted, because the per-warehouse
            // column names below are built from it.
            int azon = DBCore.GetAzon("raktarak", vals);

            // mozgatasalatt is dropped and added again after the new r column, so it stays after
            // every per-warehouse column. Re-adding it resets that column to 0 on every row.
            DBCore.Order("ALTER TABLE keszlet_bnx DROP COLUMN mozgatasalatt; ", 30);
            DBCore.Order("ALTER TABLE keszlet_bnx ADD COLUMN r" + azon.ToString() + " numeric DEFAULT 0;", 30);
            DBCore.Order("ALTER TABLE keszlet_bnx ADD COLUMN mozgatasalatt double precision DEFAULT 0;", 30);
            DBCore.Order("ALTER TABLE termekek_keszlet_minmax ADD COLUMN rmin" + azon.ToString() + " numeric DEFAULT 0;", 30);
            DBCore.Order("ALTER TABLE termekek_keszlet_minmax ADD COLUMN rmax" + azon.ToString() + " numeric DEFAULT 0;", 30);

            // One value set is reused for every user. Only felhasznaloazon is overwritten in the
            // loop, so each inserted right row has elad = Y and the new warehouse id.
            Ertekek vlms = new Ertekek();
            vlms.Add("elad", "Y");
            vlms.Add("raktarazon", azon);
            vlms.Add("felhasznaloazon", null);

            foreach (var user in GetFelhasznalok())
            {
               vlms["felhasznaloazon"] = user.Azonosito;
               DBCore.ExecuteInsert("raktarjogok", vlms);
            }
            
            // The cache is invalidated before Commit, so a reload that happens before the commit
            // can still read the old state. The users are read anew too: their warehouse rights
            // (and the rights of the logged-in user) then hold the new warehouse.
            cache.Invalidate(CachedTables.raktar);
            cache.Invalidate(CachedTables.felhasznalok);
            tran.Commit();
            return azon;
         }
         catch (Exception exc)
         {
            if (tran != null)
               tran.Rollback();
            throw DBCore.DBEx("A raktár felvétele nem sikerült", exc);
         }
      }
      /// <summary>
      /// Writes every editable field of the warehouse back to its row by id, outside a transaction.
      /// BizomanyiPartner must not be null, because its id is read for the partner column; a null
      /// fails inside the try and is rethrown as a database error.
      /// </summary>
      internal static void modifyRaktar(Raktar raktar)
      {
         try
         {
            Ertekek vals = new Ertekek();

            vals.Add("nev", raktar.Nev);
            vals.Add("megjegyzes", raktar.Megjegyzes);
            vals.Add("virtualis", raktar.Virtualis);
            vals.Add("sorrend", raktar.Sorrend);
            vals.Add("email", raktar.email);
            vals.Add("emailmegjegyzes", raktar.emailmegjegyzes);
            vals.Add("bizomanyis", raktar.Bizomanyis);
            vals.Add("bizomanyipartnerazon", raktar.BizomanyiPartner.Azonosito);
            vals.Add("rejtett", raktar.Rejtett);

            // The cache is cleared before the update. If the update fails, the next read reloads
            // the unchanged rows, so nothing stale remains either way.
            cache.Invalidate(CachedTables.raktar);
            DBCore.ExecuteUpdate("raktarak", vals, raktar.Azonosito);
         }
         catch (Exception exc)
         {
            throw DBCore.DBEx("Hiba a raktár módosítása során", exc);
         }
      }

      /// <summary>
      /// Removes a warehouse and its per-warehouse columns in one transaction. The column names are
      /// built from the id the same way addRaktar builds them.
      /// </summary>
      internal static void deleteRaktar(int azon)
      {
         NpgsqlTransaction tran = null;
         try
         {
            tran = ConnectionHandler.getConnection().BeginTransaction();

            // The right rows for this warehouse are deleted before the warehouse row, so no right
            // is left pointing at an id that no longer exists.
            DBCore.ExecuteDelete("raktarjogok", new Ertekek("raktarazon", azon));
            DBCore.ExecuteDelete("raktarak", azon);

            DBCore.Order("ALTER table keszlet_bnx DROP COLUMN r" + azon.ToString(), 30);
            DBCore.Order("ALTER TABLE termekek_keszlet_minmax DROP COLUMN rmin" + azon.ToString() + ";", 30);
            DBCore.Order("ALTER TABLE termekek_keszlet_minmax DROP COLUMN rmax" + azon.ToString() + ";", 30);

            cache.Invalidate(CachedTables.raktar);
            tran.Commit();
         }
         catch (Exception exc)
         {
            if (tran != null)
               tran.Rollback();
            throw DBCore.DBEx("A raktár törlése nem sikerült" + exc.Message, exc);
         }
      }

      internal static List<SzamlaNyelv> GetSzamlaNyelvek()
      {
         return cache.getSzamlaNyelvek();
      }

      /// <summary>
      /// Returns the first language in the cached list, in the order the loader read the rows. With
      /// no rows in szamlanyelvek, the indexer throws.
      /// </summary>
      internal static SzamlaNyelv GetDefaultSzamlaNyelv()
      {
         return GetSzamlaNyelvek()[0];
      }

      /// <summary>
      /// Reads every invoice language row into a list. A failure is rethrown through DBCore.DBEx
      /// with a language-specific message.
      /// </summary>
      private static List<SzamlaNyelv> DoGetSzamlaNyelvek()
      {
         try
         {
            var visszatero = new List<SzamlaNyelv>();
            using (var dr = DBCore.ExecuteSelect("szamlanyelvek"))
            {
               while (dr.Read())
               {
                  visszatero.Add(CreateSzamlanyelvFromDr(dr));
               }
            }
            return visszatero;
         }
         catch (Exception exc)
         {
            throw DBCore.DBEx("A számla nyelveinek olvasása sikertelen", exc);
         }
      }

      /// <summary>
      /// Maps one szamlanyelvek row to a SzamlaNyelv. Every column, the id included, goes through
      /// ReadNullHelyettUresStr. The id is cast to int, so azon must hold an integer.
      /// </summary>
      private static SzamlaNyelv CreateSzamlanyelvFromDr(NpgsqlDataReader dr)
      {
         var szamlaNyelv = new SzamlaNyelv();
         szamlaNyelv.Adoalap = (string)DBCore.ReadNullHelyettUresStr(dr["adoalap"]);
         szamlaNyelv.AdoalapOsszesen = (string)DBCore.ReadNullHelyettUresStr(dr["adoalaposszesen"]);
         szamlaNyelv.Afa = (string)DBCore.ReadNullHelyettUresStr(dr["afa"]);
         szamlaNyelv.Afakulcs = (string)DBCore.ReadNullHelyettUresStr(dr["afakulcs"]);
         szamlaNyelv.AfaOsszesen = (string)DBCore.ReadNullHelyettUresStr(dr["afaosszesen"]);
         szamlaNyelv.AfaReszletezese = (string)DBCore.ReadNullHelyettUresStr(dr["afareszletezese"]);
         szamlaNyelv.AfaTartalom = (string)DBCore.ReadNullHelyettUresStr(dr["afatartalom"]);
         szamlaNyelv.Atutalas = (string)DBCore.ReadNullHelyettUresStr(dr["atutalas"]);
         szamlaNyelv.AtveteliFeljegyzes = (string)DBCore.ReadNullHelyettUresStr(dr["atvetelifeljegyzes"]);
         szamlaNyelv.Atvevo = (string)DBCore.ReadNullHelyettUresStr(dr["atvevo"]);
         szamlaNyelv.BruttoAr = (string)DBCore.ReadNullHelyettUresStr(dr["bruttoar"]);
         szamlaNyelv.BruttoErtek = (string)DBCore.ReadNullHelyettUresStr(dr["bruttoertek"]);
         szamlaNyelv.BruttoOsszes = (string)DBCore.ReadNullHelyettUresStr(dr["bruttoosszes"]);
         szamlaNyelv.Egyseg = (string)DBCore.ReadNullHelyettUresStr(dr["egyseg"]);
         szamlaNyelv.EredetiPeldany = (string)DBCore.ReadNullHelyettUresStr(dr["eredetipeldany"]);
         szamlaNyelv.Fizetendo = (string)DBCore.ReadNullHelyettUresStr(dr["fizetendo"]);
         szamlaNyelv.FizetesiHatarido = (string)DBCore.ReadNullHelyettUresStr(dr["fizetesihatarido"]);
         szamlaNyelv.FizetesiModP = (string)DBCore.ReadNullHelyettUresStr(dr["fizetesimod"]);
         szamlaNyelv.Kedvezmeny = (string)DBCore.ReadNullHelyettUresStr(dr["kedvezmeny"]);
         szamlaNyelv.KeszletkonyvelesiHivatkozas = (string)DBCore.ReadNullHelyettUresStr(dr["keszletkonyvelesihivatkozas"]);
         szamlaNyelv.Keszpenz = (string)DBCore.ReadNullHelyettUresStr(dr["keszpenz"]);
         szamlaNyelv.Kiallito = (string)DBCore.ReadNullHelyettUresStr(dr["kiallito"]);
         szamlaNyelv.Masolat = (string)DBCore.ReadNullHelyettUresStr(dr["masolat"]);
         szamlaNyelv.Megnevezes = (string)DBCore.ReadNullHelyettUresStr(dr["megnevezes"]);
         szamlaNyelv.Mennyiseg = (string)DBCore.ReadNullHelyettUresStr(dr["mennyiseg"]);
         szamlaNyelv.NettoAr = (string)DBCore.ReadNullHelyettUresStr(dr["nettoar"]);
         szamlaNyelv.NettoOsszesen = (string)DBCore.ReadNullHelyettUresStr(dr["nettoOsszesen"]);
         szamlaNyelv.NyelvNeve = (string)DBCore.ReadNullHelyettUresStr(dr["nyelvneve"]);
         szamlaNyelv.Oldal = (string)DBCore.ReadNullHelyettUresStr(dr["oldal"]);
         szamlaNyelv.Osszesen1 = (string)DBCore.ReadNullHelyettUresStr(dr["osszesen"]);
         szamlaNyelv.Peldany = (string)DBCore.ReadNullHelyettUresStr(dr["peldany"]);
         szamlaNyelv.Szamla = (string)DBCore.ReadNullHelyettUresStr(dr["szamla"]);
         szamlaNyelv.SzamlaKelte = (string)DBCore.ReadNullHelyettUresStr(dr["szamlakelte"]);
         szamlaNyelv.SzamlakibocsatoAdoszam = (string)DBCore.ReadNullHelyettUresStr(dr["szamlakibocsatoadoszama"]);
         szamlaNyelv.SzamlakibocsatoNeveCime = (string)DBCore.ReadNullHelyettUresStr(dr["szamlakibocsatonevecime"]);
         szamlaNyelv.SzamlakibocsatoSzamalszam = (string)DBCore.ReadNullHelyettUresStr(dr["szamlakibocsatoszamlaszam"]);
         szamlaNyelv.SzamlakibocsatoSzamlavezeto = (string)DBCore.ReadNullHelyettUresStr(dr["szamlakibocsatoszamlavezeto"]);
         szamlaNyelv.SzamlaSorszama = (string)DBCore.ReadNullHelyettUresStr(dr["szamlasorszama"]);
         szamlaNyelv.TeljesitesIdopontja = (string)DBCore.ReadNullHelyettUresStr(dr["teljesitesidopontja"]);
         szamlaNyelv.Termekkod = (string)DBCore.ReadNullHelyettUresStr(dr["termekkod"]);
         szamlaNyelv.VasarloNeveCime = (string)DBCore.ReadNullHelyettUresStr(dr["vasarlonevecime"]);
         szamlaNyelv.VtszSzj = (string)DBCore.ReadNullHelyettUresStr(dr["vtszszjmegnevezesegyeb"]);
         szamlaNyelv.Azonosito = (int)DBCore.ReadNullHelyettUresStr(dr["azon"]);
         szamlaNyelv.SztKedvezmeny = (string)DBCore.ReadNullHelyettUresStr(dr["sztkedvezmeny"]);
         szamlaNyelv.SztBrListaar = (string)DBCore.ReadNullHelyettUresStr(dr["sztbrlistaar"]);
         szamlaNyelv.SztNeListaar = (string)DBCore.ReadNullHelyettUresStr(dr["sztnelistaar"]);
         szamlaNyelv.Utanvet = (string)DBCore.ReadNullHelyettUresStr(dr["utanvet"]);
         szamlaNyelv.Hitelkartya = (string)DBCore.ReadNullHelyettUresStr(dr["hitelkartya"]);
         szamlaNyelv.VasarloSzallitasiNeveCime = (string)DBCore.ReadNullHelyettUresStr(dr["vasarloszallitasinevecime"]);
         szamlaNyelv.Teteladatok = (string)DBCore.ReadNullHelyettUresStr(dr["teteladatok"]);
         szamlaNyelv.EredetivelMegegyezoMasolat = (string)DBCore.ReadNullHelyettUresStr(dr["eredetivelmegegyezomasolat"]);
         szamlaNyelv.Proforma = (string)DBCore.ReadNullHelyettUresStr(dr["proforma"]);
         szamlaNyelv.GyariKod = (string)DBCore.ReadNullHelyettUresStr(dr["gyarikod"]);
         szamlaNyelv.Rogzitette = (string)DBCore.ReadNullHelyettUresStr(dr["rogzitette"]);
         szamlaNyelv.Csekk = (string)DBCore.ReadNullHelyettUresStr(dr["csekk"]);
         // online and hitel are mapped here, but SetValsForAddOrModifySzamlaNyelv does not write
         // them back.
         szamlaNyelv._online = (string)DBCore.ReadNullHelyettUresStr(dr["online"]);
         szamlaNyelv.KeszpenzUtanvet = (string)DBCore.ReadNullHelyettUresStr(dr["keszpenzutanvet"]);
         szamlaNyelv.hitel = (string)DBCore.ReadNullHelyettUresStr(dr["hitel"]);


         return szamlaNyelv;
      }

      /// <summary>
      /// Takes the next value of the language sequence before inserting, so the id is known up
      /// front and written into the azon column with the texts. Runs without a transaction or a
      /// wrapping catch.
      /// </summary>
      internal static void AddSzamlaNyelv(SzamlaNyelv modositandoUjNyelv)
      {
         Ertekek vals = new Ertekek();
         int szamlaNyelvAzon = DBCore.Scalar("SELECT nextval('szamlanyelv_azon_seq') ");
         SetValsForAddOrModifySzamlaNyelv(modositandoUjNyelv, vals, szamlaNyelvAzon);
         DBCore.ExecuteInsert("szamlanyelvek", vals);
         cache.Invalidate(CachedTables.szamlanyelvek);
      }

      /// <summary>
      /// Updates the row whose azon equals the language's id. The same value set includes azon, so
      /// the id is written back unchanged.
      /// </summary>
      internal static void ModifySzamlaNyelv(SzamlaNyelv modositandoUjNyelv)
      {
         Ertekek vals = new Ertekek();
         SetValsForAddOrModifySzamlaNyelv(modositandoUjNyelv, vals, modositandoUjNyelv.Azonosito);
         DBCore.ExecuteUpdate("SzamlaNyelvek", vals, new Ertekek("azon", modositandoUjNyelv.Azonosito));
         cache.Invalidate(CachedTables.szamlanyelvek);
      }

      /// <summary>
      /// The column names are mixed case but unquoted, which PostgreSQL folds to lower case;
      /// online and hitel are read but never written here.
      /// </summary>
      private static void SetValsForAddOrModifySzamlaNyelv(SzamlaNyelv modositandoUjNyelv, Ertekek vals, int szamlaNyelvAzon)
      {
         vals.Add("adoalap", modositandoUjNyelv.Adoalap);
         vals.Add("AdoalapOsszesen", modositandoUjNyelv.AdoalapOsszesen);
         vals.Add("Afa", modositandoUjNyelv.Afa);
         vals.Add("Afakulcs", modositandoUjNyelv.Afakulcs);
         vals.Add("AfaOsszesen", modositandoUjNyelv.AfaOsszesen);
         vals.Add("AfaReszletezese", modositandoUjNyelv.AfaReszletezese);
         vals.Add("AfaTartalom", modositandoUjNyelv.AfaTartalom);
         vals.Add("Atutalas", modositandoUjNyelv.Atutalas);
         vals.Add("AtveteliFeljegyzes", modositandoUjNyelv.AtveteliFeljegyzes);
         vals.Add("Atvevo", modositandoUjNyelv.Atvevo);
         vals.Add("BruttoAr", modositandoUjNyelv.BruttoAr);
         vals.Add("BruttoErtek", modositandoUjNyelv.BruttoErtek);
         vals.Add("BruttoOsszes", modositandoUjNyelv.BruttoOsszes);
         vals.Add("Egyseg", modositandoUjNyelv.Egyseg);
         vals.Add("EredetiPeldany", modositandoUjNyelv.EredetiPeldany);
         vals.Add("Fizetendo", modositandoUjNyelv.Fizetendo);
         vals.Add("FizetesiHatarido", modositandoUjNyelv.FizetesiHatarido);
         vals.Add("FizetesiMod", modositandoUjNyelv.FizetesiModP);
         vals.Add("Kedvezmeny", modositandoUjNyelv.Kedvezmeny);
         vals.Add("KeszletkonyvelesiHivatkozas", modositandoUjNyelv.KeszletkonyvelesiHivatkozas);
         vals.Add("Keszpenz", modositandoUjNyelv.Keszpenz);
         vals.Add("Kiallito", modositandoUjNyelv.Kiallito);
         vals.Add("Masolat", modositandoUjNyelv.Masolat);
         vals.Add("Megnevezes", modositandoUjNyelv.Megnevezes);
         vals.Add("Mennyiseg", modositandoUjNyelv.Mennyiseg);
         vals.Add("NettoAr", modositandoUjNyelv.NettoAr);
         vals.Add("NettoOsszesen", modositandoUjNyelv.NettoOsszesen);
         vals.Add("NyelvNeve", modositandoUjNyelv.NyelvNeve);
         vals.Add("Oldal", modositandoUjNyelv.Oldal);
         vals.Add("Osszesen", modositandoUjNyelv.Osszesen1);
         vals.Add("Peldany", modositandoUjNyelv.Peldany);
         vals.Add("Szamla", modositandoUjNyelv.Szamla);
         vals.Add("SzamlaKelte", modositandoUjNyelv.SzamlaKelte);
         vals.Add("SzamlakibocsatoAdoszama", modositandoUjNyelv.SzamlakibocsatoAdoszam);
         vals.Add("SzamlakibocsatoNeveCime", modositandoUjNyelv.SzamlakibocsatoNeveCime);
         vals.Add("SzamlakibocsatoSzamlaszam", modositandoUjNyelv.SzamlakibocsatoSzamalszam);
         vals.Add("SzamlakibocsatoSzamlavezeto", modositandoUjNyelv.SzamlakibocsatoSzamlavezeto);
         vals.Add("SzamlaSorszama", modositandoUjNyelv.SzamlaSorszama);
         vals.Add("TeljesitesIdopontja", modositandoUjNyelv.TeljesitesIdopontja);
         vals.Add("Termekkod", modositandoUjNyelv.Termekkod);
         vals.Add("VasarloNeveCime", modositandoUjNyelv.VasarloNeveCime);
         vals.Add("VtszSzjMegnevezesEgyeb", modositandoUjNyelv.VtszSzj);
         // The id sits in the same value set as the texts, which is how the add path supplies its
         // new key.
         vals.Add("azon", szamlaNyelvAzon);
         vals.Add("sztkedvezmeny", modositandoUjNyelv.SztKedvezmeny);
         vals.Add("sztbrlistaar", modositandoUjNyelv.SztBrListaar);
         vals.Add("sztnelistaar", modositandoUjNyelv.SztNeListaar);
         vals.Add("utanvet", modositandoUjNyelv.Utanvet);
         vals.Add("hitelkartya", modositandoUjNyelv.Hitelkartya);
         vals.Add("vasarloszallitasinevecime", modositandoUjNyelv.VasarloSzallitasiNeveCime);
         vals.Add("teteladatok", modositandoUjNyelv.Teteladatok);
         vals.Add("eredetivelmegegyezomasolat", modositandoUjNyelv.EredetivelMegegyezoMasolat);
         vals.Add("proforma", modositandoUjNyelv.Proforma);
         vals.Add("gyarikod", modositandoUjNyelv.GyariKod);
         vals.Add("rogzitette", modositandoUjNyelv.Rogzitette);
         vals.Add("csekk", modositandoUjNyelv.Csekk);
         vals.Add("keszpenzutanvet", modositandoUjNyelv.KeszpenzUtanvet);
      }

      /// <summary>
      /// Scans every cached set, unfiltered by name, and returns the first whose name matches
      /// exactly and case-sensitively; returns null when none match.
      /// </summary>
      internal static TermekSzett GetTermekSzettByMegnevezes(string megnevezes)
      {
         var szettek = GetTermekSzettek(null);
         foreach (var szett in szettek)
         {
            if (megnevezes == szett.Nev)
               return szett;
         }
         return null;
      }

      internal static List<TermekSzett> GetTermekSzettek(string neve)
      {
         return cache.getTermekSzettek(neve);
      }
      internal static List<TermekSzett> GetTermekSzettek(string neve, List<Alaposztalyok.Termek> termekek)
      {
         return cache.getTermekSzettek(neve, termekek);
      }
      /// <summary>
      /// Reads all set header rows first and closes that reader, then fills each set's members with
      /// a separate query per set. The member query cannot run while the header reader is still
      /// open on the same connection.
      /// </summary>
      private static List<TermekSzett> DoGetTermekSzettek()
      {
         try
         {
            var visszatero = new List<TermekSzett>();
            using (var dr = DBCore.ExecuteSelect("termekszettek", string.Empty, true))
            {
               while (dr.Read())
               {
                  visszatero.Add(CreateSzettFromDataReader(dr));
               }
            }


            foreach (var termekszett in visszatero)
            {
               FillSzettTermeklista(termekszett);
            }


            return visszatero;
         }
         catch (Exception ex)
         {
            throw DBCore.DBEx("A szettek listázása nem sikerült", ex);
         }
      }

      /// <summary>
      /// Loads the members of one set. It joins the member rows to their products and the products'
      /// discount categories. The product columns get t-prefixed aliases, so they do not clash with
      /// the member table's own columns of the same name, such as azon. LEFT JOIN keeps a member
      /// row even when its product or category row is missing.
      /// </summary>
      private static void FillSzettTermeklista(TermekSzett szett)
      {
         int azon = szett.Azon;
         using (var dr =
            DBCore.ExecuteSelect(
               "*,termekek.cikkszam as tcikkszam, termekek.szolgaltatas as szolgaltatas,  termekek.gyarikod as tgyarikod, termekek.azon as tazon, termekek.vtszszj as tvtszszj, termekek.megnevezes as tmegnevezes, kedvezmenykategoriak as kedvazon ",
                  " termekszettagok LEFT JOIN termekek  on termekek.azon = termekszettagok.termekazon LEFT JOIN kedvezmenykategoriak on kedvezmenykategoriak.azon = termekek.kedvezmenykategoriaazon ", " szettazon = " + azon.ToString(), true, false))
         {
            while (dr.Read())
            {
               // Each product is added to the set's product collection with the quantity from the
               // member row, read as a double.
               szett.Termekek.Add(
                  FillTermekData(dr, false, "", true),
                  (double)dr["mennyiseg"]);
            }
         }
      }

      /// <summary>
      /// Updates only the set's header fields by id; the member rows in termekszettagok are left as
      /// they are. Errors become a DatabaseException carrying only the original message text.
      /// </summary>
      internal static void ModifyTermekSzett(TermekSzett tsz)
      {
         try
         {
            Ertekek vals = new Ertekek();
            vals.Add("fixar", tsz.Fixar);
            vals.Add("fixaras", tsz.Fixaras);
            vals.Add("kedvezmenyszazalek", tsz.KedvezmenySzazalek);
            vals.Add("nev", tsz.Nev);
            vals.Add("aktiv", tsz.Aktiv);
            DBCore.ExecuteUpdate("termekszettek", vals, tsz.Azon);
         }
         catch (Exception exc)
         {
            throw new DatabaseException("A termékszett módosítása nem sikerült!\n" + exc.Message);
         }
      }

      /// <summary>
      /// Builds a set from one header row with an empty product dictionary, which
      /// FillSzettTermeklista fills later. fixaras is stored as text and counts as fixed price only
      /// when it equals Y.
      /// </summary>
      private static TermekSzett CreateSzettFromDataReader(NpgsqlDataReader dr)
      {
         Dictionary<Termek, double> termekek = new Dictionary<Termek, double>();
         int azon = (int)dr["azon"];
         bool fixaras = (string)dr["fixaras"] == "Y";
         // A NULL discount percent becomes 0.
         double kedvezmenySzazalek = DBCore.ReadNull(dr["kedvezmenyszazalek"]) == null ? 0 : (double)dr["kedvezmenyszazalek"];
         TermekSzett uj = new TermekSzett(
            (string)dr["nev"],
            termekek,
            fixaras,
            fixaras ? (DBCore.ReadNull(dr["fixar"]) == null ? 0 : (double)dr["fixar"]) : kedvezmenySzazalek,
            kedvezmenySzazalek);
         uj.Aktiv = (bool)dr["aktiv"];
         uj.Azon = azon;
         return uj;
      }

      /// <summary>
      /// Adds a set and its member rows in one transaction, refusing a name that already exists. A
      /// duplicate name, or any insert failure, rolls back and is rethrown through DBCore.DBEx.
      /// </summary>
      internal static void AddSzett(TermekSzett ujSzett)
      {
         NpgsqlTransaction tran = null;
         try
         {
            tran = ConnectionHandler.getConnection().BeginTransaction();
            // The name is embedded in the condition with single quotes doubled, and a null name is
            // checked as an empty string.
            using (var dr = DBCore.ExecuteSelect("termekszettek", "nev='" + (ujSzett.Nev ?? string.Empty).Replace("'", "''") + "'", true))
            {
               if (dr.Read())
                  throw new Exception("Ilyen nevű szett már létezik!");
            }
            // The next set id comes from the sequence first, because both the header row and every
            // member row need it.
            int azon = DBCore.Scalar("SELECT nextval('szett_azonosito_seq')");
            Ertekek vals = new Ertekek();
            vals.Add("azon", azon);
            vals.Add("nev", ujSzett.Nev);
            vals.Add("fixar", ujSzett.Fixar);
            vals.Add("kedvezmenyszazalek", ujSzett.KedvezmenySzazalek);
            vals.Add("fixaras", ujSzett.Fixaras);
            vals.Add("aktiv", ujSzett.Aktiv);
            DBCore.ExecuteInsert("termekszettek", vals);

            // One member row per product, storing the product id and its quantity under the new
            // set id.
            foreach (var termekmennyiseg in ujSzett.Termekek)
            {
               Ertekek vlms = new Ertekek();
               vlms.Add("szettazon", azon);
               vlms.Add("termekazon", termekmennyiseg.Key.Azonosito);
               vlms.Add("mennyiseg", termekmennyiseg.Value);
               DBCore.ExecuteInsert("termekszettagok", vlms);
            }
            cache.Invalidate(CachedTables.termekszett);
            tran.Commit();
         }
         catch (Exception exc)
         {
            if (tran != null)
               tran.Rollback();
            throw DBCore.DBEx("A szett hozzáadása nem sikerült", exc);
         }
      }
   }



}
