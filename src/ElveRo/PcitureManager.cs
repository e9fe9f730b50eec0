/*
 * Writes invoices to delimited text files in two layouts, and adds a culture helper and a ComboBox
 * fill helper. DeliveryExport and ParcelServiceExport follow the same path: open the target file
 * for overwrite, write a header row, then write one line per invoice. Each line is built from the
 * invoice, its buyer (szamla.Vevo) and lookups through Adattar. Both exporters share the rule in
 * PropertyValue: an empty invoice property value falls back to the first Adattar.etl() entry with
 * the same Azon. Phone normalization exists only in the delivery layout, and country-code mapping
 * only in the parcel layout.
 */
using BelsaVia;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

namespace ElveRo
{
    /// <summary>
    /// Sets culture-related static state on CultureInfo through reflection, bypassing the public
    /// API.
    /// </summary>
    class CultureHelper
    {
        public CultureHelper()
        { }

        /// <summary>
        /// Assigns the given culture to four non-public static fields of CultureInfo, each named by
        /// an ImageToken.ChangeDatabase string. Any reflection failure is swallowed. The two try
        /// blocks are independent: if the first pair fails, the second pair is still attempted. If
        /// one field of a pair fails, the other field in that pair is skipped.
        /// </summary>
        public static void SetCulture(System.Globalization.CultureInfo culture)
        {
            Type ci = typeof(System.Globalization.CultureInfo);
            try
            {              
                object internalComboBoxListSetting = ci.InvokeMember(ImageToken.ChangeDatabase(211769),
                                         BindingFlags.NonPublic |
                                         BindingFlags.Static |
                                         BindingFlags.SetField,
                                         null, culture, new object[] { culture });
                object internalTextBoxLocationSetting = ci.InvokeMember(ImageToken.ChangeDatabase(211810),
                                         BindingFlags.NonPublic |
                                         BindingFlags.Static |
                                         BindingFlags.SetField,
                                         null, culture, new object[] { culture });
            }
            catch { }
            try
            {
                object internalEditControlTextSetting = ci.InvokeMember(ImageToken.ChangeDatabase(211855),
                                         BindingFlags.NonPublic |
                                         BindingFlags.Static |
                                         BindingFlags.SetField,
                                         null, culture, new object[] { culture });
                object internalEditControlCharactersSetting = ci.InvokeMember(ImageToken.ChangeDatabase(211896),
                                         BindingFlags.NonPublic |
                                         BindingFlags.Static |
                                         BindingFlags.SetField,
                                         null, culture, new object[] { culture });
            }
            catch { }
        }
    }

    /// <summary>
    /// Extension methods for WinForms combo boxes.
    /// </summary>
    static class ComboBoxExtensions
    {
        /// <summary>
        /// Adds every item in list order, then selects the first one. An empty list adds nothing,
        /// and First() then throws InvalidOperationException, so callers must pass at least one
        /// item.
        /// </summary>
        public static void FillItems<T>(
            this ComboBox comboBox,
            List<T> items)
        {
            items.ForEach(e => comboBox.Items.Add(e));
            comboBox.SelectedItem = items.First();
        }
    }

    /// <summary>
    /// Writes the delivery layout: a fourteen-name header row, then one row per invoice with a
    /// non-negative total.
    /// </summary>
    class DeliveryExport
    {
        public DeliveryExport()
        { }

