using System.ComponentModel;

namespace BelsaVia.PartnerPudoService
{
    [System.Runtime.Serialization.DataContractAttribute(Name="Parcel", Namespace="http://Lapker.Pudo.PudoService.Interface.PartnerPudo.Classes")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class Parcel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime AccountingDeadlineDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AutorizationCodeField;
        
        private string BarCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContactNameField;
        
        private string CustomerAddressField;
        
        private string CustomerCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerCountryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerEmailField;
        
        private string CustomerNameField;
        
        private string CustomerPhoneField;
        
        private string CustomerPostalCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerRegionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerStreetNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustomerType CustomerTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DeliveryPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeliveryPriceCurrencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ParcelDeliveryType DeliveryTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DestinationLocationIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectPackageBarCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvoiceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPartnerInvoicedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PackagePriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PackagePriceCurrencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PackageSizeXField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PackageSizeYField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PackageSizeZField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PackageType PackageTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PackageVolumeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PackageWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParcelContentDescription1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParcelContentDescription2Field;
        
        private int ParcelCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ParcelCreationStatus ParcelCreationStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PickupCustomerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PickupLocationIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PickupNotificationEmailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PickupNotificationPhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PriceAtDeliveryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriceAtDeliveryCurrencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferenceBarCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime RegisterDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReturnOfDocumentField;
        
        private ParcelServiceType ServiceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupplimentJSONDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TrackingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TransitTimeField;

        [Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime AccountingDeadlineDate {
            get {
                return this.AccountingDeadlineDateField;
            }
            set {
                if ((this.AccountingDeadlineDateField.Equals(value) != true)) {
                    this.AccountingDeadlineDateField = value;
                    this.RaisePropertyChanged("AccountingDeadlineDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AutorizationCode {
            get {
                return this.AutorizationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.AutorizationCodeField, value) != true)) {
                    this.AutorizationCodeField = value;
                    this.RaisePropertyChanged("AutorizationCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string BarCode {
            get {
                return this.BarCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BarCodeField, value) != true)) {
                    this.BarCodeField = value;
                    this.RaisePropertyChanged("BarCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContactName {
            get {
                return this.ContactNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ContactNameField, value) != true)) {
                    this.ContactNameField = value;
                    this.RaisePropertyChanged("ContactName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string CustomerAddress {
            get {
                return this.CustomerAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerAddressField, value) != true)) {
                    this.CustomerAddressField = value;
                    this.RaisePropertyChanged("CustomerAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string CustomerCity {
            get {
                return this.CustomerCityField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerCityField, value) != true)) {
                    this.CustomerCityField = value;
                    this.RaisePropertyChanged("CustomerCity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerCode {
            get {
                return this.CustomerCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerCodeField, value) != true)) {
                    this.CustomerCodeField = value;
                    this.RaisePropertyChanged("CustomerCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerCountryCode {
            get {
                return this.CustomerCountryCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerCountryCodeField, value) != true)) {
                    this.CustomerCountryCodeField = value;
                    this.RaisePropertyChanged("CustomerCountryCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerEmail {
            get {
                return this.CustomerEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerEmailField, value) != true)) {
                    this.CustomerEmailField = value;
                    this.RaisePropertyChanged("CustomerEmail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerNameField, value) != true)) {
                    this.CustomerNameField = value;
                    this.RaisePropertyChanged("CustomerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string CustomerPhone {
            get {
                return this.CustomerPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPhoneField, value) != true)) {
                    this.CustomerPhoneField = value;
                    this.RaisePropertyChanged("CustomerPhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string CustomerPostalCode {
            get {
                return this.CustomerPostalCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPostalCodeField, value) != true)) {
                    this.CustomerPostalCodeField = value;
                    this.RaisePropertyChanged("CustomerPostalCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerRegion {
            get {
                return this.CustomerRegionField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerRegionField, value) != true)) {
                    this.CustomerRegionField = value;
                    this.RaisePropertyChanged("CustomerRegion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerStreetNumber {
            get {
                return this.CustomerStreetNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerStreetNumberField, value) != true)) {
                    this.CustomerStreetNumberField = value;
                    this.RaisePropertyChanged("CustomerStreetNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomerType CustomerType {
            get {
                return this.CustomerTypeField;
            }
            set {
                if ((this.CustomerTypeField.Equals(value) != true)) {
                    this.CustomerTypeField = value;
                    this.RaisePropertyChanged("CustomerType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DeliveryPrice {
            get {
                return this.DeliveryPriceField;
            }
            set {
                if ((this.DeliveryPriceField.Equals(value) != true)) {
                    this.DeliveryPriceField = value;
                    this.RaisePropertyChanged("DeliveryPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeliveryPriceCurrency {
            get {
                return this.DeliveryPriceCurrencyField;
            }
            set {
                if ((object.ReferenceEquals(this.DeliveryPriceCurrencyField, value) != true)) {
                    this.DeliveryPriceCurrencyField = value;
                    this.RaisePropertyChanged("DeliveryPriceCurrency");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParcelDeliveryType DeliveryType {
            get {
                return this.DeliveryTypeField;
            }
            set {
                if ((this.DeliveryTypeField.Equals(value) != true)) {
                    this.DeliveryTypeField = value;
                    this.RaisePropertyChanged("DeliveryType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DestinationLocationId {
            get {
                return this.DestinationLocationIdField;
            }
            set {
                if ((object.ReferenceEquals(this.DestinationLocationIdField, value) != true)) {
                    this.DestinationLocationIdField = value;
                    this.RaisePropertyChanged("DestinationLocationId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DirectPackageBarCode {
            get {
                return this.DirectPackageBarCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DirectPackageBarCodeField, value) != true)) {
                    this.DirectPackageBarCodeField = value;
                    this.RaisePropertyChanged("DirectPackageBarCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvoiceNumber {
            get {
                return this.InvoiceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.InvoiceNumberField, value) != true)) {
                    this.InvoiceNumberField = value;
                    this.RaisePropertyChanged("InvoiceNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPartnerInvoiced {
            get {
                return this.IsPartnerInvoicedField;
            }
            set {
                if ((this.IsPartnerInvoicedField.Equals(value) != true)) {
                    this.IsPartnerInvoicedField = value;
                    this.RaisePropertyChanged("IsPartnerInvoiced");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PackagePrice {
            get {
                return this.PackagePriceField;
            }
            set {
                if ((this.PackagePriceField.Equals(value) != true)) {
                    this.PackagePriceField = value;
                    this.RaisePropertyChanged("PackagePrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PackagePriceCurrency {
            get {
                return this.PackagePriceCurrencyField;
            }
            set {
                if ((object.ReferenceEquals(this.PackagePriceCurrencyField, value) != true)) {
                    this.PackagePriceCurrencyField = value;
                    this.RaisePropertyChanged("PackagePriceCurrency");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> PackageSizeX {
            get {
                return this.PackageSizeXField;
            }
            set {
                if ((this.PackageSizeXField.Equals(value) != true)) {
                    this.PackageSizeXField = value;
                    this.RaisePropertyChanged("PackageSizeX");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> PackageSizeY {
            get {
                return this.PackageSizeYField;
            }
            set {
                if ((this.PackageSizeYField.Equals(value) != true)) {
                    this.PackageSizeYField = value;
                    this.RaisePropertyChanged("PackageSizeY");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> PackageSizeZ {
            get {
                return this.PackageSizeZField;
            }
            set {
                if ((this.PackageSizeZField.Equals(value) != true)) {
                    this.PackageSizeZField = value;
                    this.RaisePropertyChanged("PackageSizeZ");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PackageType PackageType {
            get {
                return this.PackageTypeField;
            }
            set {
                if ((this.PackageTypeField.Equals(value) != true)) {
                    this.PackageTypeField = value;
                    this.RaisePropertyChanged("PackageType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> PackageVolume {
            get {
                return this.PackageVolumeField;
            }
            set {
                if ((this.PackageVolumeField.Equals(value) != true)) {
                    this.PackageVolumeField = value;
                    this.RaisePropertyChanged("PackageVolume");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> PackageWeight {
            get {
                return this.PackageWeightField;
            }
            set {
                if ((this.PackageWeightField.Equals(value) != true)) {
                    this.PackageWeightField = value;
                    this.RaisePropertyChanged("PackageWeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParcelContentDescription1 {
            get {
                return this.ParcelContentDescription1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ParcelContentDescription1Field, value) != true)) {
                    this.ParcelContentDescription1Field = value;
                    this.RaisePropertyChanged("ParcelContentDescription1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParcelContentDescription2 {
            get {
                return this.ParcelContentDescription2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ParcelContentDescription2Field, value) != true)) {
                    this.ParcelContentDescription2Field = value;
                    this.RaisePropertyChanged("ParcelContentDescription2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int ParcelCount {
            get {
                return this.ParcelCountField;
            }
            set {
                if ((this.ParcelCountField.Equals(value) != true)) {
                    this.ParcelCountField = value;
                    this.RaisePropertyChanged("ParcelCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParcelCreationStatus ParcelCreationStatus {
            get {
                return this.ParcelCreationStatusField;
            }
            set {
                if ((this.ParcelCreationStatusField.Equals(value) != true)) {
                    this.ParcelCreationStatusField = value;
                    this.RaisePropertyChanged("ParcelCreationStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PickupCustomerName {
            get {
                return this.PickupCustomerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PickupCustomerNameField, value) != true)) {
                    this.PickupCustomerNameField = value;
                    this.RaisePropertyChanged("PickupCustomerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PickupLocationId {
            get {
                return this.PickupLocationIdField;
            }
            set {
                if ((object.ReferenceEquals(this.PickupLocationIdField, value) != true)) {
                    this.PickupLocationIdField = value;
                    this.RaisePropertyChanged("PickupLocationId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PickupNotificationEmailAddress {
            get {
                return this.PickupNotificationEmailAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.PickupNotificationEmailAddressField, value) != true)) {
                    this.PickupNotificationEmailAddressField = value;
                    this.RaisePropertyChanged("PickupNotificationEmailAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PickupNotificationPhone {
            get {
                return this.PickupNotificationPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.PickupNotificationPhoneField, value) != true)) {
                    this.PickupNotificationPhoneField = value;
                    this.RaisePropertyChanged("PickupNotificationPhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PriceAtDelivery {
            get {
                return this.PriceAtDeliveryField;
            }
            set {
                if ((this.PriceAtDeliveryField.Equals(value) != true)) {
                    this.PriceAtDeliveryField = value;
                    this.RaisePropertyChanged("PriceAtDelivery");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriceAtDeliveryCurrency {
            get {
                return this.PriceAtDeliveryCurrencyField;
            }
            set {
                if ((object.ReferenceEquals(this.PriceAtDeliveryCurrencyField, value) != true)) {
                    this.PriceAtDeliveryCurrencyField = value;
                    this.RaisePropertyChanged("PriceAtDeliveryCurrency");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferenceBarCode {
            get {
                return this.ReferenceBarCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferenceBarCodeField, value) != true)) {
                    this.ReferenceBarCodeField = value;
                    this.RaisePropertyChanged("ReferenceBarCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RegisterDate {
            get {
                return this.RegisterDateField;
            }
            set {
                if ((this.RegisterDateField.Equals(value) != true)) {
                    this.RegisterDateField = value;
                    this.RaisePropertyChanged("RegisterDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReturnOfDocument {
            get {
                return this.ReturnOfDocumentField;
            }
            set {
                if ((this.ReturnOfDocumentField.Equals(value) != true)) {
                    this.ReturnOfDocumentField = value;
                    this.RaisePropertyChanged("ReturnOfDocument");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ParcelServiceType ServiceType {
            get {
                return this.ServiceTypeField;
            }
            set {
                if ((this.ServiceTypeField.Equals(value) != true)) {
                    this.ServiceTypeField = value;
                    this.RaisePropertyChanged("ServiceType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupplimentJSONData {
            get {
                return this.SupplimentJSONDataField;
            }
            set {
                if ((object.ReferenceEquals(this.SupplimentJSONDataField, value) != true)) {
                    this.SupplimentJSONDataField = value;
                    this.RaisePropertyChanged("SupplimentJSONData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Tracking {
            get {
                return this.TrackingField;
            }
            set {
                if ((this.TrackingField.Equals(value) != true)) {
                    this.TrackingField = value;
                    this.RaisePropertyChanged("Tracking");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TransitTime {
            get {
                return this.TransitTimeField;
            }
            set {
                if ((this.TransitTimeField.Equals(value) != true)) {
                    this.TransitTimeField = value;
                    this.RaisePropertyChanged("TransitTime");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
