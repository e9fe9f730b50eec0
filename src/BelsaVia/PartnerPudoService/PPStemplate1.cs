using System;

namespace BelsaVia.PartnerPudoService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "RegisterReturningPackagesRequest", Namespace = "http://Lapker.Pudo.PudoService.Interface.PartnerPudo.Messages")]
    [System.SerializableAttribute()]
    public class RegisterReturningPackagesRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DeliverableDateFromField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DeliverableDateToField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSupplementDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BelsaVia.PartnerPudoService.Package PackageField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PartnerAddressField;
    
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PartnerCodeField;
    
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipmentIdField;
    
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TokenField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DeliverableDateFrom
        {
            get
            {
                return this.DeliverableDateFromField;
            }
            set
            {
                if ((this.DeliverableDateFromField.Equals(value) != true))
                {
                    this.DeliverableDateFromField = value;
                    this.RaisePropertyChanged("DeliverableDateFrom");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DeliverableDateTo
        {
            get
            {
                return this.DeliverableDateToField;
            }
            set
            {
                if ((this.DeliverableDateToField.Equals(value) != true))
                {
                    this.DeliverableDateToField = value;
                    this.RaisePropertyChanged("DeliverableDateTo");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSupplementData
        {
            get
            {
                return this.IsSupplementDataField;
            }
            set
            {
                if ((this.IsSupplementDataField.Equals(value) != true))
                {
                    this.IsSupplementDataField = value;
                    this.RaisePropertyChanged("IsSupplementData");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public BelsaVia.PartnerPudoService.Package Package
        {
            get
            {
                return this.PackageField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PackageField, value) != true))
                {
                    this.PackageField = value;
                    this.RaisePropertyChanged("Package");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartnerAddress
        {
            get
            {
                return this.PartnerAddressField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PartnerAddressField, value) != true))
                {
                    this.PartnerAddressField = value;
                    this.RaisePropertyChanged("PartnerAddress");
                }
            }
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartnerCode
        {
            get
            {
                return this.PartnerCodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PartnerCodeField, value) != true))
                {
                    this.PartnerCodeField = value;
                    this.RaisePropertyChanged("PartnerCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipmentId
        {
            get
            {
                return this.ShipmentIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ShipmentIdField, value) != true))
                {
                    this.ShipmentIdField = value;
                    this.RaisePropertyChanged("ShipmentId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Token
        {
            get
            {
                return this.TokenField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TokenField, value) != true))
                {
                    this.TokenField = value;
                    this.RaisePropertyChanged("Token");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "RegisterReturningPackagesResponse", Namespace = "http://Lapker.Pudo.PudoService.Interface.PartnerPudo.Messages")]
    [System.SerializableAttribute()]
    public class RegisterReturningPackagesResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BelsaVia.PartnerPudoService.PackageResult PackageResultField;
    
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipmentIdField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorCode
        {
            get
            {
                return this.ErrorCodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ErrorCodeField, value) != true))
                {
                    this.ErrorCodeField = value;
                    this.RaisePropertyChanged("ErrorCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public BelsaVia.PartnerPudoService.PackageResult PackageResult
        {
            get
            {
                return this.PackageResultField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PackageResultField, value) != true))
                {
                    this.PackageResultField = value;
                    this.RaisePropertyChanged("PackageResult");
                }
            }
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipmentId
        {
            get
            {
                return this.ShipmentIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ShipmentIdField, value) != true))
                {
                    this.ShipmentIdField = value;
                    this.RaisePropertyChanged("ShipmentId");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "UpdatePackagePriceAtCustomerDeliveryRequest", Namespace = "http://Lapker.Pudo.PudoService.Interface.PartnerPudo.Messages")]
    [System.SerializableAttribute()]
    public class UpdatePackagePriceAtCustomerDeliveryRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PackageBarCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PartnerCodeField;
    
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PriceAtCustomerDeliveryField;
    
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TokenField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PackageBarCode
        {
            get
            {
                return this.PackageBarCodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PackageBarCodeField, value) != true))
                {
                    this.PackageBarCodeField = value;
                    this.RaisePropertyChanged("PackageBarCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartnerCode
        {
            get
            {
                return this.PartnerCodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PartnerCodeField, value) != true))
                {
                    this.PartnerCodeField = value;
                    this.RaisePropertyChanged("PartnerCode");
                }
            }
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PriceAtCustomerDelivery
        {
            get
            {
                return this.PriceAtCustomerDeliveryField;
            }
            set
            {
                if ((this.PriceAtCustomerDeliveryField.Equals(value) != true))
                {
                    this.PriceAtCustomerDeliveryField = value;
                    this.RaisePropertyChanged("PriceAtCustomerDelivery");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Token
        {
            get
            {
                return this.TokenField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TokenField, value) != true))
                {
                    this.TokenField = value;
                    this.RaisePropertyChanged("Token");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "UpdatePackagePriceAtCustomerDeliveryResponse", Namespace = "http://Lapker.Pudo.PudoService.Interface.PartnerPudo.Messages")]
    [System.SerializableAttribute()]
    public class UpdatePackagePriceAtCustomerDeliveryResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PackageBarCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PriceAtCustomerDeliveryField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorCode
        {
            get
            {
                return this.ErrorCodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ErrorCodeField, value) != true))
                {
                    this.ErrorCodeField = value;
                    this.RaisePropertyChanged("ErrorCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PackageBarCode
        {
            get
            {
                return this.PackageBarCodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PackageBarCodeField, value) != true))
                {
                    this.PackageBarCodeField = value;
                    this.RaisePropertyChanged("PackageBarCode");
                }
            }
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PriceAtCustomerDelivery
        {
            get
            {
                return this.PriceAtCustomerDeliveryField;
            }
            set
            {
                if ((this.PriceAtCustomerDeliveryField.Equals(value) != true))
                {
                    this.PriceAtCustomerDeliveryField = value;
                    this.RaisePropertyChanged("PriceAtCustomerDelivery");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace BelsaVia.PartnerPudoService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PartnerPudoClient : System.ServiceModel.ClientBase<BelsaVia.PartnerPudoService.IPartnerPudo>, BelsaVia.PartnerPudoService.IPartnerPudo
    {
    
        public PartnerPudoClient()
        {
        }
    
        public PartnerPudoClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
    
        public PartnerPudoClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
    
        public PartnerPudoClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
    
        public PartnerPudoClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public RegisterShipmentResponse RegisterShipment(RegisterShipmentRequest request)
        {
            return base.Channel.RegisterShipment(request);
        }
    
        public RegisterShopShipmentResponse RegisterShopShipment(RegisterShopShipmentRequest request)
        {
            return base.Channel.RegisterShopShipment(request);
        }
    
        public RegisterParcelContainerResponse RegisterParcelContainer(RegisterParcelContainerRequest request)
        {
            return base.Channel.RegisterParcelContainer(request);
        }
    
        public RegisterReturningPackagesResponse RegisterReturningPackages(RegisterReturningPackagesRequest request)
        {
            return base.Channel.RegisterReturningPackages(request);
        }
    
        public UpdatePackagePriceAtCustomerDeliveryResponse UpdatePackagePriceAtCustomerDelivery(UpdatePackagePriceAtCustomerDeliveryRequest request)
        {
            return base.Channel.UpdatePackagePriceAtCustomerDelivery(request);
        }

    }
}