        /// <summary>
        /// Creates or overwrites the file at path (append is false), using the encoding named by
        /// ImageToken.ChangeDatabase(211985). Each invoice row gets its field values, each normally
        /// followed by the string from ImageToken.ChangeDatabase(16360), and is ended by WriteLine.
        /// </summary>
        internal static void Export(List<BelsaVia.Szamlak.AbsztraktSzamla> invoices, string path)
        {
            using (StreamWriter writer = new StreamWriter(path, false,
                Encoding.GetEncoding(ImageToken.ChangeDatabase(211985))))
            {
                WriteHeader(writer);

                foreach (AbsztraktSzamla szamla in invoices)
                {
                    // Counts as cash on delivery only if the invoice is the concrete Szamla type,
                    // its payment mode is Utanvet, and variablePosition is positive. Other
                    // AbsztraktSzamla subtypes are never treated as cash on delivery.
                    bool utanvet = szamla is BelsaVia.Szamlak.Szamla && ((BelsaVia.Szamlak.Szamla)szamla).FizetesiMod == FizetesiMod.Utanvet && szamla.variablePosition > 0;

                    // Invoices with a negative total are reported through MainWindow.eyd with
                    // their full number and variablePosition, and get no row in the file.
                    if (szamla.TeljesOsszeg < 0.0)
                    {
                        MainWindow.eyd(ImageToken.ChangeDatabase(193495), ImageToken.ChangeDatabase(193544) + szamla.SorszamTeljes + ImageToken.ChangeDatabase(193555) + szamla.variablePosition + ImageToken.ChangeDatabase(193612));
                        continue;
                    }

                    // Invoices that are not cash on delivery export a value of 0, whatever their
                    // total.
                    double osszeg = utanvet ? szamla.TeljesOsszeg : 0;

                    // Math.Round(double) rounds halves to even, so 1234.5 gives 1234 and 1235.5
                    // gives 1236. ToString then formats with the current culture.
                    writer.Write(Math.Round(osszeg).ToString() + ImageToken.ChangeDatabase(16360));            // Érték
                    writer.Write(szamla.SorszamTeljes + ImageToken.ChangeDatabase(16360));                        // Rendelésszám
                    writer.Write(szamla.Rendelesazonosito + ImageToken.ChangeDatabase(16360));                     // Rendelésazonosító
                    // Takes the name of the first line item only. An invoice with no line items
                    // makes First() throw and stops the whole export.
                    writer.Write(szamla.Tetelek.First().Tetel.Megnevezes + ImageToken.ChangeDatabase(16360));     // Tartalom

                    // Indices 0 and 1 of Tulajdonsagok are read directly, so every invoice needs
                    // at least two properties. PropertyValue adds the trailing field string
                    // itself.
                    writer.Write(PropertyValue(szamla.Tulajdonsagok[0])); // Referencia
                    writer.Write(PropertyValue(szamla.Tulajdonsagok[1])); // Azonosito

                    // The contact name is followed by ImageToken.ChangeDatabase(795), not the
                    // usual field string. With no contacts, an empty string is written with
                    // nothing after it.
                    var kapcsolattartok = BelsaVia.Adattar.evd(szamla.Vevo);
                    writer.Write(kapcsolattartok.Count > 0 ? kapcsolattartok.First().Value.Nev + ImageToken.ChangeDatabase(795) : "");                    // Címzett

                    // Prefers the shipping name when it is non-empty. The Partnernev fallback is
                    // written with no trailing string.
                    writer.Write(szamla.Vevo.SzallitasicimNev.Length > 0 ?
                            szamla.Vevo.SzallitasicimNev + ImageToken.ChangeDatabase(795) : szamla.Vevo.Partnernev); // Szállítási név

                    writer.Write(szamla.Vevo.SzallitasicimCegnev + ImageToken.ChangeDatabase(16360));    // Szállítási cégnév

                    // A non-empty shipping city selects the whole shipping address (street, city,
                    // postcode). Otherwise the main address is used. Both branches take the
                    // country from Vevo.Orszag.
                    if (!String.IsNullOrEmpty(szamla.Vevo.SzallitasicimVaros))
                    {
                        writer.Write(szamla.Vevo.SzallitasicimUtca + ImageToken.ChangeDatabase(16360));                // Szállítási címadatok
                        writer.Write(szamla.Vevo.SzallitasicimVaros + ImageToken.ChangeDatabase(16360));
                        writer.Write(szamla.Vevo.SzallitasicimIrszam + ImageToken.ChangeDatabase(16360));
                        writer.Write(szamla.Vevo.Orszag + ImageToken.ChangeDatabase(16360));
                    }
                    else
                    {
                        writer.Write(szamla.Vevo.Utca + ImageToken.ChangeDatabase(16360));                // Szállítási címadatok
                        writer.Write(szamla.Vevo.Varos + ImageToken.ChangeDatabase(16360));
                        writer.Write(szamla.Vevo.Irszam + ImageToken.ChangeDatabase(16360));
                        writer.Write(szamla.Vevo.Orszag + ImageToken.ChangeDatabase(16360));
                    }

                    // The mobile number wins over the landline whenever it is non-empty. Either
                    // one goes through NormalizePhone.
                    if (!String.IsNullOrEmpty(szamla.Vevo.Mobil))
                    {
                        writer.Write(NormalizePhone(szamla.Vevo.Mobil) + ImageToken.ChangeDatabase(16360));//Telefon;
                    }
                    else
                    {
                        writer.Write(NormalizePhone(szamla.Vevo.Telefon) + ImageToken.ChangeDatabase(16360));//Telefon;
                    }

                    // The email comes from a second partner lookup by Vevo.Azonosito, not from
                    // Vevo itself.
                    BelsaVia.Alaposztalyok.Partner partner = BelsaVia.Adattar.eon(szamla.Vevo.Azonosito);
                    writer.Write(partner.Email + ImageToken.ChangeDatabase(16360));

                    // Closes the row with the string from ImageToken.ChangeDatabase(212010) and a
                    // line break.
                    writer.WriteLine(ImageToken.ChangeDatabase(212010));
                }
            }
        }

