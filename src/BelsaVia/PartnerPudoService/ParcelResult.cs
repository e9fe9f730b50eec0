using System.ComponentModel;

namespace BelsaVia.PartnerPudoService
{
    [System.Runtime.Serialization.DataContractAttribute(Name="ParcelResult", Namespace="http://Lapker.Pudo.PudoService.Interface.PartnerPudo.Classes")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ParcelResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionNumberSenderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorMessageInternationalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDelayedDeliveryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NewBarCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NewDirectPackageBarCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OriginalBarCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OriginalDirectPackageBarCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipmentIDField;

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
        public string DirectionNumber {
            get {
                return this.DirectionNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.DirectionNumberField, value) != true)) {
                    this.DirectionNumberField = value;
                    this.RaisePropertyChanged("DirectionNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DirectionNumberSender {
            get {
                return this.DirectionNumberSenderField;
            }
            set {
                if ((object.ReferenceEquals(this.DirectionNumberSenderField, value) != true)) {
                    this.DirectionNumberSenderField = value;
                    this.RaisePropertyChanged("DirectionNumberSender");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorCodeField, value) != true)) {
                    this.ErrorCodeField = value;
                    this.RaisePropertyChanged("ErrorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessageInternational {
            get {
                return this.ErrorMessageInternationalField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorMessageInternationalField, value) != true)) {
                    this.ErrorMessageInternationalField = value;
                    this.RaisePropertyChanged("ErrorMessageInternational");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDelayedDelivery {
            get {
                return this.IsDelayedDeliveryField;
            }
            set {
                if ((this.IsDelayedDeliveryField.Equals(value) != true)) {
                    this.IsDelayedDeliveryField = value;
                    this.RaisePropertyChanged("IsDelayedDelivery");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewBarCode {
            get {
                return this.NewBarCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.NewBarCodeField, value) != true)) {
                    this.NewBarCodeField = value;
                    this.RaisePropertyChanged("NewBarCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewDirectPackageBarCode {
            get {
                return this.NewDirectPackageBarCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.NewDirectPackageBarCodeField, value) != true)) {
                    this.NewDirectPackageBarCodeField = value;
                    this.RaisePropertyChanged("NewDirectPackageBarCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OriginalBarCode {
            get {
                return this.OriginalBarCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OriginalBarCodeField, value) != true)) {
                    this.OriginalBarCodeField = value;
                    this.RaisePropertyChanged("OriginalBarCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OriginalDirectPackageBarCode {
            get {
                return this.OriginalDirectPackageBarCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OriginalDirectPackageBarCodeField, value) != true)) {
                    this.OriginalDirectPackageBarCodeField = value;
                    this.RaisePropertyChanged("OriginalDirectPackageBarCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipmentID {
            get {
                return this.ShipmentIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipmentIDField, value) != true)) {
                    this.ShipmentIDField = value;
                    this.RaisePropertyChanged("ShipmentID");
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
