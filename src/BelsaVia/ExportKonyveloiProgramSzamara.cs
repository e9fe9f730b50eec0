/*
 * Produces an SQL script for loading invoices into a bookkeeping database. For each invoice it
 * writes one i_fej insert for the header. Then it writes two i_tetel inserts for each summary
 * line, one for the net amount and one for the VAT. Last comes a partner insert for the customer,
 * so header, items and partner appear in that order per invoice. Text values are quoted with
 * apostrophes doubled. Decimal amounts have their culture comma turned into a dot so the SQL stays
 * valid.
 */
using System.Collections.Generic;
using System.IO;

namespace BelsaVia
{
    /// <summary>
    /// exports sql script to import into other program
    /// </summary>
    public class ExportKonyveloiProgramSzamara
    {
        /// <summary>
        /// date format is 2020-05-20, yyyy-MM-dd
        /// </summary>
        private const string DATETIME_FORMATSTRING = @"yyyy-MM-dd";

        /// <summary>
        /// Overwrites filePath using the StreamWriter's default encoding and writes the invoices
        /// one after another in enumeration order.
        /// </summary>
        public static void Exportal(string filePath, IEnumerable<Szamlak.Szamla> szamlak)
        {
            using (StreamWriter sw = new StreamWriter(filePath))
            {
                foreach (Szamlak.Szamla actSzamla in szamlak)
                    WriteOneSzamla(sw, actSzamla);
            }
        }

        /// <summary>
        /// exports format of the other program
        /// </summary>
        /// <param name="szamla">invoice object</param>
        public static void WriteOneSzamla(StreamWriter writer, Szamlak.Szamla szamla)
        {
            // fejadatok írása
            writer.WriteLine(GetHeaderLine(szamla));

            // tételadatok írása
            List<Nyomtatas.OsszegzesTetel> presentationLines = szamla.NyomtatottSzamla.Osszegzes.OsszegzesLista;

            // The item id is the line's 1-based position found with IndexOf. Returns (Visszaru)
            // and cancellation invoices (Sztornoszamla) switch both inserts to the alternative
            // account ids.
            foreach (var presentationLine in presentationLines)
                writer.WriteLine(GetTetelLine(szamla.SorszamTeljes, (szamla is Szamlak.Visszaru || szamla is Szamlak.Sztornoszamla), presentationLines.IndexOf(presentationLine) + 1, presentationLine));

            // partneradatok feltöltése
            writer.WriteLine(GetPartnerLine(szamla));
        }

        /// <summary>
        /// doubles apostrophes so the value stays inside its sql string literal
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            // For example a'b becomes a''b. A null value stays null, and concatenating it between
            // the quotes yields the empty literal ''.
            return value?.Replace("'", "''");
        }

        private static string GetPartnerLine(Szamlak.AbsztraktSzamla szamla)
        {
            string retVal = @"insert into partner(" +
                                                        @" id," +
                                                        @" vevo_neve," +
                                                        @" ir_szam," +
                                                        @" varos," +
                                                        @" cim)" +
                                                        @" values(";

            // The partner id goes in unquoted, so it is written as a bare SQL value, while the
            // other fields are quoted strings.
            retVal += /*id*/ szamla.Vevo.Partnerazonosito + @", ";
            retVal += /*nev*/ @"'" + EscapeSqlString(szamla.Vevo.Partnernev) + @"', ";
            retVal += /*iranyitoszam*/ @"'" + EscapeSqlString(szamla.Vevo.Irszam) + @"', ";
            retVal += /*város*/ @"'" + EscapeSqlString(szamla.Vevo.Varos) + @"', ";
            retVal += /*utca*/ @"'" + EscapeSqlString(szamla.Vevo.Utca) + @"' ";

            retVal += @");";

            return retVal;
        }

