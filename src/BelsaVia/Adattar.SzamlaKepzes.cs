/*
 * Turns database rows read through Npgsql readers into document objects (invoices, proformas,
 * delivery notes, consignment forms, quotes, reservations) and their line items. The DoCreate
 * helpers set each type's own columns, while DoCreateSzamla fills the columns that invoices share
 * and DoFinalizeAbsztraktSzamlaCreation fills base fields such as customer, currency and totals.
 * GetSzamlaTetelek loads the unit and VAT caches first, may switch to a closed-period connection,
 * and builds each line through CreateSzamlaTetelFromDr, which builds either a product line or a
 * set line. Corrective invoices are found by filter and paired line by line with the original.
 * Per-line remarks are read and upserted separately.
 */
using BelsaVia.Szamlak;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Linq;
using Szallitolevel = BelsaVia.Szamlak.Szallitolevel;
using static BelsaVia.Nyomtatas.BizomanyiNyomtatasa;
using BelsaVia.Alaposztalyok;
using BelsaVia.Nyomtatas;

namespace BelsaVia
{
    public partial class Adattar
    {
        /// <summary>
        /// Takes the consignment date and total copy count from the row; the deleted flag comes
        /// from the caller rather than from a column. These casts need non-null columns.
        /// </summary>
        private static BizomanyiKihelyezes DoCreateBizomanyi(NpgsqlDataReader dr, bool torolt)
        {
            return new BizomanyiKihelyezes { KihelyezesDatuma = (DateTime)dr["szallitasdatuma"], Peldanyszam = (int)dr["osszpeldanyszam"], Torolt = torolt, BizomanyiNyomtatvanyTipus = BizomanyiNyomtatvanyTipus.BizomanyiKihelyezes };
        }

        /// <summary>
        /// Only the total copy count is read from the row.
        /// </summary>
        private static GyartoiGaranciaUj DoCreateGyartoiGarancia(NpgsqlDataReader dr)
        {
            return new GyartoiGaranciaUj { Peldanyszam = (int)dr["osszpeldanyszam"]};
        }

        /// <summary>
        /// Reads the same columns as a consignment placement but marks the form as a return to
        /// stock; Torolt is not set, so it keeps the object's default.
        /// </summary>
        private static AbsztraktSzamla DoCreateBizomanyiVisszahelyezes(NpgsqlDataReader dr)
        {
            return new BizomanyiVisszavetelezese { KihelyezesDatuma = (DateTime)dr["szallitasdatuma"], Peldanyszam = (int)dr["osszpeldanyszam"], BizomanyiNyomtatvanyTipus = BizomanyiNyomtatvanyTipus.RaktarbaVisszahelyezes };
        }

        private static Proforma DoCreateProforma(NpgsqlDataReader dr)
        {
            // A null closing-invoice id becomes 0 before it is passed to the constructor.
            int szazon = (DBCore.ReadNull(dr["szamlaamilezarta"]) == null) ? 0 : (int)dr["szamlaamilezarta"];
            // The payment method id has to be present, because the value from ReadNull is cast
            // straight to int.
            return new Proforma(szazon) { Peldanyszam = (int)dr["osszpeldanyszam"], FizetesiHatarido = (DateTime)dr["fizetesihatarido"],
                FizetesiMod = GetFizetesiModByAzon((int)(DBCore.ReadNull(dr["fizetesimodazon"]))) };
        }

        private static Szamlak.Arajanlat DoCreateArajanlat(NpgsqlDataReader dr)
        {
            // The quote's validity date is read from the fulfilment-date column.
            return new Szamlak.Arajanlat {Ervenyes =(DateTime)dr["teljesitesdatuma"]  };
        }

        private static KeszletFoglalas DoCreateFoglalas(NpgsqlDataReader dr, bool belsohivas)
        {
            // Only the copy count is read; the belsohivas argument does not affect the result.
            return new KeszletFoglalas { Peldanyszam = (int)dr["osszpeldanyszam"] };
        }

