/*
 * Talks to the NAV Online Számla invoice service over XML. Each call builds a request from a fresh
 * header, a user block carrying the SHA-512 password hash and a SHA3-512 request signature, and a
 * software block. It serializes the request, posts it to HOST under the versioned path and
 * deserializes the reply. Replies are classified by substring, and an error response becomes a
 * NAVException. Credentials, tax number, software id and endpoint are held per instance, while the
 * Random behind request ids is static. Sending invoices first fetches an exchange token, and the
 * returned transaction id is what getInvoiceStatus queries afterwards.
 */
using Belsavia.NAVInvoiceExport30;
using BelsaVia.Segedosztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace BelsaVia.NAV
{
    public class NAVOnlineExport
    {
        /// <summary>
        /// Set by the constructor. XMLkey is mixed into every request signature, and Exchangekey
        /// decrypts the exchange token.
        /// </summary>
        protected String Username;
        protected String Password;
        protected String XMLkey;
        protected String Exchangekey;
        protected String Taxnumber;
        public const string REQUESTVERSION= "3.0";
        public const string HEADERVERSION = "1.0";
        /// <summary>
        /// Set by ConnectionTest; sendSzamlak fetches its own token into a local variable of the
        /// same name.
        /// </summary>
        private String TOKEN="";
        /// <summary>
        /// Every endpoint is built from https, HOST, /invoiceService/, VERSION and the operation
        /// name.
        /// </summary>
        public String HOST = "api.onlineszamla.nav.gov.hu";
        public String VERSION = "v3";
        /// <summary>
        /// Static, so a single generator serves the request ids of all instances.
        /// </summary>
        private static Random random = new Random();
        protected String SOFTWAREID = "HU00000000";
        public String SOFTWARENAME = "Belsavia Számlázó Program";
        public String SOFTWAREDEVNAME = "Minta Szoftverház Zrt.";
        public String SOFTWAREDEVCONT = "fejlesztes@szoftverhaz.example";
        public String SOFTWAREDEVTAXN = "00000000";



        /// <summary>
        /// Only the first eight characters of the tax number are kept, so 12345678-2-42 becomes
        /// 12345678.
        /// </summary>
        public NAVOnlineExport(String username, string password, String singkey, String exchangekey, string taxnumber)
        {
            Username= username;
            Password= password;
            XMLkey= singkey;
            Exchangekey= exchangekey;
            Taxnumber = taxnumber.Substring(0, Math.Min(taxnumber.Length, 8));

            // Eight digits are appended from Major, Minor and Revision concatenated with the tax
            // number, parsed as Int64, padded to eight digits and cut to the first eight. For
            // example, version 1.2 revision 3 with 12345678 gives 12312345678 and appends
            // 12312345. The kept tax number must therefore be digits, and the whole string must
            // fit in an Int64.
            SOFTWAREID += string.Format("{0:00000000}", Int64.Parse(Program.Version.Major.ToString()+Program.Version.Minor.ToString()+Program.Version.Revision.ToString()+Taxnumber)).Substring(0, 8);
        }

        /// <summary>
        /// True only when HOST has been changed to a name containing test; the default host gives
        /// false.
        /// </summary>
        public bool isTestConnection()
        {
            return HOST.Contains("test");
        }

        /// <summary>
        /// Returns false on any failure. Only a NAV error message is shown to the user; other
        /// exceptions are dropped.
        /// </summary>
        public bool ConnectionTest()
        {
            try
            {
                TOKEN = getToken();
            }
            catch (NAVException ne)
            {
                MainWindow.HibaUzenet(ne.Message);
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A new header is built for each request. RID plus 12 random characters gives a
        /// 15-character id, and the timestamp is in UTC.
        /// </summary>
        private BasicHeaderType getHeader()
        {
            BasicHeaderType result = new BasicHeaderType();
            result.requestId = "RID" + RandomString(12);
            result.timestamp = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");
            result.requestVersion = REQUESTVERSION;
            result.headerVersion = HEADERVERSION;
            return result;
        }

        private SoftwareType getSoftware()
        {
            SoftwareType software;
            software = new SoftwareType
            {
                softwareId = SOFTWAREID,
                softwareName = SOFTWARENAME,
                softwareOperation = SoftwareOperationType.LOCAL_SOFTWARE,
                softwareMainVersion = Program.Version.Major.ToString() + "." + Program.Version.Minor.ToString() + "." + Program.Version.Build.ToString() + "." + Program.Version.Revision.ToString(),
                softwareDevName = SOFTWAREDEVNAME,
                softwareDevContact = SOFTWAREDEVCONT,
                softwareDevCountryCode = "HU",
                softwareDevTaxNumber = SOFTWAREDEVTAXN
            };
            return software;
        }

        /// <summary>
        /// The signature is SHA3-512 over requestId, the header's timestampStringForHash and
        /// XMLkey, so it must be computed from the same header object that is sent. sendSzamlak
        /// replaces it with a signature that also covers the invoices.
        /// </summary>
        private UserHeaderType getUserHeader(BasicHeaderType header)
        {
            UserHeaderType uh= new UserHeaderType
            {
                login = Username,
                passwordHash = new CryptoType { cryptoType = "SHA-512", Value = BelsaVia.Segedosztalyok.StringExtension.SHA512(this.Password) },
                taxNumber = Taxnumber,
                requestSignature = new CryptoType()
            };
            string a = header.requestId + header.timestampStringForHash + XMLkey;
            uh.requestSignature.cryptoType = "SHA3-512";
            uh.requestSignature.Value = BelsaVia.Segedosztalyok.StringExtension.SHA3_512(a);
            return uh;
        }

        /// <summary>
        /// Exchanges the credentials for a token. The error check runs before the success check, so
        /// any reply containing GeneralErrorResponse is treated as an error.
        /// </summary>
        private String getToken()
        {
            TokenExchangeRequest request = new TokenExchangeRequest();
            request.header = getHeader();
            request.user = getUserHeader(request.header);      
            request.software = getSoftware();

            string responseText = Post("https://" + HOST + "/invoiceService/" + VERSION + "/tokenExchange", BelsaVia.Segedosztalyok.XMLSerializeObject.SerializeObject<TokenExchangeRequest>(request));

            if (responseText.Contains("GeneralErrorResponse")) //HIBA
            {
                GeneralErrorResponse errorResponse = new GeneralErrorResponse();
                errorResponse = BelsaVia.Segedosztalyok.XMLSerializeObject.DeSerializeObject<GeneralErrorResponse>(responseText);
                throw new NAVException(errorResponse.result.message);
            }
            else if (responseText.Contains("TokenExchangeResponse")) //SIKER
            {
                TokenExchangeResponse response = new TokenExchangeResponse();
                response = BelsaVia.Segedosztalyok.XMLSerializeObject.DeSerializeObject<TokenExchangeResponse>(responseText);
                string result = Convert.ToBase64String(response.encodedExchangeToken);

                // The encoded token is decrypted with the exchange key's ASCII bytes; any
                // non-ASCII character in the key becomes a question mark.
                result = BelsaVia.Segedosztalyok.EncryptionHelper.decrypt(response.encodedExchangeToken, UTF8Encoding.ASCII.GetBytes(Exchangekey));
                return result;
            }
            else
            {
                throw new Exception("Érvénytelen válasz a NAV -tól");
            }
        }

        /// <summary>
        /// Looks up a taxpayer by the first eight characters of the given number and returns the
        /// taxpayerData of the reply.
        /// </summary>
        public TaxpayerDataType getAdozoInfo(string adoszam)
        {
            QueryTaxpayerRequest request = new QueryTaxpayerRequest();
            request.header = getHeader();
            request.user = getUserHeader(request.header);
            request.software = getSoftware();
            request.taxNumber = adoszam.Substring(0, Math.Min(8, adoszam.Length));

            string responseText = Post("https://" + HOST + "/invoiceService/" + VERSION + "/queryTaxpayer", BelsaVia.Segedosztalyok.XMLSerializeObject.SerializeObject<QueryTaxpayerRequest>(request));

            if (responseText.Contains("GeneralErrorResponse")) //HIBA
            {
                GeneralErrorResponse errorResponse = new GeneralErrorResponse();
                errorResponse = BelsaVia.Segedosztalyok.XMLSerializeObject.DeSerializeObject<GeneralErrorResponse>(responseText);
                throw new NAVException(errorResponse.result.message);
            }
            else if (responseText.Contains("QueryTaxpayerResponse")) //SIKER
            {
                QueryTaxpayerResponse response = new QueryTaxpayerResponse();
                response = BelsaVia.Segedosztalyok.XMLSerializeObject.DeSerializeObject<QueryTaxpayerResponse>(responseText);
                return response.taxpayerData;
            }
            else
            {
                throw new Exception("Érvénytelen válasz a NAV -tól");
            }
        }

        public QueryTransactionStatusResponse getInvoiceStatus(String transactionID)
        {
            // The header is kept in a variable so the signature covers the same requestId and
            // timestamp that go out. The invoices' data comes back with their results, so each
            // result can be told by its invoice number.
            BasicHeaderType header = getHeader();
            QueryTransactionStatusRequest request = new QueryTransactionStatusRequest
            {
                header = header,
                returnOriginalRequest = true,
                software = getSoftware(),
                transactionId = transactionID,
                user = getUserHeader(header)
            };

            string responseText = Post("https://" + HOST + "/invoiceService/" + VERSION + "/queryTransactionStatus", BelsaVia.Segedosztalyok.XMLSerializeObject.SerializeObject<QueryTransactionStatusRequest>(request));
            QueryTransactionStatusResponse response = new QueryTransactionStatusResponse();
            if (responseText.Contains("GeneralErrorResponse")) //HIBA
            {
                GeneralErrorResponse errorResponse = new GeneralErrorResponse();
                errorResponse = BelsaVia.Segedosztalyok.XMLSerializeObject.DeSerializeObject<GeneralErrorResponse>(responseText);
                throw new NAVException(errorResponse.result.message);
            }
            else if (responseText.Contains("QueryTransactionStatusResponse")) //SIKER
            {
                response = BelsaVia.Segedosztalyok.XMLSerializeObject.DeSerializeObject<QueryTransactionStatusResponse>(responseText);
                return response;
            }
            else
            {
                throw new Exception("Érvénytelen válasz a NAV -tól");
            }
        }

        /// <summary>
        /// The ServicePointManager settings are process-wide and apply to every later request in
        /// the application, not just this one. On any exception the message is shown to the user
        /// and null is returned.
        /// </summary>
        private String Post(String uri, string XML)
        {
            try
            {
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                ServicePointManager.DefaultConnectionLimit = 9999;
                var request = (HttpWebRequest)WebRequest.Create(uri);
                request.Method = "POST";
                request.Accept = "application/xml";
                request.ContentType = "application/xml";
                var postBytes = Encoding.UTF8.GetBytes(XML);
                // ContentLength is the UTF-8 byte count, not the string length, so accented
                // characters in the XML are counted correctly.
                request.ContentLength = postBytes.Length;
                using (var sr = new System.IO.StreamReader(this.GetResponse(request, postBytes)))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                MainWindow.HibaUzenet("Hiba a POST művelet közben: " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Waits at most 10 seconds, since Timeout is in milliseconds. When the server answers with
        /// an HTTP error status, the WebException carries the response, and its body is returned so
        /// callers can read a GeneralErrorResponse. Failures without a response, such as timeouts,
        /// are rethrown to Post.
        /// </summary>
        private System.IO.Stream GetResponse(WebRequest request, Byte[] postBytes)
        {
            request.Timeout = 10000;
            try
            {
                HttpWebResponse response;
                using (var postStream = request.GetRequestStream())
                {
                    postStream.Write(postBytes, 0, postBytes.Length);
                }
                response = (HttpWebResponse)request.GetResponse();
                return response.GetResponseStream();
            }
            catch (WebException e)
            {
                if (e.Response != null)
                {
                    return e.Response.GetResponseStream();
                }
                throw;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Picks each character independently from 36 uppercase letters and digits, using the
        /// shared Random.
        /// </summary>
        public static string RandomString(int length)
        {
            return new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", length)
              .Select(s => s[random.Next(s.Length)]).ToArray());
        }

        /// <summary>
        /// Invoices are posted uncompressed, each as the UTF-8 bytes of its XML, with a 1-based
        /// index in list order. An empty list sends no operations and signs with an empty hash sum.
        /// </summary>
        internal string sendSzamlak(List<InvoiceData> szamlak)
        {
            string TOKEN = getToken();
            ManageInvoiceRequest request = new ManageInvoiceRequest();
            request.header = getHeader();
            request.user = getUserHeader(request.header);
            request.software = getSoftware();
            request.exchangeToken = TOKEN;

            request.invoiceOperations = new InvoiceOperationListType();
            request.invoiceOperations.compressedContent = false;
            request.invoiceOperations.invoiceOperation = new InvoiceOperationType[szamlak.Count];

            int i = 0;
            String requestSignatureSum = "";

            foreach (InvoiceData szamla in szamlak)
            {
                InvoiceOperationType InvOperation = new InvoiceOperationType();
                InvOperation.index = i + 1;
                InvOperation.invoiceData = Encoding.UTF8.GetBytes(BelsaVia.Segedosztalyok.XMLSerializeObject.SerializeObject<InvoiceData>(szamla));

                request.invoiceOperations.invoiceOperation[i] = InvOperation;

                // The signature hashes a second serialization made by the same call. Both must
                // yield identical XML, or the signature will not match the submitted data.
                // Per invoice, SHA3-512 of "CREATE" plus the Base64 XML, uppercased. For two
                // invoices the sum is the first hash followed by the second.
                requestSignatureSum += BelsaVia.Segedosztalyok.StringExtension.SHA3_512("CREATE"+BelsaVia.Segedosztalyok.StringExtension.Base64Encode(BelsaVia.Segedosztalyok.XMLSerializeObject.SerializeObject<InvoiceData>(szamla))).ToUpper();
                i++;
            }

            // The final signature is SHA3-512 over requestId, timestampStringForHash, XMLkey and
            // the concatenated invoice hashes, and it replaces the one getUserHeader computed.
            string sig = request.header.requestId + request.header.timestampStringForHash + XMLkey + requestSignatureSum;
            request.user.requestSignature = new CryptoType();
            request.user.requestSignature.cryptoType = "SHA3-512";
            request.user.requestSignature.Value = BelsaVia.Segedosztalyok.StringExtension.SHA3_512(sig);

            string responseText = Post("https://" + HOST + "/invoiceService/" + VERSION + "/manageInvoice", BelsaVia.Segedosztalyok.XMLSerializeObject.SerializeObject<ManageInvoiceRequest>(request));

            if (responseText.Contains("GeneralErrorResponse")) //HIBA
            {
                GeneralErrorResponse errorResponse = new GeneralErrorResponse();
                errorResponse = BelsaVia.Segedosztalyok.XMLSerializeObject.DeSerializeObject<GeneralErrorResponse>(responseText);
                throw new NAVException(errorResponse.result.message);
            }
            else if (responseText.Contains("ManageInvoiceResponse")) //SIKER
            {
                ManageInvoiceResponse response = new ManageInvoiceResponse();
                response = BelsaVia.Segedosztalyok.XMLSerializeObject.DeSerializeObject<ManageInvoiceResponse>(responseText);
                // This transaction id is what getInvoiceStatus later queries.
                return response.transactionId;
            }
            else
            {
                throw new Exception("Érvénytelen válasz a NAV -tól");
            }
        }
    }

    /// <summary>
    /// Carries the message of a GeneralErrorResponse, which ConnectionTest shows to the user; the
    /// protected constructor supports serialization-based exception transport.
    /// </summary>
    public class NAVException : Exception
    {
        public NAVException()
        {
        }

        public NAVException(string message) : base(message)
        {
        }

        public NAVException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected NAVException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
