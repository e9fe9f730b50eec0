/*
 * Writes the given documents to a semicolon-separated file in Windows-1250, with one header line
 * and then one line per document in a fixed column layout for a DPD parcel import. Export drives
 * the whole run. It writes the header through PrintHeader, then builds each line from the
 * cash-on-delivery flag, the recipient's name, address and phone, and three document properties
 * resolved through PrintTulajdonsag. Phone numbers pass through telszamFormazasa, which keeps only
 * the digits and rewrites a few short or prefixed forms so they start with 36. A document with a
 * negative total is reported to the user and left out.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace BelsaVia
{
    class CsomagkuldoExportDPD
    {
        /// <summary>
        /// The file is opened with append set to false, so an existing file is overwritten. The
        /// using block closes it even if a document throws part-way through the loop.
        /// </summary>
        internal static void Export(List<AbsztraktSzamla> bizonylatok, string fileName)
        {
            using (StreamWriter writer = new StreamWriter(fileName, false, System.Text.Encoding.GetEncoding("Windows-1250")))
            {
                PrintHeader(writer);
                foreach (AbsztraktSzamla szamla in bizonylatok)
                {
                    // A negative total stops only this document: the user is shown its number and
                    // amount, and the loop goes on, so the file can hold fewer lines than the list
                    // has documents.
                    if (szamla.TeljesOsszeg < 0) { MainWindow.Informacio("Negatív értékű bizonylat", "A(z) " + szamla.SorszamTeljes + " sorszámú bizonylat értéke: " + szamla.teljesosszeg.ToString() + "Ft. Ezt nem lehet exportálni!"); continue; }
                    // Cash on delivery needs all three conditions: the document is a Szamla, its
                    // payment method is Utanvet, and its total is above zero. Any other document
                    // goes out with a zero amount.
                    bool isCOD = szamla is Szamla && ((Szamla)szamla).FizetesiMod == FizetesiMod.Utanvet && szamla.teljesosszeg > 0;
                    writer.Write("D" + (isCOD ? "-COD" : "") + ";"); //Csomag típusa
                    // PrintTulajdonsag appends its own separator, so no ";" is added here. Indexes
                    // 1, 17 and 0 are read by position, so Tulajdonsagok must hold at least 18
                    // entries.
                    writer.Write(PrintTulajdonsag(szamla.Tulajdonsagok[1]));
                    // Math.Round without a mode rounds halves to even, so a total of 1234.5 is
                    // written as 1234 and 1235.5 as 1236.
                    writer.Write(Math.Round(isCOD ? szamla.TeljesOsszeg : 0).ToString() + ";"); //Utánvétösszeg
                    writer.Write(szamla.SorszamTeljes + ";"); // Utánvét referencia
                    // Joins order id and document number, e.g. order 5512 with number A-7 gives
                    // "5512 / A-7".
                    writer.Write(szamla.Rendelesazonosito.ToString() + " / " + szamla.SorszamTeljes + ";");
                    writer.Write(";");
                    // A non-empty shipping-address name wins over the partner name and keeps a
                    // trailing space. An empty one falls back to Partnernev.
                    writer.Write((szamla.Vevo.SzallitasicimNev.Length > 0 ? szamla.Vevo.SzallitasicimNev + " " : szamla.Vevo.Partnernev) + ";");
                    writer.Write(szamla.Vevo.SzallitasicimCegnev + ";");
                    // The shipping postal code decides the whole address. If it is set, street,
                    // code and city all come from the shipping address; otherwise all three come
                    // from the partner's own address, so the two are never mixed.
                    if (!string.IsNullOrEmpty(szamla.Vevo.SzallitasicimIrszam))
                    {
                        writer.Write(szamla.Vevo.SzallitasicimUtca + ";");
                        writer.Write(";");
                        writer.Write("H" + ";"); //Ország kód                   
                        writer.Write(szamla.Vevo.SzallitasicimIrszam + ";");
                        writer.Write(szamla.Vevo.SzallitasicimVaros + ";");
                    }
                    else
                    {
                        writer.Write(szamla.Vevo.Utca + ";");
                        writer.Write(";");
                        writer.Write("H" + ";");
                        writer.Write(szamla.Vevo.Irszam + ";");
                        writer.Write(szamla.Vevo.Varos + ";");
                    }

                    // Mobile is preferred, and the landline is used only when the mobile is null
                    // or empty. The same choice is repeated below for the second phone column.
                    if (!string.IsNullOrEmpty(szamla.Vevo.Mobil))
                        writer.Write(telszamFormazasa(szamla.Vevo.Mobil) + ";");
                    else
                        writer.Write(telszamFormazasa(szamla.Vevo.Telefon) + ";");
                    writer.Write(";");
                    // The e-mail comes from the partner record looked up by the buyer's
                    // identifier, not from the buyer copy held on the document.
                    Partner tmpp = Adattar.getPartnerByAzonosito(szamla.Vevo.Azonosito);
                    writer.Write(tmpp.Email + ";");
                    writer.Write(PrintTulajdonsag(szamla.Tulajdonsagok[17])); //DPD_ID
                    if (!string.IsNullOrEmpty(szamla.Vevo.Mobil))
                        writer.Write(telszamFormazasa(szamla.Vevo.Mobil) + ";");
                    else
                        writer.Write(telszamFormazasa(szamla.Vevo.Telefon) + ";");

                    writer.Write(";");
                    writer.Write(";");

                    writer.Write(PrintTulajdonsag(szamla.Tulajdonsagok[0]));//DPD_atvetelihelyid
                    // The run of empty columns keeps "firstonly" at a fixed position, and
                    // WriteLine ends the document's line.
                    writer.Write(";;;;;;;;;;;;;;;;");
                    writer.WriteLine("firstonly;");

                }
            }

        }

        /// <summary>
        /// Returns the property's own value or, when that is null or empty, the value of the stored
        /// property with the same Azon from Adattar.GetSzamlaTulajdonsagok(). The result is always
        /// followed by ";".
        /// </summary>
        static string PrintTulajdonsag(SzamlaTulajdonsag tulajdonsag)
        {
            return (string.IsNullOrEmpty(tulajdonsag.Ertek) ? Adattar.GetSzamlaTulajdonsagok().FirstOrDefault(t => t.Azon == tulajdonsag.Azon).Ertek : tulajdonsag.Ertek) + ";";
        }

        /// <summary>
        /// Keeps only the digits, then applies the rules in order, each to the result of the one
        /// before. Examples: "06 30 123 4567" becomes 06301234567 and then 36301234567;
        /// "0036301234567" loses its two leading zeros; the ten digits 6201234567 become
        /// 36201234567; the nine digits 201234567 get 36 in front; any eight digits get 36 and any
        /// seven get 361. An input with no digits gives an empty string, and other shapes pass
        /// through as their bare digits.
        /// </summary>
        static string telszamFormazasa(string tel)
        {
            if (tel == "") return "";
            string mentett = string.Empty;
            for (int i = 0; i < tel.Length; i++)
            {
                if (char.IsDigit(tel[i])) mentett += tel[i];
            }
            if (mentett == "") return "";
            if (mentett.StartsWith("06", StringComparison.Ordinal)) mentett = "3" + mentett.Substring(1);
            if (mentett.StartsWith("0036", StringComparison.Ordinal)) mentett = mentett.Substring(2);
            if (mentett.StartsWith("620", StringComparison.Ordinal) || mentett.StartsWith("630", StringComparison.Ordinal) || mentett.StartsWith("670", StringComparison.Ordinal)) { if (mentett.Length == 10) mentett = "36" + mentett.Substring(1); }
            if (mentett.StartsWith("20", StringComparison.Ordinal) || mentett.StartsWith("30", StringComparison.Ordinal) || mentett.StartsWith("70", StringComparison.Ordinal)) { if (mentett.Length == 9) mentett = "36" + mentett; }
            if (mentett.Length == 8) mentett = "36" + mentett;
            if (mentett.Length == 7) mentett = "361" + mentett;

            return mentett;
        }

        /// <summary>
        /// Writes each column title followed by ";", then ends the header line.
        /// </summary>
        static void PrintHeader(StreamWriter writer)
        {
            writer.Write("Csomag típusa;");
            writer.Write("Súly;");
            writer.Write("Utánvétösszeg;");
            writer.Write("Utánvét referencia;");
            writer.Write("Referencia;");
            writer.Write("Címtörzs id;");
            writer.Write("Cégnév;");
            writer.Write("Név;");
            writer.Write("Cím 1;");
            writer.Write("Cím 2;");
            writer.Write("Országkód;");
            writer.Write("Irányítószám;");
            writer.Write("Város;");
            writer.Write("Telefon;");
            writer.Write("Fax;");
            writer.Write("E-mail;");
            writer.Write("Megjegyzés;");
            writer.Write("Telefonszám értesítéshez;");
            writer.Write(";");
            writer.Write(";");
            writer.WriteLine("Csomag darabszám;");
        }

        /// <summary>
        /// Lower-cases the country name and maps it to a two-letter code. "magyarország" and any
        /// name not listed give "HU".
        /// </summary>
        private static string GetOrszagkod(string orszag)
        {
            switch (orszag.ToLower())
            {
                case "ausztria": return "AT";
                case "csehország": return "CZ";
                case "németország": return "DE";
                case "románia": return "RO";
                case "szlovákia": return "SK";
                case "magyarország":
                default: return "HU";
            }
        }
    }
}