        private static Szallitolevel DoCreateSzallitolevel(NpgsqlDataReader dr)
        {
            // DoCreateGyujtoSzamla fills the fresh Szallitolevel and returns it, so the cast back
            // succeeds.
            var retval = (Szallitolevel)DoCreateGyujtoSzamla(dr, new Szallitolevel());
            // The delivery date is optional; when the column is null, the property keeps its
            // default.
            if (DBCore.ReadNull(dr["szallitasdatuma"]) != null)
            {
                retval.SzallitasDatuma = (DateTime)dr["szallitasdatuma"];
            }
            return retval;
        }

        private static Szallitolevel DoCreateSzallitolevelKezelt(NpgsqlDataReader dr)
        {
            var retval = DoCreateSzallitolevel(dr);
            // The closing invoice's id is enough: reading the invoice itself here would query inside
            // the open reader of the list.
            if (retval.AmiLezartaAzonosito == 0)
            {
                retval.Torolt = true;
            }
            // Unlike in DoCreateSzamla, the settlement date is cast without a null check, so
            // handled delivery notes need kiegyenlitesdatuma set.
            retval.KezelesDatuma = (DateTime)dr["kiegyenlitesdatuma"];
            return retval;
        }

        private static Termekminta DoCreateTermekminta(NpgsqlDataReader dr)
        {
            // The new Termekminta is filled and returned as the same instance by DoCreateSzamla,
            // which is why the cast is valid.
            return (Termekminta)DoCreateSzamla(dr, new Termekminta());
        }

        private static SzamlatombosEladas DoCreateszamlatomboseladas(NpgsqlDataReader dr)
        {
            // Uses the same pattern as Termekminta: DoCreateSzamla fills the passed instance, and
            // the cast gets the subtype back.
            return (SzamlatombosEladas)DoCreateSzamla(dr, new SzamlatombosEladas());
        }


        /// <summary>
        /// Fills the invoice-level columns onto the given object, or onto a new Szamla when null is
        /// passed. A missing fulfilment date or payment deadline throws ArtException, while the
        /// settlement date, foreign currency and storno number are optional.
        /// </summary>
        private static Szamla DoCreateSzamla(NpgsqlDataReader dr, Szamla kiegeszitendo)
        {
            var retval = kiegeszitendo == null ? new Szamla() : kiegeszitendo;
            retval.UzletbenVanMeg = (bool)dr["uzletbenvanmeg"];
            retval.NyomtatasTipus = GetNyomtatasTipusFromStr((string)dr["nyomtatastipus"]);
            // szsorszam must be non-null, because the value from ReadNull is cast to int.
            retval.Sorszam = (int)DBCore.ReadNull(dr["szsorszam"]);
            retval.FizetesiMod = GetFizetesiModByAzon((int)(DBCore.ReadNull(dr["fizetesimodazon"])));
            if (DBCore.ReadNull(dr["teljesitesdatuma"]) == null)
            {
                throw new ArtException("A teljesítés dátuma nincs beállítva!");
            }
            retval.TeljesitesDatuma = (DateTime)dr["teljesitesdatuma"];
            if (DBCore.ReadNull(dr["fizetesihatarido"]) == null)
            {
                throw new ArtException("A fizetés határideje nincs beállítva!");
            }
            retval.FizetesiHatarido = (DateTime)dr["fizetesihatarido"];
            // Only the exact value "Y" counts as true; any other text gives false.
            retval.GarancialevelMegvolt = (string)dr["garancialevelmegvolt"] == "Y";
            retval.Forditottafa = (bool)dr["forditottafa"];
            if (DBCore.ReadNull(dr["kiegyenlitesdatuma"]) != null)
            {
                retval.KiegyenlitesDatuma = (DateTime)dr["kiegyenlitesdatuma"];
            }
            retval.Peldanyszam = (int)dr["osszpeldanyszam"];
            // This column is read only when the query returned it, so readers without it still
            // work. Enum.Parse throws on a name that SzamlaTetelNyomtatasiTipus does not define.
            if (DataReaderExtension.HasField(dr, "szamlatetelnyomtatasitipus"))
                retval.SzamlatetelNyotmatasiTipus =  (SzamlaTetelNyomtatasiTipus) Enum.Parse(typeof(SzamlaTetelNyomtatasiTipus), (string)dr["szamlatetelnyomtatasitipus"]);
            // Builds the storno number: every # in the shop's invoice-number prefix becomes the
            // year of kelt, and the stored storno number is appended.
            if (DBCore.ReadNull(dr["sztornosorszama"]) != null)
            {
                DateTime datum = (DateTime)dr["kelt"];
                string sorszamTomb =UzletAdatok.SzamlaSorszamElotag;
                sorszamTomb = sorszamTomb.Replace("#", datum.Year.ToString());
                retval.SztornoSorszam = sorszamTomb + (DBCore.ReadNullHelyettUresStr(dr["sztornosorszama"]))?.ToString();
            }
            // The value of the second currency is read only together with its name. Without one,
            // the name is set to an empty string so that it is never left null.
            if (DBCore.ReadNull(dr["maspenznem"]) != null)
            {
                retval.maspenznem = (string)dr["maspenznem"];
                retval.maspenznemErtek = (double)dr["maspenznemertek"];
            }
            else
            {
                retval.maspenznem = "";
            }
            return retval;
        }