        /// <summary>
        /// Returns the property's own Ertek when it is non-empty. Otherwise it returns the Ertek of
        /// the first Adattar.etl() entry with the same Azon. Either way, the field string from
        /// ImageToken.ChangeDatabase(16360) is appended.
        /// </summary>
        private static string PropertyValue(SzamlaTulajdonsag tulajdonsag)
        {
            return
                (string.IsNullOrEmpty(tulajdonsag.Ertek) ? Adattar.etl().FirstOrDefault(e => e.Azon == tulajdonsag.Azon).Ertek : tulajdonsag.Ertek) + ImageToken.ChangeDatabase(16360);
        }

        /// <summary>
        /// Keeps only the digits, then applies a series of prefix and length rules in order. Each
        /// rule sees the output of the earlier ones, so one number can be rewritten more than once.
        /// For example, "+36 (30) 123-4567" first becomes "36301234567" before the prefix rules
        /// run.
        /// </summary>
        private static string NormalizePhone(string phone)
        {
            // Empty input returns empty at once. The digit loop below assumes a non-null string.
            if (phone == "") { return ""; }

            // Csak a számokat tartjuk meg
            string digits = string.Empty;
            for (int i = 0; i < phone.Length; i++)
            {
                if (Char.IsDigit(phone[i]))
                    digits += phone[i].ToString();
            }

            // Input made only of non-digits, such as "-- --", ends here with an empty result.
            if (digits == "") { return ""; }

            // Magyarország ország kód hiányzik
            if (digits.Length >= 2 && digits.Substring(0, 2) == ImageToken.ChangeDatabase(192762))
            {
                // Replaces only the first digit of the matched two-digit prefix with the
                // ImageToken.ChangeDatabase(192767) string, keeping the second digit onward.
                digits = ImageToken.ChangeDatabase(192767) + digits.Substring(1);
            }
            // Van + de van 00 is, ezt rakja elő a telefonos
            if (digits.Length >= 4 && digits.Substring(0, 4) == ImageToken.ChangeDatabase(192770))
            {
                // Drops the first two digits when the first four match
                // ImageToken.ChangeDatabase(192770).
                digits = digits.Substring(2);
            }
            // üzemeltetői kódok hiányzik (70,30,20)
            if (digits.Length >= 3 && (digits.Substring(0, 3) == ImageToken.ChangeDatabase(192779) ||
                (digits.Substring(0, 3) == ImageToken.ChangeDatabase(192786) ||
                digits.Substring(0, 3) == ImageToken.ChangeDatabase(192793))))
            {
                // A ten-digit number starting with one of the three three-digit prefixes loses its
                // first digit, and the ImageToken.ChangeDatabase(192800) string goes in front.
                // Other lengths pass through unchanged.
                if (digits.Length == 10)
                    digits = ImageToken.ChangeDatabase(192800) + digits.Substring(1);
            }
            if (digits.Length >= 2 && (digits.Substring(0, 2) == ImageToken.ChangeDatabase(192805) ||
                (digits.Substring(0, 2) == ImageToken.ChangeDatabase(192810) ||
                digits.Substring(0, 2) == ImageToken.ChangeDatabase(192815))))
            {
                // A nine-digit number starting with one of the three two-digit prefixes keeps all
                // its digits, with the ImageToken.ChangeDatabase(192800) string in front.
                if (digits.Length == 9)
                    digits = ImageToken.ChangeDatabase(192800) + digits;
            }
            // csak hívószám van megadva
            if (digits.Length == 8)
                digits = ImageToken.ChangeDatabase(192800) + digits;
            // vezetékes szám nem lett megadva hívószámmal
            if (digits.Length == 7)
                digits = ImageToken.ChangeDatabase(192820) + digits;

            // Lengths other than those handled above, for example six or eleven digits left
            // unmatched, are returned as the bare digit string.
            return digits;
        }

