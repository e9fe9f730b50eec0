/*
 * Writes products and services into the termekek table through DBCore. ModifyTermek updates an
 * existing row by identifier and may store the discount category first. AddSzolgaltatas draws a
 * new identifier from termekek_azon_seq and inserts a service row. Both wrap any failure in
 * DBCore.DBEx with a Hungarian message. AddSzolgaltatas opens and commits its own transaction
 * unless belsohivas is true; ModifyTermek never opens one.
 */
namespace BelsaVia
{
    using System;
    using Npgsql;
    using BelsaVia.Alaposztalyok;

    public partial class Adattar
    {
        /// <summary>
        /// Egy meglévő termék sorát írja felül a termékek táblában (azonosító szerint), ugyanazokkal
        /// az oszlopokkal, mint a felvétel. A hívó tranzakciójában fut, sajátot nem nyit.
        /// Ha kedvezmenyKategoriatIsMent igaz, a termék kedvezménykategóriája is mentésre kerül
        /// (az "egyéni" kategória azonosítója a termék azonosítója); "-1" esetén mindig.
        /// </summary>
        internal static void ModifyTermek(Termek termek, bool kedvezmenyKategoriatIsMent = false)
        {
            try
            {
                // Checked first, so a missing unit stops the method before the discount category
                // is saved as well.
                if (termek.MennyisegiEgyseg == null)
                {
                    throw new Exception("A termékhez mennyiségi egység megadása kötelező!");
                }
                // "-1" is replaced by the product id as text, e.g. id 42 gives "42", and saving is
                // then forced.
                if (termek.KedvezmenyKategoria.Azonosito == "-1")
                {
                    termek.KedvezmenyKategoria.Azonosito = termek.Azonosito + "";
                    kedvezmenyKategoriatIsMent = true;
                }
                if (kedvezmenyKategoriatIsMent)
                {
                    // An individual category always takes the product id, even when saving was
                    // requested by the caller.
                    if (termek.KedvezmenyKategoria.Egyeni)
                    {
                        termek.KedvezmenyKategoria.Azonosito = termek.Azonosito + "";
                    }
                    // Saved before the row update, which writes this same id into
                    // kedvezmenykategoriaazon.
                    SaveKedvezmenyKategoria(termek.KedvezmenyKategoria);
                }

                Ertekek ertekek = new Ertekek();
                ertekek.Add("cikkszam", termek.Cikkszam);
                // An empty factory code is stored as null; a null code stays null, since Equals on
                // the empty string returns false for it.
                ertekek.Add("gyarikod", string.Empty.Equals(termek.GyariKod) ? null : termek.GyariKod);
                ertekek.Add("garancia", termek.Garancia);
                ertekek.Add("megnevezes", termek.Megnevezes);
                ertekek.Add("fenykep", termek.Fenykep);
                ertekek.Add("fenykep2", termek.Fenykep2);
                // The unrounded list price is stored, not the rounded one.
                ertekek.Add("listaar", termek.Listaar.Kerekitetlen);
                ertekek.Add("termekdij", termek.Termekdij);
                ertekek.Add("tajekoztatoar1", termek.InternetesAr);
                ertekek.Add("akciosar", termek.AkciosAr);
                ertekek.Add("kedvezmenykategoriaazon", termek.KedvezmenyKategoria.Azonosito);
                ertekek.Add("afabesorolasazon", termek.AfaBesorolas.Azonosito);
                ertekek.Add("vonalkod", termek.Vonalkod);
                ertekek.Add("akcios", termek.Akcios);
                ertekek.Add("nettoarrogzitett", termek.NettoArARogzitett);
                ertekek.Add("vtszszj", termek.Vtszszj);
                ertekek.Add("minkeszlet", termek.MinKeszlet);
                ertekek.Add("maxkeszlet", termek.MaxKeszlet);
                ertekek.Add("mennyisegiegysegazon", termek.MennyisegiEgyseg.Azonosito);
                ertekek.Add("webaruhazbamehet", termek.WebaruhazbaMehet);
                ertekek.Add("rejtett", termek.Rejtett);
                // The status goes in as its enum name text.
                ertekek.Add("termekstatusz", termek.Statusz.ToString());
                // Custom properties map to columns e1, e2 and so on in array order; e.g. three
                // values fill e1 to e3, and later columns are left out of the update.
                for (int i = 0; i < termek.EgyeniTulajdonsagok.Length; i++)
                {
                    ertekek.Add("e" + (i + 1), termek.EgyeniTulajdonsagok[i]);
                }

                DBCore.ExecuteUpdate("termekek", ertekek, termek.Azonosito);
            }
            catch (Exception e)
            {
                // The message ends with a line break so the cause added by DBEx starts on its own
                // line.
                throw DBCore.DBEx("A termék nem módosítható\n", e);
            }
        }

