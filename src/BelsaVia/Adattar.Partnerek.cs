/*
 * Partner, contact person, postcode and cash-register data access for Adattar, built on DBCore
 * helpers over PostgreSQL through Npgsql. Partner searches turn a PartnerSzuro into a WHERE string
 * (exact name, flag columns, price categories, phone and contact substrings, group membership),
 * run it on the partnerek table and map each row through fillPartnerData, which also handles
 * web-shop rows and joined rows with p- and k-prefixed columns. Every write to a partner or its
 * contacts also stamps the partner's utolsomodositas column. Cash-register inserts and per-user
 * currency mappings run inside an NpgsqlTransaction, and every change to penztarak invalidates the
 * cached register list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;


namespace BelsaVia
{
    public partial class Adattar
    {
        #region Partner fuggvenyei

        /// <summary>
        /// Returns the partners matching the filter, ordered by the nev column; a null filter
        /// becomes the always-true condition (1=1), so every partner is read. Rows are mapped with
        /// all three fillPartnerData flags false: the id comes from azon, and no contact is
        /// attached. Any failure is rethrown wrapped by DBCore.DBEx.
        /// </summary>
        internal static List<Partner> getPartnerek(PartnerSzuro szuro, bool teljesLista)
        {
            List<Partner> visszateres = new List<Partner>();
            try
            {
                string where;
                if (szuro == null)
                    where = "(1=1)";
                else
                    where = BuildWhereStrForGetPartnerek(szuro);

                using (var dr = DBCore.ExecuteSelect("*", "partnerek", where, teljesLista, false, "nev"))
                    while (dr.Read())
                    {
                        Partner aktPartner = fillPartnerData(dr, false, false, false);
                        visszateres.Add(aktPartner);
                    }

                return visszateres;
            }
            catch (Exception ex)
            {
                throw DBCore.DBEx("A partnerek szűrése nem sikerült", ex);
            }            
        }

        /// <summary>
        /// Prepares a value for an E'...' PostgreSQL literal. Backslashes are doubled because
        /// E-strings treat backslash as an escape, and single quotes are doubled as SQL requires;
        /// for example a'b\c becomes a''b\\c. Null stays null.
        /// </summary>
        private static string SqlSzovegEscape(string ertek)
        {
            return ertek == null ? null : ertek.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Maps the current reader row to a Partner. pazon selects whether the id is read from
        /// pazon (joined rows) or azon, kapcsolattartoval controls whether k-prefixed contact
        /// columns are read, and webaruhazPartner builds a WebaruhazPartner instead of a Partner.
        /// </summary>
        protected static Partner fillPartnerData(NpgsqlDataReader dr, bool pazon, bool kapcsolattartoval, bool webaruhazPartner = false)
        {
            Partner visszateres;

            // For web-shop rows, a matching existing partner is looked up, first by e-mail and
            // then by exact name. If the email column is NULL the string cast throws, and the
            // empty catch leaves HasonloPartnerId unset without trying the name.
            if (webaruhazPartner)
            {
                visszateres = new WebaruhazPartner();
                try
                {

                    string partnerEmail = (string)dr["email"];
                    var hasonloPartnerek = Adattar.getPartnerek(new BelsaVia.Alaposztalyok.PartnerSzuro() { Email = partnerEmail });
                    // The e-mail query has already run at this point; when the e-mail is empty, or
                    // nothing matched it, the partner with the same exact name is tried instead.
                    // When several partners match, the first one wins.
                    if (!string.IsNullOrEmpty(partnerEmail) && hasonloPartnerek.Any())
                    {
                        ((WebaruhazPartner)visszateres).HasonloPartnerId = hasonloPartnerek.First().Azonosito;
                    }
                    else
                    {
                        var hasonloPartnerek2 = Adattar.getPartnerek(new BelsaVia.Alaposztalyok.PartnerSzuro() { PartnernevIs = (string)dr["nev"] });
                        if (hasonloPartnerek2.Any())
                            ((WebaruhazPartner)visszateres).HasonloPartnerId = hasonloPartnerek2.First().Azonosito;
                    }

                }
                catch (Exception)
                {

                }


            }
            else
            {
                visszateres = new Partner();
            }

            visszateres.Partnernev = (string)dr["nev"];             
            visszateres.Varos = (string)dr["varos"];
            visszateres.Irszam = (string)dr["iranyitoszam"]; 
            visszateres.Utca = (string)dr["utca"];
            visszateres.Arkategoria = (int)dr["arkategoria"]; 
            // Flag columns hold 'Y' for true; any other value, including 'N', maps to false.
            visszateres.AtutalassalFizethet = (string)dr["atutalassal"] == "Y";
            visszateres.Bizomanyi = (string)dr["bizomanyi"] == "Y";
            visszateres.Gyarto = (string)dr["gyarto"] == "Y";
            visszateres.Akciosarakrajogosult = (string)dr["akciosarakrajogosult"] == "Y";
            // The alanyiadomentes column is optional in the result set; when it is missing the
            // partner is treated as not exempt.
            visszateres.alanyiAdoMentes = (dr.HasField("alanyiadomentes")) ? (string)DBCore.ReadNullHelyettUresStr(dr["alanyiadomentes"]) == "Y" : false;
            visszateres.AFAtipus = EnumHelper<AdoalanyAFATipus>.ParseEnum((string)dr["adoalanyafatipus"]);
            visszateres.CimlistabanSzerepel = (string)dr["cimlistaban"] == "Y";
            
            // If the column is missing, NULL or not boolean, the lookup or cast throws and the
            // value defaults to true.
            try
            {
                visszateres.SzallitasicimMegjelenhet =(bool)dr["szallitasicimmegjelenhet"];
            }
            catch
            {
                visszateres.SzallitasicimMegjelenhet = true;
            }
           
            int visszateresAzonosito;
            // Joined queries carry the partner id as pazon and may carry p-prefixed phone and note
            // columns; these take precedence over the plain columns when present.
            if (pazon)
            {
                visszateresAzonosito = (int)dr["pazon"];
                visszateres.Telefon = (dr.HasField("ptelefon")) ? (string)DBCore.ReadNullHelyettUresStr(dr["ptelefon"]) : (string)DBCore.ReadNullHelyettUresStr(dr["telefon"]);                
                visszateres.Megjegyzes = (dr.HasField("pmegjegyzes")) ? (string)DBCore.ReadNullHelyettUresStr(dr["pmegjegyzes"]) : (string)DBCore.ReadNullHelyettUresStr(dr["megjegyzes"]);
            }
            else
            {
                visszateresAzonosito = (int)dr["azon"];
                visszateres.Telefon = (string)DBCore.ReadNullHelyettUresStr(dr["telefon"]);
                visszateres.Megjegyzes = (string)DBCore.ReadNullHelyettUresStr(dr["megjegyzes"]);

            }

            // A web-shop row's id is stored only in WebaruhazAzon, and Azonosito keeps its
            // default, because the row does not come from the partnerek table.
            if (webaruhazPartner)
            {
                ((WebaruhazPartner)visszateres).WebaruhazAzon = visszateresAzonosito;
            }
            else
            {
                visszateres.Azonosito = visszateresAzonosito;
            }
            

            visszateres.Partnerazonosito = (string)DBCore.ReadNull(dr["partnerazonosito"]);
            visszateres.Kapcsolattarto = (string)dr["kapcsolattarto"];
            visszateres.Orszag = (string)dr["orszag"];
            // Prefers the joined pemail column when it exists; a NULL value stays null rather than
            // becoming an empty string.
            visszateres.Email = (string)DBCore.ReadNull((dr.HasField("pemail")) ? dr["pemail"] : dr["email"]);
            visszateres.Weboldal = (string)DBCore.ReadNullHelyettUresStr(dr["weboldal"]);
            visszateres.InternetesFelhasznalonev = (string)DBCore.ReadNullHelyettUresStr(dr["internetesfelhasznalonev"]);
            visszateres.InternetesJelszo = (string)DBCore.ReadNullHelyettUresStr(dr["internetesjelszo"]);
            visszateres.Adoszam = (string)DBCore.ReadNull(dr["adoszam"]);
            // The contact list always starts empty; only the contact on this row, if any, is added
            // below.
            visszateres.Kapcsolattartok = new SortedList<int, Kapcsolattarto>();
            visszateres.Megye = (string)DBCore.ReadNullHelyettUresStr(dr["megye"]);
            visszateres.Mobil = (string)DBCore.ReadNullHelyettUresStr(dr["mobil"]);
            visszateres.Fax = (string)DBCore.ReadNullHelyettUresStr(dr["fax"]);
            visszateres.SzallitasicimCegnev = (string)DBCore.ReadNullHelyettUresStr(dr["szallitasicim_cegnev"]);
            visszateres.SzallitasicimIrszam = (string)DBCore.ReadNullHelyettUresStr(dr["szallitasicim_irszam"]);
            visszateres.SzallitasicimNev = (string)DBCore.ReadNullHelyettUresStr(dr["szallitasicim_nev"]);
            visszateres.SzallitasicimUtca = (string)DBCore.ReadNullHelyettUresStr(dr["szallitasicim_utcahazszam"]);
            visszateres.SzallitasicimVaros = (string)DBCore.ReadNullHelyettUresStr(dr["szallitasicim_varos"]);
            visszateres.LevelezesicimCegnev = (string)DBCore.ReadNullHelyettUresStr(dr["levelezesicim_cegnev"]);
            visszateres.LevelezesicimIrszam = (string)DBCore.ReadNullHelyettUresStr(dr["levelezesicim_irszam"]);
            visszateres.LevelezesicimNev = (string)DBCore.ReadNullHelyettUresStr(dr["levelezesicim_nev"]);
            visszateres.LevelezesicimUtca = (string)DBCore.ReadNullHelyettUresStr(dr["levelezesicim_utcahazszam"]);
            visszateres.Bankszamlaszam = (string)DBCore.ReadNullHelyettUresStr(dr["bankszamlaszam"]);
            visszateres.LevelezesicimVaros = (string)DBCore.ReadNullHelyettUresStr(dr["levelezesicim_varos"]);
            visszateres.KeszpenzesKedvezmenyKategoria = (double)DBCore.ReadNullHelyettUresStr(dr["keszpenzeskedvezmeny"]);
            visszateres.AtutalasiNapszam = (int)DBCore.ReadNull(dr["atutalasinapszam"]);

            // The two date fields are set only when the column is not NULL, so partners that were
            // never modified or invoiced keep the property default.
            if (DBCore.ReadNull(dr["utolsomodositas"]) != null)
                visszateres.UtolsoModositas = (DateTime)DBCore.ReadNull(dr["utolsomodositas"]);
                

            if (DBCore.ReadNull(dr["utolsoszamlairas"]) != null)
                visszateres.UtolsoSzamlairas = (DateTime)DBCore.ReadNull(dr["utolsoszamlairas"]);

            // Without contact data, the plain Kapcsolattarto text is cleared. With it, one contact
            // is built from the kazon, knev and k-prefixed columns, but only when knev is not
            // NULL, so a row contributes at most one contact.
            if (!kapcsolattartoval)
                visszateres.Kapcsolattarto = null;
            else
                if (DBCore.ReadNull(dr["knev"]) != null)
                {
                    Kapcsolattarto kapcs = new Kapcsolattarto((int)dr["kazon"], (string)dr["knev"], (string)DBCore.ReadNullHelyettUresStr(dr["ktelefonszam"]), (string)DBCore.ReadNullHelyettUresStr(dr["kemail"]), visszateres, (string)DBCore.ReadNullHelyettUresStr(dr["beosztas"]), (string)DBCore.ReadNullHelyettUresStr(dr["egyeb"]));
                    visszateres.KapcsolattartoHozzaadasa(kapcs);
                }

            return visszateres;
        }

        /// <summary>
        /// Builds the WHERE body from the filter. Each fragment starts with " AND ", and the
        /// leading one is cut off at the end. Pieces are joined in this order: exact name and
        /// column values, price categories, flags and subqueries, then group membership.
        /// </summary>
        private static string BuildWhereStrForGetPartnerek(PartnerSzuro szuro)
        {
            string arkategoriaWhere = string.Empty;
            string egyebWhere = string.Empty;
            string tovabbi = string.Empty;
            string partnercsoportWhere = string.Empty;

            // Arkategoria is a bool array indexed by category number. For example, {false, true,
            // true} gives " OR arkategoria = 1  OR arkategoria = 2 ". Substring(3) drops the first
            // " OR", and the result is wrapped as " AND ( ... )".
            if (szuro.Arkategoria != null)
            {
                string arkategoria = string.Empty;
                for (int i = 0; i < szuro.Arkategoria.Length; i++)
                    arkategoria += ((szuro.Arkategoria[i]) ? string.Format(" OR arkategoria = {0} ", i) : string.Empty);

                // One term is already 20 characters long, so this check only skips the case where
                // no category is selected.
                if (arkategoria.Length > 10)
                    arkategoriaWhere += " AND ( " + arkategoria.Substring(3) + " )";
            }
            // PartnernevIs is an exact, case-sensitive name match, unlike the lowercased
            // PartnernevLike value below.
            if (!string.IsNullOrEmpty(szuro.PartnernevIs))tovabbi += " AND partnerek.nev = E'" + SqlSzovegEscape(szuro.PartnernevIs) + "' ";
            if (szuro.Bizomanyi)
                egyebWhere += " AND ( bizomanyi = 'Y' ) ";

            if (szuro.CimlistabanSzerepel)
                egyebWhere += " AND ( cimlistaban = 'Y' ) ";

            if (szuro.Gyarto)
                egyebWhere += " AND ( gyarto = 'Y' ) ";

            if (szuro.AtutalassalFizethet)
                egyebWhere += " AND ( atutalassal = 'Y' ) ";

            if (szuro.Akciosarakrajogosult)
                egyebWhere += " AND ( akciosarakrajogosult = 'Y' ) ";

            // The phone text matches as a substring in any of the telefon, fax or mobil columns.
            if (!string.IsNullOrEmpty(szuro.Telefon))
            {
                egyebWhere += " AND ( telefon LIKE E'%" + SqlSzovegEscape(szuro.Telefon) + "%' ";
                egyebWhere += " OR fax LIKE E'%" + SqlSzovegEscape(szuro.Telefon) + "%' ";
                egyebWhere += " OR mobil LIKE E'%" + SqlSzovegEscape(szuro.Telefon) + "%') ";
            }

            // Keeps only partners that have at least one row in partnertermekkedvezmeny.
            if (szuro.EgyeniKedvezmennyelRendelkezik)
                egyebWhere += " AND (( SELECT count(*) FROM partnertermekkedvezmeny WHERE partnerazon = partnerek.azon) > 0 )";

            // Case-insensitive substring match on the names of the partner's contact persons.
            if (!string.IsNullOrEmpty(szuro.Kapcsolattarto))
                egyebWhere += " AND (( SELECT count(*) FROM partnerekhezkapcsolattartok WHERE partnerazon = partnerek.azon AND lower(nev) LIKE lower(E'%" + SqlSzovegEscape(szuro.Kapcsolattarto) + "%')) > 0 )";

            Ertekek ertekek = new Ertekek();
            ertekek.Add("email", szuro.Email);
            ertekek.Add("partnerazonosito", szuro.Partnerazonosito);
            ertekek.Add("iranyitoszam", szuro.Irszam);
            ertekek.Add("megjegyzes", szuro.Megjegyzes);
            ertekek.Add("adoszam", szuro.Adoszam);
            ertekek.Add("viszontelado", szuro.Viszontelado);
            // The name pattern is lowercased before it is handed to DBCore.BuildWhereString
            // together with the other column values.
            if(szuro.PartnernevLike != null)
                ertekek.Add("partnerek.nev", szuro.PartnernevLike.ToLower());
            ertekek.Add("utca", szuro.Utca);
            ertekek.Add("varos", szuro.Varos);

            tovabbi += DBCore.BuildWhereString(ertekek, false);

            partnercsoportWhere = BuildWhereStringPartnerCsoportok(szuro);
            string where = tovabbi + arkategoriaWhere + egyebWhere + partnercsoportWhere;
            // Substring(4) removes " AND" and leaves the leading space. When no condition was
            // produced, the empty string is returned.
            if (where.StartsWith(" AND "))
                return where.Substring(4);
            return where;
        }

        /// <summary>
        /// Restricts the result to members of any of the selected groups. For groups 4 and 7 the
        /// inner condition is "partnercsoportazon = 4 OR partnercsoportazon = 7". A null or empty
        /// group list adds no condition.
        /// </summary>
        private static string BuildWhereStringPartnerCsoportok(PartnerSzuro szuro)
        {
            string where = string.Empty;
            if (szuro.Csoportok == null || szuro.Csoportok.Count < 1) return where;
            foreach (PartnerCsoport aktPartnerCsoport in szuro.Csoportok)
                where = where + " OR partnercsoportazon = " + aktPartnerCsoport.Azonosito.ToString();

            if (where.Length > 3) where = where.Substring(3);

            return " AND partnerek.azon in ( SELECT partnercsoporttagok.partnerazon FROM partnercsoporttagok WHERE ( " + where + ") )";
        }

        /// <summary>
        /// Returns the partner with this id, or null when there is no such row; only a failing
        /// query raises the wrapped exception.
        /// </summary>
        internal static Partner getPartnerByAzonosito(int azon)
        {

            Partner visszateres = null;

            try
            {
                using (var dr = DBCore.ExecuteSelect("partnerek", " partnerek.azon = " + azon.ToString(), false))
                    if(dr.Read())
                    {
                        visszateres = fillPartnerData(dr, false, false, false);
                    }
                return visszateres;

            }
            catch (Exception ex)
            {
                throw DBCore.DBEx("A keresett partner nem található az adatbázisban", ex);
            }
        }

        /// <summary>
        /// Resolves a partner by its exact name. Both zero and several matches throw ArtException,
        /// so callers get either exactly one partner or an exception.
        /// </summary>
        internal static Partner getPartnerByName(string nev)
        {
            var szuro = new PartnerSzuro();
            szuro.PartnernevIs = nev;
            var list = szuro.getPartnerek();
            if (list.Count < 1)
                throw new ArtException("Nincs ilyen partner!");
            if(list.Count > 1)
                throw new ArtException("Több partner is létezik ilyen néven!");

            return list[0];
        }

        /// <summary>
        /// Loose search for similar partners. In the name, each space becomes a wildcard, so "kis
        /// bt" becomes %kis%bt%, matching names that contain "kis" followed later by "bt",
        /// case-insensitively through ILIKE. Hyphens in the tax number and spaces in the e-mail
        /// become wildcards the same way. adoszam and email must not be null, because Replace is
        /// called on them before the try.
        /// </summary>
        internal static List<Partner> getPartnerekbySzotoredek(string nev, string adoszam = "", string email = "")
        {

            List<Partner> visszateres = new List<Partner>();
            nev = "%" + nev + "%";
            nev = nev.Replace(' ', '%');
            // Empty tax number or e-mail becomes "%%", which matches any value; NULL is read as empty.
            adoszam = "%" + adoszam.Replace('-', '%') + "%";
            email = "%" + email.Replace(" ", "%") + "%";

            try
            {
                using (var dr = DBCore.ExecuteSelect("*", "partnerek", " nev iLIKE E'"+SqlSzovegEscape(nev)+"' AND COALESCE(adoszam, '') iLIKE E'"+SqlSzovegEscape(adoszam)+"' AND COALESCE(email, '') iLIKE E'"+SqlSzovegEscape(email)+"'", 10, "nev ASC"))
                    while (dr.Read())
                    {
                        Partner aktPartner = new Partner();
                        aktPartner = fillPartnerData(dr, false, false, false);
                        visszateres.Add(aktPartner);
                    }
                
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of being thrown, and the partners collected
                // so far, possibly none, are returned.
                MainWindow.HibaUzenet("Hasonló partnerek szűrése nem sikerült: \n" + ex.Message);
            }

            return visszateres;
        }

        /// <summary>
        /// Rejects incomplete partners before touching the database. The row is then updated from
        /// ErtekekFromPartnerData, and the modification time is written by a second update; if the
        /// first update fails, the timestamp is not changed.
        /// </summary>
        internal static void modifyPartner(Partner partner)
        {
            if (!partner.IsValid())
                throw new ArtException("A partner nem regisztrálható, mert nem lett minden kötelező adata kitöltve");

            try
            {
                Ertekek ertekek = ErtekekFromPartnerData(partner, partner.Azonosito);
                DBCore.ExecuteUpdate("partnerek", ertekek, partner.Azonosito);
                DBCore.ExecuteUpdate("partnerek", new Ertekek("utolsomodositas", DateTime.Now), partner.Azonosito);
            }
            catch (Exception ex)
            {
                throw DBCore.DBEx("Hiba a partner módosítása során", ex);
            }
        }

        internal static void deletePartner(int azonosito)
        {
            try
            {
                DBCore.ExecuteDelete("partnerek", azonosito);
            }
            catch (Exception ex)
            {
                // The inner message is appended to the text and is also kept as the inner
                // exception.
                throw DBCore.DBEx("A partner törlése nem sikerült" + ex.Message, ex);
            }
        }
        #endregion
        #region kapcsolattarto fuggvenyei

        /// <summary>
        /// Takes the new id from the sequence before inserting and stores it on the passed object,
        /// which is returned. Kapcsolattarto.Partner must be set, since its Azonosito fills
        /// partnerazon and selects the partner row whose modification time is stamped.
        /// </summary>
        internal static Kapcsolattarto addKapcsolattarto(Kapcsolattarto kapcsolattarto)
        {

            try
            {
                int ujAzon = DBCore.Scalar("SELECT nextval('partnerhezkapcsolattartok_azon_seq')");
                kapcsolattarto.Azon = ujAzon;
                Ertekek ertekek = new Ertekek();
                ertekek.Add("azon", ujAzon);
                ertekek.Add("nev", kapcsolattarto.Nev);
                ertekek.Add("telefonszam", kapcsolattarto.Telefonszam);
                ertekek.Add("email", kapcsolattarto.Emailcim);
                ertekek.Add("partnerazon", kapcsolattarto.Partner.Azonosito);
                ertekek.Add("beosztas", kapcsolattarto.Beosztas);
                ertekek.Add("egyeb", kapcsolattarto.Egyeb);

                DBCore.ExecuteInsert("partnerekhezkapcsolattartok", ertekek);

                DBCore.ExecuteUpdate("partnerek", new Ertekek("utolsomodositas", DateTime.Now), kapcsolattarto.Partner.Azonosito);

                return kapcsolattarto;
            }
            catch (Exception ex)
            {
                throw new DatabaseException("A kapcsolattartó mentése nem sikerült!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Rewrites all contact columns, including partnerazon, so the contact can be moved to
        /// another partner. The timestamp is stamped on the partner the contact points to now.
        /// </summary>
        internal static void modifyKapcsolattarto(Kapcsolattarto kapcsolattarto)
        {
            try
            {
                Ertekek ertekek = new Ertekek();
                ertekek.Add("nev", kapcsolattarto.Nev);
                ertekek.Add("telefonszam", kapcsolattarto.Telefonszam);
                ertekek.Add("email", kapcsolattarto.Emailcim);
                ertekek.Add("partnerazon", kapcsolattarto.Partner.Azonosito);
                ertekek.Add("beosztas", kapcsolattarto.Beosztas);
                ertekek.Add("egyeb", kapcsolattarto.Egyeb);

                DBCore.ExecuteUpdate("partnerekhezkapcsolattartok", ertekek, kapcsolattarto.Azon);
                DBCore.ExecuteUpdate("partnerek", new Ertekek("utolsomodositas", DateTime.Now), kapcsolattarto.Partner.Azonosito);
            }
            catch (Exception ex)
            {
                throw new DatabaseException("A kapcsolattartó mentése nem sikerült!\n" + ex.Message);
            }
        }

        internal static void deleteKapcsolattarto(Kapcsolattarto kapcsolattarto)
        {
            try
            {
                DBCore.ExecuteDelete("partnerekhezkapcsolattartok", kapcsolattarto.Azon);
                DBCore.ExecuteUpdate("partnerek", new Ertekek("utolsomodositas", DateTime.Now), kapcsolattarto.Partner.Azonosito);
            }
            catch (Exception ex)
            {
                throw new DatabaseException("A kapcsolattartó törlése nem sikerült!\n" + ex.Message);
            }
        }

        internal static SortedList<int, Kapcsolattarto> getKapcsolattartok()
        {
            return getKapcsolattartok(null);
        }

        /// <summary>
        /// A null partner returns every contact; in that case each row loads its partner separately
        /// through getPartnerByAzonosito. With a partner given, all contacts share that same
        /// instance. The list is keyed by contact id.
        /// </summary>
        internal static SortedList<int, Kapcsolattarto> getKapcsolattartok(Partner partner)
        {
            SortedList<int, Kapcsolattarto> visszateres = new SortedList<int, Kapcsolattarto>();

            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("partnerekhezkapcsolattartok", partner == null ? string.Empty : "partnerazon=" + partner.Azonosito.ToString(), true))
            {
                while (dr.Read())
                {
                    Kapcsolattarto aktKapcsolattarto = new Kapcsolattarto((int)dr["azon"], (string)dr["nev"], (string)DBCore.ReadNullHelyettUresStr(dr["telefonszam"]), (string)DBCore.ReadNullHelyettUresStr(dr["email"]), (partner == null) ? getPartnerByAzonosito((int)dr["partnerazon"]) : partner, (string)DBCore.ReadNullHelyettUresStr(dr["beosztas"]), (string)DBCore.ReadNullHelyettUresStr(dr["egyeb"]));
                    visszateres.Add(aktKapcsolattarto.Azon, aktKapcsolattarto);
                }
            }
            return visszateres;
        }

        /// <summary>
        /// Returns the city of the first row with this exact postcode, or an empty string when
        /// there is none. Failures are rethrown as a plain Exception that carries only the message
        /// text.
        /// </summary>
        internal static string getVarosFromIranyitoszamok(string iranyitoszam)
        {
            try
            {
                string where = "iranyitoszam=E'" + SqlSzovegEscape(iranyitoszam) + "'";
                using (var dr = DBCore.ExecuteSelect("*", "iranyitoszamok", where, false, false))
                {
                    if (dr.Read())
                        return (string)dr["varos"];
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw new Exception("Az irányítószám lekérésékor hiba keletkezett!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Reverse lookup of the postcode by exact city name; ToString makes the result independent
        /// of the column type. When several postcodes share a city, only the first row read is
        /// returned.
        /// </summary>
        internal static string getIrszamFromVarosok(string varos)
        {
            try
            {
                string where = "varos=E'" + SqlSzovegEscape(varos) + "'";
                using (var dr = DBCore.ExecuteSelect("*", "iranyitoszamok", where, false, false))
                {
                    if (dr.Read())
                        return dr["iranyitoszam"].ToString();                        
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw new Exception("A városok lekérésékor hiba keletkezett!\n" + ex.Message);
            }
        }
        #endregion

        #region Alap Adattar adatlapjai
        /// <summary>
        /// Creates a register and its two sequence-number rows (befizetes true and false) in one
        /// transaction and returns the new id. The cache is invalidated only after the commit. On
        /// any failure the transaction is rolled back, and the original exception is replaced by a
        /// generic DatabaseException.
        /// </summary>
        internal static int addPenztar(Penztar aktPenztar)
        {
            NpgsqlTransaction tr = null;
            try
            {
                tr = ConnectionHandler.getConnection().BeginTransaction();

                int ujAzon = DBCore.Scalar("SELECT nextval('penztar_azon_seq')");                    

                Ertekek erPenztar = new Ertekek();
                erPenztar.Add("azon", ujAzon);
                erPenztar.Add("nev", aktPenztar.Nev);
                erPenztar.Add("penznemazon", aktPenztar.Penznem.Azonosito);

                DBCore.ExecuteInsert("penztarak", erPenztar);

                //az uj penztarhoz sorszamok beszurasa

                Ertekek erPTFSzam = new Ertekek();
                erPTFSzam.Add("penztarazon", ujAzon);
                erPTFSzam.Add("befizetes", true);
                DBCore.ExecuteInsert("penztarsorszamok", erPTFSzam);

                Ertekek erPTKSzam = new Ertekek();
                erPTKSzam.Add("penztarazon", ujAzon);
                erPTKSzam.Add("befizetes", false);
                DBCore.ExecuteInsert("penztarsorszamok", erPTKSzam);

                tr.Commit();
                cache.Invalidate(CachedTables.penztarak);
                return ujAzon;
            }
            catch
            {
                if(tr != null) tr.Rollback();
                throw new DatabaseException("A pénztár mentése nem sikerült!");
            }
        }

        /// <summary>
        /// Updates name and currency by id without a transaction, then invalidates the cached
        /// register list.
        /// </summary>
        internal static void savePenztar(Penztar aktPenztar)
        {
            Ertekek keresesMez = new Ertekek();
            keresesMez.Add("nev", aktPenztar.Nev);
            keresesMez.Add("penznemazon", aktPenztar.Penznem.Azonosito);
            DBCore.ExecuteUpdate("penztarak", keresesMez, new Ertekek("azon", aktPenztar.Azonosito));

            cache.Invalidate(CachedTables.penztarak);
        }

        internal static List<Penztar> GetPenztarak()
        {
            return cache.getPenztarak();
        }

        /// <summary>
        /// Megnezi hogy van e a felhasznalonak rendelve egy pensznemhez penztar es ha igen a penztarat adja vissza
        /// </summary>
        internal static Penztar GetPenztarak(Felhasznalo felhasznalo, Penznem penznem)
        {
            // Finds the register assigned to the user for this currency. Both a missing mapping
            // row and a row with a NULL penztarazon throw the same DatabaseException.
            cache.getPenztarak();

            string where = string.Empty;
            where += "penznemazon=" + penznem.Azonosito.ToString();
            where += " and felhasznaloazon=" + felhasznalo.Azonosito.ToString();

            using (var dr = DBCore.ExecuteSelect("*", "felhasznalopenznemhezpenztar", where, true, false))
            {
                if (dr.Read())
                {
                    if (DBCore.ReadNull(dr["penztarazon"]) == null)
                        throw new DatabaseException("Az eladást nem tudtuk rögzíteni semmelyik pénztárhoz, mert a felhasználóhoz nincs pénztár rendelve, amennyiben szükséges rögzítse kézzel ezt a tételt!");
                    
                    return getPenztarByAzon((int)dr["penztarazon"]);                        
                }
                else
                    throw new DatabaseException("Az eladást nem tudtuk rögzíteni semmelyik pénztárhoz, mert a felhasználóhoz nincs pénztár rendelve, amennyiben szükséges rögzítse kézzel ezt a tételt!");
            }
        }

        /// <summary>
        /// ptazon selects the id column for joined rows. The currency is resolved per row through
        /// GetPenznemByAzon.
        /// </summary>
        private static Penztar fillPenztarData(NpgsqlDataReader dr, bool ptazon)
        {
            return new Penztar(ptazon ? (int)dr["ptazon"] : (int)dr["azon"], (string)dr["nev"], GetPenznemByAzon((int)dr["penznemazon"]), (double)dr["aktualisosszeg"]);
        }

        internal static void deletePenztar(Penztar penztar)
        {
            DBCore.ExecuteDelete("penztarak", new Ertekek("azon", penztar.Azonosito));
            cache.Invalidate(CachedTables.penztarak);            
        }

        /// <summary>
        /// Stores the user's currency-to-register choices in one transaction. An entry whose value
        /// is nullPenztar, compared with ==, is saved as a NULL penztarazon. Existing pairs are
        /// updated and new ones inserted, according to the mapping that
        /// getFelhasznaloPenznemhezPenztar returns.
        /// </summary>
        internal static void saveFelhasznaloPenznemhezPenztar(Felhasznalo felhasznalo, Dictionary<Penznem, Penztar> saveing, Penztar nullPenztar)
        {
            NpgsqlTransaction tr = null;
            try
            {
                tr = ConnectionHandler.getConnection().BeginTransaction();

                foreach (KeyValuePair<Penznem, Penztar> aktPenztar in saveing)
                {
                    Ertekek ujAzon = new Ertekek();
                    ujAzon.Add("felhasznaloazon", felhasznalo.Azonosito);
                    ujAzon.Add("penznemazon", aktPenztar.Key.Azonosito);

                    Ertekek adatok = new Ertekek();

                    if (aktPenztar.Value == nullPenztar)
                        adatok.Add("penztarazon", null);
                    else
                        adatok.Add("penztarazon", aktPenztar.Value.Azonosito);
                    if (getFelhasznaloPenznemhezPenztar().ContainsKey(felhasznalo) && getFelhasznaloPenznemhezPenztar()[felhasznalo].ContainsKey(aktPenztar.Key))
                        DBCore.ExecuteUpdate("felhasznalopenznemhezpenztar", adatok, ujAzon, true);
                    else
                    {
                        // The key columns are added to the values only for an insert; an update
                        // uses them as the match condition in ujAzon instead.
                        adatok.Add("felhasznaloazon", felhasznalo.Azonosito);
                        adatok.Add("penznemazon", aktPenztar.Key.Azonosito);

                        DBCore.ExecuteInsert("felhasznalopenznemhezpenztar", adatok);
                    }

                }

                tr.Commit();
                

            }
            catch (Exception ex)
            {
                // The whole batch is rolled back, so none of the entries stay saved when one of
                // them fails.
                tr.Rollback();
                throw new DatabaseException("Nem sikerült a felhasználókhoz tartozó pénznemekhez a raktárak mentése!\n" + ex.Message);
            }
        }
        #endregion

        #region penztaribizonylat mentés
        /// <summary>
        /// Overload chain: belsohivas and sorszammal default to false, and the final overload's out
        /// sequence number is discarded.
        /// </summary>
        internal static int savePenztaribizonylat(Penztarbizonylat bizonylat)
        {
            return savePenztaribizonylat(bizonylat, false);
        }

        internal static int savePenztaribizonylat(Penztarbizonylat bizonylat, bool belsohivas)
        {
            return savePenztaribizonylat(bizonylat, belsohivas, false);
        }

        internal static int savePenztaribizonylat(Penztarbizonylat bizonylat, bool belsohivas, bool sorszammal)
        {
            int blssorszam;
            return savePenztaribizonylat(bizonylat, belsohivas, sorszammal, out blssorszam);
        }

        #endregion

    }




}