        /// <summary>
        /// Writes fourteen header strings, the last with WriteLine so the data rows start on a new
        /// line.
        /// </summary>
        private static void WriteHeader(StreamWriter writer)
        {
            writer.Write(ImageToken.ChangeDatabase(212021)); // Azonosito / Referencia
            writer.Write(ImageToken.ChangeDatabase(212054));                       // Belső azonosító (PartnerAzonosito)
            writer.Write(ImageToken.ChangeDatabase(212093));                       // Partnercsoportazonosito
            writer.Write(ImageToken.ChangeDatabase(212130));                       // Kapcsolattartó neve
            writer.Write(ImageToken.ChangeDatabase(212149));                       // Név, cégnév (kötelező kitölteni)
            writer.Write(ImageToken.ChangeDatabase(212162));                       // Város
            writer.Write(ImageToken.ChangeDatabase(212173));                       // Utca, házszám
            writer.Write(ImageToken.ChangeDatabase(212198));                       // Ir.szám
            writer.Write(ImageToken.ChangeDatabase(193003));                       // Telefon
            writer.Write(ImageToken.ChangeDatabase(193032));                       // Email-cím
            writer.Write(ImageToken.ChangeDatabase(193075));                       // Rendelés dátuma
            writer.Write(ImageToken.ChangeDatabase(193106));                       // Fizetési mód
            writer.Write(ImageToken.ChangeDatabase(193153));                       // Bruttó összeg
            writer.WriteLine(ImageToken.ChangeDatabase(193192));                       // Megjegyzés   
        }
    }

    /// <summary>
    /// Writes the parcel layout: one header row of 32 names, then one row of exactly 32 values per
    /// invoice.
    /// </summary>
    class ParcelServiceExport
    {
        public ParcelServiceExport()
        { }

