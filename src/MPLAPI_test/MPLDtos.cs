namespace MPLAPI_test
{
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Egy szállítmány feladása (POST shipments törzsének egy eleme).
    /// </summary>
    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class ShipmentCreateRequest
    {
        [JsonProperty("developer", NullValueHandling = NullValueHandling.Ignore)]
        public string Developer { get; set; }

        [JsonProperty("sender", NullValueHandling = NullValueHandling.Ignore)]
        public Sender Sender { get; set; }

        [JsonProperty("labelType", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public LabelTypeEnum? LabelType { get; set; }

        [JsonProperty("tag", NullValueHandling = NullValueHandling.Ignore)]
        public string Tag { get; set; }

        [JsonProperty("groupTogether", NullValueHandling = NullValueHandling.Ignore)]
        public bool? GroupTogether { get; set; }

        [JsonProperty("item", NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<Item> Item { get; set; }

        [JsonProperty("recipient", NullValueHandling = NullValueHandling.Ignore)]
        public Recipient Recipient { get; set; }

        [JsonProperty("paymentMode", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public PaymentModeEnum? PaymentMode { get; set; }

        [JsonProperty("packageRetention", NullValueHandling = NullValueHandling.Ignore)]
        public int? PackageRetention { get; set; }

        [JsonProperty("webshopId", NullValueHandling = NullValueHandling.Ignore)]
        public string WebshopId { get; set; }

        [JsonProperty("orderId", NullValueHandling = NullValueHandling.Ignore)]
        public string OrderId { get; set; }
    }

    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class Sender
    {
        [JsonProperty("agreement", NullValueHandling = NullValueHandling.Ignore)]
        public string Agreement { get; set; }

        [JsonProperty("accountNo", NullValueHandling = NullValueHandling.Ignore)]
        public string AccountNo { get; set; }

        [JsonProperty("contact", NullValueHandling = NullValueHandling.Ignore)]
        public Contact Contact { get; set; }

        [JsonProperty("address", NullValueHandling = NullValueHandling.Ignore)]
        public Address Address { get; set; }
    }

    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class Recipient
    {
        [JsonProperty("contact", NullValueHandling = NullValueHandling.Ignore)]
        public Contact Contact { get; set; }

        [JsonProperty("address", NullValueHandling = NullValueHandling.Ignore)]
        public DeliveryAddress Address { get; set; }
    }

    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class Contact
    {
        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("email", NullValueHandling = NullValueHandling.Ignore)]
        public string Email { get; set; }

        [JsonProperty("phone", NullValueHandling = NullValueHandling.Ignore)]
        public string Phone { get; set; }
    }

    /// <summary>
    /// A feladó címe; a JSON "address" mezője itt Address1, mert az osztály neve is Address.
    /// </summary>
    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class Address
    {
        [JsonProperty("postCode", NullValueHandling = NullValueHandling.Ignore)]
        public string PostCode { get; set; }

        [JsonProperty("city", NullValueHandling = NullValueHandling.Ignore)]
        public string City { get; set; }

        [JsonProperty("address", NullValueHandling = NullValueHandling.Ignore)]
        public string Address1 { get; set; }
    }

    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class DeliveryAddress
    {
        [JsonProperty("postCode", NullValueHandling = NullValueHandling.Ignore)]
        public string PostCode { get; set; }

        [JsonProperty("city", NullValueHandling = NullValueHandling.Ignore)]
        public string City { get; set; }

        [JsonProperty("address", NullValueHandling = NullValueHandling.Ignore)]
        public string Address { get; set; }

        [JsonProperty("remark", NullValueHandling = NullValueHandling.Ignore)]
        public string Remark { get; set; }

        [JsonProperty("parcelPickupSite", NullValueHandling = NullValueHandling.Ignore)]
        public string ParcelPickupSite { get; set; }
    }

    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class Item
    {
        [JsonProperty("customData1", NullValueHandling = NullValueHandling.Ignore)]
        public string CustomData1 { get; set; }

        [JsonProperty("customData2", NullValueHandling = NullValueHandling.Ignore)]
        public string CustomData2 { get; set; }

        [JsonProperty("weight", NullValueHandling = NullValueHandling.Ignore)]
        public UnitValue Weight { get; set; }

        [JsonProperty("size", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public PackageSizeEnum? Size { get; set; }

        [JsonProperty("services", NullValueHandling = NullValueHandling.Ignore)]
        public Service Services { get; set; }
    }

    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class UnitValue
    {
        [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
        public double? Value { get; set; }

        [JsonProperty("unit", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public UnitEnum? Unit { get; set; }
    }

    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class Service
    {
        [JsonProperty("basic", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BasicServiceEnum? Basic { get; set; }

        [JsonProperty("deliveryMode", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public DeliveryModeEnum? DeliveryMode { get; set; }

        [JsonProperty("extra", NullValueHandling = NullValueHandling.Ignore, ItemConverterType = typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public ICollection<ExtraServiceEnum> Extra { get; set; }

        [JsonProperty("cod", NullValueHandling = NullValueHandling.Ignore)]
        public double? Cod { get; set; }

        [JsonProperty("codCurrency", NullValueHandling = NullValueHandling.Ignore)]
        public string CodCurrency { get; set; }

        [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
        public long? Value { get; set; }
    }

    /// <summary>
    /// A szerver hibaüzenete (hibakód és szöveg).
    /// </summary>
    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class ErrorDescriptor
    {
        [JsonProperty("code", NullValueHandling = NullValueHandling.Ignore)]
        public string Code { get; set; }

        [JsonProperty("parameter", NullValueHandling = NullValueHandling.Ignore)]
        public string Parameter { get; set; }

        [JsonProperty("text", NullValueHandling = NullValueHandling.Ignore)]
        public string Text { get; set; }

        [JsonProperty("text_eng", NullValueHandling = NullValueHandling.Ignore)]
        public string Text_eng { get; set; }
    }

    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class WarningDescriptor
    {
        [JsonProperty("code", NullValueHandling = NullValueHandling.Ignore)]
        public string Code { get; set; }

        [JsonProperty("parameter", NullValueHandling = NullValueHandling.Ignore)]
        public string Parameter { get; set; }

        [JsonProperty("text", NullValueHandling = NullValueHandling.Ignore)]
        public string Text { get; set; }

        [JsonProperty("text_eng", NullValueHandling = NullValueHandling.Ignore)]
        public string Text_eng { get; set; }
    }

    /// <summary>
    /// Egy feladott szállítmány eredménye: követőkód, címirat (base64-ből byte[]), hibák.
    /// </summary>
    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class ShipmentCreateResult
    {
        [JsonProperty("webshopId", NullValueHandling = NullValueHandling.Ignore)]
        public string WebshopId { get; set; }

        [JsonProperty("trackingNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string TrackingNumber { get; set; }

        [JsonProperty("packageTrackingNumbers", NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> PackageTrackingNumbers { get; set; }

        [JsonProperty("dispatchId", NullValueHandling = NullValueHandling.Ignore)]
        public long? DispatchId { get; set; }

        [JsonProperty("label", NullValueHandling = NullValueHandling.Ignore)]
        public byte[] Label { get; set; }

        [JsonProperty("errors", NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<ErrorDescriptor> Errors { get; set; }

        [JsonProperty("warnings", NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<WarningDescriptor> Warnings { get; set; }
    }

    /// <summary>
    /// Jegyzékzárás kérése (POST shipments/close).
    /// </summary>
    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class ShipmentCloseRequest
    {
        [JsonProperty("fromDate", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? FromDate { get; set; }

        [JsonProperty("toDate", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? ToDate { get; set; }

        [JsonProperty("trackingNumbers", NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<string> TrackingNumbers { get; set; }

        [JsonProperty("checkList", NullValueHandling = NullValueHandling.Ignore)]
        public bool? CheckList { get; set; }

        [JsonProperty("checkListWithPrice", NullValueHandling = NullValueHandling.Ignore)]
        public bool? CheckListWithPrice { get; set; }

        [JsonProperty("tag", NullValueHandling = NullValueHandling.Ignore)]
        public string Tag { get; set; }

        [JsonProperty("requestId", NullValueHandling = NullValueHandling.Ignore)]
        public string RequestId { get; set; }

        [JsonProperty("summaryList", NullValueHandling = NullValueHandling.Ignore)]
        public bool? SummaryList { get; set; }

        [JsonProperty("singleFile", NullValueHandling = NullValueHandling.Ignore)]
        public bool? SingleFile { get; set; }
    }

    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class ShipmentCloseResult
    {
        [JsonProperty("dispatchId", NullValueHandling = NullValueHandling.Ignore)]
        public long? DispatchId { get; set; }

        [JsonProperty("manifest", NullValueHandling = NullValueHandling.Ignore)]
        public byte[] Manifest { get; set; }

        [JsonProperty("manifestRA", NullValueHandling = NullValueHandling.Ignore)]
        public byte[] ManifestRA { get; set; }

        [JsonProperty("manifestSUM", NullValueHandling = NullValueHandling.Ignore)]
        public byte[] ManifestSUM { get; set; }

        [JsonProperty("errors", NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<ErrorDescriptor> Errors { get; set; }

        [JsonProperty("warnings", NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<WarningDescriptor> Warnings { get; set; }
    }

    /// <summary>
    /// Címirat lekérdezés eredménye (GET shipments/label).
    /// </summary>
    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class LabelQueryResult
    {
        [JsonProperty("trackingNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string TrackingNumber { get; set; }

        [JsonProperty("label", NullValueHandling = NullValueHandling.Ignore)]
        public byte[] Label { get; set; }

        [JsonProperty("errors", NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<ErrorDescriptor> Errors { get; set; }

        [JsonProperty("warnings", NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<WarningDescriptor> Warnings { get; set; }
    }

    /// <summary>
    /// Szállítmány lekérdezés eredménye (GET shipments); a mezőket a program nem olvassa,
    /// a válasz teljes tartalma az AdditionalProperties-ben marad.
    /// </summary>
    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class ShipmentQueryResult
    {
        [JsonProperty("errors", NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<ErrorDescriptor> Errors { get; set; }

        private IDictionary<string, JToken> _additionalProperties = new Dictionary<string, JToken>();

        [JsonExtensionData]
        public IDictionary<string, JToken> AdditionalProperties
        {
            get { return _additionalProperties; }
            set { _additionalProperties = value; }
        }
    }

    /// <summary>
    /// Kézbesítési helyek lekérdezése (POST deliveryplace); a feltételek mezőnevei az
    /// AdditionalProperties-ben adhatók meg.
    /// </summary>
    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class DeliveryPlaceRequest
    {
        private IDictionary<string, JToken> _additionalProperties = new Dictionary<string, JToken>();

        [JsonExtensionData]
        public IDictionary<string, JToken> AdditionalProperties
        {
            get { return _additionalProperties; }
            set { _additionalProperties = value; }
        }
    }

    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class DeliveryPlaceResult
    {
        private IDictionary<string, JToken> _additionalProperties = new Dictionary<string, JToken>();

        [JsonExtensionData]
        public IDictionary<string, JToken> AdditionalProperties
        {
            get { return _additionalProperties; }
            set { _additionalProperties = value; }
        }
    }

    /// <summary>
    /// Jelentés lekérdezése (POST reports); a feltételek mezőnevei az AdditionalProperties-ben.
    /// </summary>
    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class ReportsQueryRequest
    {
        private IDictionary<string, JToken> _additionalProperties = new Dictionary<string, JToken>();

        [JsonExtensionData]
        public IDictionary<string, JToken> AdditionalProperties
        {
            get { return _additionalProperties; }
            set { _additionalProperties = value; }
        }
    }

    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public partial class ReportsQueryResult
    {
        private IDictionary<string, JToken> _additionalProperties = new Dictionary<string, JToken>();

        [JsonExtensionData]
        public IDictionary<string, JToken> AdditionalProperties
        {
            get { return _additionalProperties; }
            set { _additionalProperties = value; }
        }
    }
}
