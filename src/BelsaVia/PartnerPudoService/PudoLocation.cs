/*
 * Models pickup and drop-off locations read from a remote JSON feed and loads the whole list in
 * one call. GetAllLocations sets process-wide HTTP settings, downloads the raw bytes, strips a
 * UTF-8 byte order mark if present, and lets Json.NET map each array element onto a PudoLocation
 * through the JsonProperty names.
 */
namespace BelsaVia.PartnerPudoService
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Net;
    using System.Text;

    /// <summary>
    /// OptIn means only members marked with JsonProperty are read or written, so a new property
    /// needs the attribute to be filled.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PudoLocation
    {
        [JsonProperty("shopCode")]
        public string ShopID { get; set; }
        [JsonProperty("county")]
        public string County { get; set; }
        [JsonProperty("city")]
        public string City { get; set; }
        [JsonProperty("lat")]
        public string Latitude { get; set; }
        [JsonProperty("lng")]
        public string Longitude { get; set; }
        [JsonProperty("address")]
        public string Address { get; set; }
        [JsonProperty("shopName")]
        public string ShopName { get; set; }
        [JsonProperty("shopType")]
        public string ShopType { get; set; }
        [JsonProperty("zipCode")]
        public string ZipCode { get; set; }
        [JsonProperty("serviceList")]
        public Dictionary<string, string> ServiceList { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        [JsonProperty("openTimes")]
        public Dictionary<string, Dictionary<string, string>> OpenTimes { get; set; }

        public static List<PudoLocation> GetAllLocations()
        {
            // These ServicePointManager settings are static, so they apply to every later request
            // in the process, not just this download.
            ServicePointManager.DefaultConnectionLimit = 9999;
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            byte[] jsonData;
            string jsonString;
            using (WebClient wc = new WebClient())
            {
                jsonData = wc.DownloadData("https://online.sprinter.hu/terkep/data.json");
            }

            // An empty body is reported as a failed fetch rather than passed to the deserializer.
            if (jsonData.Length == 0)
            {
                throw new WebException("Failed to fetch JSON resource.");
            }

            // EF BB BF is the UTF-8 byte order mark; for a 10-byte response starting with it,
            // bytes 3 to 9 (7 bytes) are decoded, so the string starts with the JSON itself.
            if (jsonData.Length >= 3 && jsonData[0] == 0xEF && jsonData[1] == 0xBB && jsonData[2] == 0xBF)
            {
                jsonString = Encoding.UTF8.GetString(jsonData, 3, jsonData.Length - 3);  
            }
            else
            {
                jsonString = Encoding.UTF8.GetString(jsonData);
            }

            return JsonConvert.DeserializeObject<List<PudoLocation>>(jsonString);
        }
        /// <summary>
        /// Returns only the shop name, which can be null if the feed omitted it.
        /// </summary>
        public override string ToString()
        {
            return ShopName;
        }
    }
}