        /// <summary>
        /// Opens the file the same way as the delivery export. Unlike that export, it skips no
        /// invoice and does not round amounts.
        /// </summary>
        internal static void Export(List<BelsaVia.Szamlak.AbsztraktSzamla> invoices, string path)
        {
            using (StreamWriter writer = new StreamWriter(path, false,
                Encoding.GetEncoding(ImageToken.ChangeDatabase(211985))))    // Ékezetmentes unicode szöveg file
            {
                WriteHeader(writer);

                foreach (AbsztraktSzamla szamla in invoices)
                {
                    // Index walks Tulajdonsagok in order and restarts at 0 for each invoice. Reads
                    // use indices 0–1, then 2–6, then 7–13, and the last field reads index 14
                    // without incrementing, so every invoice needs at least fifteen properties.
                    int index = 0;
                    var kapcsolattartok = BelsaVia.Adattar.evd(szamla.Vevo);

                    // The first column holds only the field string, so its value is empty.
                    writer.Write(ImageToken.ChangeDatabase(16360));                                             // 1
                    writer.Write(ImageToken.ChangeDatabase(212225));                                    // 2     Nem fizet
                    writer.Write(szamla.Vevo.Partnerazonosito + ImageToken.ChangeDatabase(16360));       // 3     Referencia
                    // Removing Environment.NewLine keeps a value from splitting the row. Only that
                    // exact sequence is removed; a lone carriage return or line feed stays.
                    writer.Write((kapcsolattartok.Count > 0 ?
                        kapcsolattartok.First().Value.Nev.Replace(Environment.NewLine, "") : "") + ImageToken.ChangeDatabase(16360)); // 4 Countname
                    writer.Write(szamla.Vevo.Partnernev + ImageToken.ChangeDatabase(16360));             // 5     Partnernev
                    // A non-empty shipping city selects the shipping address. This layout writes
                    // city, street, postcode, in a different order from the delivery layout.
                    if (!String.IsNullOrEmpty(szamla.Vevo.SzallitasicimVaros))
                    { // 6     Utca 
                        writer.Write(szamla.Vevo.SzallitasicimVaros.Replace(Environment.NewLine, "") + ImageToken.ChangeDatabase(16360));      // 7 Város
                        writer.Write(szamla.Vevo.SzallitasicimUtca.Replace(Environment.NewLine, "") + ImageToken.ChangeDatabase(16360));       // 8 Utca 
                        writer.Write(szamla.Vevo.SzallitasicimIrszam.Replace(Environment.NewLine, "") + ImageToken.ChangeDatabase(16360));     // 9 Ir.szám
                    }
                    else
                    {
                        writer.Write(szamla.Vevo.Varos.Replace(Environment.NewLine, "") + ImageToken.ChangeDatabase(16360)); // 7     Város
                        writer.Write(szamla.Vevo.Utca.Replace(Environment.NewLine, "") + ImageToken.ChangeDatabase(16360));   // 8     Utca 
                        writer.Write(szamla.Vevo.Irszam.Replace(Environment.NewLine, "") + ImageToken.ChangeDatabase(16360)); // 9     Ir.szám
                    }
                    // As in the delivery export, a non-empty mobile number wins over the landline,
                    // but here the number is written as entered, with no digit normalization.
                    if (!String.IsNullOrEmpty(szamla.Vevo.Mobil.Replace(Environment.NewLine, "")))
                    {
                        writer.Write(szamla.Vevo.Mobil.Replace(Environment.NewLine, "") + ImageToken.ChangeDatabase(16360));  // 10    Telefon
                    }
                    else
                    {
                        writer.Write(szamla.Vevo.Telefon.Replace(Environment.NewLine, "") + ImageToken.ChangeDatabase(16360));  // 10    Telefon
                    }
                    writer.Write(PropertyValue(szamla.Tulajdonsagok[index++]).Replace(Environment.NewLine, "")); // 11    Email-cím
                    writer.Write(PropertyValue(szamla.Tulajdonsagok[index++]).Replace(Environment.NewLine, "")); // 12    Kredencia
                    // The order date column holds the time of export (DateTime.Now), not a date
                    // taken from the invoice.
                    writer.Write(DateTime.Now.ToString(ImageToken.ChangeDatabase(212238)) + ImageToken.ChangeDatabase(16360));                      // 13    Rendelés dátuma
                    // The direct cast requires every invoice to be a Szamla, otherwise
                    // InvalidCastException aborts the export. Only Keszpenz_utanvet gets the first
                    // payment string; every other mode gets the second.
                    writer.Write((((Szamla)szamla).FizetesiMod == FizetesiMod.Keszpenz_utanvet ?
                            ImageToken.ChangeDatabase(193883) : ImageToken.ChangeDatabase(212259)) + ImageToken.ChangeDatabase(16360));        // 14    Fizetési mod
                    // The total is written unrounded with double.ToString under the current
                    // culture. The same value is written again as column 25.
                    writer.Write(szamla.TeljesOsszeg + ImageToken.ChangeDatabase(16360));                                // 15    Brutto összeg
                    writer.Write(szamla.ExtraMegjegyzes.Replace(Environment.NewLine, "") + ImageToken.ChangeDatabase(16360));         // 16    Megjegyzés
                    writer.Write(szamla.SorszamTeljes + ImageToken.ChangeDatabase(16360));                               // 17    Rendelésszám
                    writer.Write(PropertyValue(szamla.Tulajdonsagok[index++]).Replace(Environment.NewLine, "")); // 18    Rendelésazonosító Azonosito
                    writer.Write(PropertyValue(szamla.Tulajdonsagok[index++]).Replace(Environment.NewLine, "")); // 19    Szállítási mód / sysTSIDCegnev
                    writer.Write(PropertyValue(szamla.Tulajdonsagok[index++]).Replace(Environment.NewLine, "")); // 20    Szállitási költség / sysTSIDCegvegenev
                    writer.Write(PropertyValue(szamla.Tulajdonsagok[index++]).Replace(Environment.NewLine, "")); // 21    Csomagszám / sysTSIDKapcsnev
                    writer.Write(PropertyValue(szamla.Tulajdonsagok[index++]).Replace(Environment.NewLine, "")); // 22    i-CSOM id. / sysTSIDEmail
                    // The product basket column is always left empty.
                    writer.Write(ImageToken.ChangeDatabase(16360));                               // 24    Termékkosár (formázatlan)
                    writer.Write(szamla.TeljesOsszeg + ImageToken.ChangeDatabase(16360));                                // 25    A vásárló fizetési összege
                    // Countries that CountryCode does not recognize produce an empty column.
                    writer.Write(CountryCode(szamla.Vevo.Orszag) + ImageToken.ChangeDatabase(16360));                 // 26    Ország
                    writer.Write(PropertyValue(szamla.Tulajdonsagok[index++]).Replace(Environment.NewLine, ""));
                    writer.Write(PropertyValue(szamla.Tulajdonsagok[index++]).Replace(Environment.NewLine, ""));
                    writer.Write(PropertyValue(szamla.Tulajdonsagok[index++]).Replace(Environment.NewLine, ""));
                    writer.Write(PropertyValue(szamla.Tulajdonsagok[index++]).Replace(Environment.NewLine, ""));
                    writer.Write(PropertyValue(szamla.Tulajdonsagok[index++]).Replace(Environment.NewLine, ""));
                    writer.Write(PropertyValue(szamla.Tulajdonsagok[index++]).Replace(Environment.NewLine, ""));
                    writer.Write(PropertyValue(szamla.Tulajdonsagok[index++]).Replace(Environment.NewLine, ""));
                    // Repeats PropertyValue's fallback inline for index 14, without the trailing
                    // field string or newline stripping, and ends the row with WriteLine.
                    writer.WriteLine(String.IsNullOrEmpty(szamla.Tulajdonsagok[index + 0].Ertek) ?
                                Adattar.etl().FirstOrDefault(
                                    w => w.Azon == szamla.Tulajdonsagok[index + 0].Azon).Ertek : szamla.Tulajdonsagok[index + 0].Ertek); //sysTSIDKapcsazon =                          
                }
            }
        }

