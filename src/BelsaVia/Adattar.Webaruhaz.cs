/*
 * Reads and updates webshop orders, their lines and their partners in the webaruhaz schema through
 * DBCore, and also creates test orders. The order list is built by concatenating a WHERE fragment
 * from the flags and the search text. An optional subquery marks whether each order can be served
 * from stock that earlier open orders have not already claimed. The line-level reads give a
 * per-warehouse stock view or SzamlaTetel objects for invoicing. The write methods change status,
 * info, warehouse, invoice link, shipping properties and package code, and can merge orders. The
 * partner-swap methods share one transaction on the connection from ConnectionHandler by calling
 * WebaruhazPartnertLecserelBelsaViara with belsohivas set to true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia
{
    partial class Adattar
    {

        /// <summary>
        /// Returns the filtered order list as a DataTable, newest first. Each flag appends an AND
        /// term to kiegeszitettSzuroFeltel, which is later placed after " true ". With all defaults
        /// the fragment is " AND statusz &lt;&gt; 'torolve'  AND statusz &lt;&gt; 'szamlazva' AND
        /// statusz&lt;&gt;'torolve' ", so only orders that are neither deleted nor invoiced are
        /// listed. With csakszamlazottat set, the fragment requires statusz = 'szamlazva' and
        /// excludes deleted orders.
        /// </summary>
        internal static System.Data.DataTable GetWebaruhazRendelesek(string szovegSzuro, int raktarAzonosito, bool toroltetis = false, bool csaktoroltet = false, bool csakszamlazottat = false, bool keszlettel = true)
        {            
            System.Data.DataTable dt = new System.Data.DataTable();
            var ds = new System.Data.DataSet();
            string kiegeszitettSzuroFeltel = "";
            try
            {
                // A value of zero or less adds no warehouse term, so orders from every warehouse
                // are listed.
                if (raktarAzonosito > 0)
                {
                    kiegeszitettSzuroFeltel += " AND raktarazon= '" + raktarAzonosito + "' ";
                }
                if (csaktoroltet)
                {
                    kiegeszitettSzuroFeltel += " AND statusz = 'torolve' ";
                }

                if (!toroltetis)
                {
                    kiegeszitettSzuroFeltel += " AND statusz <> 'torolve' ";
                }
                if (!csaktoroltet)
                {
                    if (csakszamlazottat)
                    {
                        kiegeszitettSzuroFeltel += " AND statusz = 'szamlazva' ";
                    }
                    else
                    {
                        kiegeszitettSzuroFeltel += " AND statusz <> 'szamlazva' AND statusz<>'torolve' ";
                    }
                }
                // An empty filter, or one equal to the literal "Gyorskereső", adds no text
                // condition. A null filter passes both tests and then fails at Replace. That
                // failure surfaces as the wrapped exception from the catch block.
                if (szovegSzuro != "" && szovegSzuro != "Gyorskereső")
                {
                    int sorszam = 0;
                    // " false " is the neutral start of the OR chain below. When the text is not a
                    // positive whole number, only the name, note and product matches can select a
                    // row.
                    string sorszamFeltel = " false "; //Jó lesz false ez is itt
                    // Only text that parses entirely as an int counts as an order number. For
                    // example, "1234" gives "rendelesek.azon = 1234", while "12 ab", "0" or "-5"
                    // leave sorszam at 0 or below and keep the false term.
                    int.TryParse(szovegSzuro, out sorszam);
                    if (sorszam > 0)
                    {
                        sorszamFeltel = "rendelesek.azon = " + sorszam;
                    }
                    
                    // Single quotes are doubled so the text stays inside the SQL literal. Spaces
                    // become % wildcards, so "kek toll" also matches "kek golyos toll". The
                    // barcode test has no leading %, so it only matches barcodes that start with
                    // the text.
                    szovegSzuro = szovegSzuro.Replace("'", "''").Replace(' ', '%');
                    // When a text filter is present, the combined status and warehouse conditions
                    // are grouped with the order-number, partner-name, note and product matches,
                    // so every match still has to meet the status and warehouse conditions.
                    kiegeszitettSzuroFeltel = " AND ( true " + kiegeszitettSzuroFeltel + " AND (" + sorszamFeltel + " OR p1.nev ILIKE '%" + szovegSzuro +
                    "%' OR  webaruhaz.rendelesek.info ILIKE '%" + szovegSzuro + "%' OR webaruhaz.rendelesek.azon IN " +
                        "( SELECT webaruhaz.rendelesek.azon FROM webaruhaz.rendelesek LEFT JOIN webaruhaz.rendelestetelek ON webaruhaz.rendelestetelek.rendelesazon=webaruhaz.rendelesek.azon "
                        + "INNER JOIN termekek ON termekek.azon=webaruhaz.rendelestetelek.termekazon AND (termekek.cikkszam ILIKE '%" + szovegSzuro + "%' OR termekek.megnevezes ILIKE '%" + szovegSzuro + "%' OR termekek.gyarikod ILIKE '%" + szovegSzuro + "%' OR termekek.vonalkod ILIKE '" + szovegSzuro + "%') ) ) )";
                }


                // The keszleten column and the k2 join are both left out when only deleted or only
                // invoiced orders are requested, or when keszlettel is false. bruttoosszeg is left
                // out in the first two cases. In the k2 subquery, each line counts as in stock
                // when its warehouse stock minus the quantity of the same product on
                // lower-numbered orders is at least the line quantity. Those earlier orders must
                // be in the same warehouse, not deleted, without a szamlaazon and not handed to
                // the courier. Service products always count as in stock. BOOL_AND makes the order
                // true only if every line is. For example, with stock 5 and earlier orders holding
                // 3, a line of 2 passes and a line of 3 fails. Products with no positive stock row
                // get a NULL keszlet, so their comparison falls to ELSE false.
                using (var reader = DBCore.ExecuteSelect(
                    "rendelesek.azon as azonosito, \r\n                                                        raktarak.nev as raktar, \r\n                                                        " +
                    (csaktoroltet | csakszamlazottat || !keszlettel ? "" : "k2.keszleten as keszleten,") + "\r\n                                                        rendelesek.statusz," + @"
                                                        rendelesek.datum as kelt,
                                                        " + (csaktoroltet | csakszamlazottat ? "" : "osszeg as bruttoosszeg,") + @"
                                                        penznemek.nev as penznem,
                                                        fizetve as fizetve,
                                                        fizetesimod.nev as fizetesimod,
                                                        rendelesek.tulajdonsag0 as szallitasimod,
                                                        (CASE WHEN p1.arkategoria > 0 THEN p1.nev ||' (KAT'||p1.arkategoria||')' ELSE p1.nev END) as nev,
                                                        
                                                        
                                                        rendelesek.info ||' '||rendelesek.megjegyzes as Megjegyzés",
                    "webaruhaz.rendelesek LEFT JOIN ( (SELECT azon, nev, arkategoria FROM webaruhaz.partnerek) UNION ALL (SELECT azon, nev, arkategoria FROM webaruhaz.v_partnerek) ) as p1 ON p1.azon=webaruhaz.rendelesek.partnerazon\r\n" +
                    "LEFT JOIN raktarak ON raktarak.azon=rendelesek.raktarazon\r\n" +
                    "LEFT JOIN fizetesimod ON fizetesimod.azon=rendelesek.fizetesimodazon\r\n" +
                    "LEFT JOIN penznemek ON penznemek.azon=rendelesek.penznemazon\r\n" +
                    "LEFT JOIN ( SELECT SUM(webaruhaz.rendelestetelek.mennyiseg*webaruhaz.rendelestetelek.ar) as osszeg, rendelesazon FROM webaruhaz.rendelestetelek GROUP BY rendelesazon ) as brosszeg ON brosszeg.rendelesazon = rendelesek.azon\r\n" +
                     (csaktoroltet | csakszamlazottat || !keszlettel ? "" : @"LEFT JOIN ( 


    ---EZ KÉRDEZI LE A TERMÉKEK ELÉRHETŐSÉGÉT, PLUSZ HOZZÁFŰZI AZ ELŐZŐ, MÉG KI NEM SZÁMLÁZOTT TERMÉKEK HOZZÁFÉRHETŐSÉGÉT
    SELECT r5.azon ,
    --SUM( rendelestetelek.mennyiseg*rendelestetelek.ar) as osszeg,

	
    BOOL_AND( CASE WHEN keszlet-(SELECT coalesce(SUM(rtek.mennyiseg),0) FROM webaruhaz.rendelestetelek as rtek, webaruhaz.rendelesek as r2 WHERE rtek.rendelesazon=r2.azon AND r2.statusz <> 'torolve'  AND r2.szamlaazon IS NULL AND r2.statusz<>'futarnak_atadva' AND rtek.termekazon=webaruhaz.rendelestetelek.termekazon AND r2.azon<r5.azon AND r2.raktarazon=r5.raktarazon )>=rendelestetelek.mennyiseg  OR (/*keszlet IS NULL AND*/ termekek.szolgaltatas='Y' ) THEN true ELSE false END ) as keszleten
    
    					
    FROM  webaruhaz.rendelesek as r5
    LEFT JOIN webaruhaz.rendelestetelek ON webaruhaz.rendelestetelek.rendelesazon=r5.azon
    LEFT JOIN (SELECT * FROM transpkeszlet() WHERE keszlet > 0 ) as k1 ON k1.termekazon=rendelestetelek.termekazon AND k1.raktarazon=r5.raktarazon AND keszlet>0
    --LEFT JOIN (SELECT CONCAT(r,r5.raktarazon)::numeric as keszlet, termekazon FROM keszlet_bnx ) as k1 ON k1.termekazon=rendelestetelek.termekazon

    LEFT JOIN termekek ON webaruhaz.rendelestetelek.termekazon=termekek.azon
    WHERE  true  AND statusz <> 'torolve'  " + (csakszamlazottat ? "" : "AND statusz<>'szamlazva'") + @" AND statusz<>'futarnak_atadva' " + (raktarAzonosito > 0 ? " AND r5.raktarazon='" + raktarAzonosito + "'" : "") + @"
    GROUP BY r5.azon
    --ORDER BY datum DESC --Régi postgren nem megy, de szeirntem felesleges is
    --- ITTA VÉGE



) as k2 ON k2.azon=webaruhaz.rendelesek.azon"),
                    " true " + kiegeszitettSzuroFeltel, false, false, "datum DESC"))
                {
                    // The table is attached to a DataSet with constraints switched off before
                    // Load. Otherwise, constraints that Load infers from the reader schema could
                    // throw a ConstraintException on rows the joins duplicate or leave null.
                    ds.Tables.Add(dt);
                    ds.EnforceConstraints = false;
                    dt.Load(reader);
                }
                return dt;
            }
            catch (Exception ex)
            {
                // Every failure is rethrown as a plain Exception carrying only the original
                // message, so callers cannot catch Npgsql-specific exception types from here.
                throw new Exception("Webáruházból rendelések lekérése sikertelen!\n" + ex.Message);
            }
        }
        /// <summary>
        /// Returns one row per line of the given order. Each row has an availability flag, product
        /// data, price, quantity, and the stock in currentRaktar under that warehouse's name. It
        /// also has the quantity already claimed by lower-numbered orders in the same warehouse,
        /// plus one stock column per other warehouse. The stock values come from keszlet_bnx, whose
        /// columns are named "r" plus the warehouse id. Here the availability test excludes only
        /// deleted and invoiced earlier orders.
        /// </summary>
        internal static System.Data.DataTable GetRendelesTetelesen(int rendelesazon, int currentRaktar)
        {
            try
            {
                string raktarakSelectFeltel = "";
                string raktarakAsFeltel = "";
                string raktarnev = "Jelenlegi készlet";
                var raktarak = GetRaktarak(true);
                // The current warehouse supplies the stock column header and is skipped from the
                // extra columns, unless it is the only warehouse. For example, with warehouses 1
                // "A" and 2 "B" and current 2, the select list becomes r1, the alias list becomes
                // r1 as "A", and the stock column reads r2 under the header "B". If currentRaktar
                // matches no warehouse, the header stays "Jelenlegi készlet".
                foreach (var rakt in raktarak)
                {
                    if (rakt.Azonosito == currentRaktar)
                    {
                        raktarnev = rakt.Nev;
                        if (raktarak.Count > 1)
                            continue;
                    }
                    raktarakSelectFeltel += "r" + rakt.Azonosito + ",";
                    raktarakAsFeltel += "r" + rakt.Azonosito + " as \"" + rakt.Nev + "\",";
                }
                // Removes the trailing comma from each list. If GetRaktarak returns no warehouses,
                // Substring(0, -1) throws, and the outer catch wraps the error.
                raktarakSelectFeltel = raktarakSelectFeltel.Substring(0, raktarakSelectFeltel.Length - 1);
                raktarakAsFeltel = raktarakAsFeltel.Substring(0, raktarakAsFeltel.Length - 1);

                // As in the order list, the table sits in a DataSet with constraints off while the
                // reader loads, so inferred keys do not reject rows.
                System.Data.DataTable dt = new System.Data.DataTable();
                var ds = new System.Data.DataSet();
                using (var reader = DBCore.ExecuteSelect(
@"CASE WHEN keszlet-(SELECT coalesce(SUM(rtek.mennyiseg),0) FROM webaruhaz.rendelestetelek as rtek, webaruhaz.rendelesek as r2 WHERE rtek.rendelesazon=r2.azon AND r2.statusz <> 'torolve'  AND  r2.statusz<>'szamlazva' AND rtek.termekazon=webaruhaz.rendelestetelek.termekazon AND r2.azon<r5.azon AND r2.raktarazon=r5.raktarazon )>=rendelestetelek.mennyiseg OR (/*keszlet IS NULL AND*/ termekek.szolgaltatas='Y' ) THEN true ELSE false END as Készleten,

	termekek.cikkszam as Cikkszám,
	termekek.megnevezes as Megnevezés,
  rendelestetelek.ar as Darabár,
	rendelestetelek.mennyiseg as Mennyiség,
  CASE WHEN keszlet IS NULL THEN 0 ELSE keszlet END as """ + raktarnev + @""",
(SELECT coalesce(SUM(rtek.mennyiseg),0) FROM webaruhaz.rendelestetelek as rtek, webaruhaz.rendelesek as r2 WHERE rtek.rendelesazon=r2.azon AND r2.statusz <> 'torolve'  AND r2.statusz<>'szamlazva' AND rtek.termekazon=webaruhaz.rendelestetelek.termekazon AND r2.azon<r5.azon AND r2.raktarazon=r5.raktarazon ) as ""Beelőzött rendelés"",
" + raktarakAsFeltel + @"  
	   
	
	
	
	",
"webaruhaz.rendelesek AS r5\r\n\r\nLEFT JOIN raktarak ON raktarak.azon=r5.raktarazon\r\n\r\nLEFT JOIN webaruhaz.rendelestetelek ON webaruhaz.rendelestetelek.rendelesazon=r5.azon\r\nLEFT JOIN (SELECT r" + currentRaktar + "::numeric as keszlet, termekazon, " + raktarakSelectFeltel + " FROM keszlet_bnx ) as k1 ON k1.termekazon=rendelestetelek.termekazon\r\nLEFT JOIN termekek ON termekek.azon = rendelestetelek.termekazon",
" r5.azon= " + rendelesazon, true, false, "datum DESC"))
                {
                    ds.Tables.Add(dt);
                    ds.EnforceConstraints = false;
                    dt.Load(reader);
                }




                return dt;
            }
            catch (Exception ex)
            {
                throw new Exception("Webáruházból rendelések lekérése sikertelen!\n" + ex.Message);
            }
        }

        /// <summary>
        /// Visszaadja a rendeléshez tartozó számla azonosítóját
        /// </summary>
        /// <returns></returns>
        internal static int getRendelesSzamlaazon(int rendelesazon)
        {
            // Returns 0 when the order does not exist or its szamlaazon is NULL. The direct (int)
            // cast expects the column to come back as a 32-bit integer.
            using (var reader = DBCore.ExecuteSelect("szamlaazon", "webaruhaz.rendelesek", "azon=" + rendelesazon, false))
                if (reader.Read() && reader["szamlaazon"].GetType() != typeof(DBNull))
                    return (int)(reader["szamlaazon"]);
            return 0;
        }

        internal static int getSzamlazhatoRendelesek()
        {
            // Counts orders whose status is exactly 'szamlazhato'. No warehouse or date filter is
            // applied.
            return DBCore.Scalar(@"SELECT COUNT(*) FROM webaruhaz.rendelesek WHERE statusz='szamlazhato' ");
        }

        /// <summary>
        /// Collects the ids of all orders in status 'szamlazhato'. The query sets no ORDER BY, so
        /// the list order is whatever the database returns.
        /// </summary>
        internal static List<int> getSzamlazhatoRendelesekListaba()
        {
            List<int> rendelesazonok = new List<int>();
            using (var reader = DBCore.ExecuteSelect("azon", "webaruhaz.rendelesek", "statusz='szamlazhato'", false))
                while (reader.Read())
                {
                    rendelesazonok.Add((int)(reader["azon"]));
                }
            return rendelesazonok;
        }
        /// <summary>
        /// Turns the lines of one order into SzamlaTetel objects, using the joined product columns.
        /// A row that fails to convert is reported with MainWindow.HibaUzenet, and a null is still
        /// added. The returned list therefore has one entry per line, and callers must expect null
        /// entries.
        /// </summary>
        internal static List<SzamlaTetel> getRendelesSzamlatetelekkel(int rendelesazon)
        {
            var tetelLista = new List<SzamlaTetel>();
            // Each line reads its currency, unit, VAT rate and (the product) the product properties: they
            // are read first, as after one is added their cache is empty, and reading it inside the
            // open reader below fails (a command already in progress).
            GetPenznemek(); GetMennyisegiEgysegek(); GetAfaKulcsok(); getEgyeniTermektulajdonsagok();
            using (var reader = DBCore.ExecuteSelect(
                "*",
                "webaruhaz.rendelestetelek LEFT JOIN termekek ON termekek.azon=webaruhaz.rendelestetelek.termekazon",
                " rendelesazon= " + rendelesazon,
                true, true))
                while (reader.Read())
                {
                    SzamlaTetel sztetel = null;
                    try
                    {
                        Penznem penznem = Penznem.Forint;
                        try { penznem = GetPenznemByName(reader["penznem"].ToString()); }
                        catch { }
                        // The direct casts need the database types to match exactly: int for the
                        // ids and double for listaar, akciosar, mennyiseg and ar. A NULL or a
                        // different numeric type throws InvalidCastException, which only this
                        // row's catch handles.
                        Termek termek = new Termek(reader["cikkszam"].ToString(), reader["megnevezes"].ToString(),
                            reader["gyarikod"].ToString(), GetMennyisegiEgysegByAzon((int)reader["mennyisegiegysegazon"]))
                        {
                            Azonosito = (int)(reader["termekazon"]),
                            Szolgaltatas = reader["szolgaltatas"].ToString() == "Y",
                            Vonalkod = reader["vonalkod"].ToString(),
                            Listaar = new Ar((double)reader["listaar"]),
                            AkciosAr = (double)reader["akciosar"]
                        };
                        sztetel = new SzamlaTetel(
                           termek, (double)reader["mennyiseg"], Penznem.Forint)
                        {
                            Afa = GetAfaKulcsByAzon((int)reader["afabesorolasazon"]),
                        };
                        // The stored line price is applied as the gross unit price. This matches
                        // the order list, where bruttoosszeg is the sum of mennyiseg*ar.
                        sztetel.SetBruttoAr((double)(reader["ar"]));
                    }
                    catch (Exception e)
                    {
                        MainWindow.HibaUzenet("Hiba történt a rendeléstétel betöltése során: " + e.Message);
                    }
                    tetelLista.Add(sztetel);
                }
            return tetelLista;
        }

        /// <summary>
        /// Links an order to the document made from it. Orders flagged Hibas are rejected before
        /// any write. A Proforma only gets szamlaazon and keeps its current status, so
        /// ModifyRendelesStatuszProformanak can later find it through that link. Any other document
        /// type also sets status 'szamlazva', which drops the order from the default list.
        /// </summary>
        public static void WebaruhazRendelesLezarasa(WebaruhazRendeles rendeles, AbsztraktSzamla bizonylat)
        {
            int bizonylatAzon = bizonylat.Azonosito;
            if (rendeles.Hibas)
            {
                throw new Exception("Hibás rendelés nem zárható le!");
            }
            Ertekek ert = new Ertekek();
            ert.Add("szamlaazon", bizonylatAzon);
            if (!(bizonylat is Proforma))
            {
                ert.Add("statusz", "szamlazva");
            }
            // The new note goes in front of the existing info. It records the document type, its
            // full number, the current time and the user's full name, followed by the previous
            // text.
            ert.Add("info", bizonylat.Tipus.ToString() + " készült belőle (" + bizonylat.SorszamTeljes + "): " + DateTime.Now.ToString() + " " + MainWindow.CurrentApp.User.TeljesNev + Environment.NewLine + rendeles.Info); 

            DBCore.ExecuteUpdate("webaruhaz.rendelesek", ert, rendeles.Azon);
        }

        /// <summary>
        /// Merges orders into one. The list is reversed in place, so the caller's list comes back
        /// reversed. The first element after reversal, which was the last one passed, keeps its id.
        /// For example, [5, 7, 9] becomes [9, 7, 5]: the lines of 7 and 5 are moved to 9, then
        /// orders 7 and 5 are deleted. An empty list throws at First().
        /// </summary>
        internal static void WebaruhazRendelesekOsszevonasa(List<WebaruhazRendeles> lista)
        {
            lista.Reverse();
            WebaruhazRendeles regiRendeles = null;
            List<String> rendelesAzonok = new List<String>();
            foreach (var item in lista)
            {
                if (regiRendeles == null)
                {
                    regiRendeles = item; continue;
                }
                rendelesAzonok.Add(item.Azon.ToString());

            }
            // The lines are re-pointed before the source orders are deleted, so a delete that
            // cascades to lines or is blocked by them never sees the moved lines.
            DBCore.ExecuteUpdate("webaruhaz.rendelestetelek", "rendelesazon = '" + lista.First().Azon.ToString() + "' ", " rendelesazon IN (" + String.Join(",", rendelesAzonok.ToArray()) + ")");
            foreach (var item in rendelesAzonok)
            {
                DBCore.ExecuteDelete("webaruhaz.rendelesek", int.Parse(item));
            }
        }

        /// <summary>
        /// Sets only the status and info. The current order is loaded to get its existing info and
        /// status.
        /// </summary>
        internal static void ModifyRendelesStatusz(int rendelesAzon, string statusz)
        {
            WebaruhazRendeles wrendeles = getRendelesMindennel(rendelesAzon);
            string info = wrendeles.Info;
            //hozzáűrjuk a törlés infót hogy tudjuk hogy ki tÖrölte
            if (statusz == "torolve" && wrendeles.statusz != rendelesStatusz.torolve)
            {
                info += Environment.NewLine + "A rendelést " + MainWindow.CurrentApp.User.TeljesNev + " törölte. " + System.DateTime.Now.ToString();
            }
            Ertekek ert = new Ertekek();
            // A null status is stored as an empty string rather than NULL. The info is trimmed, so
            // a note added to an empty info does not start with a line break.
            ert.Add("statusz", statusz ?? "");
            ert.Add("info", info.Trim());
            DBCore.ExecuteUpdate("webaruhaz.rendelesek", ert, rendelesAzon);
        }

        internal static void ModifyRendelesStatuszProformanak(AbsztraktSzamla proforma, string statusz)
        {
            // Updates every order whose szamlaazon equals the proforma id, which can be more than
            // one row. It does not load or change their info.
            DBCore.ExecuteUpdate("webaruhaz.rendelesek", new Ertekek("statusz", statusz ?? ""), new Ertekek("szamlaazon", proforma.Azonosito));
        }

        /// <summary>
        /// Like ModifyRendelesStatusz, but it also sets the warehouse. The info column is replaced
        /// by the passed text, which only gets the deletion note appended, instead of keeping the
        /// stored info.
        /// </summary>
        internal static void ModifyRendeles(int rendelesAzon, string statusz, int raktar, string info)
        {
            WebaruhazRendeles wrendeles = getRendelesMindennel(rendelesAzon);
            //hozzáűrjuk a törlés infót hogy tudjuk hogy ki tÖrölte
            if (statusz == "torolve" && wrendeles.statusz != rendelesStatusz.torolve)
            {
                info += Environment.NewLine + "A rendelést " + MainWindow.CurrentApp.User.TeljesNev + " törölte. " + System.DateTime.Now.ToString();
            }
            Ertekek ert = new Ertekek();
            ert.Add("statusz", statusz ?? "");
            ert.Add("raktarazon", raktar);
            ert.Add("info", info.Trim());
            DBCore.ExecuteUpdate("webaruhaz.rendelesek", ert, rendelesAzon);
        }

        internal static void saveRendelesSzallitasiAdatok(Alaposztalyok.WebaruhazRendeles rendeles)
        {
            try
            {

                Ertekek ert = new Ertekek();
                // Each property is stored by its index in the list, as tulajdonsag0, tulajdonsag1
                // and so on. The list order therefore decides the column. tulajdonsag0 is the
                // value the order list shows as szallitasimod. A list longer than the available
                // columns makes the update fail, and the error is wrapped by DBCore.DBEx.
                for (int i = 0; i < rendeles.Tulajdonsagok.Count; i++)
                {
                    ert.Add("tulajdonsag" + i, rendeles.Tulajdonsagok[i].Ertek);
                }
                DBCore.ExecuteUpdate("webaruhaz.rendelesek", ert, new Ertekek("azon", rendeles.Azon));
            }
            catch (Exception e)
            {
                throw DBCore.DBEx("A rendelés szállítási adatainak mentése nem sikerült!", e);
            }
        }

        /// <summary>
        /// Registers the partner and re-points the order inside one transaction. An ArtException
        /// from partnertFelvesz is ignored and the swap still runs, while any other exception rolls
        /// back and is rethrown with a fixed prefix. Passing belsohivas true stops the inner method
        /// from opening or committing its own transaction.
        /// </summary>
        internal static void ChangeWebaruhazPartnerToBelsaViaPartner(WebaruhazRendeles rendeles, WebaruhazPartner webPartner, Partner belsaviaPartner)
        {
            NpgsqlTransaction tr = null;
            try
            {
                tr = ConnectionHandler.getConnection().BeginTransaction();

                try
                {
                    partnertFelvesz(belsaviaPartner);
                }
                catch (ArtException)
                {
                }
                WebaruhazPartnertLecserelBelsaViara(belsaviaPartner, rendeles, webPartner, true);

                tr.Commit();
            }
            catch (Exception e)
            {
                if (tr != null)
                {
                    tr.Rollback();
                }
                throw new Exception("A webáruház partner regisztrálása sikertelen!\n" + e.Message);
            }
        }

        /// <summary>
        /// Same transaction flow as ChangeWebaruhazPartnerToBelsaViaPartner, but the partner is
        /// updated with modifyPartner instead of being added. An ArtException from that update is
        /// again ignored.
        /// </summary>
        internal static void UpdatePartnerAndChangeWebaruhazPartner(WebaruhazRendeles rendeles, WebaruhazPartner webPartner, Partner belsaviaPartner)
        {
            NpgsqlTransaction tr = null;
            try
            {
                tr = ConnectionHandler.getConnection().BeginTransaction();

                try
                {
                    modifyPartner(belsaviaPartner);
                }
                catch (ArtException)
                {
                }
                WebaruhazPartnertLecserelBelsaViara(belsaviaPartner, rendeles, webPartner, true);

                tr.Commit();
            }
            catch (Exception e)
            {
                if (tr != null)
                {
                    tr.Rollback();
                }
                throw new Exception("A webáruház partner regisztrálása sikertelen!\n" + e.Message);
            }

        }

        /// <summary>
        /// Points the order at the local partner, clears its ujvagymodositottpartner flag, then
        /// deletes the webshop partner row. The order is re-pointed first, so it never refers to a
        /// deleted partner. When belsohivas is true, tr stays null: no transaction is opened here,
        /// nothing is rolled back in the catch, and the wrapped exception leaves the rollback to
        /// the caller. The Hibas check runs before any transaction starts. An Azonosito of 0 aborts
        /// before any write.
        /// </summary>
        internal static void WebaruhazPartnertLecserelBelsaViara(Partner belsaviaPartner, WebaruhazRendeles rendeles, WebaruhazPartner webPartner, bool belsohivas = false)
        {
            if (rendeles.Hibas)
            {
                throw new Exception("Hibás rendeléssel a művelet nem hajtható végre!");
            }
            NpgsqlTransaction tr = null;
            try
            {
                if (!belsohivas)
                {
                    tr = ConnectionHandler.getConnection().BeginTransaction();
                }
                if (belsaviaPartner.Azonosito == 0)
                {
                    throw new Exception("A partner azonosítója érvénytelen!");
                }
                DBCore.ExecuteUpdate("webaruhaz.rendelesek", new Ertekek("partnerazon", belsaviaPartner.Azonosito), rendeles.Azon);
                DBCore.ExecuteUpdate("webaruhaz.rendelesek", new Ertekek("ujvagymodositottpartner", false), rendeles.Azon);
                DBCore.ExecuteDelete("webaruhaz.partnerek", webPartner.WebaruhazAzon);
                if (!belsohivas)
                {
                    tr.Commit();
                }
            }
            catch (Exception e)
            {
                if (tr != null)
                {
                    tr.Rollback();
                }
                throw new Exception("A webáruház partner lecserélése nem sikerült!\n" + e.Message);
            }

           
        }

        /// <summary>
        /// Reads one webshop partner. It returns null when no row matches. regiAzonosito is -1 when
        /// there is no row or when regipartnerazon is NULL, and otherwise holds the id of the
        /// existing partner that this webshop partner was copied from.
        /// </summary>
        internal static Partner GetPartnerFromWebaruhaz(int partnerAzon, out int regiAzonosito)
        {
            regiAzonosito = -1;
            try
            {
                using (var reader = DBCore.ExecuteSelect(
                    "*",
                    "webaruhaz.partnerek",
                    "azon = " + partnerAzon, true))
                {
                    if (reader.Read())
                    {
                        Partner retP = fillPartnerData(reader, false, false, true);
                        if (reader["regipartnerazon"] != DBNull.Value)
                        {
                            regiAzonosito = Convert.ToInt32(reader["regipartnerazon"]);

                        }
                        return retP;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception("Webáruházból partner lekérése sikertelen!\n" + ex.Message);
            }
        }

        internal static void UpdateRendelesCsomagkod(int rendelesazon, string csomagkod)
        {
            try
            {
                // Updates the row whose azon matches. A missing order updates nothing and raises
                // no error here.
                DBCore.ExecuteUpdate("webaruhaz.rendelesek", new Ertekek("csomagkod", csomagkod), new Ertekek("azon", rendelesazon));
            }
            catch (Exception e)
            {
                throw new Exception("Csomagadatok frissítése sikertelen!\n" + e.Message);
            }
        }

        /// <summary>
        /// Builds a test order. For a modified partner, a webshop copy of the first partner is
        /// created. A new webshop partner uses the first partner's id directly. Every other type
        /// gets a fresh test partner.
        /// </summary>
        /// <summary>
        /// A tesztrendelés partnerének fajtája.
        /// </summary>
        public enum WebaruhazPartnerTipus
        {
            UjPartner,
            UjPartnerLetezoEmaillel,
            UjPartnerWebaruhaz,
            LetezoPartner,
            ModositottPartner
        }

        /// <summary>
        /// The first partner of the unfiltered list is always loaded, so this throws when no
        /// partner exists. Only UjPartnerWebaruhaz keeps that partner's id. ModositottPartner
        /// passes the partner on so its name and id are copied into the new webshop partner.
        /// </summary>
        public static void CreateTestRendeles(WebaruhazPartnerTipus tipus)
        {
            Partner test = getPartnerek((PartnerSzuro)null).First();
            int partnerazon = test.Azonosito;
            if (tipus == WebaruhazPartnerTipus.ModositottPartner)
            {
                //Modositunk

                partnerazon = TesztPartner(tipus, test);
            }
            else if (tipus != WebaruhazPartnerTipus.UjPartnerWebaruhaz)
            {
                partnerazon = TesztPartner(tipus);
            }
            CreateTesztRendeles(tipus, partnerazon);
        }

        private static void CreateTesztRendeles(WebaruhazPartnerTipus partnerTipus, int partnerazon)
        {
            // The order is flagged as having a new or modified partner for every type except
            // UjPartnerWebaruhaz.
            int rendelesazon = TesztRendeles(partnerazon, partnerTipus != WebaruhazPartnerTipus.UjPartnerWebaruhaz);
            TesztRendelesTetel(rendelesazon);
        }

        private static int TesztRendeles(int partnerazon, bool ujvagymodositottpartner)
        {
            // The id is taken from the sequence before the insert. This lets the method return it
            // for the line insert without reading it back.
            int rendelesazon =
                DBCore.Scalar("SELECT nextval('webaruhaz.rendelesazon_seq')");

            Ertekek ert = new Ertekek();
            ert.Add("azon", rendelesazon);
            ert.Add("partnerazon", partnerazon);
            ert.Add("datum", System.DateTime.Now);
            ert.Add("szallitasi_mod", 1);
            ert.Add("fizetesimodazon", 1);
            ert.Add("ujvagymodositottpartner", ujvagymodositottpartner);

            DBCore.ExecuteInsert("webaruhaz.rendelesek", ert);
            return rendelesazon;
        }

        private static void TesztRendelesTetel(int rendelesazon)
        {
            // Uses the eleventh product from the list. With fewer than eleven products the index
            // throws ArgumentOutOfRangeException. The line price is fixed at 1000 for quantity 1.
            List<Termek> termekek = GetTermekek(null, true);
            Ertekek ertek = new Ertekek();
            ertek.Add("rendelesazon", rendelesazon);
            ertek.Add("termekazon", termekek[10].Azonosito);
            ertek.Add("mennyiseg", 1);
            ertek.Add("ar", 1000);
            DBCore.ExecuteInsert(
                "webaruhaz.rendelestetelek", ertek);
        }

        /// <summary>
        /// Inserts a webshop partner with fixed test field values. The name comes from regiPartner
        /// when one is given, and regipartnerazon links back to it. GetPartnerFromWebaruhaz later
        /// returns that link as regiAzonosito.
        /// </summary>
        private static int TesztPartner(WebaruhazPartnerTipus tipus, Partner regiPartner = null)
        {
            int partnerazon =
                DBCore.Scalar(@"SELECT nextval('webaruhaz.partnerekazon_seq')");

            Ertekek ert = new Ertekek();

            ert.Add("azon", partnerazon);
            ert.Add("nev", regiPartner == null ? "teszt partner" : regiPartner.Partnernev);
            ert.Add("orszag", "Teszt orsz");
            ert.Add("varos", "Teszt varos");
            ert.Add("iranyitoszam", "1135");
            ert.Add("utca", "Teszt utca");
            ert.Add("adoszam", "131");
            // Only UjPartnerLetezoEmaillel gets an email. Every other type inserts the partner
            // without one.
            if (tipus == WebaruhazPartnerTipus.UjPartnerLetezoEmaillel)
            {
                ert.Add("email", "almafa@alma.example");
            }
            ert.Add("gyarto", "Y");
            ert.Add("bizomanyi", "Y");
            ert.Add("cimlistaban", "Y");
            ert.Add("arkategoria", 1);
            ert.Add("atutalassal", "Y");
            ert.Add("akciosarakrajogosult", "Y");
            ert.Add("keszpenzeskedvezmeny", 0);
            ert.Add("levelezesicim_varos", "gyáááááá");
            if (regiPartner != null)
            {
                ert.Add("regipartnerazon", regiPartner.Azonosito);

            }

            DBCore.ExecuteInsert("webaruhaz.partnerek", ert);
            return partnerazon;
        }

    }
}
