/*
 * Calls the GLS ParcelService label-printing operation over HTTP and saves the returned label as a
 * PDF file. PrintLabelsAsync serializes the request to XML with DataContractSerializer, posts it
 * through PostDataAsync, and deserializes the reply. It writes the label bytes only when the reply
 * has no errors and some label data, and throws otherwise. Serialization problems and file-writing
 * problems are logged to the console rather than thrown. A non-success HTTP status surfaces as
 * GLSAPIException carrying the status code and response body.
 */
using BelsaVia.Segedosztalyok;
using GLS.MyGLS.ServiceData.APIDTOs.LabelOperations;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace BelsaVia
{
    // Rest API endpoints and http client implementation
    public class GLS_RestClient
    {
        // Rest API endpoint for testing
        public static string ServiceName = "ParcelService";
        /// <summary>
        /// The request address is _url, then ServiceName, then ".svc/", the format segment and the
        /// method name, for example .../ParcelService.svc/xml/PrintLabels.
        /// </summary>
        public static string _url = "https://api.test.mygls.hu/";

        // PrintLabels

        public static async Task<PrintLabelsResponse> PrintLabelsAsync(PrintLabelsRequest request)
        {
            bool isXmlFormat = true;
            var data = SerializeFromObject(request, isXmlFormat);
            var data2 = await PostDataAsync("PrintLabels", data, isXmlFormat);

            var returnData = DeserializeToObject<PrintLabelsResponse>(data2, isXmlFormat);
            // A null reply, which is what a failed deserialization gives, also lands in the
            // throwing branch, where the message then ends without an error description.
            if (returnData != null && returnData.PrintLabelsErrorList.Count == 0 && returnData.Labels.Length > 0)
            {
                // The file is saved as GLS\<parcel number>.pdf under the current working
                // directory, using the parcel number of the first info entry.
                ExportLabelToPDF(returnData.Labels, (Directory.GetCurrentDirectory() + @"\" + "GLS" + @"\").ToString() + returnData.PrintLabelsInfoList.FirstOrDefault().ParcelNumber.ToString() + ".pdf");
            }
            else
            {
                throw new Exception("Hiba a csomagadatok rögzítésekor: " + returnData?.PrintLabelsErrorList?.FirstOrDefault()?.ErrorDescription);
            }

            return returnData;
        }

        public static void ExportLabelToPDF(byte[] labelData, String outputFilePath)
        {
            // Empty or missing label data is only logged, and no file is created.
            if (labelData == null || labelData.Length == 0)
            {
                Console.WriteLine("Nincs adat a címiratban.");
                return;
            }

            string directory = Path.GetDirectoryName(outputFilePath);
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
                Console.WriteLine("A mappa létrehozva: " + directory);
            }

            // Write failures are logged and not rethrown, so PrintLabelsAsync still returns the
            // response even when no PDF was saved.
            try
            {
                File.WriteAllBytes(outputFilePath, labelData);
                Console.WriteLine("A PDF sikeresen mentve: " + outputFilePath);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Hiba történt a PDF mentése közben: " + ex.Message);
            }
        }

        // Serializer and Deserializer implementation

        public static string SerializeFromObject(object obj, bool isXmlFormat)
        {
            // A null object gives an empty string. Any serializer exception is logged and also
            // leaves the result empty.
            string returnData = string.Empty;
            if (obj == null)
                return returnData;

            try
            {
                XmlObjectSerializer serializer = isXmlFormat
                    ? (XmlObjectSerializer)new DataContractSerializer(obj.GetType())
                    : (XmlObjectSerializer)new DataContractJsonSerializer(obj.GetType());

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    serializer.WriteObject(memoryStream, obj);
                    returnData = Encoding.UTF8.GetString(memoryStream.ToArray());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return returnData;
        }

        public static T DeserializeToObject<T>(string data, bool isXmlFormat)
        {
            // Returns default(T), which is null for reference types, when data is null or reading
            // fails. Callers must check for it.
            T returnData = default(T);
            if (data == null)
                return returnData;

            try
            {
                XmlObjectSerializer serializer = isXmlFormat
                    ? (XmlObjectSerializer)new DataContractSerializer(typeof(T))
                    : (XmlObjectSerializer)new DataContractJsonSerializer(typeof(T));

                using (var ms = data.ToStream())
                {
                    returnData = (T)serializer.ReadObject(ms);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return returnData;
        }

        // HttpClient implementation

        public async static Task<string> PostDataAsync(string methodName, string data, bool isXmlFormat)
        {
            string dataFormat = isXmlFormat ? "xml" : "json";

            // This sets TLS 1.2 for the whole process, not just this client.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            Uri uri = new Uri(_url + ServiceName + ".svc/" + dataFormat + "/" + methodName);

            using (var httpClient = new HttpClient())
            {
                // Both the client timeout and the token cancel after 10 seconds, and either one
                // ends the wait with a cancellation exception.
                httpClient.Timeout = TimeSpan.FromSeconds(10);
                using (var content = new StringContent(data, Encoding.UTF8, "application/" + dataFormat))
                using (var cancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(10)))
                using (var response = await httpClient.PostAsync(uri, content, cancellationTokenSource.Token))
                {
                    // The body is read before the status check so that error responses can carry
                    // their content in the exception.
                    var responseData = await response.Content.ReadAsStringAsync();
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new GLSAPIException()
                        {
                            StatusCode = (int)response.StatusCode,
                            Content = responseData
                        };
                    }

                    return responseData;
                }
            }
        }
    }

    // HttpClient exception wrapper class
    public class GLSAPIException : Exception
    {
        public int StatusCode { get; set; }
        public string Content { get; set; }
    }
}