        /// <summary>
        /// Loads the lines of both invoices once. Then, for each mapping row stored for the
        /// original invoice, it pairs the original line, its counterpart on the corrective invoice
        /// and the difference line. Any id that is not found in the loaded lines gives null in that
        /// slot.
        /// </summary>
        private static List<HelyesbitettSzamlaTetelek> GetHelyesbitettSzamlatetelek(Szamla eredeti, HelyesbitoSzamla helyesbito)
        {
            var eredetiTetelek = GetSzamlaTetelek(eredeti);
            var helyesbitoTetelek = GetSzamlaTetelek(helyesbito);
            List<HelyesbitettSzamlaTetelek> retval = new List<HelyesbitettSzamlaTetelek>();
            // The mapping rows are filtered only by the original invoice's id.
            using (NpgsqlDataReader dr = DBCore.ExecuteSelect("*", "helyesbitettszamlatetelek", "eredetiszamlaazon=" + eredeti.Azonosito.ToString(), true, false))
            {
                while (dr.Read())
                {
                    HelyesbitettSzamlaTetelek hst = new HelyesbitettSzamlaTetelek(
                        SzamlateteltAzonositoAlapjanKeres(eredetiTetelek, (int)dr["eredetiazon"]),
                        SzamlateteltAzonositoAlapjanKeres(helyesbitoTetelek, (int)dr["eredettiujszamlanazon"]),
                        SzamlateteltAzonositoAlapjanKeres(helyesbitoTetelek, (int)dr["kulonbsegazon"]));
                    retval.Add(hst);
                }
            }
            return retval;
        }
        /// <summary>
        /// Lists the corrective invoices whose previous-invoice id is szamlaAzon, using a
        /// SzamlaSzuro limited to that type and id. Each result is cast, so a non-corrective result
        /// would throw InvalidCastException.
        /// </summary>
        private static IEnumerable<HelyesbitoSzamla> GetHelyesbitoSzamlak(int szamlaAzon)
        {
            SzamlaSzuro fsz = new SzamlaSzuro();
            fsz.Tipusok = new List<Szamlatipus>();
            fsz.Tipusok.Add(Szamlatipus.helyesbitoszamla);
            fsz.ElozoSzamlaAzon = new List<int>();
            fsz.ElozoSzamlaAzon.Add(szamlaAzon);
            List<HelyesbitoSzamla> retval = new List<HelyesbitoSzamla>();
            foreach (var item in fsz.getSzamlak())
            {
                retval.Add((HelyesbitoSzamla)item);
            }
            return retval;
        }

