/*
 * Client for a parcel-shipping web service that posts form-encoded fields and reads JSON replies.
 * Credentials, a secret and a base URL are held per instance. The async methods build their
 * endpoint from that base URL with HttpClient, while the synchronous ones post to fixed addresses
 * with WebClient. registerParcell, the override of CsomagkuldoAPI, turns an invoice's buyer into
 * an address, uploads one parcel record, collects one copy per returned parcel number and then
 * downloads their labels. Most calls throw when the reply reports an error.
 */
using BelsaVia.Alaposztalyok;
using Csomagexport2 = BelsaVia.Alaposztalyok.Csomagexport2;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace BelsaVia
{
    internal class DPDApi : CsomagkuldoAPI
    {
        private string username;
        private string password;
        private string secret;
        private string url;

        /// <summary>
        /// The secret alone authenticates the pickup and status calls; the other calls send
        /// Username and Password.
        /// </summary>
        public string Secret { get => secret; set => secret = value; }
        public string URL { get => url; set => url = value; }
        /// <summary>
        /// The getter throws on an empty value but the setter accepts anything, so empty
        /// credentials pass through the constructor and fail only when a request reads them.
        /// </summary>
        public string Password {
            get {
                if (password.Length == 0)
                    throw new Exception("Az érték nem lehet üres!");
                return password;
            }
            set => password = value;
        }
        public string Username
        {
            get
            {
                if (username.Length == 0)
                    throw new Exception("Az érték nem lehet üres!");
                return username;
            }
            set => username = value;
        }
        
        public DPDApi(string username, string password, string secret, string URL)
        {
            Username = username;
            Password = password;
            Secret = secret;
            url = URL;
            // ServicePointManager.SecurityProtocol is a static, process-wide setting, so
            // constructing this client changes it for every later connection in the application.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Gets a list of pickup dates that are reachable to that postal code.
        /// </summary>
        /// <param name="postalCode"></param>
        /// <param name="pickupDate"></param>
        /// <returns></returns>
        /// <exception cref="System.Net.Http.HttpRequestException"></exception>
        public async Task<List<string>> GetPickupInfoAsync(int postalCode, string pickupDate)
        {
            var url = new Uri(URL + @"/pickup_info.php");

            using (HttpClient client = new HttpClient())
            {
                // Create the headers for the request
                client.DefaultRequestHeaders.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");

                var values = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("pickup_pcode",postalCode.ToString()),
                    new KeyValuePair<string, string>("secret", Secret),
                    new KeyValuePair<string, string>("pickup_date", pickupDate)
                };       

                var content = new FormUrlEncodedContent(values);

                // A non-success status throws HttpRequestException carrying the status code
                // instead of returning a list.
                HttpResponseMessage resp = await client.PostAsync(url, content);
                if (resp.IsSuccessStatusCode)
                {
                    string responseBody = await resp.Content.ReadAsStringAsync();

                    JObject pickupJson = JObject.Parse(responseBody);

                    // Each top-level property of the reply becomes one list item, rendered as JSON
                    // text with its name, so a property d with value 1 gives "d": 1.
                    return pickupJson.Cast<Object>().Select(x => x.ToString()).ToList();
                }
                else
                    throw new HttpRequestException(string.Format("HTTP request failed with status code: {0}", resp.StatusCode));
            }
        }

        /// <summary>
        /// Uploads a parcel to the API endpoint, and generates a parcel number for it
        /// Note the 'num_of_parcel' flag.
        /// </summary>
        /// <param name="parcel"></param>
        /// <returns></returns>
        public async Task<List<Csomagexport2.DPDParcel>> UploadParcelAsync(Csomagexport2.DPDParcel parcel)
        {
            List<Csomagexport2.DPDParcel> retval = new List<Csomagexport2.DPDParcel>();

            var url = new Uri(URL + @"/parcel_import.php");

            using (var httpClient = new HttpClient())
            {
                httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");

                // Create the headers for the request
                var values = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("username", Username),
                    new KeyValuePair<string, string>("password", Password),
                    new KeyValuePair<string, string>("name1",parcel.Cimzett.Nev),
                    new KeyValuePair<string, string>("street",parcel.Cimzett.Utca),                    
                    new KeyValuePair<string, string>("city", parcel.Cimzett.Varos),
                    new KeyValuePair<string, string>("country", parcel.RecipientCountry),
                    new KeyValuePair<string, string>("pcode", parcel.Cimzett.Iranyitoszam.ToString()),
                    new KeyValuePair<string, string>("weight",parcel.Tomeg.ToString()),
                    new KeyValuePair<string, string>("num_of_parcel",parcel.Csomagszam.ToString()),
                    new KeyValuePair<string, string>("order_number",parcel.Szamlaazonosito),
                    new KeyValuePair<string, string>("parcel_type",parcel.ParcelType),
                    new KeyValuePair<string, string>("delta_service","false"),
                    new KeyValuePair<string, string>("same_day_pickup","true")
                };

                // Optional fields are added only when non-null; a phone number is sent twice, as
                // phone and as the SMS number.
                if (parcel.Cimzett.Nev2 != null)
                    values.Add(new KeyValuePair<string, string>("name2", parcel.Cimzett.Nev2));
                if (parcel.Cimzett.email != null)
                    values.Add(new KeyValuePair<string, string>("email", parcel.Cimzett.email));
                if (parcel.Cimzett.Telefon != null)
                {
                    values.Add(new KeyValuePair<string, string>("phone", parcel.Cimzett.Telefon));
                    values.Add(new KeyValuePair<string, string>("idm_sms_number",parcel.Cimzett.Telefon));
                }
                 
                if (parcel.Megjegyzes != null)
                    values.Add(new KeyValuePair<string, string>("remark", parcel.Megjegyzes));


                var content = new FormUrlEncodedContent(values);

                HttpResponseMessage resp = await httpClient.PostAsync(url, content);

                // The HTTP status is not consulted here; the JSON status field decides success,
                // and a body that is not JSON throws from Parse.
                string responseBody = await resp.Content.ReadAsStringAsync();

                JObject json = JObject.Parse(responseBody);

                // Any status other than "ok" throws with the service's errmsg text as the message.
                if ((string)json["status"] != "ok")
                {
                    throw new Exception((string)json["errmsg"]);
                }

                // One entry per parcel number in pl_number; each becomes a clone of the input with
                // that number in Vonalkod, so three returned numbers give three clones, each
                // carrying one number.
                var plNumbers = json["pl_number"].Cast<Object>().Select(x => x.ToString()).ToList();

                foreach (var number in plNumbers)
                {
                    var newPackage = (Csomagexport2.DPDParcel)parcel.Clone();
                    newPackage.Vonalkod = number;
                    retval.Add(newPackage);
                }
                

                return retval;
            }
        }

        /// <summary>
        /// Downloads the labels of the given parcels as a PDF file.
        /// </summary>
        /// <param name="parcels"></param>
        /// <returns></returns>
        public async Task<bool> GetParcelsPDF(List<Csomagexport2.DPDParcel> parcels)
        {
            var url = new Uri(URL + @"/parcel_print.php");
            using (HttpClient client = new HttpClient())
            {
                // Aggregate prepends each number, so parcels A and B give "B|A|", which TrimEnd
                // turns into "B|A"; an empty list sends an empty string.
                var values = new List<KeyValuePair<string, string>>
                { 
                new KeyValuePair<string, string>("username",Username),
                new KeyValuePair<string, string>("password",Password),
                new KeyValuePair<string, string>("parcels", parcels.Aggregate(string.Empty, (i,j) => j.Vonalkod + "|" + i).TrimEnd(new char[]{'|'}))
                };

                var content = new FormUrlEncodedContent(values);

                HttpResponseMessage resp = await client.PostAsync(url, content);
                if (resp.IsSuccessStatusCode)
                {
                    var pdfBytes = await resp.Content.ReadAsByteArrayAsync();
                    // The file name is relative, so output.pdf lands in the current working
                    // directory and replaces any earlier file; a non-success status skips the
                    // write and returns false.
                    System.IO.File.WriteAllBytes("output.pdf", pdfBytes);
                    return true;
                }
                
            }
            return false;
        }

        /// <summary>
        /// Posts only the credentials; any errlog value other than the empty string becomes an
        /// exception, otherwise the status text is returned.
        /// </summary>
        public string UploadData()
        {
            //============= If we need to upload the data first =======================
            var url = new Uri("https://weblabel.dpd.hu/dpd_wow/parcel_datasend.php");
            using (System.Net.WebClient wc = new System.Net.WebClient())
            {
                 wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                var data = new System.Collections.Specialized.NameValueCollection
                {
                    { "username", Username },
                    { "password", Password },
                };

                byte[] response = wc.UploadValues(url, data);
                
                string responseBody = System.Text.Encoding.UTF8.GetString(response);
                var json = JObject.Parse(responseBody);

                if ((string)json["errlog"] != "")
                {
                    throw new Exception((string)json["errlog"]);
                }
                return (string)json["status"];
            }
        }

        public string GetParcelStatus(Csomagexport2.DPDParcel parcel)
        {
            var url = new Uri("https://weblabel.dpd.hu/dpd_wow/parcel_status.php");

            using (System.Net.WebClient wc = new System.Net.WebClient())
            {
                wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                var data = new System.Collections.Specialized.NameValueCollection
                {
                    { "secret",Secret},
                    { "parcel_number",parcel.Vonalkod}
                };

                byte[] response = wc.UploadValues(url, data);

                string responseBody = System.Text.Encoding.UTF8.GetString(response);
                var json = JObject.Parse(responseBody);

                // The mere presence of an errmsg key counts as failure, whatever its value.
                if (json["errmsg"] != null)
                {
                    throw new Exception((string)json["errmsg"]);
                }
                return (string)json["parcel_status"];
            }
        }

        public string DeleteParcels(List<Csomagexport2.DPDParcel> parcels)
        {
            var url = new Uri("https://weblabel.dpd.hu/dpd_wow/parcel_delete.php");

            using (System.Net.WebClient wc = new System.Net.WebClient())
            {
                wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                // The parcels field is joined in the same prepending order as in GetParcelsPDF.
                var data = new System.Collections.Specialized.NameValueCollection
                {
                    { "username",Username},
                    { "password",Password},
                    { "parcels", parcels.Aggregate(string.Empty, (i,j) => j.Vonalkod + "|" + i).TrimEnd(new char[]{'|'})}
                };

                byte[] response = wc.UploadValues(url, data);

                string responseBody = System.Text.Encoding.UTF8.GetString(response);
                var json = JObject.Parse(responseBody);

                if ((string)json["status"] != "ok")
                {
                    throw new Exception((string)json["errlog"]);
                }
                return (string)json["status"];
            }
        }

        public List<string> GetParcelShopInfo(Csomagexport2.DPDParcelShop parcelShop)
        {
            var url = new Uri("https://weblabel.dpd.hu/dpd_wow/parcelshop_info.php");

            using (System.Net.WebClient wc = new System.Net.WebClient())
            {
                wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                var data = new System.Collections.Specialized.NameValueCollection
                {
                    { "username",Username},
                    { "password",Password}
                };

                // Zero numbers and null strings are left out, so fields left at their defaults do
                // not narrow the search.
                if (parcelShop.ID != 0)
                    data.Add("id", parcelShop.ID.ToString());
                if (parcelShop.Company != null)
                    data.Add("company", parcelShop.Company);
                if (parcelShop.Street != null)
                    data.Add("street", parcelShop.Street);
                if (parcelShop.City != null)
                    data.Add("city", parcelShop.City);
                if (parcelShop.PostalCode != 0)
                    data.Add("pcode", parcelShop.PostalCode.ToString());
                if (parcelShop.Phone != null)
                    data.Add("phone", parcelShop.Phone);
                if (parcelShop.Email != null)
                    data.Add("email", parcelShop.Email);

                byte[] response = wc.UploadValues(url, data);

                string responseBody = System.Text.Encoding.UTF8.GetString(response);
                var json = JObject.Parse(responseBody);

                if ((string)json["status"] != "ok")
                {
                    throw new Exception((string)json["errlog"]);
                }
                // Each element of the parcelshops array is returned as its JSON text.
                return json["parcelshops"].Cast<object>().Select(x => x.ToString()).ToList();
            }
        }

        internal override async Task<List<Csomagexport2.AbsztraktCsomag>> registerParcell(Szamlak.AbsztraktSzamla szamla)
        {
            List<Csomagexport2.AbsztraktCsomag> csomagszamok = new List<Csomagexport2.AbsztraktCsomag>();
            // Hazszam takes SzallitasicimUtca when SzallitasicimIrszam is non-empty, otherwise the
            // buyer's Utca.
            var cimadat = new Csomagexport2.Cimadat
            {
                Nev = szamla.Vevo.Vevo.Nev,
                Iranyitoszam = szamla.Vevo.Vevo.Irszam,
                Varos = szamla.Vevo.Vevo.Varos,
                Utca = szamla.Vevo.Vevo.UtcaHazszam,
                Hazszam = szamla.Vevo.SzallitasicimIrszam != "" ? szamla.Vevo.SzallitasicimUtca : szamla.Vevo.Utca
            };

            // Csomagszam comes from the Darabszam property and is sent as num_of_parcel. These
            // Parse calls run before the try, so unparsable text throws to the caller instead of
            // reaching the message box.
            var parcel = new Csomagexport2.DPDParcel(cimadat, szamla.Tulajdonsagok[17].Ertek, decimal.Parse(szamla.Tulajdonsagok[2].Ertek), szamla.SorszamTeljes, "D")
            {
                Csomagszam = int.Parse(szamla.Tulajdonsagok[Szamlak.SzamlaTulajdonsag.Darabszam].Ertek)
            };
            try
            {
                var parcels = await UploadParcelAsync(parcel);
                foreach (var item in parcels)
                {
                    csomagszamok.Add(item);
                }

                // Labels are requested only for the parcels that the upload returned.
                await GetParcelsPDF(parcels);
            }
            catch (Exception ex)
            {
                // A failure is shown to the user and the parcels collected so far are returned:
                // empty if the upload failed, complete if only the label download failed.
                MainWindow.HibaUzenet(ex.Message);
                return csomagszamok;
            }
            return csomagszamok;
        }
    }
}