        /// <summary>
        /// Returns two statements separated by a newline. The net insert sets the id to tetelId.
        /// The VAT insert leaves the id column out. Both link to the invoice through
        /// tranzakcio_fej_id, which holds the invoice number.
        /// </summary>
        private static string GetTetelLine(string fejId, bool negativSzamla, int tetelId, Nyomtatas.OsszegzesTetel tetel)
        {
            string retVal = "insert into i_tetel(" +
                "id, " +
                "tranzakcio_fej_id, " +
                "netto, " +
                "afa_id, " +
                "alap_id, " +
                "gesemeny_id, " +
                "tartozik_id, " +
                "kovetel_id) values(";

            retVal += tetelId.ToString() + ",";
            retVal += @"'" + EscapeSqlString(fejId) + @"', ";
            // The comma is replaced so that a decimal comma culture still gives an SQL number, for
            // example 1234,5 becomes 1234.5.
            retVal += /*netto*/ tetel.NettoOsszesen.ToString().Replace(',', '.') + @",";
            retVal += /*afa_id*/ @"0, ";
            retVal += /*alap_id*/ @"0,";
            retVal += /*gesemeny_id*/ @"1,";
            if (!negativSzamla)
                retVal += /*tartozik_id, vevő azonosító */ @"158,";
            else
                retVal += /*tartozik_id, vevő azonosító */ @"162,";
            if (!negativSzamla)
                retVal += /*kovetel_id, áfa vagy eladás 374*/ @"588";
            else
                retVal += /*kovetel_id, áfa vagy eladás 374*/ @"589";
            retVal += ");\n";

            // áfa tétel

            retVal += "insert into i_tetel(" +
                "tranzakcio_fej_id, " +
                "netto, " +
                "afa_id, " +
                "alap_id, " +
                "gesemeny_id, " +
                "tartozik_id, " +
                "kovetel_id) values(";

            retVal += @"'" + EscapeSqlString(fejId) + @"', ";
            retVal += /*netto*/ tetel.AfaOsszesen.ToString().Replace(',', '.') + @",";
            retVal += /*afa_id*/ @"0, ";
            // alap_id is the Sorszam of the VAT rate record matched by the line's rate.
            retVal += /*alap_id*/ Adattar.GetAfaKulcsByErtek(tetel.Afakulcs).Sorszam + @",";
            retVal += /*gesemeny_id*/ @"200,";
            if (!negativSzamla)
                retVal += /*tartozik_id, vevő azonosító */ @"158,";
            else
                retVal += /*tartozik_id, vevő azonosító */ @"162,";
            if (!negativSzamla)
                retVal += /*kovetel_id, áfa vagy eladás 374*/ @"374";
            else
                retVal += /*kovetel_id, áfa vagy eladás 374*/ @"589";
            retVal += ");";
            return retVal;
        }

        /// <summary>
        /// generates the header insert line of an invoice
        /// </summary>
        /// <param name="szamla">to get data from</param>
        private static string GetHeaderLine(Szamlak.Szamla szamla)
        {
            string retVal = "insert into i_fej(" +
                @"szamla_szam, " +
                @"megjegyzes, " +
                @"datum, " +
                @"teljesites_datum, " +
                @"fiz_hat_datum, " +
                @"szvt_datum, " +
                "fiz_mod_id, " +
                @"osszeg, " +
                "partner_kod, " +
                @"elozmeny) values(";

            retVal += /*szamlaSzam*/ @"'" + EscapeSqlString(szamla.SorszamTeljes) + "', ";
            retVal += /*megjegyzés*/ @"'" + EscapeSqlString(szamla.ExtraMegjegyzes) + "', ";
            // All three dates use yyyy-MM-dd. szvt_datum below repeats the completion date.
            retVal += /*datum*/ @"'" + szamla.Kelt.ToString(DATETIME_FORMATSTRING) + "', ";
            retVal += /*teljesítés dátum*/ @"'" + szamla.TeljesitesDatuma.ToString(DATETIME_FORMATSTRING) + "', ";
            retVal += /*fizetési határidő dátum*/ @"'" + szamla.FizetesiHatarido.ToString(DATETIME_FORMATSTRING) + "', ";
            retVal += /*szvt dátum*/ @"'" + szamla.TeljesitesDatuma.ToString(DATETIME_FORMATSTRING) + "', ";
            retVal += /*fiz mód id*/ GetFizetesiModId(szamla.FizetesiMod).ToString() + ", ";
            retVal += /*összeg*/ szamla.TeljesOsszeg.ToString().Replace(',', '.') + ", ";
            retVal += /*partner_kod*/ (szamla.Vevo.Partnerazonosito) + ", ";

            // elozmeny names the earlier document: for a cancellation, the invoice it closed; for
            // a return, the invoice it came from; and '0' for any other invoice.
            if (szamla is Szamlak.Sztornoszamla)
                retVal += /*előző dok*/ @"'" + EscapeSqlString((szamla as Szamlak.Sztornoszamla).AmitLezart.SorszamTeljes) + "'";
            else if (szamla is Szamlak.Visszaru)
                retVal += /*előző dok*/ @"'" + EscapeSqlString((szamla as Szamlak.Visszaru).AmibolVisszaruzott.SorszamTeljes) + "'";
            else
                retVal += @"'0'";

            retVal += @");";

            return retVal;
        }

        /// <summary>
        /// Any value not listed, such as Keszpenz_utanvet, maps to 1, the same as Atutalas.
        /// </summary>
        private static int GetFizetesiModId(FizetesiMod fizetesiMod)
        {
            switch (fizetesiMod)
            {
                case FizetesiMod.Keszpenz:
                    return 2;
                case FizetesiMod.Atutalas:
                    return 1;
                case FizetesiMod.Utanvet:
                    return 4;
                case FizetesiMod.Bankkartya:
                    return 3;
                default:
                    return 1;
            }
        }
    }
}
