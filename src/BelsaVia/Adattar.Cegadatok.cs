/*
 * Loads, saves and creates the per-shop company records kept in the cegadatok table, along with
 * the shared print-copy counts. DoGetUzletAdatok first reads every nyomtatandopeldanyszamok row
 * into one dictionary. It then turns each cegadatok row into an UzletAdatok keyed by azon, and all
 * of those records hold that same dictionary. When decryption is requested it also decodes the
 * protected fields and rejects an invalid licence; any other read failure opens the
 * CegadatokBetoltese dialog and retries once. SaveUzletAdatok writes one record back, can replace
 * stored images, updates the shared counts and invalidates the uzletekadatai cache, while
 * InsertUjUzlet adds a shop row with default values and its own invoice number counter.
 */
using BelsaVia.Ablakok.BeallitasokA;
using BelsaVia.Alaposztalyok;
using BelsaVia.Properties;
using DinkToPdf;
using DinkToPdf.Contracts;
using Ionic.Zip;
using Newtonsoft.Json;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.Windows.Forms;
using Zen.Barcode;
using Npgsql;
using System.Web.Services.Description;
using GLS.MyGLS.APIServiceData;
using Szamlazz;
using SchemaExportNetPlus.DB;
using PdfSharp.Pdf;
using PdfSharp;
using PdfSharp.Pdf.IO;
using CustomMailMessage = System.Net.Mail.MailMessage;
using System.Net.Mail;

namespace BelsaVia
{
    public partial class Adattar
    {
        #region Cégadatok

