/*
 * Produces GLS parcel data for invoices in two ways. CsomagkuldoExportGLS writes a
 * semicolon-separated Windows-1250 file with one header row and one row per document. GLSAPI
 * builds a PrintLabelsRequest for a single document and sends it through GLS_RestClient. Both
 * paths charge cash on delivery only for a Szamla paid by Utanvet with a positive total, fall back
 * from the shipping-address fields to the partner's own address, and normalise phone numbers with
 * CsomagkuldoExportGLS.telszamFormazasa. GLSAPI sets the shared static GLS_RestClient._url before
 * each label call.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Segedosztalyok;
using BelsaVia.Szamlak;
using GLS.MyGLS.ServiceData.APIDTOs.LabelOperations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace BelsaVia
{
    class CsomagkuldoExportGLS
    {
        /// <summary>
        /// The file is overwritten, since append is false. PrintHeader's row is written first, then
        /// one row per document. The using block disposes the writer, which flushes the rows
        /// already written even if a later row throws.
        /// </summary>
        internal static void Export(List<AbsztraktSzamla> bizonylatok, string fileName)
        {
            // Windows-1250 stores the Hungarian accented letters used in the header and data, such
            // as ő and ű, as single bytes.
            using (StreamWriter writer = new StreamWriter(fileName,false,Encoding.GetEncoding("Windows-1250")))
            {
                PrintHeader(writer);
                foreach (var szamla in bizonylatok)
                {
                    // A negative document gets a message and no row. A zero total still gets a
                    // row, with 0 as the amount.
                    if (szamla.TeljesOsszeg < 0)
                    {
                        MainWindow.Informacio("Negatív értékű bizonylat", "A(z) " + szamla.SorszamTeljes + " sorszámú bizonylat értéke: " + szamla.teljesosszeg + "Ft. Ezt nem lehet exportálni!");
                        continue;
                    }
                    // Cash on delivery applies only when the document is a Szamla, its payment
                    // mode is Utanvet and its total is above zero. In every other case the amount
                    // column is 0.
                    bool utanvet = szamla is Szamla && ((Szamla)szamla).FizetesiMod==FizetesiMod.Utanvet && szamla.teljesosszeg > 0;
                    // Math.Round uses its default midpoint-to-even rule, so 1234.5 is written as
                    // 1234 and 1235.5 as 1236.
                    writer.Write(Math.Round(utanvet ? szamla.TeljesOsszeg : 0)+";");
                    writer.Write(szamla.SorszamTeljes + ";");
                    writer.Write(szamla.Rendelesazonosito+";");
                    // The content column comes from the first item's name only, so every exported
                    // document needs at least one item.
                    writer.Write(KeepHungarianLettersAndDigits(szamla.Tetelek.First().Tetel.Megnevezes)+";");
                    // Properties 0 and 1 each add their own trailing ";". The columns are matched
                    // by position against PrintHeader, so any added or moved Write here must be
                    // matched there.
                    writer.Write(PrintTulajdonsag(szamla.Tulajdonsagok[0]));
                    writer.Write(PrintTulajdonsag(szamla.Tulajdonsagok[1]));
                    // The name column joins three parts: the first contact's name plus a space,
                    // then the shipping name plus a space (or Partnernev with no trailing space),
                    // then the shipping company name.
                    var kapcsolattartok = Adattar.getKapcsolattartok(szamla.Vevo);
                    writer.Write(kapcsolattartok.Count > 0 ? kapcsolattartok.First().Value.Nev + " " : "");
                    writer.Write(szamla.Vevo.SzallitasicimNev.Length>0? szamla.Vevo.SzallitasicimNev + " " : szamla.Vevo.Partnernev);
                    writer.Write(szamla.Vevo.SzallitasicimCegnev + ";");

                    // Street, city, zip and country come as one set: the shipping address is used
                    // when it has a city, otherwise the partner's base address. Country is
                    // Vevo.Orszag in both cases.
                    if (!string.IsNullOrEmpty(szamla.Vevo.SzallitasicimVaros))
                    {
                        writer.Write(szamla.Vevo.SzallitasicimUtca + ";");
                        writer.Write(szamla.Vevo.SzallitasicimVaros + ";");
                        writer.Write(szamla.Vevo.SzallitasicimIrszam + ";");
                        writer.Write(szamla.Vevo.Orszag+";");
                    }
                    else
                    {
                        writer.Write(szamla.Vevo.Utca + ";");
                        writer.Write(szamla.Vevo.Varos + ";");
                        writer.Write(szamla.Vevo.Irszam + ";");
                        writer.Write(szamla.Vevo.Orszag + ";");
                    }
                    // The mobile number is preferred, and the landline is used only when the
                    // mobile is null or empty.
                    if (!string.IsNullOrEmpty(szamla.Vevo.Mobil))
                    {
                        writer.Write(telszamFormazasa(szamla.Vevo.Mobil) + ";");
                    }
                    else
                    {
                        writer.Write(telszamFormazasa(szamla.Vevo.Telefon) + ";");
                    }
                    // The e-mail is read from the partner looked up by Azonosito, not from
                    // Vevo.Email, which the API path uses.
                    var partner = Adattar.getPartnerByAzonosito(szamla.Vevo.Azonosito);
                    writer.Write(partner.Email + ";");
                    // The fixed last value fills the Szolgáltatások column and ends the row.
                    writer.WriteLine("SM2()");
                }
            }

        }

        /// <summary>
        /// Lowercases the input and keeps only the characters listed: unaccented and Hungarian
        /// accented letters, digits, space and the listed punctuation. It then capitalises the
        /// first kept character. For example, "Kávé, 250g*" becomes "Kávé, 250g". At least one
        /// character must survive, because builder[0] is read directly.
        /// </summary>
        public static string KeepHungarianLettersAndDigits(string input)
        {
            string desiredCharacters = "aábcdeéfghiíjklmnoóöőpqrstuúüűvwxyz0123456789 - /'+!%=().:,>#&@[]";
            StringBuilder builder = new StringBuilder();
            string tmp = input.ToLower();
            for (int i = 0; i < tmp.Length; i++)
            {
                var c = tmp[i];
                if (desiredCharacters.Contains(c))
                {
                    builder.Append(c);
                }
            }
            return Char.ToUpper(builder[0]).ToString() + builder.ToString().Substring(1).ToString(); 
        }

        /// <summary>
        /// An empty property value is replaced by the stored default whose Azon matches, so such a
        /// default must exist in Adattar. The ";" separator is always appended.
        /// </summary>
        private static string PrintTulajdonsag(SzamlaTulajdonsag tulajdonsag)
        {
            return (string.IsNullOrEmpty(tulajdonsag.Ertek) ? Adattar.GetSzamlaTulajdonsagok().FirstOrDefault(t=>t.Azon==tulajdonsag.Azon).Ertek : tulajdonsag.Ertek) + ";";
        }

        /// <summary>
        /// Keeps only the digits and rewrites Hungarian forms to a "36…" number without a plus
        /// sign. Empty input, or input with no digits, gives "". The rules run in order, and an
        /// earlier rewrite feeds the later checks.
        /// </summary>
        public static string telszamFormazasa(string tel)
        {
            if (tel == "") return "";
            string _tel = string.Empty;
            for (int i = 0; i < tel.Length; i++)
            {
                char c = tel[i];
                if (Char.IsDigit(c)) _tel += c;
            }
            if (_tel == "") return "";
            // "06 30 123 4567" becomes "06301234567", which this step turns into "36301234567".
            // Input of "0036301234567" is cut to "36301234567" at the next step.
            if (_tel.StartsWith("06", StringComparison.Ordinal))
            {
                _tel = "3" + _tel.Substring(1);
            }
            if (_tel.StartsWith("0036", StringComparison.Ordinal))
            {
                _tel = _tel.Substring(2);
            }
            // A 10-digit "6301234567" drops its leading 6 and gains "36", giving "36301234567". A
            // 9-digit "301234567" gets "36" added in the next rule, giving the same result.
            if (_tel.StartsWith("620", StringComparison.Ordinal) || _tel.StartsWith("630", StringComparison.Ordinal) || _tel.StartsWith("670", StringComparison.Ordinal))
            {
                if (_tel.Length == 10) _tel = "36" + _tel.Substring(1);
            }
            if (_tel.StartsWith("20", StringComparison.Ordinal) || _tel.StartsWith("30", StringComparison.Ordinal) || _tel.StartsWith("70", StringComparison.Ordinal))
            {
                if (_tel.Length == 9) _tel = "36" + _tel;
            }
            // Any other 8-digit number just gets "36", and a 7-digit one gets "361". For example,
            // "1234567" becomes "3611234567".
            if (_tel.Length == 8)
            {
                _tel = "36" + _tel;
            }
            if (_tel.Length == 7)
            {
                _tel = "361" + _tel;
            }
            return _tel;
        }

        /// <summary>
        /// Writes fourteen column titles, whose order fixes the meaning of each value Export writes
        /// per row.
        /// </summary>
        private static void PrintHeader(StreamWriter writer)
        {
            writer.Write("Utánvét összege;");
            writer.Write("Utánvét hivatkozás;");
            writer.Write("Ügyfél hivatkozás;");
            writer.Write("Tartalom;");
            writer.Write("Darab;");
            writer.Write("Súly;");
            writer.Write("Címzett Név;");
            writer.Write("Címzett Utca;");
            writer.Write("Címzett Város;");
            writer.Write("Címzett Irányítószám;");
            writer.Write("Címzett Ország;");
            writer.Write("Címzett Kapcsolattartó;");
            writer.Write("Címzett E-mail cím;");
            writer.WriteLine("Szolgáltatások");
        }
        /// <summary>
        /// Matching ignores case. Only these five country names get their own code; any other text,
        /// including an empty string, gives "HU".
        /// </summary>
        internal static string GetOrszagkod(string orszag)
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

    /// <summary>
    /// Registers one document's parcel with the GLS API and wraps the request together with the
    /// label response.
    /// </summary>
    class GLSAPI : CsomagkuldoAPI
    {
        /// <summary>
        /// Builds the parcel list, sends it to PrintLabelsAsync and returns a single GLSCsomag.
        /// Exceptions from convertASZtoparcel or from the REST call reach the caller.
        /// </summary>
        internal override async System.Threading.Tasks.Task<List<BelsaVia.Alaposztalyok.Csomagexport2.AbsztraktCsomag>> registerParcell(AbsztraktSzamla szamla) {
            List<BelsaVia.Alaposztalyok.Csomagexport2.AbsztraktCsomag> csomagok = new List<BelsaVia.Alaposztalyok.Csomagexport2.AbsztraktCsomag>();
            var request = new GLS.MyGLS.ServiceData.APIDTOs.LabelOperations.PrintLabelsRequest()
            {
                Username = szamla.Uzletadatok.GLSfelhasznalo,
                Password = szamla.Uzletadatok.GLSjelszo.GetSHA512Bytes(),
                ParcelList = convertASZtoparcel(szamla),
                PrintPosition = 1,
                TypeOfPrinter = "Connect",
                ShowPrintDialog = false
            };
            
            // _url is static and shared, so it must be set from this store's settings before
            // PrintLabelsAsync is called.
            GLS_RestClient._url = szamla.Uzletadatok.GLSurl;

            var cimkek=await GLS_RestClient.PrintLabelsAsync(request);
            csomagok = new List<BelsaVia.Alaposztalyok.Csomagexport2.AbsztraktCsomag> { new BelsaVia.Alaposztalyok.Csomagexport2.GLSCsomag(request, cimkek) };

            return csomagok;
        }

        /// <summary>
        /// Builds exactly one Parcel. It throws when the delivery street has no house number, when
        /// GLSpartnerazonosito is not an integer, or when a GLS parcel-shop delivery has no
        /// parcel-shop ID.
        /// </summary>
        public static List<Parcel> convertASZtoparcel(AbsztraktSzamla szamla)
        {
            List<Parcel> csomagList = new List<Parcel>();
            bool utanvet = szamla is Szamla && ((Szamla)szamla).FizetesiMod == FizetesiMod.Utanvet && szamla.TeljesOsszeg > 0;

            // Street and zip switch to the partner's base address when the shipping zip is empty,
            // while city and name each switch on their own field. Any mix is therefore possible.
            string deliveryStreet = (szamla.Vevo.SzallitasicimIrszam != "" ? szamla.Vevo.SzallitasicimUtca : szamla.Vevo.Utca);
            string zipCode = (szamla.Vevo.SzallitasicimIrszam != "" ? szamla.Vevo.SzallitasicimIrszam : szamla.Vevo.Irszam);
            string city = (szamla.Vevo.SzallitasicimVaros != "" ? szamla.Vevo.SzallitasicimVaros : szamla.Vevo.Varos);
            string name = (szamla.Vevo.SzallitasicimNev != "" ? szamla.Vevo.SzallitasicimNev : szamla.Vevo.Partnernev);
            string street = "";
            string number = "";
            string numberInfo = "";

            // The lazy street group stops at the first whitespace followed by digits. For example,
            // "Fő utca 12/A" gives street "Fő utca", number "12" and info "/A".
            System.Text.RegularExpressions.Regex _regex = new System.Text.RegularExpressions.Regex(@"^(.+?)\s+(\d+)\s*(.*)$");
            var address = _regex.Match(deliveryStreet);
            if (address.Success)
            {
                street = address.Groups[1].Value.Trim();
                number = address.Groups[2].Value.Trim();
                numberInfo = address.Groups[3].Value.Trim();
            }
            else
            {
                //Nem sikerült kinyerni a címadatokat, jelezzük
                throw new Exception("Nem sikerült a címadatok kinyerése: " + deliveryStreet);
            }
            // Any exception while reading or parsing the count property, including a missing or
            // non-numeric value, leaves the count at 1.
            int db = 1;
            try
            {
                db = Int32.Parse(szamla.Tulajdonsagok[SzamlaTulajdonsag.Darabszam].Ertek);
            }
            catch
            {
                db= 1;
            }
            // Both references are "order id;document number". The pickup country code is always
            // "HU", the delivery one comes from the partner's country, and pickup is set for today.
            var _parcel = new Parcel
            {
                ClientNumber = Int32.Parse(szamla.Uzletadatok.GLSpartnerazonosito),
                ClientReference = szamla.Rendelesazonosito.ToString()+";"+szamla.SorszamTeljes,
                CODReference = szamla.Rendelesazonosito.ToString() + ";" + szamla.SorszamTeljes,
                Count = db,
                CODAmount = (utanvet ? (decimal)szamla.TeljesOsszeg : 0M),
                CODCurrency = "HUF",
                Content = "",
                PickupDate = DateTime.Today,
                PickupAddress = new Address
                {
                    Name = szamla.Uzletadatok.uzletnev,
                    Street = szamla.Uzletadatok.CegUtca+szamla.Uzletadatok.CegKozteruletjellege,
                    HouseNumber = szamla.Uzletadatok.CegHazszam+szamla.Uzletadatok.CegEpulet+szamla.Uzletadatok.CegEmelet+szamla.Uzletadatok.CegAjto,
                    City = szamla.Uzletadatok.CegVaros,
                    ZipCode = szamla.Uzletadatok.CegIrszamEredeti,
                    CountryIsoCode = "HU"
                },
                DeliveryAddress = new Address
                {
                    Name = name,
                    Street = street,
                    HouseNumber = number,
                    HouseNumberInfo = numberInfo,
                    City = city,
                    ZipCode = zipCode,
                    CountryIsoCode = CsomagkuldoExportGLS.GetOrszagkod(szamla.Vevo.Orszag),
                    ContactName = name,
                    ContactEmail = szamla.Vevo.Email,
                    ContactPhone = CsomagkuldoExportGLS.telszamFormazasa((szamla.Vevo.Mobil!="" ? szamla.Vevo.Mobil : szamla.Vevo.Telefon))
                },
                ServiceList = new List<Service>()
            };
            // When property 0 equals the description of SzallitasiMod.fixGLS, property 16 must
            // hold the parcel-shop ID. That ID is sent as the StringValue of the PSD service.
            if (szamla.Tulajdonsagok[0].Ertek == EnumHelper<SzallitasiMod>.GetEnumDescription(SzallitasiMod.fixGLS.ToString()))
            {
                if (szamla.Tulajdonsagok[16].Ertek.ToString()=="")
                {
                    throw new Exception("Érvénytelen GLS csomagpont azonosító");
                }
                _parcel.ServiceList.Add(new Service { Code = "PSD", PSDParameter = new ServiceParameterStringInteger { StringValue = szamla.Tulajdonsagok[16].Ertek } });
            }
            // The COD service is added only under the same rule that set a non-zero CODAmount.
            if (utanvet)
            {
                _parcel.ServiceList.Add(new Service { Code = "COD" });
            }
            csomagList.Add(_parcel);
            return csomagList;
        }

        /// <summary>
        /// Differs from the static version in three ways. Empty input returns a fixed fallback
        /// number, four or fewer digits give "", and the result is prefixed with "+". For example,
        /// "06 30 123 4567" gives "+36301234567".
        /// </summary>
        internal string telszamFormazasa(string tel)
        {
            if (tel == "") return "+36201111111";
            string _tel = string.Empty;
            for (int i = 0; i < tel.Length; i++)
            {
                char c = tel[i];
                if (Char.IsDigit(c)) _tel += c;
            }
            if (_tel.Trim() == "") return "";
            // Rejecting four or fewer digits guarantees at least five, so every Substring(0, 4)
            // below stays in range.
            if (_tel.Length <= 4) return "";
            if (_tel.Substring(0, 2) == "06")
            {
                _tel = "3" + _tel.Substring(1);
            }
            if (_tel.Substring(0, 4) == "0036")
            {
                _tel = _tel.Substring(2);
            }
            if (_tel.Substring(0, 3) == "620" || _tel.Substring(0, 3) == "630" || _tel.Substring(0, 3) == "670")
            {
                if (_tel.Length == 10) _tel = "36" + _tel.Substring(1);
            }
            if (_tel.Substring(0, 2) == "20" || _tel.Substring(0, 2) == "30" || _tel.Substring(0, 2) == "70")
            {
                if (_tel.Length == 9) _tel = "36" + _tel;
            }
            if (_tel.Length == 8)
            {
                _tel = "36" + _tel;
            }
            if (_tel.Length == 7)
            {
                _tel = "361" + _tel;
            }
            return "+" + _tel;
        }

    }
}
