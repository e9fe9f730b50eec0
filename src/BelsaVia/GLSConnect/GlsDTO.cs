using System.ServiceModel;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace BelsaVia.GLSConnect {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://online.gls-hungary.com/soap/ApplicationServices")]
    public class svcData : object, System.ComponentModel.INotifyPropertyChanged {

        private string codeField;

        private string infoField;

        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
                this.RaisePropertyChanged(ElveRo.ImageToken.ChangeDatabase(259169));
            }
        }

        public string info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
                this.RaisePropertyChanged(ElveRo.ImageToken.ChangeDatabase(44005));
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://online.gls-hungary.com/soap/ApplicationServices")]
    public class standard_result : object, System.ComponentModel.INotifyPropertyChanged {

        private bool successfullField;

        private int errcodeField;

        private string errdescField;
        
        public bool successfull {
            get {
                return this.successfullField;
            }
            set {
                this.successfullField = value;
                this.RaisePropertyChanged(ElveRo.ImageToken.ChangeDatabase(259178));
            }
        }
        
        public int errcode {
            get {
                return this.errcodeField;
            }
            set {
                this.errcodeField = value;
                this.RaisePropertyChanged(ElveRo.ImageToken.ChangeDatabase(259201));
            }
        }
        
        public string errdesc {
            get {
                return this.errdescField;
            }
            set {
                this.errdescField = value;
                this.RaisePropertyChanged(ElveRo.ImageToken.ChangeDatabase(259216));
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://online.gls-hungary.com/soap/ApplicationServices")]
    public class PrepareReturn : object, System.ComponentModel.INotifyPropertyChanged {

        private string clientrefField;

        private string pclidField;

        private string errorField;
        
        public string clientref {
            get {
                return this.clientrefField;
            }
            set {
                this.clientrefField = value;
                this.RaisePropertyChanged(ElveRo.ImageToken.ChangeDatabase(259231));
            }
        }
        
        public string pclid {
            get {
                return this.pclidField;
            }
            set {
                this.pclidField = value;
                this.RaisePropertyChanged(ElveRo.ImageToken.ChangeDatabase(259250));
            }
        }
        
        public string error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
                this.RaisePropertyChanged(ElveRo.ImageToken.ChangeDatabase(252618));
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://online.gls-hungary.com/soap/ApplicationServices")]
    public class printlabel_result : object, System.ComponentModel.INotifyPropertyChanged {

        private string[] pclsField;

        private string[] pcls_withcheckdigitField;

        private string pdfdataField;

        private string depoField;

        private string driverField;

        private bool successfullField;

        private int errcodeField;

        private string errdescField;
        
        public string[] pcls {
            get {
                return this.pclsField;
            }
            set {
                this.pclsField = value;
                this.RaisePropertyChanged(ElveRo.ImageToken.ChangeDatabase(259261));
            }
        }
        
        public string[] pcls_withcheckdigit {
            get {
                return this.pcls_withcheckdigitField;
            }
            set {
                this.pcls_withcheckdigitField = value;
                this.RaisePropertyChanged(ElveRo.ImageToken.ChangeDatabase(259270));
            }
        }
        
        public string pdfdata {
            get {
                return this.pdfdataField;
            }
            set {
                this.pdfdataField = value;
                this.RaisePropertyChanged(ElveRo.ImageToken.ChangeDatabase(259309));
            }
        }
        
        public string depo {
            get {
                return this.depoField;
            }
            set {
                this.depoField = value;
                this.RaisePropertyChanged(ElveRo.ImageToken.ChangeDatabase(259324));
            }
        }
        
        public string driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
                this.RaisePropertyChanged(ElveRo.ImageToken.ChangeDatabase(259333));
            }
        }
        
        public bool successfull {
            get {
                return this.successfullField;
            }
            set {
                this.successfullField = value;
                this.RaisePropertyChanged(ElveRo.ImageToken.ChangeDatabase(259178));
            }
        }
        
        public int errcode {
            get {
                return this.errcodeField;
            }
            set {
                this.errcodeField = value;
                this.RaisePropertyChanged(ElveRo.ImageToken.ChangeDatabase(259201));
            }
        }
        
        public string errdesc {
            get {
                return this.errdescField;
            }
            set {
                this.errdescField = value;
                this.RaisePropertyChanged(ElveRo.ImageToken.ChangeDatabase(259216));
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="printlabel", WrapperNamespace="encoded", IsWrapped=true)]
    public class printlabelRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string sender_name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string sender_address;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public string sender_city;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=6)]
        public string sender_zipcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=7)]
        public string sender_country;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=8)]
        public string sender_contact;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=9)]
        public string sender_phone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=10)]
        public string sender_email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=11)]
        public string consig_name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=12)]
        public string consig_address;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=13)]
        public string consig_city;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=14)]
        public string consig_zipcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=15)]
        public string consig_country;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=16)]
        public string consig_contact;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=17)]
        public string consig_phone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=18)]
        public string consig_email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=19)]
        public int pcount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=20)]
        public string pickupdate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=21)]
        public string content;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=22)]
        public string clientref;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=23)]
        public decimal codamount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=24)]
        public string codref;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=25)]
        public svcData[] services;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=26)]
        public string printertemplate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=27)]
        public bool printit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=28)]
        public string timestamp;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=29)]
        public string hash;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=30)]
        public bool customlabel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=31)]
        public bool is_autoprint_pdfs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=32)]
        public string gapid;
        
        public printlabelRequest() {
        }
        
        public printlabelRequest(string username, string password, string senderid, string sender_name, string sender_address, string sender_city, string sender_zipcode, string sender_country, string sender_contact, string sender_phone, string sender_email, string consig_name, string consig_address, string consig_city, string consig_zipcode, string consig_country, string consig_contact, string consig_phone, string consig_email, int pcount, string pickupdate, string content, string clientref, decimal codamount, string codref, svcData[] services, string printertemplate, bool printit, string timestamp, string hash, bool customlabel, bool is_autoprint_pdfs, string gapid) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.sender_name = sender_name;
            this.sender_address = sender_address;
            this.sender_city = sender_city;
            this.sender_zipcode = sender_zipcode;
            this.sender_country = sender_country;
            this.sender_contact = sender_contact;
            this.sender_phone = sender_phone;
            this.sender_email = sender_email;
            this.consig_name = consig_name;
            this.consig_address = consig_address;
            this.consig_city = consig_city;
            this.consig_zipcode = consig_zipcode;
            this.consig_country = consig_country;
            this.consig_contact = consig_contact;
            this.consig_phone = consig_phone;
            this.consig_email = consig_email;
            this.pcount = pcount;
            this.pickupdate = pickupdate;
            this.content = content;
            this.clientref = clientref;
            this.codamount = codamount;
            this.codref = codref;
            this.services = services;
            this.printertemplate = printertemplate;
            this.printit = printit;
            this.timestamp = timestamp;
            this.hash = hash;
            this.customlabel = customlabel;
            this.is_autoprint_pdfs = is_autoprint_pdfs;
            this.gapid = gapid;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="printlabelResponse", WrapperNamespace="encoded", IsWrapped=true)]
    public class printlabelResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public printlabel_result @return;
        
        public printlabelResponse() {
        }
        
        public printlabelResponse(printlabel_result @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="deletelabels", WrapperNamespace="encoded", IsWrapped=true)]
    public class deletelabelsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string[] pclids;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string gapid;
        
        public deletelabelsRequest() {
        }
        
        public deletelabelsRequest(string username, string password, string senderid, string[] pclids, string gapid) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.pclids = pclids;
            this.gapid = gapid;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="deletelabelsResponse", WrapperNamespace="encoded", IsWrapped=true)]
    public class deletelabelsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public printlabel_result @return;
        
        public deletelabelsResponse() {
        }
        
        public deletelabelsResponse(printlabel_result @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getglshash", WrapperNamespace="encoded", IsWrapped=true)]
    public class getglshashRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string sender_name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string sender_address;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public string sender_city;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=6)]
        public string sender_zipcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=7)]
        public string sender_country;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=8)]
        public string sender_contact;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=9)]
        public string sender_phone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=10)]
        public string sender_email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=11)]
        public string consig_name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=12)]
        public string consig_address;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=13)]
        public string consig_city;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=14)]
        public string consig_zipcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=15)]
        public string consig_country;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=16)]
        public string consig_contact;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=17)]
        public string consig_phone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=18)]
        public string consig_email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=19)]
        public int pcount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=20)]
        public string pickupdate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=21)]
        public string content;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=22)]
        public string clientref;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=23)]
        public decimal codamount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=24)]
        public string codref;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=25)]
        public string gapid;
        
        public getglshashRequest() {
        }
        
        public getglshashRequest(string username, string password, string senderid, string sender_name, string sender_address, string sender_city, string sender_zipcode, string sender_country, string sender_contact, string sender_phone, string sender_email, string consig_name, string consig_address, string consig_city, string consig_zipcode, string consig_country, string consig_contact, string consig_phone, string consig_email, int pcount, string pickupdate, string content, string clientref, decimal codamount, string codref, string gapid) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.sender_name = sender_name;
            this.sender_address = sender_address;
            this.sender_city = sender_city;
            this.sender_zipcode = sender_zipcode;
            this.sender_country = sender_country;
            this.sender_contact = sender_contact;
            this.sender_phone = sender_phone;
            this.sender_email = sender_email;
            this.consig_name = consig_name;
            this.consig_address = consig_address;
            this.consig_city = consig_city;
            this.consig_zipcode = consig_zipcode;
            this.consig_country = consig_country;
            this.consig_contact = consig_contact;
            this.consig_phone = consig_phone;
            this.consig_email = consig_email;
            this.pcount = pcount;
            this.pickupdate = pickupdate;
            this.content = content;
            this.clientref = clientref;
            this.codamount = codamount;
            this.codref = codref;
            this.gapid = gapid;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getglshashResponse", WrapperNamespace="encoded", IsWrapped=true)]
    public class getglshashResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string @return;
        
        public getglshashResponse() {
        }
        
        public getglshashResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="preparelabels", WrapperNamespace="encoded", IsWrapped=true)]
    public class preparelabelsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string data;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string gapid;
        
        public preparelabelsRequest() {
        }
        
        public preparelabelsRequest(string username, string password, string senderid, string data, string gapid) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.data = data;
            this.gapid = gapid;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="preparelabelsResponse", WrapperNamespace="encoded", IsWrapped=true)]
    public class preparelabelsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public PrepareReturn[] @return;
        
        public preparelabelsResponse() {
        }
        
        public preparelabelsResponse(PrepareReturn[] @return) {
            this.@return = @return;
        }
    }
}