        /// <summary>
        /// Builds the azon-keyed company dictionary. titkositottAdatokkal turns on decoding of the
        /// licence string, tax number and company name, plus the licence check. first is true on
        /// the initial call and false on the single retry, so the reload dialog can appear at most
        /// once per call.
        /// </summary>
        private static Dictionary<int, UzletAdatok> DoGetUzletAdatok(bool titkositottAdatokkal, bool first = true)
        {
            Dictionary<int, UzletAdatok> uAdatok = new Dictionary<int, UzletAdatok>();
            try
            {
                // Print-copy counts keyed by document type. The dictionary is filled once and then
                // assigned by reference to every UzletAdatok built below, so a change made through
                // one record's Peldanyszamok is visible through all of them.
                Dictionary<Szamlatipus, NyomtatasiPeldanyszamok> peldanyszamok = new Dictionary<Szamlatipus, NyomtatasiPeldanyszamok>();
                {
                    // Reads all rows of nyomtatandopeldanyszamok with no filter; each row holds
                    // the default and total copy counts for one document type.
                    using (NpgsqlDataReader sqlFelsoReader = DBCore.ExecuteSelect("*", "nyomtatandopeldanyszamok", string.Empty, true, false))
                    {
                        while (sqlFelsoReader.Read())
                        {
                            // one object per row (one shared object gave every type the last row's counts)
                            NyomtatasiPeldanyszamok szamlapeldanyszamok = new NyomtatasiPeldanyszamok();
                            szamlapeldanyszamok.Alapertelmezettpeldanyszam = (int)sqlFelsoReader["alapertelmezettpeldanyszam"];
                            szamlapeldanyszamok.Osszpeldanyszam = (int)sqlFelsoReader["osszpeldanyszam"];
                            // bizonylattipus must spell a Szamlatipus member name, otherwise
                            // Enum.Parse throws and the whole read ends in the general catch
                            // below.
                            szamlapeldanyszamok.Tipus = (Szamlatipus)Enum.Parse(typeof(Szamlatipus), (string)sqlFelsoReader["bizonylattipus"]);

                            // A second row with the same bizonylattipus makes Dictionary.Add throw
                            // ArgumentException, which also leads to the retry path.
                            peldanyszamok.Add(szamlapeldanyszamok.Tipus, szamlapeldanyszamok);
                        }
                    }
                }

                // Each row read here becomes one UzletAdatok in the result.
                using (NpgsqlDataReader sqlReader = DBCore.ExecuteSelect("*", "cegadatok", string.Empty, true, false, "uzletnev"))
                {
                    while (sqlReader.Read())
                    {
                        UzletAdatok ua = null;

                        // Only this branch decodes the licence check string, tax number and
                        // company name with CEGADAT_CODE. The unencrypted read leaves those three
                        // at whatever the parameterless constructor sets.
                        if (titkositottAdatokkal)
                        {
                            // The decoded licence string goes into the constructor; isValid later
                            // judges the finished record against it.
                            ua = new UzletAdatok(Titkosit.decodeUseful((string)sqlReader["licenszellenor"], CEGADAT_CODE));

                            ua.CegAdoszam = Titkosit.decodeUseful((string)sqlReader["cegadoszam"], CEGADAT_CODE);
                            ua.CegNev = Titkosit.decodeUseful((string)sqlReader["cegnev"], CEGADAT_CODE);
                        }
                        else
                        {
                            ua = new UzletAdatok();
                        }

                        ua.azon = (int)sqlReader["azon"];
                        ua.Peldanyszamok = peldanyszamok;

                        // Columns read with a bare cast must not be NULL: a DBNull makes the cast
                        // throw InvalidCastException and sends the read to the general catch.
                        // Columns that go through DBCore.ReadNullHelyettUresStr, such as
                        // cegszamlaszamvalutas, pass through that helper first.
                        ua.CegIrszam = (string)sqlReader["cegirszam"];
                        ua.CegSzamlaszam = (string)sqlReader["cegszamlaszam"];
                        ua.CegSzamlaszamValutas = (string)DBCore.ReadNullHelyettUresStr(sqlReader["cegszamlaszamvalutas"]);

                        ua.CegSzamlavezeto = (string)sqlReader["cegszamlavezeto"];
                        ua.CegUtca = (string)sqlReader["cegutca"];
                        ua.CegKozteruletjellege = (string)sqlReader["cegkozteruletjellege"];
                        ua.CegHazszam = (string)sqlReader["ceghazszam"];
                        ua.CegEpulet = (string)sqlReader["cegepulet"];
                        ua.CegEmelet = (string)sqlReader["cegemelet"];
                        ua.CegAjto = (string)sqlReader["cegajto"];
                        ua.CegOrszag = (string)sqlReader["cegorszag"];
                        ua.Rejtett = (bool)sqlReader["rejtett"];

                        ua.NAVOSZLogin = (string)sqlReader["navoszlogin"];
                        ua.NAVOSZPassword = (string)sqlReader["navoszpassword"];
                        ua.NAVOSZXMLSignkey = (string)sqlReader["navoszxmlsignkey"];
                        ua.NAVOSZXMLExchangekey = (string)sqlReader["navoszxmlexchangekey"];
                        ua.SPRINTERazonosito = (string)sqlReader["sprinterazonosito"];
                        ua.SPRINTERcegnev = (string)sqlReader["sprintercegnev"];
                        ua.SPRINTERcegnev2 = (string)sqlReader["sprintercegnev2"];
                        ua.SPRINTERhazszam = (string)sqlReader["sprinterhazszam"];
                        ua.SPRINTERtelefon = (string)sqlReader["sprintertelefon"];
                        ua.SPRINTERirszam = (string)sqlReader["sprinterirszam"];
                        ua.SPRINTERURL = (string)sqlReader["sprinterurl"];
                        ua.SPRINTERutca = (string)sqlReader["sprinterutca"];
                        ua.SPRINTERvaros = (string)sqlReader["sprintervaros"];
                        ua.SPRINTERvonalkodprefix = (string)sqlReader["sprintervonalkodprefix"];
                        ua.SPRINTERtoken = (string)sqlReader["sprintertoken"];
                        ua.DPDazonosito = (string)sqlReader["dpdazonosito"];
                        ua.DPDjelszo = (string)sqlReader["dpdjelszo"];
                        ua.DPDtoken = (string)sqlReader["dpdtoken"];
                        ua.DPDURL = (string)sqlReader["dpdurl"];
                        ua.GLSpartnerazonosito = (string)sqlReader["glspartnerazonosito"];
                        ua.GLSfelhasznalo = (string)sqlReader["glsfelhasznalo"];
                        ua.GLSjelszo = (string)sqlReader["glsjelszo"];
                        ua.GLSurl = (string)sqlReader["glsurl"];
                        ua.foxpostfelhasznalo = (string)sqlReader["foxpostfelhasznalo"];
                        ua.foxpostjelszo = (string)sqlReader["foxpostjelszo"];
                        ua.foxpostapikulcs = (string)sqlReader["foxpostapikulcs"];
                        ua.foxpostapiurl = (string)sqlReader["foxpostapiurl"];

                        // ToString turns a NULL column into an empty string before ParseEnum sees
                        // it.
                        ua.webshopApiTipus = EnumHelper<webshopApiTipus>.ParseEnum(sqlReader["webshopapitipus"].ToString());
                        ua.webshopapikey = (string)sqlReader["webshopapikey"];
                        ua.webshopendpoint = (string)sqlReader["webshopendpoint"];

                        ua.mpl_vevokod = (string)sqlReader["mpl_vevokod"];
                        ua.mpl_api_kulcs = (string)sqlReader["mpl_api_kulcs"];
                        ua.mpl_jelszo = (string)sqlReader["mpl_jelszo"];
                        ua.mpl_alapertelmezett_szolgaltatas = (string)sqlReader["mpl_alapertelmezett_szolgaltatas"];
                        ua.mpl_api_url = (string)sqlReader["mpl_api_url"];

                        // A NULL agreement column yields an empty list, not null. Otherwise the
                        // column holds a JSON array of MPL_Megallapodas, the same form
                        // SaveUzletAdatok writes with SerializeObject.
                        if (sqlReader["mpl_megallapodaskod"] != DBNull.Value)
                        {
                            string megallapodaskodStr = (string)sqlReader["mpl_megallapodaskod"];
                            ua.mpl_megallapodaskodok = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MPL_Megallapodas>>(megallapodaskodStr);
                        }
                        else
                        {
                            ua.mpl_megallapodaskodok = new List<MPL_Megallapodas>();
                        }
                        ua.CegVaros = (string)sqlReader["cegvaros"];
                        // Unboxing needs the exact stored type: these int casts fail if the column
                        // comes back as another numeric type.
                        ua.SzamlaFormatum = (int)sqlReader["szamlaformatum"];
                        ua.SzamlaMegjegyzes = (string)sqlReader["szamlamegjegyzes"];
                        ua.BlokkMegjegyzes = (string)sqlReader["blokkmegjegyzes"];
                        ua.SzamlaSorszamElotag = (string)sqlReader["szamlasorszamelotag"];
                        ua.CegAdoszamEU = (string)sqlReader["cegadoszameu"];
                        ua.SzervizlapAtadoNyilatkozata = (string)DBCore.ReadNullHelyettUresStr(sqlReader["szervizlapatadonyilatkozata"]);
                        ua.FizetesiFelszolitasElsoSzoveg = (string)sqlReader["fizetesifelszolitas_elsoszoveg"];
                        ua.FizetesiFelszolitasVegsoSzoveg = (string)sqlReader["fizetesifelszolitas_vegsoszoveg"];
                        // The interest rate must come back as a double; unboxing a decimal or
                        // float here would throw.
                        ua.FizetesiFelszolitasKamat = (double)sqlReader["fizetesifelszolitas_kamat"];
                        ua.GarancialisEvekSzama = (int)sqlReader["garancialisevekszama"];
                        ua.SzamlaVegiMegjegyzesKoversege = (bool)sqlReader["szamlavegimegjegyzeskoversege"];
                        ua.SzamlaVegiMegjegyzesNagysaga = (int)sqlReader["szamlavegimegjegyzesnagysaga"];
                        ua.SzamlaVegiMegjegyzesSorHossza = (int)sqlReader["szamlavegimegjegyzessorhossza"];
                        // This column is read only when HasField reports it in the result set.
                        // Without it, SzamlatetelekOsszevonasa keeps the value the constructor
                        // gave it.
                        if (sqlReader.HasField("szamlatetelekosszevonasa"))
                        {
                            ua.SzamlatetelekOsszevonasa = (bool)sqlReader["szamlatetelekosszevonasa"];
                        }

                        ua.Email = (string)DBCore.ReadNullHelyettUresStr(sqlReader["email"]);
                        ua.Telefon = (string)DBCore.ReadNullHelyettUresStr(sqlReader["telefon"]);
                        ua.Weblap = (string)DBCore.ReadNullHelyettUresStr(sqlReader["weblap"]);
                        // nyomtatastipus must name a NyomtatasTipus member. A NULL column becomes
                        // an empty string, which Enum.Parse rejects with ArgumentException.
                        ua.nyomtatasTipus = (NyomtatasTipus)Enum.Parse(typeof(NyomtatasTipus), sqlReader["nyomtatastipus"].ToString());

                        // The logo is kept as text and turned into bytes by GetByteaFromStr; an
                        // empty byte array means no logo, so Logo is set to null.
                        string logoBase64Darab = (string)DBCore.ReadNullHelyettUresStr(sqlReader["logo"]);
                        byte[] logoarray = DBCore.GetByteaFromStr(logoBase64Darab);
                        if (logoarray.Length != 0)
                        {
                            // Image.FromStream needs its stream to stay open for the image's
                            // lifetime, which is why memLogo is not disposed here.
                            MemoryStream memLogo = new MemoryStream(logoarray);
                            ua.Logo = Image.FromStream(memLogo);
                        }
                        else
                        {
                            ua.Logo = null;
                        }

                        // Unlike the logo, the background and closing image are stored as Base64
                        // PNG text (see ImageToBase64). When a column is NULL or empty its
                        // property is not assigned at all and keeps its constructor value.
                        string hatterBase64 = DBCore.ReadNullHelyettUresStr(sqlReader["hatter"]).ToString();
                        if (hatterBase64 != "")
                        {
                            ua.Hatter = Base64ToImage((string)DBCore.ReadNullHelyettUresStr(sqlReader["hatter"]));
                        }

                        if ((string)DBCore.ReadNullHelyettUresStr(sqlReader["penztargepeseladaszarokep"]) != "")
                        {
                            ua.PenztargepesEladasZarokep = Base64ToImage((string)DBCore.ReadNullHelyettUresStr(sqlReader["penztargepeseladaszarokep"]));
                        }

                        // The nullable cast accepts either null or a boxed int, so the second
                        // currency can be absent.
                        ua.MasPenznemaSzamlan = (int?)DBCore.ReadNull(sqlReader["maspenznemaszamlan"]);
                        ua.peldanyinfoelhagyasa = (bool)sqlReader["peldanyifoelhagyasa"];
                        // ToString on a DBNull gives an empty string, so these NULL columns are
                        // read as "" instead of throwing.
                        ua.pickpackazonosito = sqlReader["pickpackazonosito"].ToString();
                        ua.pickpackvonalkodprefix = sqlReader["pickpackvonalkodprefix"].ToString();
                        ua.pickpackwsdl = sqlReader["pickpackwsdl"].ToString();

                        ua.smtpszerver = sqlReader["smtpszerver"].ToString();
                        // smtpport is parsed from text, so an empty (NULL) or non-numeric value
                        // throws FormatException and takes the retry path.
                        ua.smtpport = int.Parse(sqlReader["smtpport"].ToString());
                        ua.smtpkuldo = sqlReader["smtpkuldo"].ToString();
                        ua.smtphitelesites = (bool)sqlReader["smtphitelesites"];
                        ua.smtpssl = (bool)sqlReader["smtpssl"];
                        ua.smtpfelhasznaloinev = sqlReader["smtpfelhasznaloinev"].ToString();
                        ua.smtpjelszo = sqlReader["smtpjelszo"].ToString();
                        ua.uzletnev = sqlReader["uzletnev"].ToString();

                        ua.smsHost = sqlReader["smshost"].ToString();
                        ua.smsUser = sqlReader["smsuser"].ToString();
                        ua.smsPass = sqlReader["smspass"].ToString();

                        ua.sablonwebesrendelesstatusmodosult = sqlReader["sablonwebesrendelesstatusmodosult"].ToString();
                        ua.sabloncsomagkuldoAPIemail = sqlReader["sabloncsomagkuldoAPIemail"].ToString();
                        ua.sabloncsomagkuldoAPIsms = sqlReader["sabloncsomagkuldoAPIsms"].ToString();
                        ua.vevoTelefonASzamlan = (bool)sqlReader["vevotelefonaszamlan"];

                        // The licence check runs only on the decrypted read, and only after the
                        // record is fully filled. The failing record travels with the
                        // LicenceException.
                        if (titkositottAdatokkal && !ua.isValid())
                        {
                            throw new LicenceException("A cégadatok nem tartoznak érvényes licenszhez!", ua);
                        }

                        // Keyed by azon; a duplicate azon makes Add throw and ends in the general
                        // catch.
                        uAdatok.Add((int)sqlReader["azon"], ua);
                    }
                }
                // An empty table counts as a read failure: the exception thrown below goes to the
                // catch clauses like any other error.
                if (uAdatok.Count > 0)
                {
                    return uAdatok;
                }
                else
                {
                    throw new ArtException("Nem találhatóak cégadatok az adatbázisban.");
                }
            }
            catch (LicenceException e)
            {
                // Licence failures are shown and rethrown without the reload dialog, so a bad
                // licence is never retried.
                MainWindow.HibaUzenet(e.Message);
                throw e;
            }
            catch (Exception ex)
            {
                // Every other failure lands here, including a bad cast, parse error, duplicate
                // key, no rows or database error. It first shows the retry message to the user.
                MainWindow.HibaUzenet("Kérjük próbálja meg újra betölteni a cégadatokat!\nA cégadatok olvasása sikertelen\n");
                // On the retry call the method gives up with a plain exception instead of offering
                // the dialog again.
                if (first == false)
                {
                    throw new Exception("A cégadatok olvasása sikertelen\n");
                }
                CegadatokBetoltese ucc = new CegadatokBetoltese();

                // The CegadatokBetoltese dialog runs modally; only an OK result leads to another
                // read, and any other result throws with the original error attached.
                ucc.ShowDialog();
                if (ucc.DialogResult != DialogResult.OK)
                {
                    throw new Exception("A cégadatok olvasása sikertelen\n" + ex);
                }
                // The retry always asks for decrypted, licence-checked data, even when the first
                // call came from GetUzletadatokTitkositatlan. Because it runs inside this catch
                // block, any exception it throws goes straight to the caller.
                return DoGetUzletAdatok(true, false);
            }
        }

