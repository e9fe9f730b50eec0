/*
 * Writes a batch of invoices to a semicolon-separated, Windows-1250 encoded shipment file for a
 * parcel service. The file has one header row and then one row per invoice, with columns in the
 * same order as the header. Each row is built from the customer record, the customer's first
 * contact and a fixed run of invoice properties. Each property value comes from the invoice, or
 * from the stored default for that property when the invoice's value is empty. Line breaks are
 * stripped from text fields so that every invoice stays on a single row.
 */
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;


namespace BelsaVia
{
    internal class CsomagkuldoExport
    {
        /// <summary>
        /// The file is overwritten, not appended to. Every invoice must have at least 13 entries in
        /// Tulajdonsagok, read by position 0 to 12 in that order, and must be a Szamla, or the cast
        /// below throws InvalidCastException.
        /// </summary>
        internal static void Export(List<AbsztraktSzamla> bizonylatok, string fileName)
        {
            using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("Windows-1250")))
            {           
                PrintHeader(sw);
                foreach (AbsztraktSzamla szamla in bizonylatok)
                {
                    // The contact name written below comes from the first entry of this
                    // collection, and the field is left empty when there are none.
                    var kapcsolattartok = Adattar.getKapcsolattartok(szamla.Vevo);
                    // i walks the invoice properties in a fixed order: 0 and 1 fill CSOMAGDB and
                    // SULY, 2 to 6 fill Raklap to Spec, 7 to 11 fill Koltseghely to Idokapu2, and
                    // 12 fills Smsprefix.
                    int i = 0;
                    // This empty field fills the FUVSZAM column. The constant written next fills
                    // CIM_ID.
                    sw.Write(";");
                    sw.Write("33505" + ";");
                    sw.Write(szamla.Vevo.Partnerazonosito + ";");
                    sw.Write((kapcsolattartok.Count > 0 ? (kapcsolattartok.First()).Value.Nev.Replace(Environment.NewLine, "") : string.Empty) + ";");
                    sw.Write(szamla.Vevo.Partnernev + ";");
                    // Only the delivery city is checked. If it is set, the delivery street and
                    // postcode are used even when they are empty. Otherwise the whole billing
                    // address is used.
                    if (!string.IsNullOrEmpty(szamla.Vevo.SzallitasicimVaros))
                    {
                        sw.Write(szamla.Vevo.SzallitasicimVaros.Replace(Environment.NewLine, "") + ";");
                        sw.Write(szamla.Vevo.SzallitasicimUtca.Replace(Environment.NewLine, "") + ";");
                        sw.Write(szamla.Vevo.SzallitasicimIrszam.Replace(Environment.NewLine, "") + ";");
                    }
                    else
                    {
                        sw.Write(szamla.Vevo.Varos.Replace(Environment.NewLine, "") + ";");
                        sw.Write(szamla.Vevo.Utca.Replace(Environment.NewLine, "") + ";");
                        sw.Write(szamla.Vevo.Irszam.Replace(Environment.NewLine, "") + ";");
                    }
                    // The mobile number wins over the landline. Mobil must not be null, because
                    // Replace is called on it before the emptiness check.
                    if (!string.IsNullOrEmpty(szamla.Vevo.Mobil.Replace(Environment.NewLine, ""))) 
                        sw.Write(szamla.Vevo.Mobil.Replace(Environment.NewLine, "") + ";");
                    else
                        sw.Write(szamla.Vevo.Telefon.Replace(Environment.NewLine, "") + ";");
                    sw.Write(PrintTulajdonsag(szamla.Tulajdonsagok[i++]).Replace(Environment.NewLine, ""));
                    sw.Write(PrintTulajdonsag(szamla.Tulajdonsagok[i++]).Replace(Environment.NewLine, ""));
                    // This is the export date, not the invoice date, in year.month.day format with
                    // dots.
                    sw.Write(DateTime.Now.ToString("yyyy.MM.dd") + ";");
                    // UTANVETJEL is "True" only for cash on delivery. The gross total is written
                    // both here as UTANVET and later as Ertek, using the current culture's number
                    // format.
                    sw.Write((((Szamla)szamla).FizetesiMod == FizetesiMod.Keszpenz_utanvet ? "True" : "False") + ";");
                    sw.Write(szamla.TeljesOsszeg.ToString() + ";");
                    sw.Write(szamla.ExtraMegjegyzes.Replace(Environment.NewLine, "") + ";");
                    sw.Write(szamla.SorszamTeljes + ";");
                    sw.Write(PrintTulajdonsag(szamla.Tulajdonsagok[i++]).Replace(Environment.NewLine, ""));
                    sw.Write(PrintTulajdonsag(szamla.Tulajdonsagok[i++]).Replace(Environment.NewLine, ""));
                    sw.Write(PrintTulajdonsag(szamla.Tulajdonsagok[i++]).Replace(Environment.NewLine, ""));
                    sw.Write(PrintTulajdonsag(szamla.Tulajdonsagok[i++]).Replace(Environment.NewLine, ""));
                    sw.Write(PrintTulajdonsag(szamla.Tulajdonsagok[i++]).Replace(Environment.NewLine, ""));
                    // An empty Depo column between Spec and Ertek.
                    sw.Write(";");
                    sw.Write(szamla.TeljesOsszeg.ToString() + ";");
                    sw.Write(GetOrszagkod(szamla.Vevo.Orszag) + ";");
                    sw.Write(PrintTulajdonsag(szamla.Tulajdonsagok[i++]).Replace(Environment.NewLine, ""));
                    sw.Write(PrintTulajdonsag(szamla.Tulajdonsagok[i++]).Replace(Environment.NewLine, ""));
                    sw.Write(PrintTulajdonsag(szamla.Tulajdonsagok[i++]).Replace(Environment.NewLine, ""));
                    sw.Write(PrintTulajdonsag(szamla.Tulajdonsagok[i++]).Replace(Environment.NewLine, ""));
                    sw.Write(PrintTulajdonsag(szamla.Tulajdonsagok[i++]).Replace(Environment.NewLine, ""));
                    // The last property is followed by the empty Smsszam and Cimzett fields, which
                    // end the row, and falls back to the stored default value when empty, like PrintTulajdonsag.
                    sw.WriteLine((string.IsNullOrEmpty(szamla.Tulajdonsagok[i].Ertek) ? Adattar.GetSzamlaTulajdonsagok().FirstOrDefault(t => t.Azon == szamla.Tulajdonsagok[i].Azon).Ertek : szamla.Tulajdonsagok[i].Ertek) + ";;");
                }
            }
        }

        /// <summary>
        /// Returns the property value followed by ";". An empty or null value is replaced by the
        /// Ertek of the first stored property whose Azon matches.
        /// </summary>
        private static string PrintTulajdonsag(SzamlaTulajdonsag tulajdonsag)
        {
            return (string.IsNullOrEmpty(tulajdonsag.Ertek) ? Adattar.GetSzamlaTulajdonsagok().FirstOrDefault(t => t.Azon == tulajdonsag.Azon).Ertek : tulajdonsag.Ertek) + ";";
        }

        /// <summary>
        /// Prints the file header
        /// </summary>
        private static void PrintHeader(StreamWriter writer)
        {
            // The column order must match the order in which Export writes each row. Moving a
            // column here without moving it there shifts every field after it.
            writer.Write("FUVSZAM;");
            writer.Write("CIM_ID;");
            writer.Write("VEVOKOD;");
            writer.Write("NEVE;");
            writer.Write("CEG;");
            writer.Write("VAROS;");
            writer.Write("CIM;");
            writer.Write("IRSZ;");
            writer.Write("TEL;");
            writer.Write("CSOMAGDB;");
            writer.Write("SULY;");
            writer.Write("DATUM;");
            writer.Write("UTANVETJEL;");
            writer.Write("UTANVET;");
            writer.Write("MEGJ;");
            writer.Write("SZLASZAM;");
            writer.Write("Raklap;");
            writer.Write("Vissz;");
            writer.Write("Okmkez;");
            writer.Write("Sztip;");
            writer.Write("Spec;");
            writer.Write("Depo;");
            writer.Write("Ertek;");
            writer.Write("Orsz;");
            writer.Write("Koltseghely;");
            writer.Write("Teteles;");
            writer.Write("Biztositas;");
            writer.Write("Idokapu1;");
            writer.Write("Idokapu2;");
            writer.Write("Smsprefix;");
            writer.Write("Smsszam;");
            writer.WriteLine("Cimzett");
        }

        /// <summary>
        /// Compares lowercased Hungarian country names. For example "Ausztria" becomes "ausztria"
        /// and then "AT". Any name not listed, including an empty one, falls back to "HU". A null
        /// name throws.
        /// </summary>
        private static string GetOrszagkod(string orszag)
        {
            switch (orszag.ToLower())
            {
                case "ausztria":
                    return "AT";
                case "csehország":
                    return "CZ";
                case "németország":
                    return "DE";
                case "románia":
                    return "RO";
                case "szlovákia":
                    return "SK";
                default:
                    return "HU";
            }
        }
    }
}
