namespace MPLAPI_test
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Newtonsoft.Json;

    /// <summary>
    /// Az MPL (Magyar Posta) REST API kliense: JSON kérések a BaseUrl alá, a fejlécekben a
    /// kérésazonosító (X-Request-ID), a korrelációs azonosító és az elszámolási kód. Az
    /// Authorization fejlécet a leszármazott (MPLAPI_Client) állítja a HttpClient-en.
    /// </summary>
    [GeneratedCode("NSwag", "13.9.4.0 (NJsonSchema v10.3.1.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class MPL_Client
    {
        protected string _baseUrl = "";
        private HttpClient _httpClient;
        private Lazy<JsonSerializerSettings> _settings;

        public MPL_Client(HttpClient httpClient)
        {
            _httpClient = httpClient;
            _settings = new Lazy<JsonSerializerSettings>(CreateSerializerSettings);
        }

        private JsonSerializerSettings CreateSerializerSettings()
        {
            var settings = new JsonSerializerSettings();
            settings.NullValueHandling = NullValueHandling.Ignore;
            return settings;
        }

        public string BaseUrl
        {
            get { return _baseUrl; }
            set { _baseUrl = value; }
        }

        protected JsonSerializerSettings JsonSerializerSettings { get { return _settings.Value; } }

        /// <summary>
        /// Kézbesítési helyek (postapontok, automaták) lekérdezése.
        /// </summary>
        public Task<ICollection<DeliveryPlaceResult>> DeliveryplaceAsync(Guid x_Request_ID, string x_Correlation_ID, string x_Accounting_Code, DeliveryPlaceRequest body, CancellationToken cancellationToken = default(CancellationToken))
        {
            return SendAsync<ICollection<DeliveryPlaceResult>>(HttpMethod.Post, "deliveryplace", x_Request_ID, x_Correlation_ID, x_Accounting_Code, body, cancellationToken);
        }

        /// <summary>
        /// Jelentés a feladott küldeményekről.
        /// </summary>
        public Task<ReportsQueryResult> ReportsAsync(Guid x_Request_ID, string x_Correlation_ID, string x_Accounting_Code, ReportsQueryRequest body, CancellationToken cancellationToken = default(CancellationToken))
        {
            return SendAsync<ReportsQueryResult>(HttpMethod.Post, "reports", x_Request_ID, x_Correlation_ID, x_Accounting_Code, body, cancellationToken);
        }

        /// <summary>
        /// Szállítmányok feladása; minden kérésre egy eredmény jön (követőkód, címirat, hibák).
        /// </summary>
        public Task<ICollection<ShipmentCreateResult>> ShipmentsAllAsync(Guid x_Request_ID, string x_Correlation_ID, string x_Accounting_Code, IEnumerable<ShipmentCreateRequest> body, CancellationToken cancellationToken = default(CancellationToken))
        {
            return SendAsync<ICollection<ShipmentCreateResult>>(HttpMethod.Post, "shipments", x_Request_ID, x_Correlation_ID, x_Accounting_Code, body, cancellationToken);
        }

        /// <summary>
        /// Feladott szállítmányok lekérdezése időszakra, követőkódokra vagy címkére.
        /// </summary>
        public Task<ICollection<ShipmentQueryResult>> ShipmentsAsync(Guid x_Request_ID, string x_Correlation_ID, string x_Accounting_Code, DateTimeOffset? fromDate, DateTimeOffset? toDate, IEnumerable<string> trackingNumbers, string tag, CancellationToken cancellationToken = default(CancellationToken))
        {
            var urlBuilder = new StringBuilder("shipments?");
            if (fromDate != null)
            {
                urlBuilder.Append(Uri.EscapeDataString("fromDate") + "=").Append(Uri.EscapeDataString(ConvertToString(fromDate.Value))).Append("&");
            }
            if (toDate != null)
            {
                urlBuilder.Append(Uri.EscapeDataString("toDate") + "=").Append(Uri.EscapeDataString(ConvertToString(toDate.Value))).Append("&");
            }
            if (trackingNumbers != null)
            {
                foreach (var item in trackingNumbers)
                {
                    urlBuilder.Append(Uri.EscapeDataString("trackingNumbers") + "=").Append(Uri.EscapeDataString(ConvertToString(item))).Append("&");
                }
            }
            if (tag != null)
            {
                urlBuilder.Append(Uri.EscapeDataString("tag") + "=").Append(Uri.EscapeDataString(ConvertToString(tag))).Append("&");
            }
            urlBuilder.Length--;
            return SendAsync<ICollection<ShipmentQueryResult>>(HttpMethod.Get, urlBuilder.ToString(), x_Request_ID, x_Correlation_ID, x_Accounting_Code, null, cancellationToken);
        }

        /// <summary>
        /// Címiratok lekérdezése követőkódokra.
        /// </summary>
        public Task<ICollection<LabelQueryResult>> LabelAsync(Guid x_Request_ID, string x_Correlation_ID, string x_Accounting_Code, IEnumerable<string> trackingNumbers, LabelTypeEnum? labelType, LabelFormatEnum? labelFormat, LabelOrderEnum? orderBy, bool? singleFile, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (trackingNumbers == null)
                throw new ArgumentNullException("trackingNumbers");

            var urlBuilder = new StringBuilder("shipments/label?");
            foreach (var item in trackingNumbers)
            {
                urlBuilder.Append(Uri.EscapeDataString("trackingNumbers") + "=").Append(Uri.EscapeDataString(ConvertToString(item))).Append("&");
            }
            if (labelType != null)
            {
                urlBuilder.Append(Uri.EscapeDataString("labelType") + "=").Append(Uri.EscapeDataString(ConvertToString(labelType.Value))).Append("&");
            }
            if (labelFormat != null)
            {
                urlBuilder.Append(Uri.EscapeDataString("labelFormat") + "=").Append(Uri.EscapeDataString(ConvertToString(labelFormat.Value))).Append("&");
            }
            if (orderBy != null)
            {
                urlBuilder.Append(Uri.EscapeDataString("orderBy") + "=").Append(Uri.EscapeDataString(ConvertToString(orderBy.Value))).Append("&");
            }
            if (singleFile != null)
            {
                urlBuilder.Append(Uri.EscapeDataString("singleFile") + "=").Append(Uri.EscapeDataString(ConvertToString(singleFile.Value))).Append("&");
            }
            urlBuilder.Length--;
            return SendAsync<ICollection<LabelQueryResult>>(HttpMethod.Get, urlBuilder.ToString(), x_Request_ID, x_Correlation_ID, x_Accounting_Code, null, cancellationToken);
        }

        /// <summary>
        /// Jegyzékzárás: a megadott küldemények lezárása, a jegyzék(ek) PDF-ben jönnek vissza.
        /// </summary>
        public Task<ICollection<ShipmentCloseResult>> CloseAsync(Guid x_Request_ID, string x_Correlation_ID, string x_Accounting_Code, ShipmentCloseRequest body, CancellationToken cancellationToken = default(CancellationToken))
        {
            return SendAsync<ICollection<ShipmentCloseResult>>(HttpMethod.Post, "shipments/close", x_Request_ID, x_Correlation_ID, x_Accounting_Code, body, cancellationToken);
        }

        /// <summary>
        /// Egy kérés elküldése: a törzs (ha van) JSON, a válasz JSON-ból olvasva. Nem 2xx válasz
        /// esetén HttpRequestException a státusszal és a válasz szövegével.
        /// </summary>
        private async Task<T> SendAsync<T>(HttpMethod method, string relativeUrl, Guid x_Request_ID, string x_Correlation_ID, string x_Accounting_Code, object body, CancellationToken cancellationToken)
        {
            string url = (BaseUrl ?? string.Empty).TrimEnd('/') + "/" + relativeUrl;
            using (var request = new HttpRequestMessage(method, url))
            {
                request.Headers.TryAddWithoutValidation("X-Request-ID", ConvertToString(x_Request_ID));
                if (x_Correlation_ID != null)
                    request.Headers.TryAddWithoutValidation("X-Correlation-ID", x_Correlation_ID);
                if (x_Accounting_Code != null)
                    request.Headers.TryAddWithoutValidation("X-Accounting-Code", x_Accounting_Code);
                request.Headers.Accept.Add(MediaTypeWithQualityHeaderValue.Parse("application/json"));
                if (body != null)
                {
                    var content = new StringContent(JsonConvert.SerializeObject(body, JsonSerializerSettings), Encoding.UTF8);
                    content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/json");
                    request.Content = content;
                }

                using (var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false))
                {
                    string responseText = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new HttpRequestException("Az MPL szerver hibát adott: " + (int)response.StatusCode + " " + response.StatusCode + ". Válasz: " + responseText);
                    }
                    if (string.IsNullOrEmpty(responseText))
                    {
                        return default(T);
                    }
                    return JsonConvert.DeserializeObject<T>(responseText, JsonSerializerSettings);
                }
            }
        }

        private string ConvertToString(object value)
        {
            if (value == null)
            {
                return "";
            }

            if (value is Enum)
            {
                var name = Enum.GetName(value.GetType(), value);
                if (name != null)
                {
                    var field = value.GetType().GetTypeInfo().GetDeclaredField(name);
                    if (field != null)
                    {
                        var attribute = field.GetCustomAttribute(typeof(EnumMemberAttribute)) as EnumMemberAttribute;
                        if (attribute != null)
                        {
                            return attribute.Value != null ? attribute.Value : name;
                        }
                    }
                    return name;
                }
            }
            else if (value is bool)
            {
                return Convert.ToString((bool)value, CultureInfo.InvariantCulture).ToLowerInvariant();
            }
            else if (value is DateTimeOffset)
            {
                return ((DateTimeOffset)value).ToString("s", CultureInfo.InvariantCulture);
            }
            else if (value is Guid)
            {
                return ((Guid)value).ToString();
            }

            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