        /// <summary>
        /// Reads all company records without decoding the protected fields and without the licence
        /// check. A failed read can still open the reload dialog once.
        /// </summary>
        internal static Dictionary<int, UzletAdatok> GetUzletadatokTitkositatlan()
        {
            return DoGetUzletAdatok(false);
        }

        /// <summary>
        /// Saves the record's fields and the print-copy counts but leaves the stored logo,
        /// background and closing image columns out of the update.
        /// </summary>
        internal static void SaveUzletAdatok(UzletAdatok uzletAdatok)
        {
            SaveUzletAdatok(uzletAdatok, false, false, false);
        }

        /// <summary>
        /// Each image flag decides whether that image column is part of the update; columns left
        /// out keep their stored values. Every other column listed below is always written.
        /// </summary>
        internal static void SaveUzletAdatok(UzletAdatok uzletAdatok, bool logoMentese, bool hatterMentese, bool eladasZarokepeMentese)
        {
            try
            {
                Ertekek ertekek = new Ertekek();
                // The three protected fields are encoded with CEGADAT_CODE, the counterpart of the
                // decodeUseful calls in DoGetUzletAdatok, so the decrypted load can read them
                // back.
                ertekek.Add("cegnev", Titkosit.encodeUseful(uzletAdatok.CegNev, CEGADAT_CODE));
                ertekek.Add("cegadoszam", Titkosit.encodeUseful(uzletAdatok.CegAdoszam, CEGADAT_CODE));
                ertekek.Add("licenszellenor", Titkosit.encodeUseful(uzletAdatok.LicenszKod, CEGADAT_CODE));
                ertekek.Add("szamlaformatum", uzletAdatok.SzamlaFormatum);
                ertekek.Add("szamlasorszamelotag", uzletAdatok.SzamlaSorszamElotag);
                ertekek.Add("szamlamegjegyzes", uzletAdatok.SzamlaMegjegyzes);
                ertekek.Add("blokkmegjegyzes", uzletAdatok.BlokkMegjegyzes);
                // cegirszam and cegutca are written from CegIrszamEredeti and CegKozteruletneve,
                // while the reader fills CegIrszam and CegUtca from those same columns.
                ertekek.Add("cegirszam", uzletAdatok.CegIrszamEredeti);
                ertekek.Add("cegvaros", uzletAdatok.CegVaros);
                ertekek.Add("cegutca", uzletAdatok.CegKozteruletneve);
                ertekek.Add("cegkozteruletjellege", uzletAdatok.CegKozteruletjellege);
                ertekek.Add("ceghazszam", uzletAdatok.CegHazszam);
                ertekek.Add("cegepulet", uzletAdatok.CegEpulet);
                ertekek.Add("cegemelet", uzletAdatok.CegEmelet);
                ertekek.Add("cegajto", uzletAdatok.CegAjto);
                ertekek.Add("cegorszag", uzletAdatok.CegOrszag);
                ertekek.Add("cegszamlavezeto", uzletAdatok.CegSzamlavezeto);
                ertekek.Add("cegszamlaszam", uzletAdatok.CegSzamlaszam);
                ertekek.Add("cegszamlaszamvalutas", uzletAdatok.CegSzamlaszamValutas);
                ertekek.Add("cegadoszameu", uzletAdatok.CegAdoszamEU);
                ertekek.Add("szervizlapatadonyilatkozata", uzletAdatok.SzervizlapAtadoNyilatkozata);
                ertekek.Add("fizetesifelszolitas_elsoszoveg", uzletAdatok.FizetesiFelszolitasElsoSzoveg);
                ertekek.Add("fizetesifelszolitas_vegsoszoveg", uzletAdatok.FizetesiFelszolitasVegsoSzoveg);
                ertekek.Add("fizetesifelszolitas_kamat", uzletAdatok.FizetesiFelszolitasKamat);
                ertekek.Add("garancialisevekszama", uzletAdatok.GarancialisEvekSzama);
                ertekek.Add("szamlavegimegjegyzeskoversege", uzletAdatok.SzamlaVegiMegjegyzesKoversege);
                ertekek.Add("szamlavegimegjegyzesnagysaga", uzletAdatok.SzamlaVegiMegjegyzesNagysaga);
                ertekek.Add("szamlavegimegjegyzessorhossza", uzletAdatok.SzamlaVegiMegjegyzesSorHossza);
                ertekek.Add("szamlatetelekosszevonasa", uzletAdatok.SzamlatetelekOsszevonasa);
                ertekek.Add("email", uzletAdatok.Email);
                // Enums are stored by member name, which is the form Enum.Parse in the reader
                // expects for nyomtatastipus.
                ertekek.Add("nyomtatastipus", uzletAdatok.nyomtatasTipus.ToString());
                ertekek.Add("telefon", uzletAdatok.Telefon);
                ertekek.Add("weblap", uzletAdatok.Weblap);
                ertekek.Add("rejtett", uzletAdatok.Rejtett);
                ertekek.Add("navoszlogin", uzletAdatok.NAVOSZLogin);
                ertekek.Add("navoszpassword", uzletAdatok.NAVOSZPassword);
                ertekek.Add("navoszxmlsignkey", uzletAdatok.NAVOSZXMLSignkey);
                ertekek.Add("navoszxmlexchangekey", uzletAdatok.NAVOSZXMLExchangekey);
                ertekek.Add("sprinterazonosito", uzletAdatok.SPRINTERazonosito);
                ertekek.Add("sprintertoken", uzletAdatok.SPRINTERtoken);
                ertekek.Add("sprintervonalkodprefix", uzletAdatok.SPRINTERvonalkodprefix);
                ertekek.Add("sprintercegnev", uzletAdatok.SPRINTERcegnev);
                ertekek.Add("sprintercegnev2", uzletAdatok.SPRINTERcegnev2);
                ertekek.Add("sprinterirszam", uzletAdatok.SPRINTERirszam);
                ertekek.Add("sprintervaros", uzletAdatok.SPRINTERvaros);
                ertekek.Add("sprinterutca", uzletAdatok.SPRINTERutca);
                ertekek.Add("sprinterhazszam", uzletAdatok.SPRINTERhazszam);
                ertekek.Add("sprintertelefon", uzletAdatok.SPRINTERtelefon);
                ertekek.Add("sprinterurl", uzletAdatok.SPRINTERURL);
                ertekek.Add("dpdazonosito", uzletAdatok.DPDazonosito);
                ertekek.Add("dpdjelszo", uzletAdatok.DPDjelszo);
                ertekek.Add("dpdtoken", uzletAdatok.DPDtoken);
                ertekek.Add("dpdurl", uzletAdatok.DPDURL);
                ertekek.Add("foxpostfelhasznalo", uzletAdatok.foxpostfelhasznalo);
                ertekek.Add("foxpostjelszo", uzletAdatok.foxpostjelszo);
                ertekek.Add("foxpostapikulcs", uzletAdatok.foxpostapikulcs);
                ertekek.Add("foxpostapiurl", uzletAdatok.foxpostapiurl);
                ertekek.Add("glspartnerazonosito", uzletAdatok.GLSpartnerazonosito);
                ertekek.Add("glsjelszo", uzletAdatok.GLSjelszo);
                ertekek.Add("glsfelhasznalo", uzletAdatok.GLSfelhasznalo);
                ertekek.Add("glsurl", uzletAdatok.GLSurl);
                ertekek.Add("mpl_vevokod", uzletAdatok.mpl_vevokod);
                ertekek.Add("mpl_jelszo", uzletAdatok.mpl_jelszo);
                ertekek.Add("mpl_api_kulcs", uzletAdatok.mpl_api_kulcs);
                ertekek.Add("mpl_api_url", uzletAdatok.mpl_api_url);
                ertekek.Add("mpl_alapertelmezett_szolgaltatas", uzletAdatok.mpl_alapertelmezett_szolgaltatas);
                // The agreement list is saved as JSON text; an empty list is stored as [] rather
                // than NULL.
                ertekek.Add("mpl_megallapodaskod", Newtonsoft.Json.JsonConvert.SerializeObject(uzletAdatok.mpl_megallapodaskodok));

                ertekek.Add("webshopapitipus", uzletAdatok.webshopApiTipus.ToString());
                ertekek.Add("webshopapikey", uzletAdatok.webshopapikey);
                ertekek.Add("webshopendpoint", uzletAdatok.webshopendpoint);

                ertekek.Add("maspenznemaszamlan", uzletAdatok.MasPenznemaSzamlan);
                ertekek.Add("peldanyifoelhagyasa", uzletAdatok.peldanyinfoelhagyasa);
                ertekek.Add("pickpackazonosito", uzletAdatok.pickpackazonosito);
                ertekek.Add("pickpackvonalkodprefix", uzletAdatok.pickpackvonalkodprefix);
                ertekek.Add("pickpackwsdl", uzletAdatok.pickpackwsdl);
                ertekek.Add("vevoTelefonASzamlan", uzletAdatok.vevoTelefonASzamlan);

                ertekek.Add("smshost", uzletAdatok.smsHost);
                ertekek.Add("smsuser", uzletAdatok.smsUser);
                ertekek.Add("smspass", uzletAdatok.smsPass);

                ertekek.Add("smtpszerver", uzletAdatok.smtpszerver);
                ertekek.Add("smtpport", uzletAdatok.smtpport);
                ertekek.Add("smtpkuldo", uzletAdatok.smtpkuldo);
                ertekek.Add("smtphitelesites", uzletAdatok.smtphitelesites);
                ertekek.Add("smtpssl", uzletAdatok.smtpssl);
                ertekek.Add("smtpfelhasznaloinev", uzletAdatok.smtpfelhasznaloinev);
                ertekek.Add("smtpjelszo", uzletAdatok.smtpjelszo);

                ertekek.Add("sablonwebesrendelesstatusmodosult", uzletAdatok.sablonwebesrendelesstatusmodosult);
                ertekek.Add("sabloncsomagkuldoAPIemail", uzletAdatok.sabloncsomagkuldoAPIemail);
                ertekek.Add("sabloncsomagkuldoAPIsms", uzletAdatok.sabloncsomagkuldoAPIsms);

                // With logoMentese set, a null TempLogoFileName writes an empty string over the
                // stored logo. Otherwise the file's raw bytes are stored as they are.
                if (logoMentese)
                {
                    if (uzletAdatok.TempLogoFileName == null)
                    {
                        ertekek.Add("logo", "");
                    }
                    else
                    {
                        byte[] img = ReadFile(uzletAdatok.TempLogoFileName);
                        ertekek.Add("logo", img);
                    }
                }

                // The background and closing image are re-encoded from their temp files as PNG
                // Base64 text, the form Base64ToImage reads. A null file name stores an empty
                // string, which the reader skips.
                if (hatterMentese)
                {
                    if (uzletAdatok.TempHatterFileName == null)
                    {
                        ertekek.Add("hatter", "");
                    }
                    else
                    {
                        ertekek.Add("hatter", ImageToBase64(Image.FromFile(uzletAdatok.TempHatterFileName)));
                    }
                }
                if (eladasZarokepeMentese)
                {
                    if (uzletAdatok.TempPenztargepesEladasZarokep == null)
                    {
                        ertekek.Add("penztargepeseladaszarokep", "");
                    }
                    else
                    {
                        ertekek.Add("penztargepeseladaszarokep", ImageToBase64(Image.FromFile(uzletAdatok.TempPenztargepesEladasZarokep)));
                    }
                }
                // Updates only the row whose azon matches this record.
                DBCore.ExecuteUpdate("cegadatok", ertekek, new Ertekek("azon", uzletAdatok.azon));
                // Counts are matched by bizonylattipus alone, not by shop, which mirrors the one
                // dictionary the reader shares across all records. Saving any shop therefore
                // rewrites the counts for every shop.
                foreach (KeyValuePair<Szamlatipus, NyomtatasiPeldanyszamok> peldanyszamok in uzletAdatok.Peldanyszamok)
                {
                    Ertekek ertek = new Ertekek();
                    ertek.Add("osszpeldanyszam", peldanyszamok.Value.Osszpeldanyszam);
                    ertek.Add("alapertelmezettpeldanyszam", peldanyszamok.Value.Alapertelmezettpeldanyszam);
                    DBCore.ExecuteUpdate("nyomtatandopeldanyszamok", ertek, new Ertekek("bizonylattipus", peldanyszamok.Value.Tipus.ToString()));
                }
                // The cache is invalidated only after every update has gone through, so a failed
                // save leaves the cache entry in place.
                cache.Invalidate(CachedTables.uzletekadatai);
            }
            catch (Exception npe)
            {
                // Any failure above, whether a file read, image load or update, is wrapped with
                // one save-failure message by DBCore.DBEx.
                throw DBCore.DBEx("A cégadatok valamint a számlaformátum mentése sikertelen.", npe);
            }
        }

