/*
 * Registers parcels with the MPL shipping API and closes the day's shipments into manifest PDFs,
 * using invoice (Szamla) data from the rest of the program. MPLAPI.registerParcell turns an
 * invoice into a ShipmentCreateRequest through ConverASZtoShipment and telszamFormazasa. It sends
 * the request through an MPLAPI_Client, writes the returned label PDF under the working
 * directory's MPL folder and wraps the result in an MPLCsomag. MPLAPI_Client wraps the generated
 * MPL_Client base class. Before every API call it fetches or reuses an OAuth client-credentials
 * token and puts it on the shared HttpClient as a Bearer header.
 */
using MPLAPI_test;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace BelsaVia
{

    class MPLAPI : CsomagkuldoAPI
    {
        
        
        /// <summary>
        /// Returns a one-element list on success and an empty list on any failure. Every exception
        /// is caught at the bottom and shown to the user through MainWindow.HibaUzenet rather than
        /// rethrown, so callers must check for an empty list.
        /// </summary>
        internal override async Task<List<Alaposztalyok.Csomagexport2.AbsztraktCsomag>> registerParcell(Szamlak.AbsztraktSzamla szamla)
        {
            List<Alaposztalyok.Csomagexport2.AbsztraktCsomag> csomagok = new List<Alaposztalyok.Csomagexport2.AbsztraktCsomag>();
            try
            {
                string agreement;
                // This block only checks that a default agreement code exists. If no entry has
                // Alapertelmezett set, FirstOrDefault yields null, and reading Kod throws. That
                // exception is replaced with a readable message and then reported by the outer
                // catch.
                try
                {
                    agreement = szamla.Uzletadatok.mpl_megallapodaskodok.FirstOrDefault(m => m.Alapertelmezett).Kod;
                }
                catch (Exception ex1) {
                    throw new Exception("Nincs megadva érvényes MPL megállapodáskód!");
                }

                // A new client, and so a new token cache, is built per call from the invoice's own
                // shop credentials.
                MPLAPI_Client _client = new MPLAPI_Client(new HttpClient(), szamla.Uzletadatok.mpl_api_kulcs, szamla.Uzletadatok.mpl_jelszo, szamla.Uzletadatok.mpl_vevokod, szamla.Uzletadatok.mpl_api_url);

                ShipmentCreateRequest req = ConverASZtoShipment(szamla);
                // The label type must be set before the call because ConverASZtoShipment does not
                // set it.
                req.LabelType = LabelTypeEnum.A6;
                ICollection<ShipmentCreateResult> res = await _client.ShipmentsAllAsync(req);

                StringBuilder errors = new StringBuilder();
                StringBuilder warnings = new StringBuilder();

                // Errors and warnings from every returned shipment are gathered first, so the user
                // sees all of them at once instead of only the first.
                foreach (var shipment in res)
                {
                    if (shipment.Errors != null && shipment.Errors.Count > 0)
                    {
                        errors.AppendLine("Hibák az adott szállítmányban:");
                        foreach (var error in shipment.Errors)
                        {
                            errors.AppendLine($"Hibakód: {error.Code}, Hibaüzenet: {error.Text}");
                        }
                    }

                    if (shipment.Warnings != null && shipment.Warnings.Count > 0)
                    {
                        warnings.AppendLine("Figyelmeztetések az adott szállítmányban:");
                        foreach (var warning in shipment.Warnings)
                        {
                            warnings.AppendLine($"Figyelmeztetés: {warning.Code}, Üzenet: {warning.Text}");
                        }
                    }
                }
                // Warnings are only displayed and do not stop the registration. Errors, by
                // contrast, throw into the outer catch and leave the returned list empty.
                if (warnings.Length > 0)
                {
                    MainWindow.HibaUzenet(warnings.ToString());
                }
                if (errors.Length > 0)
                {
                    throw new Exception(errors.ToString());
                }

                // Only the first result's label is saved, as <tracking number>.pdf. If the result
                // collection were empty, FirstOrDefault would give null here and the outer catch
                // would report it.
                MPLAPI_Client.ExportLabelToPDF(res.FirstOrDefault().Label, Directory.GetCurrentDirectory() + "\\MPL\\" + res.FirstOrDefault().TrackingNumber + ".pdf");
                csomagok = new List<Alaposztalyok.Csomagexport2.AbsztraktCsomag>() { new Alaposztalyok.Csomagexport2.MPLCsomag(req, res.First())};
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A csomag létrehozása nem sikerült: " + ex.Message);
            }
            return csomagok;
        }
        /// <summary>
        /// Normalises a free-form phone number to international form. It keeps only the digits and
        /// then applies prefix and length rules in order. Example: "06 30 123 4567" gives
        /// "06301234567", the 06 rule makes it "36301234567", and the result is "+36301234567".
        /// </summary>
        internal string telszamFormazasa(string tel)
        {
            // An empty string returns a fixed literal number instead of an empty result.
            if (tel == "")
            {
                return "+36201111111";
            }
            string szamok = string.Empty;
            // Bejárjuk a bemeneti szöveg minden karakterét
            for (int i = 0; i < tel.Length; i++)
            {
                // Ha a karakter egy szám, hozzáadjuk a szamok stringhez
                if (Char.IsDigit(tel[i]))
                {
                    szamok += tel[i];
                }
            }
            // Four digits or fewer return an empty string. This also guarantees that the
            // Substring(0, 4) calls below have at least five characters to work on.
            if (szamok.Trim() == "" || szamok.Length <= 4)
            {
                return "";
            }

            if (szamok.Substring(0, 2) == "06")
            {
                szamok = "3" + szamok.Substring(1);
            }
            // Example: "0036301234567" drops its first two characters and becomes "36301234567".
            // It passes the later checks unchanged.
            if (szamok.Substring(0, 4) == "0036")
            {
                szamok = szamok.Substring(2);
            }
            // A ten-digit number starting 620, 630 or 670 loses its leading 6 and gains 36. For
            // example, "6301234567" becomes "36301234567".
            if (szamok.Substring(0, 3) == "620" || szamok.Substring(0, 3) == "630" || szamok.Substring(0, 3) == "670")
            {
                if (szamok.Length == 10)
                {
                    szamok = "36" + szamok.Substring(1);
                }
            }
            // A nine-digit number with a 20, 30 or 70 prefix gets 36 in front. For example,
            // "301234567" becomes "36301234567".
            if (szamok.Substring(0, 2) == "20" || szamok.Substring(0, 2) == "30" || szamok.Substring(0, 2) == "70")
            {
                if (szamok.Length == 9)
                {
                    szamok = "36" + szamok;
                }
            }
            // Example: eight digits such as "12345678" become "3612345678".
            if (szamok.Length == 8)
            {
                szamok = "36" + szamok;
            }
            // Seven digits get "361" in front. For example, "1234567" becomes "3611234567".
            if (szamok.Length == 7)
            {
                szamok = "361" + szamok;
            }
            return "+" + szamok;
        }

        /// <summary>
        /// Builds the request for a single invoice. Its items, services and cash-on-delivery amount
        /// come from the invoice type, its payment mode and its Tulajdonsagok entries.
        /// </summary>
        private ShipmentCreateRequest ConverASZtoShipment(Szamlak.AbsztraktSzamla szamla)
        {

            //Proba es default paraméterek
            bool utanvet = szamla is Szamlak.Szamla && ((Szamlak.Szamla)szamla).FizetesiMod == FizetesiMod.Utanvet && szamla.TeljesOsszeg > 0;
            // Street and postcode come from the shipping address when the shipping postcode is
            // non-empty. The city, however, switches on its own field, so a shipping city can pair
            // with a billing street.
            string address1 = szamla.Vevo.SzallitasicimIrszam != "" ? szamla.Vevo.SzallitasicimUtca : szamla.Vevo.Utca;
            string postoCode = szamla.Vevo.SzallitasicimIrszam != "" ? szamla.Vevo.SzallitasicimIrszam : szamla.Vevo.Irszam;
            string city = szamla.Vevo.SzallitasicimVaros != "" ? szamla.Vevo.SzallitasicimVaros : szamla.Vevo.Varos;
            //Itemlist
            var items = new List<Item>();
            // Every parcel gets K_ENY. The first one also gets K_UVT when cash on delivery
            // applies, and K_TER when property 5 is the exact string "true".
            var extraservices = new List<MPLAPI_test.ExtraServiceEnum>();
            if (utanvet) { extraservices.Add(ExtraServiceEnum.K_UVT); }
            if (szamla.Tulajdonsagok[5].Ertek == "true") { extraservices.Add(ExtraServiceEnum.K_TER); }
            extraservices.Add(ExtraServiceEnum.K_ENY);

            // Only this first item carries the cash-on-delivery amount and the optional extra
            // services. Each item is declared as 1000 g.
            items.Add(new Item
            {
                CustomData1 = szamla.Rendelesazonosito + ";" + szamla.SorszamTeljes, //order id is
                CustomData2 = "Partnerazonosító: " + szamla.Vevo.Azonosito,
                Weight = new UnitValue { Value = 1000, Unit = UnitEnum.G },
                Services = new Service
                {
                    Basic = BasicServiceEnum.A_175_UZL,
                    Extra = extraservices,
                    Cod = utanvet ? szamla.TeljesOsszeg : 0, // kötelező a cod ha utánvét van, minden más esetben 0
                    Value = (long)Math.Abs(Math.Max(szamla.TeljesOsszeg, 5000)),
                    DeliveryMode = DeliveryModeEnum.HA
                }
            });

            // A missing or non-numeric Darabszam property falls back to one item.
            int itemdb = 1;
            try
            {
                itemdb = int.Parse(szamla.Tulajdonsagok[Szamlak.SzamlaTulajdonsag.Darabszam].Ertek);
            }
            catch
            {itemdb = 1;}
           
            // The loop starts at 1 because the first item already exists, so Darabszam "3"
            // produces three items in total. Zero or a negative count still leaves the single
            // first item.
            for (int i = 1; i < itemdb; i++) {
                items.Add(new Item
                {
                    CustomData1 = szamla.Rendelesazonosito + ";" + szamla.SorszamTeljes, //order id is
                    CustomData2 = "Partnerazonosító: " + szamla.Vevo.Azonosito,
                    Weight = new UnitValue { Value = 1000, Unit = UnitEnum.G },
                    Services = new Service
                    {
                        Basic = BasicServiceEnum.A_175_UZL,
                        Extra = new List<ExtraServiceEnum> {  ExtraServiceEnum.K_ENY },
                        Cod = 0, // kötelező a cod ha utánvét van, minden más esetben 0
                        Value = (long)Math.Abs(Math.Max(szamla.TeljesOsszeg, 5000)),
                        DeliveryMode = DeliveryModeEnum.HA
                    }
                });
            }

            //Shipmentrequest
            return new ShipmentCreateRequest
            {
                Developer = "Belsavia",
                WebshopId = szamla.Uzletadatok.uzletnev, 
                OrderId = szamla.Rendelesazonosito.ToString(),

                Sender = new Sender
                {
                    Agreement = szamla.Uzletadatok.mpl_megallapodaskodok.FirstOrDefault(m => m.Alapertelmezett).Kod,
                    // account no is szam
                    AccountNo = Regex.Replace(szamla.Uzletadatok.CegSzamlaszam, "[^0-9]", ""),
                    Contact = new Contact
                    {
                        Name = szamla.Uzletadatok.uzletnev,
                        Email = szamla.Uzletadatok.Email,
                        Phone = telszamFormazasa(szamla.Uzletadatok.Telefon),
                    },
                    Address = new Address
                    {
                        PostCode = szamla.Uzletadatok.CegIrszamEredeti,
                        City = szamla.Uzletadatok.CegVaros,
                        Address1 = szamla.Uzletadatok.CegUtca
                    }
                },

                PaymentMode = PaymentModeEnum.UV_AT,
                Tag = szamla.Raktar.Nev,

                Recipient = new Recipient
                {
                    Contact = new Contact
                    {
                        Name = szamla.Vevo.Partnernev,
                        Email = szamla.Vevo.Email,
                        Phone = telszamFormazasa(szamla.Vevo.Mobil),
                    },
                    Address = new DeliveryAddress
                    {
                        PostCode = postoCode,
                        City = city,
                        Address = address1,
                        Remark = szamla.Tulajdonsagok[18].Ertek,
                    }
                },

                GroupTogether = true,
                Item = items,
                PackageRetention = 5,
            };
        }
        /// <summary>
        /// Closes the given tracking numbers and returns the paths of the saved manifest PDFs. It
        /// uses the current user's AlapUzlet credentials, not those of the shop that registered the
        /// parcels.
        /// </summary>
        internal async Task<List<string>> JegyzekZaras(ICollection<string> trackingNumbers)
        {
            MPLAPI_Client _client = new MPLAPI_Client(new HttpClient(), MainWindow.CurrentApp.User.AlapUzlet.mpl_api_kulcs, MainWindow.CurrentApp.User.AlapUzlet.mpl_jelszo, MainWindow.CurrentApp.User.AlapUzlet.mpl_vevokod, MainWindow.CurrentApp.User.AlapUzlet.mpl_api_url);

            ICollection<ShipmentCloseResult> res = await _client.CloseAsync(trackingNumbers);

            List<string> exportleteres = new List<string>();

            StringBuilder errors = new StringBuilder();

            foreach (var shipment in res)
            {
                if (shipment.Errors != null && shipment.Errors.Any())
                {
                    errors.AppendLine("Hibák az adott szállítmányban:");
                    foreach (var error in shipment.Errors)
                    {
                        errors.AppendLine($"Hibakód: {error.Code}, Hibaüzenet: {error.Text}");
                    }
                }
                else
                {
                    // The file name carries a timestamp down to the second, in the MPL folder
                    // under the working directory.
                    string nev = Directory.GetCurrentDirectory() + "\\MPL\\Jegyzek" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".pdf";

                    MPLAPI_Client.ExportLabelToPDF(shipment.Manifest, nev);
                    exportleteres.Add(nev);
                }
            }

            // Errors are thrown only after all results have been processed. Manifests saved for
            // error-free results stay on disk, but their paths are not returned.
            if (errors.Length > 0)
            {
                throw new Exception(errors.ToString());
            }

            return exportleteres;
        }
    }
    /// <summary>
    /// Adds authentication and the account code to the base client's calls, so callers pass only
    /// the request data.
    /// </summary>
    public class MPLAPI_Client : MPL_Client
    {
        public MPLAPI_Client(HttpClient httpclient, string apikey, string apisecret, string accountcode, string url) : base(httpclient) {
            httpClient = httpclient;
            APIKEY = apikey; APISECRET = apisecret;
            ACCOUNTCODE = accountcode;
            URLSERVI = url;
            // URLOAUTH starts at its field initialiser's endpoint. It is switched only when the
            // service URL contains "core", because field initialisers run before this constructor
            // body.
            if (URLSERVI.Contains("core"))
            {
                URLOAUTH = "https://core.api.posta.hu/oauth2/token";
            }
            _baseUrl = url;
            // The ten-second timeout is set on the HttpClient the caller passed in, so it covers
            // both token and API requests.
            httpclient.Timeout = new TimeSpan(0, 0, 10);
        }
        private string URLOAUTH = "https://sandbox.api.posta.hu/oauth2/token";
        private string URLSERVI = "";
        HttpClient httpClient;
        TokenResponse token;
        string APIKEY;
        string APISECRET;
        string ACCOUNTCODE;
        /// <summary>
        /// Returns the cached token while the local clock is before its ExpiryTime. Otherwise it
        /// posts client_credentials with Basic auth built from the key and secret, and caches the
        /// parsed result.
        /// </summary>
        private async Task<TokenResponse> GetTokenAsync()
        {
            if (token != null && DateTime.Now < token.ExpiryTime)
            {
                return token;
            }

            var request = new HttpRequestMessage(HttpMethod.Post, URLOAUTH);

            var base64EncodedAuth = Convert.ToBase64String(Encoding.UTF8.GetBytes($"{APIKEY}:{APISECRET}"));
            request.Headers.Authorization = new AuthenticationHeaderValue("Basic", base64EncodedAuth);

            var formContent = new FormUrlEncodedContent(new[]
            {
                new KeyValuePair<string, string>("grant_type", "client_credentials")
            });
            request.Content = formContent;

            var response = await httpClient.SendAsync(request);

            if (response.IsSuccessStatusCode)
            {
                var result = await response.Content.ReadAsStringAsync();
                return token = JsonConvert.DeserializeObject<TokenResponse>(result);
            }
            else
            {
                var errorResponse = await response.Content.ReadAsStringAsync();
                // A failed token request throws with the status code and response body, which
                // aborts the API call that needed the token.
                throw new HttpRequestException($"Token lekérés sikertelen: {response.StatusCode}. Válasz: {errorResponse}");
            }
        }

        /// <summary>
        /// Every public API method awaits this first. The Bearer header is written onto the shared
        /// HttpClient's default headers, so later requests on that client carry it.
        /// </summary>
        private async Task EnsureValidTokenAsync()
        {
            await GetTokenAsync(); // Biztosítjuk, hogy a token naprakész
            if (token.AccessToken != null) { 
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);
            }
        }

        public async Task<ICollection<DeliveryPlaceResult>> DeliveryplaceAsync(DeliveryPlaceRequest body)
        {
            await EnsureValidTokenAsync();
            // Each call sends a fresh Guid as its first argument and the stored account code.
            return await base.DeliveryplaceAsync(System.Guid.NewGuid(),null,ACCOUNTCODE,body);
        }
        public async Task<ReportsQueryResult> ReportsAsync(ReportsQueryRequest body)
        {
            await EnsureValidTokenAsync();
            return await base.ReportsAsync(System.Guid.NewGuid(), null, ACCOUNTCODE,body);
        }
        public async Task<ICollection<ShipmentCreateResult>> ShipmentsAllAsync(IEnumerable<ShipmentCreateRequest> body)
        {
            await EnsureValidTokenAsync();
            return await base.ShipmentsAllAsync(System.Guid.NewGuid(), null, ACCOUNTCODE, body);
        }
        /// <summary>
        /// Wraps a single request into a one-element list for the batch endpoint.
        /// </summary>
        public async Task<ICollection<ShipmentCreateResult>> ShipmentsAllAsync(ShipmentCreateRequest body)
        {
            await EnsureValidTokenAsync();
            return await base.ShipmentsAllAsync(System.Guid.NewGuid(), null, ACCOUNTCODE,new List<ShipmentCreateRequest>() { body });
        }
        public async Task<ICollection<ShipmentQueryResult>> ShipmentsAsync(DateTimeOffset? fromDate, DateTimeOffset? toDate, IEnumerable<string> trackingNumbers, string tag)
        {
            await EnsureValidTokenAsync();
            return await base.ShipmentsAsync(System.Guid.NewGuid(), null, ACCOUNTCODE, fromDate,toDate, trackingNumbers, tag);
        }
        public async Task<ICollection<LabelQueryResult>> LabelAsync(IEnumerable<string> trackingNumbers, LabelTypeEnum? labelType, LabelFormatEnum? labelFormat, LabelOrderEnum? orderBy, bool? singleFile)
        {
            await EnsureValidTokenAsync();
            return await base.LabelAsync(System.Guid.NewGuid(),null, ACCOUNTCODE,trackingNumbers,labelType,labelFormat,orderBy,singleFile);
        }
        public async Task<ICollection<ShipmentCloseResult>> CloseAsync(ICollection<string> trackingNumbers)
        {
            await EnsureValidTokenAsync();
            // Asks for a checklist with prices and a summary list, combined into a single PDF.
            var body = new ShipmentCloseRequest
            {
                TrackingNumbers = trackingNumbers,  // Kötelező: Szállítmány követő kódok listája
                CheckList = true,                   // Címiratok/tételcímkék ellenőrzési-átadási jegyzék kérése
                CheckListWithPrice = true,          // Ár mutatása az ellenőrzési jegyzéken
                Tag = "",                           // Tetszőleges címke a zárásra
                SummaryList = true,                 // Összesítő jegyzék kérése
                SingleFile = true                   // Összesítő jegyzék generálása egy PDF-ben
            };

            return await base.CloseAsync(System.Guid.NewGuid(), null, ACCOUNTCODE, body, System.Threading.CancellationToken.None);
        }
        /// <summary>
        /// Writes raw label or manifest bytes to a file and creates the folder first if needed.
        /// Null or empty data and write failures are only logged to the console and never thrown,
        /// so callers continue as if the file were saved.
        /// </summary>
        public static void ExportLabelToPDF(byte[] labelData, string outputFilePath)
        {
            if (labelData == null || labelData.Length == 0)
            {
                Console.WriteLine("Nincs adat a címiratban.");
                return;
            }
            // Ellenőrizzük, hogy létezik-e a mappa
            string outputDir = Path.GetDirectoryName(outputFilePath);
            if (!Directory.Exists(outputDir))
            {
                Directory.CreateDirectory(outputDir);
                Console.WriteLine("A mappa létrehozva: " + outputDir);
            }
            try
            {
                File.WriteAllBytes(outputFilePath, labelData);
                Console.WriteLine($"A PDF sikeresen mentve: {outputFilePath}");
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Hiba történt a PDF mentése közben: {ex.Message}");
            }
        }

        /// <summary>
        /// Returns a multi-line text with the base URL, key, secret and account code. The agreement
        /// line is a fixed literal.
        /// </summary>
        internal string getConnectionParams()
        {
           return "URL: " + this.BaseUrl + Environment.NewLine +
                "APIKEY:" + APIKEY + Environment.NewLine +
                "APISECRET:" + APISECRET + Environment.NewLine +
                "ACCOUNTCODE:" + ACCOUNTCODE + Environment.NewLine +
                "AGREEMENTCODE:YOUR_AGREEMENT_CODE";
        }
    }
    /// <summary>
    /// Maps the OAuth token JSON fields through Newtonsoft.Json property names.
    /// </summary>
    public class TokenResponse
    {
        [Newtonsoft.Json.JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [Newtonsoft.Json.JsonProperty("issued_at")]
        public long IssuedAt { get; set; }

        [Newtonsoft.Json.JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }

        [Newtonsoft.Json.JsonProperty("token_type")]
        public string TokenType { get; set; }

        /// <summary>
        /// Treats issued_at as Unix milliseconds, adds expires_in seconds and converts to local
        /// time, so it can be compared with DateTime.Now in GetTokenAsync. For example, expires_in
        /// 1800 keeps the token cached for 30 minutes after issued_at.
        /// </summary>
        public DateTime ExpiryTime
        {
            get
            {
                DateTimeOffset issuedAt = DateTimeOffset.FromUnixTimeMilliseconds(this.IssuedAt);
                issuedAt = issuedAt.AddSeconds(ExpiresIn);
                issuedAt = issuedAt.ToLocalTime();
                return issuedAt.DateTime;
            }
        }
    }

}