        /// <summary>
        /// Szolgáltatás felvétele a termékek közé (szolgaltatas = 'Y', készlet nélkül); visszaadja az
        /// új azonosítót. Üres vagy hiányzó cikkszám helyett az azonosító lesz a cikkszám.
        /// Ha belsohivas igaz, a hívó tranzakciójában fut.
        /// </summary>
        internal static int AddSzolgaltatas(Szolgaltatas szolgaltatas, bool belsohivas = false)
        {
            // Stays null on internal calls, which is also what keeps the catch block from rolling
            // back.
            NpgsqlTransaction tr = null;
            try
            {
                if (!belsohivas)
                {
                    tr = ConnectionHandler.getConnection().BeginTransaction();
                }
                // Taken before the checks; a PostgreSQL sequence value is not returned on
                // rollback, so a failed call still uses up an id.
                int nextTermekAzon = DBCore.Scalar("SELECT nextval('termekek_azon_seq')");
                // E.g. sequence value 1503 with no article number gives cikkszam "1503"; this
                // changes the passed object even if the insert later fails.
                if (string.IsNullOrEmpty(szolgaltatas.Cikkszam))
                {
                    szolgaltatas.Cikkszam = nextTermekAzon + "";
                }
                // This check comes after the article number was filled in, so a missing unit still
                // leaves the object modified.
                if (szolgaltatas.MennyisegiEgyseg == null)
                {
                    throw new Exception("A szolgáltatáshoz mennyiségi egység megadása kötelező!");
                }
                Ertekek ertekek = new Ertekek();
                ertekek.Add("azon", nextTermekAzon);
                ertekek.Add("cikkszam", szolgaltatas.Cikkszam);
                ertekek.Add("megnevezes", szolgaltatas.Megnevezes);
                ertekek.Add("listaar", szolgaltatas.Listaar.Kerekitetlen);
                ertekek.Add("termekdij", szolgaltatas.Termekdij);
                ertekek.Add("kedvezmenykategoriaazon", szolgaltatas.KedvezmenyKategoria.Azonosito);
                ertekek.Add("afabesorolasazon", szolgaltatas.AfaBesorolas.Azonosito);
                ertekek.Add("vonalkod", szolgaltatas.Vonalkod);
                ertekek.Add("vtszszj", szolgaltatas.Vtszszj);
                ertekek.Add("mennyisegiegysegazon", szolgaltatas.MennyisegiEgyseg.Azonosito);
                // The 'Y' flag marks the row as a service; no stock or min/max columns are
                // written.
                ertekek.Add("szolgaltatas", "Y");
                ertekek.Add("valtozoertekuszolgaltatas", szolgaltatas.ValtozoErteku);
                DBCore.ExecuteInsert("termekek", ertekek);

                if (!belsohivas)
                {
                    tr.Commit();
                }
                // Set only after a successful insert and commit, so on failure Azonosito keeps its
                // old value.
                szolgaltatas.Azonosito = nextTermekAzon;
                return nextTermekAzon;
            }
            catch (Exception e)
            {
                // With belsohivas the caller owns the transaction and decides about rollback.
                if (tr != null && !belsohivas)
                {
                    tr.Rollback();
                }
                throw DBCore.DBEx("A szolgáltatás nem vehető fel\n", e);
            }
        }
    }
}