        /// <summary>
        /// Always encodes as PNG, whatever the source format: a JPEG background, for example, is
        /// stored as PNG Base64.
        /// </summary>
        public static string ImageToBase64(Image image)
        {
            using (MemoryStream m = new MemoryStream())
            {
                image.Save(m, System.Drawing.Imaging.ImageFormat.Png);
                byte[] imageBytes = m.ToArray();

                // Convert byte[] to Base64 String
                return Convert.ToBase64String(imageBytes);
            }
        }
        /// <summary>
        /// Inverse of ImageToBase64; invalid Base64 makes Convert.FromBase64String throw
        /// FormatException. The stream is not disposed because Image.FromStream needs it open for
        /// as long as the image lives.
        /// </summary>
        public static Image Base64ToImage(string base64String)
        {
            // Convert Base64 String to byte[]
            byte[] imageBytes = Convert.FromBase64String(base64String);
            MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length);

            // Convert byte[] to Image
            ms.Write(imageBytes, 0, imageBytes.Length);
            return Image.FromStream(ms, true);
        }

        /// <summary>
        /// Adds a new shop row filled with default values and starts its invoice counter. The new
        /// azon is the current maximum plus one: with existing ids 1 and 3, the row gets 4 and the
        /// counter key is szamla_4.
        /// </summary>
        internal static void InsertUjUzlet(string Uzletnev)
        {
            int max = DBCore.Scalar("SELECT MAX(azon)+1 FROM cegadatok");
            // Doubling single quotes keeps the name inside the SQL string literal, so ab'c becomes
            // ab''c; a null name is stored as an empty string.
            string uzletnevSql = (Uzletnev ?? string.Empty).Replace("'", "''");
            // One command runs both INSERTs. cegnev, cegadoszam and licenszellenor get fixed
            // preset texts, since the loader reads those columns through decodeUseful. The service
            // statement, payment reminder and status-change e-mail template go in as literal
            // multi-line text, and the template carries tokens such as %partnernev% and %statusz%.
            // The sorszamok row keyed szamla_ plus the new azon starts at 1.
            DBCore.Order(@"INSERT INTO cegadatok (szamlaformatum, szamlasorszamelotag, szamlamegjegyzes, cegnev, cegirszam, cegvaros, cegutca, cegadoszam, cegszamlavezeto, cegszamlaszam, licenszellenor, azon, cegadoszameu, logo, szervizlapatadonyilatkozata, cegszamlaszamvalutas, fizetesifelszolitas_elsoszoveg, fizetesifelszolitas_vegsoszoveg, fizetesifelszolitas_kamat, blokkmegjegyzes, garancialisevekszama, szamlavegimegjegyzesnagysaga, szamlavegimegjegyzeskoversege, szamlavegimegjegyzessorhossza, email, telefon, weblap, hazszam, emeletajto, szamlatetelekosszevonasa, maspenznemaszamlan, peldanyifoelhagyasa, pickpackazonosito, pickpackvonalkodprefix, pickpackwsdl, vevotelefonaszamlan, smtpszerver, smtpport, smtpkuldo, smtphitelesites, smtpfelhasznaloinev, smtpjelszo, sablonwebesrendelesstatusmodosult, uzletnev, cegkozteruletjellege, ceghazszam, cegepulet, cegemelet, cegajto, cegorszag, nyomtatastipus, hatter) VALUES ('2', 'SZ # ', '', 'nQQtbU8VIHboTLW/ZR8OegNg3XsggYoI6etcZ2yTZEw=', '1111', 'Budapest', 'xxx', 'isZs+ps9r08dN3lPKH+l6IF+NOVRGEPB', 'xxx', 'xxx', 'gZ0lMyIcI6yG+tsyeloPGa1i8mHPx+gnJnHE1aqAgCKYgykdbB7Zs88fMQYNcLrHiMP61FZ0CTBmyKNEYkFMdYB5VHlWoKYfAKIcSP6DKtrTx8PtkDHdHHEn6CwzG0V33CBiiHcefcs=', '" + max.ToString() + @"', 'xxx', '', ' 
Tudomásul veszem és a javítási költségét vállalom:  
- amennyiben a garancia ideje lejárt,  
- amennyiben a javításra leadott eszköz meghibásodása nem garanciális jellegű (villámkár, rongálás, stb.)  
- ha a hiba szakszerűtlen használat, vagy bekötés következménye.  

Garanciális eszköz esetében, ha csere készüléket kaptam és a javításra leadott eszköz állapota nem teszi lehetővé a javítás utáni értékesítést, 
kötelezem magam a megjavított eszköz visszavásárlására. 
Amennyiben az ellenőrzés során a szerviz nem talál hibát, az átvizsgálás költségét vállalom (ha a vélt hiba oka pl. helytelen programozás, 
vagy az eszköz nem kellő ismerete volt). Ha a hibát nem tudom pontosan meghatározni, a hiba keresés költségét vállalom.', '', 'Kérjük, hogy tartozását soron kívül kiegyenlíteni szíveskedjenek! Az egyenleggel szemben mutatkozó esetleges eltérésekről kérjük
8 napon belüli írásban vagy telefonon értesítsenek bennünket. Ellenkező esetben követelésünket elfogadottnak tekintjük.', '0', '0', '', '4', '8', 'f', '120', '', '', '', NULL, NULL, 'f', NULL, 't', '0000001000', 'PUDO', 'https://tsx.lapker.hu/PudoSandbox/PartnerPudoService?wsdl', 'f', '', '25', '', 't', '', '', 'Kedves %partnernev%!

%rendelesazon%. számú rendelésének státusza megváltozott!
Az új állapot: %statusz%

%raktarmegjegyzes%

Üdvözlettel,
%cegnev%

Ez egy automatikusan generált e-mail, kérjük ne válaszoljon rá! Amennyiben kérdése lenne rendelésével kapcsolatban, kérjük keresse ügyfélszolgálatunkat', '" + uzletnevSql + "', '', '', '', '', '', '', 'A4es', '');   INSERT INTO sorszamok (tipus, sorszam) VALUES ('szamla_" + max.ToString() + @"','1') ", 30);
        }

        #endregion Cégadatok
    }
}
