/*
 * Registers a document as a FoxPost parcel over the FoxPost HTTP API and saves its label as a PDF.
 * FoxPostAPI.registerParcell builds a FoxpostParcel from the document and sends it with
 * CreateParcelAsync. It takes the first returned ClFoxId as the barcode, fetches the label with
 * GetParcelLabelPdfAsync, writes it with ExportLabelToPDF and returns one FoxPostCsomag.
 * FoxPost_Client keeps one HttpClient whose authorization, Api-key and Accept headers are set once
 * in its constructor and whose handler logs every exchange to the console. The client methods
 * return null on HTTP failure, while registerParcell shows any exception to the user and returns
 * an empty list.
 */
using BelsaVia.Alaposztalyok.Csomagexport2;
using BelsaVia.Szamlak;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace BelsaVia
{
    class FoxPostAPI : CsomagkuldoAPI
    {
        /// <summary>
        /// A new client is built from the shop data on each call. The returned list holds one
        /// package on success and is empty after any exception in the try block, since the catch
        /// shows the error and lets the method fall through to the return.
        /// </summary>
        internal override async Task<List<AbsztraktCsomag>> registerParcell(AbsztraktSzamla szamla)
        {
            FoxPost_Client f_client = new FoxPost_Client(szamla.Uzletadatok.foxpostapiurl, szamla.Uzletadatok.foxpostfelhasznalo, szamla.Uzletadatok.foxpostjelszo, szamla.Uzletadatok.foxpostapikulcs);
            List<AbsztraktCsomag> retval = new List<AbsztraktCsomag>();
            try
            {
                FoxpostParcel parcel = ConverASZtoFoxpostParcel(szamla);
                var response = await f_client.CreateParcelAsync(parcel);
                // Valid false means the API rejected the data. The errors of the first parcel are
                // joined, e.g. "Field: cod, Message: x; ", into one exception message that the
                // catch below shows.
                if (response != null && !response.Valid)
                {
                    var errorMessage = new System.Text.StringBuilder();
                    foreach (var error in response.Parcels[0].Errors)
                    {
                        errorMessage.Append("Field: " + error.Field + ", Message: " + error.Message + "; ");
                    }
                    throw new Exception(errorMessage.ToString());
                }
                // Only one parcel was sent, so the first response entry is its result. Its ClFoxId
                // becomes the barcode and the label's file name.
                string vonalkod = response.Parcels[0].ClFoxId;
                var labelPdf = await f_client.GetParcelLabelPdfAsync(vonalkod);
                // The parcel is registered by now, so a failed label download is reported and the
                // parcel is still returned, so that its number is recorded.
                if (labelPdf == null || labelPdf.Length == 0) MainWindow.HibaUzenet("A címirat letöltése sikertelen: " + vonalkod);

                // The label goes into a FOXPOST folder under the current working directory.
                // ExportLabelToPDF creates that folder when it is missing and writes nothing for a
                // null or empty label, while the package still records this path.
                string pdfCimke = Directory.GetCurrentDirectory() + "\\FOXPOST\\" + vonalkod + ".pdf";
                await f_client.ExportLabelToPDF(labelPdf, pdfCimke);
                // The package keeps the recipient name and COD amount that were sent, not values
                // read back from the response.
                retval.Add(new FoxPostCsomag() { Cimzett = new Cimadat() { Nev = parcel.RecipientName }, UtanvetOsszeg = parcel.Cod, Vonalkod = vonalkod, pdfCimke = pdfCimke });
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Hiba történt a FoxPost csomag rögzítése során: " + ex.Message);
            }
            return retval;
        }

        /// <summary>
        /// Cash on delivery needs a Szamla with Utanvet payment and a positive total. The int cast
        /// drops the fraction, so 1999.9 becomes 1999. RefCode joins order id and document number
        /// with ";". Destination reads property 16 directly, without the stored-default fallback
        /// used by the file exports.
        /// </summary>
        private FoxpostParcel ConverASZtoFoxpostParcel(AbsztraktSzamla szamla)
        {
            bool isCOD = szamla is Szamla && ((Szamla)szamla).FizetesiMod == FizetesiMod.Utanvet && szamla.TeljesOsszeg > 0;

            return new FoxpostParcel
            {
                RecipientName = szamla.Vevo.Partnernev,
                RecipientPhone = szamla.Vevo.Mobil != "" ? telszamFormazasa(szamla.Vevo.Mobil) : telszamFormazasa(szamla.Vevo.Telefon),
                RecipientEmail = szamla.Vevo.Email,
                Size = "m",
                Cod = (int)(isCOD ? szamla.TeljesOsszeg : 0),
                RefCode = szamla.Rendelesazonosito.ToString() + ";" + szamla.SorszamTeljes,
                OrderId = szamla.Rendelesazonosito,
                Destination = szamla.Tulajdonsagok[16].Ertek
            };
        }

        /// <summary>
        /// Differs from the export versions in three ways: an empty input returns a fixed number,
        /// fewer than five digits return an empty string, and the result gets a leading "+". The
        /// length guard keeps every Substring check in range; for example, "00361" becomes "361",
        /// which still has the three characters the next test reads. For example, "1234567" becomes
        /// 3611234567 and is returned as +3611234567.
        /// </summary>
        private string telszamFormazasa(string tel)
        {
            if (tel == "") return "+36201111111";
            string mentett = string.Empty;
            for (int i = 0; i < tel.Length; i++)
            {
                if (char.IsDigit(tel[i])) mentett += tel[i];
            }
            if (mentett.Trim() == "" || mentett.Length <= 4) return "";
            if (mentett.Substring(0, 2) == "06") mentett = "3" + mentett.Substring(1);
            if (mentett.Substring(0, 4) == "0036") mentett = mentett.Substring(2);

            if (mentett.Substring(0, 3) == "620" || mentett.Substring(0, 3) == "630" || mentett.Substring(0, 3) == "670") { if (mentett.Length == 10) mentett = "36" + mentett.Substring(1); }
            if (mentett.Substring(0, 2) == "20" || mentett.Substring(0, 2) == "30" || mentett.Substring(0, 2) == "70") { if (mentett.Length == 9) mentett = "36" + mentett; }
            if (mentett.Length == 8) mentett = "36" + mentett;
            if (mentett.Length == 7) mentett = "361" + mentett;

            return "+"+mentett;
        }
    }

    class FoxPostCsomag :AbsztraktCsomag
    {
        bool XL;
        public string CimzettEgyebAdatok { get; protected set; }
        public bool CimzettRejtett { get; protected set; }

        /// <summary>
        /// Draws nothing and sets HasMorePages to false, so a print job using it ends after one
        /// blank page.
        /// </summary>
        public override void Nyomtat(PrintPageEventArgs e)
        {
            e.HasMorePages = false;
        }

        /// <summary>
        /// Appends the barcode unescaped as the code query value of the tracking page.
        /// </summary>
        public override string getTrackingLink()
        {
            return "https://www.foxpost.hu/csomagkovetes/?code=" + Vonalkod;
        }

        public override string SzallitasiMod => "FoxPost";
    }




    //FoxpostAPI osztály
    public class FoxPost_Client
    {
        private readonly HttpClient _httpClient;
        private readonly string _apiKey;
        private readonly string _username;
        private readonly string _password;
        private const string isWeb = "true";

        /// <summary>
        /// Requests pass through the logging handler into a plain HttpClientHandler. The
        /// credentials are joined as "user:password", turned into ASCII bytes and Base64 for the
        /// Basic header, and the key goes into an Api-key header. JSON and PDF are both accepted
        /// because the same client receives parcel replies and label files. These are default
        /// headers, so every request from this instance carries them. Request paths start with "/",
        /// so they resolve from the host root of baseUrl, and any path in baseUrl is dropped.
        /// </summary>
        public FoxPost_Client(string baseUrl, string username, string password, string apiKey)
        {
            var handler = new CustomHttpMessageHandler(new HttpClientHandler());
            _httpClient = new HttpClient(handler) { BaseAddress = new Uri(baseUrl) };
            _apiKey = apiKey;
            _username = username;
            _password = password;
            var byteArray = System.Text.Encoding.ASCII.GetBytes($"{username}:{password}");
            _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(byteArray));
            _httpClient.DefaultRequestHeaders.Add("Api-key", apiKey);
            _httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            _httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/pdf"));
        }

        /// <summary>
        /// The API takes an array, so the parcel is sent as a one-element array, and the caller
        /// reads the reply's Parcels at index 0. A non-success status throws in
        /// EnsureSuccessStatusCode, is shown to the user and yields null. A JSON error in the body
        /// is not caught here and reaches the caller.
        /// </summary>
        public async Task<ParcelResponse> CreateParcelAsync(FoxpostParcel parcelData)
        {
            FoxpostParcel[] parcelsArray = { parcelData };
            string jsonData = JsonConvert.SerializeObject(parcelsArray);
            var content = new StringContent(jsonData, System.Text.Encoding.UTF8, "application/json");

            try
            {
                var response = await _httpClient.PostAsync("/api/parcel?isWeb=" + isWeb+ "&isRedirect=false", content);
                response.EnsureSuccessStatusCode();
                var responseBody = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<ParcelResponse>(responseBody);
            }
            catch (HttpRequestException ex)
            {
                MainWindow.HibaUzenet("An error occurred connecting to FoxPost API: " + ex.Message);
                return null;  // Returning null to indicate a failed operation
            }
        }

        /// <summary>
        /// Posts a one-element JSON array holding the barcode to /api/label/ followed by the page
        /// size, which is A6 unless given. It returns the raw response bytes. Any failure is
        /// written only to the console and returns null.
        /// </summary>
        public async Task<byte[]> GetParcelLabelPdfAsync(string parcelId, string pageSize = "A6")
        {
            try
            {
                string jsonData = JsonConvert.SerializeObject(new List<string> { parcelId });
                var content = new StringContent(jsonData, System.Text.Encoding.UTF8, "application/json");

                var response = await _httpClient.PostAsync($"/api/label/{pageSize}", content);
                response.EnsureSuccessStatusCode();

                return await response.Content.ReadAsByteArrayAsync();
            }
            catch (HttpRequestException httpRequestException)
            {
                Console.WriteLine("An error occurred when fetching the label PDF: " + httpRequestException.Message);
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred: " + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Runs synchronously, since nothing in it is awaited. Null or empty data is logged and
        /// skipped. A write failure is logged rather than thrown, but a failure creating the folder
        /// happens outside the try and reaches the caller.
        /// </summary>
        public async Task ExportLabelToPDF(byte[] labelData, string outputFilePath)
        {
            if (labelData == null || labelData.Length == 0)
            {
                Console.WriteLine("Nincs adat a címiratban.");
                return;
            }

            // Ellenőrizzük, hogy a könyvtár létezik-e
            string directoryPath = Path.GetDirectoryName(outputFilePath);
            if (!Directory.Exists(directoryPath))
            {
                // Ha nem létezik, létrehozzuk
                Directory.CreateDirectory(directoryPath);
                Console.WriteLine("A mappa létrehozva: " + directoryPath);
            }
            try
            {
                // Mentés PDF-be
                File.WriteAllBytes(outputFilePath, labelData);
                Console.WriteLine("A PDF sikeresen mentve: " + outputFilePath);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Hiba történt a PDF mentése közben: " + ex.Message);
            }
        }

        /// <summary>
        /// An absolute url overrides BaseAddress, yet the default authorization and Api-key headers
        /// still go with this request. Any HTTP or parsing failure is logged to the console and
        /// returns null.
        /// </summary>
        public async Task<List<Location>> GetLocationsFromUrlAsync(string url = "https://cdn.foxpost.hu/apms_en.json")
        {
            try
            {
                var response = await _httpClient.GetAsync(url);
                response.EnsureSuccessStatusCode();

                var responseBody = await response.Content.ReadAsStringAsync();

                // Adatok deszerializálása
                return JsonConvert.DeserializeObject<List<Location>>(responseBody);
            }
            catch (HttpRequestException e)
            {
                Console.WriteLine($"HTTP Request Error: {e.Message}");
                return null;
            }
            catch (Exception e)
            {
                Console.WriteLine($"An error occurred: {e.Message}");
                return null;
            }
        }
    }

    // Classes for handling responses and requests
    public class ParcelResponse
    {
        /// <summary>
        /// When Valid is false, each parcel in Parcels carries the Errors that registerParcell
        /// joins into its message.
        /// </summary>
        [JsonProperty("valid")]
        public bool Valid { get; set; }

        [JsonProperty("parcels")]
        public List<FoxpostParcel> Parcels { get; set; }
    }

    /// <summary>
    /// One type serves both the request and the reply. registerParcell fills the recipient fields,
    /// size, cod, refCode, orderId and destination, and reads clFoxId and errors back from the
    /// reply. Newtonsoft.Json writes every property by default, so unset ones are sent as null,
    /// false, 0 or DateTime.MinValue.
    /// </summary>
    public class FoxpostParcel
    {
        [JsonProperty("recipientName")]
        public string RecipientName { get; set; }

        [JsonProperty("recipientPhone")]
        public string RecipientPhone { get; set; }

        [JsonProperty("recipientEmail")]
        public string RecipientEmail { get; set; }

        [JsonProperty("size")]
        public string Size { get; set; }

        [JsonProperty("cod")]
        public int Cod { get; set; }

        [JsonProperty("comment")]
        public string Comment { get; set; }

        [JsonProperty("label")]
        public bool Label { get; set; }

        [JsonProperty("uniqueBarcode")]
        public string UniqueBarcode { get; set; }

        [JsonProperty("refCode")]
        public string RefCode { get; set; }

        [JsonProperty("voucher")]
        public string Voucher { get; set; }

        [JsonProperty("clFoxId")]
        public string ClFoxId { get; set; }

        [JsonProperty("validTo")]
        public DateTime ValidTo { get; set; }

        [JsonProperty("orderId")]
        public int? OrderId { get; set; }

        [JsonProperty("barcode")]
        public string Barcode { get; set; }

        [JsonProperty("sendCode")]
        public string SendCode { get; set; }

        [JsonProperty("barcodeTof")]
        public string BarcodeTof { get; set; }

        [JsonProperty("sendType")]
        public string SendType { get; set; }

        [JsonProperty("parcelType")]
        public string ParcelType { get; set; }

        [JsonProperty("partnerType")]
        public string PartnerType { get; set; }

        [JsonProperty("routeInfo")]
        public RouteInfo RouteInfo { get; set; }

        [JsonProperty("errors")]
        public List<Error> Errors { get; set; }

        [JsonProperty("source")]
        public string Source { get; set; }

        [JsonProperty("destination")]
        public string Destination { get; set; }
    }

    public class RouteInfo
    {
        [JsonProperty("routeNumber")]
        public string RouteNumber { get; set; }

        [JsonProperty("countryCode")]
        public string CountryCode { get; set; }

        [JsonProperty("labelSubType")]
        public string LabelSubType { get; set; }

        [JsonProperty("depoCode")]
        public string DepoCode { get; set; }

        [JsonProperty("destinationApm")]
        public string DestinationApm { get; set; }
    }

    /// <summary>
    /// One rejected field and its message, as listed in a parcel's errors.
    /// </summary>
    public class Error
    {
        [JsonProperty("field")]
        public string Field { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }

    /// <summary>
    /// One entry of the list GetLocationsFromUrlAsync downloads. open is read as a string-to-string
    /// dictionary and fillEmptyList as FillEmpty entries.
    /// </summary>
    public class Location
    {
        [JsonProperty("place_id")]
        public int PlaceId { get; set; }

        [JsonProperty("operator_id")]
        public string OperatorId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("vapt")]
        public string Vapt { get; set; }

        [JsonProperty("olapt")]
        public string Olapt { get; set; }

        [JsonProperty("japt")]
        public string Japt { get; set; }

        [JsonProperty("ssapt")]
        public string Ssapt { get; set; }

        [JsonProperty("sdapt")]
        public string Sdapt { get; set; }

        [JsonProperty("group")]
        public string Group { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("zip")]
        public string Zip { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("street")]
        public string Street { get; set; }

        [JsonProperty("findme")]
        public string FindMe { get; set; }

        [JsonProperty("geolat")]
        public double Geolat { get; set; }

        [JsonProperty("geolng")]
        public double Geolng { get; set; }

        [JsonProperty("allowed2")]
        public string Allowed2 { get; set; }

        [JsonProperty("load")]
        public string Load { get; set; }

        [JsonProperty("isOutdoor")]
        public bool IsOutdoor { get; set; }

        [JsonProperty("apmType")]
        public string ApmType { get; set; }

        [JsonProperty("substitutes")]
        public List<string> Substitutes { get; set; }

        [JsonProperty("open")]
        public Dictionary<string, string> Open { get; set; }

        [JsonProperty("depot")]
        public string Depot { get; set; }

        [JsonProperty("fillEmptyList")]
        public List<FillEmpty> FillEmptyList { get; set; }
    }

    public class FillEmpty
    {
        [JsonProperty("emptying")]
        public string Emptying { get; set; }

        [JsonProperty("filling")]
        public string Filling { get; set; }
    }

    /// <summary>
    /// Logs to the console the method, URI, headers and body of each request, then the status,
    /// headers and body of its response. Only request.Headers is listed, so content headers such as
    /// Content-Type do not appear.
    /// </summary>
    public class CustomHttpMessageHandler : DelegatingHandler
    {
        public CustomHttpMessageHandler(HttpMessageHandler innerHandler)
            : base(innerHandler) { }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, System.Threading.CancellationToken cancellationToken)
        {
            Console.WriteLine($"Request: {request.Method} {request.RequestUri}");
            foreach (var header in request.Headers)
            {
                // Authorization and Api-key values are printed as *** whatever their letter case,
                // while response headers below are printed unmasked.
                bool titkos = string.Equals(header.Key, "Authorization", StringComparison.OrdinalIgnoreCase) || string.Equals(header.Key, "Api-key", StringComparison.OrdinalIgnoreCase);
                Console.WriteLine($"Header: {header.Key} = {(titkos ? "***" : string.Join(", ", header.Value))}");
            }
            if (request.Content != null)
            {
                string content = await request.Content.ReadAsStringAsync();
                Console.WriteLine($"Content: {content}"); 
            }

            // The request is actually sent only here; everything before and after is logging.
            var response = await base.SendAsync(request, cancellationToken);

            Console.WriteLine($"Response: {response.StatusCode}");
            foreach (var header in response.Headers)
            {
                Console.WriteLine($"Header: {header.Key} = {string.Join(", ", header.Value)}");
            }
            if (response.Content != null)
            {
                // ReadAsStringAsync buffers the body, so the caller can still read it afterwards.
                // A PDF label body is logged here as decoded text too.
                string content = await response.Content.ReadAsStringAsync();
                Console.WriteLine($"Content: {content}");
            }

            return response;
        }
    }
}