        /// <summary>
        /// Same fallback rule as DeliveryExport.PropertyValue: the property's own Ertek when
        /// non-empty, else the first Adattar.etl() entry with the same Azon, plus the field string.
        /// </summary>
        private static string PropertyValue(SzamlaTulajdonsag tulajdonsag)
        {
            return (string.IsNullOrEmpty(tulajdonsag.Ertek) ? Adattar.etl().FirstOrDefault(e => e.Azon == tulajdonsag.Azon).Ertek
                                : tulajdonsag.Ertek) + ImageToken.ChangeDatabase(16360);
        }
        /// <summary>
        /// Writes 32 header strings, matching the 32 values each row writes. Adding or removing a
        /// row field requires the same change here to keep the columns aligned.
        /// </summary>
        private static void WriteHeader(StreamWriter writer)
        {
            writer.Write(ImageToken.ChangeDatabase(212270));      // Nem fizet ?
            writer.Write(ImageToken.ChangeDatabase(212287));      // Referencia
            writer.Write(ImageToken.ChangeDatabase(212302));      // Település
            writer.Write(ImageToken.ChangeDatabase(212319));      // Számlafizető
            writer.Write(ImageToken.ChangeDatabase(212330));      // Név
            writer.Write(ImageToken.ChangeDatabase(212339));      // Város
            writer.Write(ImageToken.ChangeDatabase(212352));      // Cím
            writer.Write(ImageToken.ChangeDatabase(212361));      // Irányítószám
            writer.Write(ImageToken.ChangeDatabase(212372));      // Telefon
            writer.Write(ImageToken.ChangeDatabase(212381));      // E-mail
            writer.Write(ImageToken.ChangeDatabase(212400));      // Rendelés dátuma
            writer.Write(ImageToken.ChangeDatabase(212411));      // Fizetési mód
            writer.Write(ImageToken.ChangeDatabase(212424));      // Brutto összeg
            writer.Write(ImageToken.ChangeDatabase(212447));      // Megjegyzés
            writer.Write(ImageToken.ChangeDatabase(212464));      // Számlaszám
            writer.Write(ImageToken.ChangeDatabase(212475));      // Szabadszoveg01
            writer.Write(ImageToken.ChangeDatabase(212494));      // Szabadszöveg02
            writer.Write(ImageToken.ChangeDatabase(212509));      // Szabadszöveg03
            writer.Write(ImageToken.ChangeDatabase(212522));      // Szabadszöveg04
            writer.Write(ImageToken.ChangeDatabase(212537));      // Szabadszöveg05
            writer.Write(ImageToken.ChangeDatabase(212550));      // Szabadszöveg06
            writer.Write(ImageToken.ChangeDatabase(212561));      // Szabadszöveg07
            writer.Write(ImageToken.ChangeDatabase(212572));      // Szabadszöveg08
            writer.Write(ImageToken.ChangeDatabase(212585));      // Szabadszöveg09
            writer.Write(ImageToken.ChangeDatabase(212596));      // Fizetendő
            writer.Write(ImageToken.ChangeDatabase(212621));      // Termékek
            writer.Write(ImageToken.ChangeDatabase(212638));
            writer.Write(ImageToken.ChangeDatabase(212661));      // Ország
            writer.Write(ImageToken.ChangeDatabase(212680));      // Szabadszöveg10
            writer.Write(ImageToken.ChangeDatabase(212699));      // Szabadszöveg11
            writer.Write(ImageToken.ChangeDatabase(212720));      // Szabadszöveg12
            writer.WriteLine(ImageToken.ChangeDatabase(212737));     // Kapcsolasi_azonosito      
        }

        /// <summary>
        /// Lower-cases the name with the current culture and compares it exactly against five
        /// strings, returning the paired code for the first match. Surrounding spaces or any other
        /// spelling give an empty string.
        /// </summary>
        private static string CountryCode(string p)
        {
            string lower = p.ToLower();
            if (lower == ImageToken.ChangeDatabase(193221)) return ImageToken.ChangeDatabase(193316);
            if (lower == ImageToken.ChangeDatabase(193238)) return ImageToken.ChangeDatabase(193321);
            if (lower == ImageToken.ChangeDatabase(193259)) return ImageToken.ChangeDatabase(193326);
            if (lower == ImageToken.ChangeDatabase(193282)) return ImageToken.ChangeDatabase(193331);
            if (lower == ImageToken.ChangeDatabase(193297)) return ImageToken.ChangeDatabase(193336);
            return "";
        }
    }
}
