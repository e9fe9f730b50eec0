// NAV Online Számla 3.0 interfész (OSA 3.0 api, NTCA 1.0 common) kérés- és válaszosztályai
// XmlSerializerhez, csak a program által használt elemekkel, a séma elemsorrendjében.
namespace Belsavia.NAVInvoiceExport30
{
    using System;
    using System.Globalization;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/NTCA/1.0/common")]
    public class BasicHeaderType
    {
        public string requestId;

        /// <summary>
        /// UTC időpont "yyyy-MM-ddTHH:mm:ssZ" alakban.
        /// </summary>
        public string timestamp;

        public string requestVersion;

        public string headerVersion;

        /// <summary>
        /// A kérés aláírásához használt időbélyeg: a timestamp "yyyyMMddHHmmss" alakban.
        /// </summary>
        [XmlIgnore]
        public string timestampStringForHash
        {
            get
            {
                // ParseExact throws a FormatException unless timestamp matches the pattern
                // exactly, including the trailing Z, and throws an ArgumentNullException when
                // timestamp is null. AssumeUniversal together with AdjustToUniversal keeps the
                // parsed value in UTC, so the local time zone never shifts the digits.
                DateTime ido = DateTime.ParseExact(timestamp, "yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
                // Only the separators and the Z are dropped, so a value ending in T09:05:03Z gives
                // a fourteen-digit string ending in 090503. InvariantCulture keeps Gregorian
                // digits whatever the thread culture is.
                return ido.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>
    /// XmlSerializer writes the fields in declaration order, so login, passwordHash, taxNumber and
    /// requestSignature must stay in this order to match the schema.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/NTCA/1.0/common")]
    public class UserHeaderType
    {
        public string login;

        public CryptoType passwordHash;

        public string taxNumber;

        public CryptoType requestSignature;
    }

    /// <summary>
    /// Serialized as an element whose cryptoType attribute names the hash method and whose text
    /// content is Value. It is used for both passwordHash and requestSignature.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/NTCA/1.0/common")]
    public class CryptoType
    {
        [XmlAttribute]
        public string cryptoType;

        [XmlText]
        public string Value;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/NTCA/1.0/common")]
    public class BasicResultType
    {
        /// <summary>
        /// The element text is matched against the FuncCodeType member names, so a value outside
        /// OK, WARN and ERROR makes deserialization fail instead of yielding a default.
        /// </summary>
        public FuncCodeType funcCode;

        public string errorCode;

        public string message;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/NTCA/1.0/common")]
    public enum FuncCodeType
    {
        OK,
        WARN,
        ERROR,
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    public class SoftwareType
    {
        public string softwareId;

        public string softwareName;

        public SoftwareOperationType softwareOperation;

        public string softwareMainVersion;

        public string softwareDevName;

        public string softwareDevContact;

        public string softwareDevCountryCode;

        public string softwareDevTaxNumber;
    }

    /// <summary>
    /// Minden kérés közös része: fejléc, felhasználó és szoftver.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    public abstract class BasicOnlineInvoiceRequestType
    {
        /// <summary>
        /// The header and user elements are placed in the common namespace even though the request
        /// class belongs to the api namespace. Removing this Namespace setting would move the
        /// element into the api namespace and change the XML.
        /// </summary>
        [XmlElement(Namespace = "http://schemas.nav.gov.hu/NTCA/1.0/common")]
        public BasicHeaderType header;

        [XmlElement(Namespace = "http://schemas.nav.gov.hu/NTCA/1.0/common")]
        public UserHeaderType user;

        /// <summary>
        /// The base fields are serialized before any field of a derived request. Derived fields
        /// such as taxNumber or exchangeToken therefore always follow header, user and software.
        /// </summary>
        public SoftwareType software;
    }

    /// <summary>
    /// Minden válasz közös része: fejléc és eredmény.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    public abstract class BasicOnlineInvoiceResponseType
    {
        [XmlElement(Namespace = "http://schemas.nav.gov.hu/NTCA/1.0/common")]
        public BasicHeaderType header;

        [XmlElement(Namespace = "http://schemas.nav.gov.hu/NTCA/1.0/common")]
        public BasicResultType result;

        public SoftwareType software;
    }

    /// <summary>
    /// With AnonymousType and XmlRoot, the class name becomes the root element name in the api
    /// namespace. This class adds nothing to header, result and software.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    [XmlRoot(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api", IsNullable = false)]
    public class GeneralErrorResponse : BasicOnlineInvoiceResponseType
    {
    }

    /// <summary>
    /// This request carries only the common header, user and software parts, with no fields of its
    /// own.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    [XmlRoot(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api", IsNullable = false)]
    public class TokenExchangeRequest : BasicOnlineInvoiceRequestType
    {
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    [XmlRoot(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api", IsNullable = false)]
    public class TokenExchangeResponse : BasicOnlineInvoiceResponseType
    {
        /// <summary>
        /// A cserekulcs az XML-csere kulccsal AES-128 ECB titkosítva.
        /// </summary>
        [XmlElement(DataType = "base64Binary")]
        public byte[] encodedExchangeToken;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    [XmlRoot(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api", IsNullable = false)]
    public class QueryTaxpayerRequest : BasicOnlineInvoiceRequestType
    {
        public string taxNumber;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    [XmlRoot(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api", IsNullable = false)]
    public class QueryTaxpayerResponse : BasicOnlineInvoiceResponseType
    {
        public TaxpayerDataType taxpayerData;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    public class TaxpayerDataType
    {
        public string taxpayerName;

        public string taxpayerShortName;

        /// <summary>
        /// The list is written as a taxpayerAddressList wrapper element that holds one
        /// taxpayerAddressItem child for each array entry.
        /// </summary>
        [XmlArrayItem("taxpayerAddressItem", IsNullable = false)]
        public TaxpayerAddressItemType[] taxpayerAddressList;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    public class TaxpayerAddressItemType
    {
        public TaxpayerAddressTypeType taxpayerAddressType;

        public DetailedAddressType taxpayerAddress;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    [XmlRoot(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api", IsNullable = false)]
    public class QueryTransactionStatusRequest : BasicOnlineInvoiceRequestType
    {
        public string transactionId;

        /// <summary>
        /// A bool field cannot be left out, so the element is always written, and it reads false
        /// unless it is set.
        /// </summary>
        public bool returnOriginalRequest;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    [XmlRoot(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api", IsNullable = false)]
    public class QueryTransactionStatusResponse : BasicOnlineInvoiceResponseType
    {
        public ProcessingResultListType processingResults;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    public class ProcessingResultListType
    {
        /// <summary>
        /// XmlElement on an array flattens it into repeated processingResult elements directly
        /// inside processingResults, with no extra wrapper.
        /// </summary>
        [XmlElement("processingResult")]
        public ProcessingResultType[] processingResult;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    public class ProcessingResultType
    {
        /// <summary>
        /// Each result refers back to an invoiceOperation through this number, because the results
        /// are matched by index and not by their position in the array.
        /// </summary>
        public int index;

        public InvoiceStatusType invoiceStatus;

        /// <summary>
        /// These are repeated businessValidationMessages elements with no wrapper. The array stays
        /// null when the response contains none of them.
        /// </summary>
        [XmlElement("businessValidationMessages")]
        public BusinessValidationResultType[] businessValidationMessages;

        /// <summary>
        /// A beküldött számla adatai BASE64-ben, ha a lekérdezés returnOriginalRequest-tel kérte.
        /// </summary>
        [XmlElement(DataType = "base64Binary")]
        public byte[] originalRequest;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    public enum InvoiceStatusType
    {
        RECEIVED,
        PROCESSING,
        SAVED,
        DONE,
        ABORTED,
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    public class BusinessValidationResultType
    {
        public string validationResultCode;

        public string validationErrorCode;

        public string message;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    [XmlRoot(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api", IsNullable = false)]
    public class ManageInvoiceRequest : BasicOnlineInvoiceRequestType
    {
        /// <summary>
        /// This is sent as plain text, while the token in TokenExchangeResponse arrives as
        /// base64-encoded encrypted bytes.
        /// </summary>
        public string exchangeToken;

        public InvoiceOperationListType invoiceOperations;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    public class InvoiceOperationListType
    {
        /// <summary>
        /// This field is always serialized, because a bool has no absent state. The default false
        /// states that invoiceData is not compressed.
        /// </summary>
        public bool compressedContent;

        /// <summary>
        /// The operations are written as repeated invoiceOperation elements directly under
        /// invoiceOperations.
        /// </summary>
        [XmlElement("invoiceOperation")]
        public InvoiceOperationType[] invoiceOperation;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    public class InvoiceOperationType
    {
        /// <summary>
        /// The index numbers the operation within this request, and the per-invoice results in
        /// ProcessingResultType report the same numbers.
        /// </summary>
        public int index;

        /// <summary>
        /// Alapértéke CREATE (új számla beküldése).
        /// </summary>
        public ManageInvoiceOperationType invoiceOperation;

        /// <summary>
        /// The serializer base64-encodes these bytes on output, so the caller supplies raw invoice
        /// XML bytes and not an already encoded string.
        /// </summary>
        [XmlElement(DataType = "base64Binary")]
        public byte[] invoiceData;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    public enum ManageInvoiceOperationType
    {
        CREATE,
        MODIFY,
        STORNO,
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api")]
    [XmlRoot(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/api", IsNullable = false)]
    public class ManageInvoiceResponse : BasicOnlineInvoiceResponseType
    {
        /// <summary>
        /// The only field beyond the common response parts is this identifier of the accepted
        /// submission, which is returned as a string.
        /// </summary>
        public string transactionId;
    }
}