        /// <summary>
        /// Returns true as soon as one corrective invoice of this invoice has a null or empty
        /// storno number. It returns false when there are none or when every one has a storno
        /// number.
        /// </summary>
        public static bool IsTartozikhozzaAktivHelyesbito(int szamlaAzon)
        {
            foreach (HelyesbitoSzamla hel in GetHelyesbitoSzamlak(szamlaAzon))
            {
                if (string.IsNullOrEmpty(hel.SztornoSorszam))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Linear search that returns the first line with id p, or null when none matches.
        /// </summary>
        private static SzamlaTetel SzamlateteltAzonositoAlapjanKeres(IEnumerable<SzamlaTetel> szamlaTetelek, int p)
        {
            foreach (var item in szamlaTetelek)
            {
                if (item.Azonosito == p) return item;
            }
            return null;
        }


        /// <summary>
        /// Collects instalments keyed by their date. Two instalments with the same date make
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        internal static Dictionary<DateTime, double> GetTorlesztesek(int szamlaAzonosito)
        {
            var retval = new Dictionary<DateTime, double>();
            using (var dr = DBCore.ExecuteSelect("reszletfizetesek", "szamlaazon = " + szamlaAzonosito.ToString(), true))
            {
                while (dr.Read())
                {
                    retval.Add((DateTime)dr["datum"], (double)dr["osszeg"]);
                }
            }
            return retval;
        }

        /// <summary>
        /// Fills the fields that every document type has. The szsorszam flag chooses between the
        /// szsorszam/szkedvezmeny columns and the sorszam/kedvezmeny columns for the number and the
        /// discount.
        /// </summary>
        private static AbsztraktSzamla DoFinalizeAbsztraktSzamlaCreation(NpgsqlDataReader dr, AbsztraktSzamla retval, bool szsorszam)
        {

            retval.Tulajdonsagok = SzamlaTulajdonsag.GetEmptySzamlaTulajdonsagok();
            // Relies on the empty list having one entry with each Azon from 0 to
            // SzamlaTulajdonsagokSzama-1. Each value comes from column tulajdonsag0, tulajdonsag1
            // and so on, with null read as an empty string.
            for (int i = 0; i < SzamlaTulajdonsag.SzamlaTulajdonsagokSzama; i++)
            {
                retval.Tulajdonsagok.FirstOrDefault(s => s.Azon== i).Ertek = (string)DBCore.ReadNullHelyettUresStr(dr["tulajdonsag" + i.ToString()]);
            }
            retval.KerekitesOtosrolFelfele = (bool)dr["kerekitesotosrolfelfele"];
            retval.EgysegarasKerekites = (bool)dr["egysegaraskerekites"];
            retval.Azonosito = (int)dr["szazon"];
            retval.Kelt = (DateTime)dr["kelt"];
            retval.Vevo = Adattar.fillPartnerData(dr, true, false, false);
            retval.Felhasznalo = Adattar.fillUserData(dr, true);
            if (szsorszam)
            {
                retval.Sorszam = (int)dr["szsorszam"];
            }
            else
            {
                retval.Sorszam = (int)dr["sorszam"];
            }
            retval.EddigKinyomtatvaEredeti = (int)dr["eddignyomtatvadarab"];
            retval.Kiegyenlitett = (string)dr["kiegyenlitett"] == "Y";
            retval.Raktar = Adattar.GetRaktarByAzon((int)dr["raktarazon"]);
            if (szsorszam)
            {
                retval.Kedvezmeny = (double)dr["szkedvezmeny"];
            }
            else
            {
                retval.Kedvezmeny = (double)dr["kedvezmeny"];
            }
            // The totals are parsed from their string form. If parsing fails, or the value is
            // DBNull (whose ToString is empty), the field is set to 0 rather than throwing.
            double.TryParse(dr["osszfizetendo"].ToString(), out retval.teljesosszeg);
            double.TryParse(dr["teljesnettoosszeg"].ToString(), out retval.teljesosszegnettokedvezmennyel);
            retval.ExtraMegjegyzes = (string)DBCore.ReadNullHelyettUresStr(dr["extramegjegyzes"]);
            if (DBCore.ReadNull(dr["penznemazon"]) == null)
            {
                throw new ArtException("Pénznem nincs beállítva a számlánál!");
            }
            // The document's own exchange rate is written to the clone returned by Clone, not to
            // the object returned by GetPenznemByAzon.
            Penznem p = Adattar.GetPenznemByAzon((int)dr["penznemazon"]);
            Penznem penznem = (Penznem)p.Clone();
            penznem.Arfolyam = (double)dr["penznemertek"];
            retval.Uzletadatok = UzletekAdatai[(int)dr["uzletazon"]];
            retval.Penznem = penznem;
            return retval;
        }
        internal static List<SzamlaTetel> GetSzamlaTetelek(AbsztraktSzamla szamla)
        {
            // Each line (CreateSzamlaTetelFromDr) reads its unit and VAT rate: they are read first, as
            // after a unit or rate is added their cache is empty, and reading it inside the open
            // reader below fails (a command already in progress).
            GetMennyisegiEgysegek(); GetAfaKulcsok();
            // A document with a closing record (Zaras.Azon > 0) has its lines read through the
            // connection for that closed period.
            if ((szamla.Zaras != null) && (szamla.Zaras.Azon > 0))
            {
                DBCore.ConnectionHandler.ChangeConnectionToZart(szamla.Zaras);
            }
            var retval = new List<SzamlaTetel>();
            try
            {
                // The LEFT JOINs keep lines that have no remark row or no matching product row;
                // set lines with termekazon -1 get null product columns. ORDER BY keeps the lines
                // in id order.
                using (var dr = DBCore.ExecuteSelect2(" SELECT * FROM szamlatetelek LEFT JOIN szamlatetelmegjegyzesek ON szamlatetelazon=szamlatetelek.azon LEFT JOIN termekek on termekek.azon=termekazon WHERE szamlaazon = " + szamla.Azonosito.ToString() + " ORDER BY szamlatetelazon"))
                {
                    while (dr.Read())
                    {
                        retval.Add(CreateSzamlaTetelFromDr(dr, szamla, false, false));
                    }
                }
            }
            finally
            {
                // In the finally block, the current connection is restored even when reading a
                // line throws.
                if (szamla.Zaras != null)
                {
                    DBCore.ConnectionHandler.ChangeConnectionToCurrent();
                }
            }
            return retval;
            
        }

        /// <summary>
        /// Upserts the remarks of one line. When belsohivas is false, it opens, commits and rolls
        /// back its own transaction; when belsohivas is true, it runs without one. Any exception is
        /// rethrown after the rollback.
        /// </summary>
        internal static void SaveSzamlatetelMegjegyzes(SzamlaTetel tetel, bool belsohivas)
        {
            NpgsqlTransaction tran = null;
            try
            {
                if (!belsohivas)
                {
                    tran = ConnectionHandler.getConnection(-1).BeginTransaction();
                }

                bool update = false;
                // The existence check decides between update and insert. The reader is disposed
                // before either write runs on the connection.
                using (var dr = DBCore.ExecuteSelect("*", "szamlatetelmegjegyzesek", "szamlatetelazon=" + tetel.Azonosito, true, false))
                {
                    if (dr.Read())
                    {
                        update = true;
                    }
                }
                Ertekek adat = new Ertekek();
                adat.Add("szamlatetelazon", tetel.Azonosito);
                // Writes one column per remark name, sztmegjegyzes0 up to sztmegjegyzesN-1.
                // Megjegyzesek must hold at least that many entries.
                for (int i = 0; i < SzamlatetelMegjegyzes.MegjegyzesNevek.Count; i++)
                {
                    adat.Add("sztmegjegyzes" + i, tetel.SzamlatetelMegjegyzes.Megjegyzesek[i]);
                }
                if (update)
                {
                    DBCore.ExecuteUpdate("szamlatetelmegjegyzesek", adat, new Ertekek("szamlatetelazon", tetel.Azonosito));
                }
                else
                {
                    DBCore.ExecuteInsert("szamlatetelmegjegyzesek", adat);
                }
                if (!belsohivas)
                {
                    tran.Commit();
                }

            }
            catch (Exception)
            {
                if (tran != null)
                {
                    tran.Rollback();
                }
                throw;
            }
        }

        internal static SzamlatetelMegjegyzes GetSzamlatetelMegjegyzes(SzamlaTetel tetel)
        {
            SzamlatetelMegjegyzes retval = new SzamlatetelMegjegyzes();
            // A negative id marks a line that has not been stored, so empty remarks are returned
            // without a query. When no row is found, the remarks keep the defaults set by the
            // constructor.
            if (tetel.Azonosito < 0)
            {
                return retval;
            }
            using (var dr = DBCore.ExecuteSelect("*", "szamlatetelmegjegyzesek", "szamlatetelazon=" + tetel.Azonosito, true, false))
            {
                if (dr.Read())
                {
                    for (int i = 0; i < SzamlatetelMegjegyzes.MegjegyzesNevek.Count; i++)
                    {
                        retval.Megjegyzesek[i] = (string)DBCore.ReadNullHelyettUresStr(dr["sztmegjegyzes" + i.ToString()]);
                    }
                }
            }
            return retval;

        }


        /// <summary>
        /// Builds one line item from a row joined from szamlatetelek, szamlatetelmegjegyzesek and
        /// termekek. A termekazon of -1 marks a line that holds a set rather than a single product.
        /// Such a line is built from set columns and takes its currency from the document.
        /// </summary>
        private static SzamlaTetel CreateSzamlaTetelFromDr(NpgsqlDataReader dr, AbsztraktSzamla szamla, bool statisztika, bool sztazon,bool partnerVasarlasai=false,Penznem penznem=null)
        {
            bool szettbontott = false;

            if ((int)dr["termekazon"] == -1)
            {
                szettbontott = true;
            }
            // The caller chooses which column holds the line id, either sztazon or azon.
            string azonNev = sztazon ? "sztazon" : "azon";
            Szamla szmaError = null;
            try
            {
                if (szamla != null)
                {
                    if (!(szamla is Proforma))
                    {
                        if (szamla is Szamla)
                        {
                            szmaError = (Szamla)szamla;
                        }
                    }

                }
            }
            catch (Exception hiba)
            {
                Console.WriteLine(hiba.Message);
            }
            Termek t;

            if (!szettbontott)
            {
                t = new Termek();
                t.Azonosito = (int)dr["termekazon"];
                t.Cikkszam = dr["cikkszam"].ToString();
                t.GyariKod = dr["gyarikod"].ToString();
                t.Vonalkod = dr["vonalkod"].ToString();
                t.MennyisegiEgyseg = Adattar.GetMennyisegiEgysegByAzon((int)dr["mennyisegiegysegazon"]);
                t.AfaBesorolas = Adattar.GetAfaKulcsByErtek((double)dr["afaszazalek"]);
                t.Termekdij = (double)dr["termekdij"];
                t.NettoArARogzitett = (bool)dr["nettoarogzitett"];
                // A net-fixed product gets its list price from the net original price, converted
                // to the document's currency and grossed up with its VAT rate. Other products use
                // the gross original price, converted.
                if (t.NettoArARogzitett)
                {
                    t.Listaar = new Ar(t.AfaBesorolas.NettobolBruttotSzamol(Penznem.PenztAtvalt((double)dr["nettoeredetiar"], szamla.Penznem)));
                }
                else
                {
                    t.Listaar = new Ar(Penznem.PenztAtvalt((double)dr["bruttoeredetiar"], szamla.Penznem));
                }
            }
            else
            {
                // Set lines take their currency from the document, as product lines do.
                t = CreateSzettTermek(dr, szamla.Penznem);
            }
            t.Megnevezes = (string)DBCore.ReadNullHelyettUresStr(dr["megnevezes"]);
            // The product fee is read again here, so set lines also get it from the row.
            t.Termekdij = (double)dr["termekdij"];
            bool kedvezmenytdijrais = "Y".Equals((string)dr["kedvezmenytdijrais"]);
            double visszaruzottMennyiseg = (double)dr["visszaruzottmennyiseg"];
            string garanciaidotartam = (DBCore.ReadNull(dr["garanciaidotartam"]) == null) ? "" : (string)dr["garanciaidotartam"];

            // The line is created by the document itself. The unit price is then set as net or
            // gross, following the product's net-fixed flag.
            SzamlaTetel szt = szamla.CreateSzamlaTetel(t, t.AfaBesorolas, (double)dr["mennyiseg"], kedvezmenytdijrais);
            if (t.NettoArARogzitett)
            {
                szt.SetNettoAr((double)dr["nettoegysegar"]);
            }
            else
            {
              szt.SetBruttoAr((double)dr["bruttoegysegar"]);
            }
            szt.Garancia =garanciaidotartam ;
            szt.GarancialisEvekSzama = (int)dr["garancialisevekszama"];
            szt.GarancialisFelar = (double)dr["garancialisfelar"];
            szt.KiterjesztettGarancialiatFeltoltottekE = (bool)dr["feltoltottgaranciae"];
            szt.VisszaruzottMennyiseg = visszaruzottMennyiseg;
            szt.Azonosito = (int)dr[azonNev];
            szt.GyariSzamok = (string)DBCore.ReadNullHelyettUresStr(dr["gyariszamok"]);
            szt.Sorszam = (int)dr["sorszam"];
            szt.SzamlatetelMegjegyzes = new SzamlatetelMegjegyzes();
            for (int i = 0; i < SzamlatetelMegjegyzes.MegjegyzesNevek.Count; i++)
            {
                // The remark columns may be absent when the reader comes from another query;
                // missing ones become empty strings instead of failing.
                if (!DataReaderExtension.HasField(dr, "sztmegjegyzes" + i.ToString()))
                {
                    szt.SzamlatetelMegjegyzes.Megjegyzesek[i] = string.Empty;
                }
                else
                {
                    szt.SzamlatetelMegjegyzes.Megjegyzesek[i] = (string)DBCore.ReadNullHelyettUresStr(dr["sztmegjegyzes" + i.ToString()]);
                }
            }
            return szt;
        }


        private static Termek CreateSzettTermek(NpgsqlDataReader dr, Penznem penznem)
        {


            Afakulcs afakulcs = Adattar.GetAfaKulcsByErtek((double)dr["afaszazalek"]);
            // The set's unit price is the gross value divided by the quantity: 254 / 2 gives 127.
            // Because this is double division, a quantity of 0 gives infinity or NaN rather than
            // an exception.
            SzettTermek szt = new SzettTermek(Adattar.GetTermekSzettByMegnevezes((string)dr["sztmegnevezes"]), null, afakulcs, (double)dr["bruttoertek"] / (double)dr["mennyiseg"]);
            // The list price is grossed up from the net list price: 100 at a rate of 27 gives 100
            // * 1.27 = 127, which is then converted to the document's currency.
            szt.Listaar = new Ar(Penznem.PenztAtvalt((double)dr["nettoeredetilistaar"] * (1 + (afakulcs.Mertek / 100)), penznem));
            return szt;
        }

        /// <summary>
        /// With a reader, both the product (columns prefixed "t") and the printed line come from
        /// the current row; without one, they are loaded by id in two queries. The VAT rate, list
        /// price and product fee are then replaced by the values stored on the printed line.
        /// </summary>
        private static Termek GetNyomtatottSzamlaTermek(Penznem penznem, int p, int szamlaTetelAzon, NpgsqlDataReader dr, bool keszletis)
        {
            Termek t;
            MegjelenitettSzamlaTetel msztad;
            if (dr != null)
            {
                t = FillTermekData(dr, keszletis, "t");
                msztad = FillMegjelenitettSzamlatetelData(dr);
            }
            else
            {
                t = GetTermekByAzon(p);
                msztad = GetNyomtatottSzamlaTetel(szamlaTetelAzon);
            }

            t.AfaBesorolas = Adattar.GetAfaKulcsByErtek(msztad.Afa);
            // For example, a net original price of 200 with VAT 27 gives 254 before conversion to
            // the given currency.
            t.Listaar = new Ar(Penznem.PenztAtvalt(msztad.NettoEredetiAr * (1 + (msztad.Afa / 100)), penznem));
            t.Termekdij = msztad.TermekdijEredeti;

            return t;

        }

        private static MegjelenitettSzamlaTetel GetNyomtatottSzamlaTetel(int szamlaTetelAzon)
        {
            using (var dr = DBCore.ExecuteSelect("nyomtatottszamlatetelek", "szamlatetelazon=" + szamlaTetelAzon, true))
            {
                // A missing printed line throws DatabaseException instead of returning null.
                if (!dr.Read())
                {
                    throw new DatabaseException("Nincs ilyen NyomtatottSzámlatétel!");
                }
                return FillMegjelenitettSzamlatetelData(dr);
            }
        }

        /// <summary>
        /// Copies one printed-line row into a MegjelenitettSzamlaTetel. Text columns read null as
        /// an empty string, while numeric columns and afastr must be non-null or the cast throws.
        /// </summary>
        private static MegjelenitettSzamlaTetel FillMegjelenitettSzamlatetelData(NpgsqlDataReader dr)
        {
            int sorszam = (int)dr["sorszam"];
            string cikkszam = (string)DBCore.ReadNullHelyettUresStr(dr["cikkszam"]);
            string megnevezes = (string)DBCore.ReadNullHelyettUresStr(dr["megnevezes"]);
            string vtszszj = (string)DBCore.ReadNullHelyettUresStr(dr["vtszszj"]);
            double mennyiseg = (double)dr["mennyiseg"];
            string mertegys = (string)DBCore.ReadNullHelyettUresStr(dr["mennyegyseg"]);
            double nnetoegysar = (double)dr["nettoegysegar"];

            double nettoreglista = (double)dr["nettoeredetilistaar"];
            double ksazalek = (double)dr["kedvezmeny"];
            double nettoertek = (double)dr["nettoertek"];
            string afakulcs = (string)dr["afastr"];
            double afaszazalek = (double)dr["afa"];
            double nettoafa = (double)dr["afaertek"];
            double bruttoertek = (double)dr["bruttoertek"];
            string megj = (string)DBCore.ReadNullHelyettUresStr(dr["megjegyzes"]);
            double bruttoegyarlist = (double)dr["bruttoegysegar"];
            int szamlatetelazon = ((int)dr["szamlatetelazon"]);
            double termekdijeredeti = (double)dr["termekdijeredeti"];
            double bruttoereglistar = (double)dr["bruttoeredetilistaar"];
            string gyarikod = (string)DBCore.ReadNullHelyettUresStr(dr["gyarikod"]);
            string vonalkod = (string)DBCore.ReadNullHelyettUresStr(dr["vonalkod"]);

            return new MegjelenitettSzamlaTetel(sorszam, cikkszam, megnevezes, vtszszj, mennyiseg, mertegys, nnetoegysar,
                nettoreglista, ksazalek, nettoertek, afakulcs, afaszazalek, nettoafa, bruttoertek, megj, bruttoegyarlist, szamlatetelazon,
                termekdijeredeti, bruttoereglistar, gyarikod, vonalkod);

        }

    }
}
