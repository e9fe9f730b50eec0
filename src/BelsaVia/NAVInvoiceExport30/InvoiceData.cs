// NAV Online Számla 3.0 számlaadat-sémájának (OSA 3.0 data/base) XmlSerializer osztályai,
// csak a program által használt elemekkel, a séma elemsorrendjében.
namespace Belsavia.NAVInvoiceExport30
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Root element in the data namespace; XmlSerializer writes the public fields as child elements
    /// in declaration order, so the field order here fixes the element order in the output.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    [XmlRoot(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data", IsNullable = false)]
    public class InvoiceData
    {
        public string invoiceNumber;

        /// <summary>
        /// The date data type writes only the yyyy-MM-dd part; any time of day is dropped.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime invoiceIssueDate;

        /// <summary>
        /// Value-type fields have no Specified partner, so they are always written; an unset bool
        /// comes out as false.
        /// </summary>
        public bool completenessIndicator;

        public InvoiceMainType invoiceMain;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class InvoiceMainType
    {
        /// <summary>
        /// Every entry must be an InvoiceType, each written as its own invoice element; an entry of
        /// any other type makes serialization throw InvalidOperationException.
        /// </summary>
        [XmlElement("invoice", typeof(InvoiceType))]
        public object[] Items;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class InvoiceType
    {
        /// <summary>
        /// Reference fields left null are omitted from the output rather than written empty.
        /// </summary>
        public InvoiceHeadType invoiceHead;

        public LinesType invoiceLines;

        public SummaryType invoiceSummary;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class InvoiceHeadType
    {
        public SupplierInfoType supplierInfo;

        public CustomerInfoType customerInfo;

        public InvoiceDetailType invoiceDetail;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class SupplierInfoType
    {
        /// <summary>
        /// The element takes the data namespace of this class, while its children come from
        /// TaxNumberType and so use the base namespace.
        /// </summary>
        public TaxNumberType supplierTaxNumber;

        public string supplierName;

        public AddressType supplierAddress;

        public string supplierBankAccountNumber;
    }

    /// <summary>
    /// XmlInclude lets a CustomerTaxNumberType instance stand where TaxNumberType is declared; the
    /// serializer then marks the element with xsi:type.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(CustomerTaxNumberType))]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/base")]
    public class TaxNumberType
    {
        public string taxpayerId;

        public string vatCode;

        public string countyCode;
    }

    /// <summary>
    /// Adds no fields; it gives the customerTaxNumber choice in CustomerVatDataType its own type.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class CustomerTaxNumberType : TaxNumberType
    {
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/base")]
    public class AddressType
    {
        /// <summary>
        /// The element name follows the runtime type: a DetailedAddressType instance is written as
        /// detailedAddress and a SimpleAddressType instance as simpleAddress; null writes neither.
        /// </summary>
        [XmlElement("detailedAddress", typeof(DetailedAddressType))]
        [XmlElement("simpleAddress", typeof(SimpleAddressType))]
        public object Item;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/base")]
    public class SimpleAddressType
    {
        public string countryCode;

        public string postalCode;

        public string city;

        public string additionalAddressDetail;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/base")]
    public class DetailedAddressType
    {
        public string countryCode;

        public string postalCode;

        public string city;

        public string streetName;

        public string publicPlaceCategory;

        public string number;

        public string building;

        public string staircase;

        public string floor;

        public string door;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class CustomerInfoType
    {
        /// <summary>
        /// Always written; an unset value is DOMESTIC, the first enum member.
        /// </summary>
        public CustomerVatStatusType customerVatStatus;

        /// <summary>
        /// Null leaves out the whole customerVatData element.
        /// </summary>
        public CustomerVatDataType customerVatData;

        public string customerName;

        public AddressType customerAddress;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public enum CustomerVatStatusType
    {
        /// <summary>
        /// The member names are written verbatim as element text, so renaming a member changes the
        /// output.
        /// </summary>
        DOMESTIC,
        OTHER,
        PRIVATE_PERSON,
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class CustomerVatDataType
    {
        /// <summary>
        /// Item must hold a CustomerTaxNumberType and ItemElementName must name the matching
        /// element; ItemChoiceType has one member, so its default already fits.
        /// </summary>
        [XmlElement("customerTaxNumber", typeof(CustomerTaxNumberType))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item;

        [XmlIgnore]
        public ItemChoiceType ItemElementName;
    }

    /// <summary>
    /// IncludeInSchema = false keeps this helper enum out of generated schemas; its member names
    /// must equal the element names used in the choice.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data", IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        customerTaxNumber,
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class InvoiceDetailType
    {
        /// <summary>
        /// Always written; unset, it is NORMAL.
        /// </summary>
        public InvoiceCategoryType invoiceCategory;

        [XmlElement(DataType = "date")]
        public DateTime invoiceDeliveryDate;

        public string currencyCode;

        /// <summary>
        /// Always written; an unset rate comes out as 0.
        /// </summary>
        public decimal exchangeRate;

        /// <summary>
        /// Always written; unset, it is TRANSFER, the first member.
        /// </summary>
        public PaymentMethodType paymentMethod;

        /// <summary>
        /// As with the other date fields, only the date part is serialized.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime paymentDate;

        public InvoiceAppearanceType invoiceAppearance;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public enum InvoiceCategoryType
    {
        NORMAL,
        SIMPLIFIED,
        AGGREGATE,
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public enum PaymentMethodType
    {
        TRANSFER,
        CASH,
        CARD,
        VOUCHER,
        OTHER,
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public enum InvoiceAppearanceType
    {
        PAPER,
        ELECTRONIC,
        EDI,
        UNKNOWN,
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class LinesType
    {
        public bool mergedItemIndicator;

        /// <summary>
        /// XmlElement on an array writes each entry as a sibling line element with no wrapper; a
        /// null or empty array writes none.
        /// </summary>
        [XmlElement("line")]
        public LineType[] line;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class LineType
    {
        /// <summary>
        /// The string is written as given, so it has to hold a plain non-negative integer such as
        /// "1".
        /// </summary>
        [XmlElement(DataType = "nonNegativeInteger")]
        public string lineNumber;

        /// <summary>
        /// XmlArrayItem gives a productCodes wrapper holding one productCode element per entry; a
        /// null array omits the wrapper.
        /// </summary>
        [XmlArrayItem("productCode", IsNullable = false)]
        public ProductCodeType[] productCodes;

        public bool lineExpressionIndicator;

        public string lineDescription;

        public decimal quantity;

        /// <summary>
        /// XmlSerializer writes quantity only while this is true; left false, the quantity element
        /// is omitted even when quantity is nonzero.
        /// </summary>
        [XmlIgnore]
        public bool quantitySpecified;

        public UnitOfMeasureType unitOfMeasure;

        /// <summary>
        /// Same pattern: unitOfMeasure is left out unless this is set to true.
        /// </summary>
        [XmlIgnore]
        public bool unitOfMeasureSpecified;

        /// <summary>
        /// A null string is omitted.
        /// </summary>
        public string unitOfMeasureOwn;

        public decimal unitPrice;

        /// <summary>
        /// unitPrice is written only when this flag is true.
        /// </summary>
        [XmlIgnore]
        public bool unitPriceSpecified;

        /// <summary>
        /// Item must be a LineAmountsNormalType, written as lineAmountsNormal; null omits it.
        /// </summary>
        [XmlElement("lineAmountsNormal", typeof(LineAmountsNormalType))]
        public object Item;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class ProductCodeType
    {
        /// <summary>
        /// Always written; unset, it is VTSZ, the first member.
        /// </summary>
        public ProductCodeCategoryType productCodeCategory;

        /// <summary>
        /// A saját termékkód (OWN kategória) értéke.
        /// </summary>
        [XmlElement("productCodeOwnValue")]
        public string Item;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public enum ProductCodeCategoryType
    {
        VTSZ,
        SZJ,
        KN,
        AHK,
        CSK,
        KT,
        EJ,
        TESZOR,
        OWN,
        OTHER,
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class LineAmountsNormalType
    {
        public LineNetAmountDataType lineNetAmountData;

        public VatRateType lineVatRate;

        public LineVatDataType lineVatData;

        public LineGrossAmountDataType lineGrossAmountData;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class LineNetAmountDataType
    {
        public decimal lineNetAmount;

        public decimal lineNetAmountHUF;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class LineVatDataType
    {
        public decimal lineVatAmount;

        public decimal lineVatAmountHUF;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class LineGrossAmountDataType
    {
        public decimal lineGrossAmountNormal;

        public decimal lineGrossAmountNormalHUF;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class VatRateType
    {
        /// <summary>
        /// Item must be a boxed decimal such as 0.27m; a boxed double does not match the mapping
        /// and fails at serialization. ItemElementName defaults to vatPercentage, its only member.
        /// </summary>
        [XmlElement("vatPercentage", typeof(decimal))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item;

        [XmlIgnore]
        public ItemChoiceType2 ItemElementName;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data", IncludeInSchema = false)]
    public enum ItemChoiceType2
    {
        /// <summary>
        /// Must stay spelled exactly as the element name in VatRateType's mapping.
        /// </summary>
        vatPercentage,
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class SummaryType
    {
        /// <summary>
        /// Entries must be SummaryNormalType, each written as summaryNormal, and they come before
        /// summaryGrossData because of field order.
        /// </summary>
        [XmlElement("summaryNormal", typeof(SummaryNormalType))]
        public object[] Items;

        public SummaryGrossDataType summaryGrossData;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class SummaryNormalType
    {
        /// <summary>
        /// One sibling summaryByVatRate element per entry, with no wrapper element.
        /// </summary>
        [XmlElement("summaryByVatRate")]
        public SummaryByVatRateType[] summaryByVatRate;

        public decimal invoiceNetAmount;

        public decimal invoiceNetAmountHUF;

        public decimal invoiceVatAmount;

        public decimal invoiceVatAmountHUF;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class SummaryByVatRateType
    {
        /// <summary>
        /// Uses the same choice type as lineVatRate, so the same boxed-decimal rule applies.
        /// </summary>
        public VatRateType vatRate;

        public VatRateNetDataType vatRateNetData;

        public VatRateVatDataType vatRateVatData;

        public VatRateGrossDataType vatRateGrossData;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class VatRateNetDataType
    {
        public decimal vatRateNetAmount;

        public decimal vatRateNetAmountHUF;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class VatRateVatDataType
    {
        public decimal vatRateVatAmount;

        public decimal vatRateVatAmountHUF;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class VatRateGrossDataType
    {
        public decimal vatRateGrossAmount;

        public decimal vatRateGrossAmountHUF;
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.nav.gov.hu/OSA/3.0/data")]
    public class SummaryGrossDataType
    {
        /// <summary>
        /// Both gross fields are always written; unset values appear as 0.
        /// </summary>
        public decimal invoiceGrossAmount;

        public decimal invoiceGrossAmountHUF;
    }
}
