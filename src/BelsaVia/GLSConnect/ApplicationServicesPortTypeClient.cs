namespace BelsaVia.GLSConnect {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ApplicationServicesPortTypeClient : System.ServiceModel.ClientBase<BelsaVia.GLSConnect.ApplicationServicesPortType>, BelsaVia.GLSConnect.ApplicationServicesPortType {
        
        public ApplicationServicesPortTypeClient() {
        }
        
        public ApplicationServicesPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ApplicationServicesPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ApplicationServicesPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ApplicationServicesPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public BelsaVia.GLSConnect.printlabel_result printlabel(string username, string password, string senderid, string sender_name, string sender_address, string sender_city, string sender_zipcode, string sender_country, string sender_contact, string sender_phone, string sender_email, string consig_name, string consig_address, string consig_city, string consig_zipcode, string consig_country, string consig_contact, string consig_phone, string consig_email, int pcount, string pickupdate, string content, string clientref, decimal codamount, string codref, BelsaVia.GLSConnect.svcData[] services, string printertemplate, bool printit, string timestamp, string hash, bool customlabel, bool is_autoprint_pdfs, string gapid) {
            BelsaVia.GLSConnect.printlabelRequest inValue = new BelsaVia.GLSConnect.printlabelRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.sender_name = sender_name;
            inValue.sender_address = sender_address;
            inValue.sender_city = sender_city;
            inValue.sender_zipcode = sender_zipcode;
            inValue.sender_country = sender_country;
            inValue.sender_contact = sender_contact;
            inValue.sender_phone = sender_phone;
            inValue.sender_email = sender_email;
            inValue.consig_name = consig_name;
            inValue.consig_address = consig_address;
            inValue.consig_city = consig_city;
            inValue.consig_zipcode = consig_zipcode;
            inValue.consig_country = consig_country;
            inValue.consig_contact = consig_contact;
            inValue.consig_phone = consig_phone;
            inValue.consig_email = consig_email;
            inValue.pcount = pcount;
            inValue.pickupdate = pickupdate;
            inValue.content = content;
            inValue.clientref = clientref;
            inValue.codamount = codamount;
            inValue.codref = codref;
            inValue.services = services;
            inValue.printertemplate = printertemplate;
            inValue.printit = printit;
            inValue.timestamp = timestamp;

            inValue.hash = hash;
            inValue.customlabel = customlabel;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            inValue.gapid = gapid;
            BelsaVia.GLSConnect.printlabelResponse retVal;
            retVal = ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).printlabel(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BelsaVia.GLSConnect.printlabelResponse BelsaVia.GLSConnect.ApplicationServicesPortType.printlabel(BelsaVia.GLSConnect.printlabelRequest request) {
            return base.Channel.printlabel(request);
        }
        
        public System.Threading.Tasks.Task<BelsaVia.GLSConnect.printlabelResponse> printlabelAsync(string username, string password, string senderid, string sender_name, string sender_address, string sender_city, string sender_zipcode, string sender_country, string sender_contact, string sender_phone, string sender_email, string consig_name, string consig_address, string consig_city, string consig_zipcode, string consig_country, string consig_contact, string consig_phone, string consig_email, int pcount, string pickupdate, string content, string clientref, decimal codamount, string codref, BelsaVia.GLSConnect.svcData[] services, string printertemplate, bool printit, string timestamp, string hash, bool customlabel, bool is_autoprint_pdfs, string gapid) {
            BelsaVia.GLSConnect.printlabelRequest inValue = new BelsaVia.GLSConnect.printlabelRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.sender_name = sender_name;
            inValue.sender_address = sender_address;
            inValue.sender_city = sender_city;
            inValue.sender_zipcode = sender_zipcode;
            inValue.sender_country = sender_country;
            inValue.sender_contact = sender_contact;
            inValue.sender_phone = sender_phone;
            inValue.sender_email = sender_email;
            inValue.consig_name = consig_name;
            inValue.consig_address = consig_address;
            inValue.consig_city = consig_city;
            inValue.consig_zipcode = consig_zipcode;
            inValue.consig_country = consig_country;
            inValue.consig_contact = consig_contact;
            inValue.consig_phone = consig_phone;
            inValue.consig_email = consig_email;
            inValue.pcount = pcount;
            inValue.pickupdate = pickupdate;
            inValue.content = content;
            inValue.clientref = clientref;
            inValue.codamount = codamount;
            inValue.codref = codref;
            inValue.services = services;
            inValue.printertemplate = printertemplate;
            inValue.printit = printit;
            inValue.timestamp = timestamp;
            inValue.hash = hash;
            inValue.customlabel = customlabel;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            inValue.gapid = gapid;
            return ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).printlabelAsync(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BelsaVia.GLSConnect.printlabelResponse> BelsaVia.GLSConnect.ApplicationServicesPortType.printlabelAsync(BelsaVia.GLSConnect.printlabelRequest request) {
            return base.Channel.printlabelAsync(request);
        }
        
        public BelsaVia.GLSConnect.printlabel_result deletelabels(string username, string password, string senderid, string[] pclids, string gapid) {
            BelsaVia.GLSConnect.deletelabelsRequest inValue = new BelsaVia.GLSConnect.deletelabelsRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.pclids = pclids;
            inValue.gapid = gapid;
            BelsaVia.GLSConnect.deletelabelsResponse retVal;
            retVal = ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).deletelabels(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BelsaVia.GLSConnect.deletelabelsResponse BelsaVia.GLSConnect.ApplicationServicesPortType.deletelabels(BelsaVia.GLSConnect.deletelabelsRequest request) {
            return base.Channel.deletelabels(request);
        }
        
        public System.Threading.Tasks.Task<BelsaVia.GLSConnect.deletelabelsResponse> deletelabelsAsync(string username, string password, string senderid, string[] pclids, string gapid) {
            BelsaVia.GLSConnect.deletelabelsRequest inValue = new BelsaVia.GLSConnect.deletelabelsRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.pclids = pclids;
            inValue.gapid = gapid;
            return ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).deletelabelsAsync(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BelsaVia.GLSConnect.deletelabelsResponse> BelsaVia.GLSConnect.ApplicationServicesPortType.deletelabelsAsync(BelsaVia.GLSConnect.deletelabelsRequest request) {
            return base.Channel.deletelabelsAsync(request);
        }
        
        public string getglshash(string username, string password, string senderid, string sender_name, string sender_address, string sender_city, string sender_zipcode, string sender_country, string sender_contact, string sender_phone, string sender_email, string consig_name, string consig_address, string consig_city, string consig_zipcode, string consig_country, string consig_contact, string consig_phone, string consig_email, int pcount, string pickupdate, string content, string clientref, decimal codamount, string codref, string gapid) {
            BelsaVia.GLSConnect.getglshashRequest inValue = new BelsaVia.GLSConnect.getglshashRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.sender_name = sender_name;
            inValue.sender_address = sender_address;
            inValue.sender_city = sender_city;
            inValue.sender_zipcode = sender_zipcode;
            inValue.sender_country = sender_country;
            inValue.sender_contact = sender_contact;
            inValue.sender_phone = sender_phone;
            inValue.sender_email = sender_email;
            inValue.consig_name = consig_name;
            inValue.consig_address = consig_address;
            inValue.consig_city = consig_city;
            inValue.consig_zipcode = consig_zipcode;
            inValue.consig_country = consig_country;
            inValue.consig_contact = consig_contact;
            inValue.consig_phone = consig_phone;
            inValue.consig_email = consig_email;
            inValue.pcount = pcount;
            inValue.pickupdate = pickupdate;
            inValue.content = content;
            inValue.clientref = clientref;
            inValue.codamount = codamount;
            inValue.codref = codref;
            inValue.gapid = gapid;
            BelsaVia.GLSConnect.getglshashResponse retVal;
            retVal = ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).getglshash(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BelsaVia.GLSConnect.getglshashResponse BelsaVia.GLSConnect.ApplicationServicesPortType.getglshash(BelsaVia.GLSConnect.getglshashRequest request) {
            return base.Channel.getglshash(request);
        }
        
        public System.Threading.Tasks.Task<BelsaVia.GLSConnect.getglshashResponse> getglshashAsync(string username, string password, string senderid, string sender_name, string sender_address, string sender_city, string sender_zipcode, string sender_country, string sender_contact, string sender_phone, string sender_email, string consig_name, string consig_address, string consig_city, string consig_zipcode, string consig_country, string consig_contact, string consig_phone, string consig_email, int pcount, string pickupdate, string content, string clientref, decimal codamount, string codref, string gapid) {
            BelsaVia.GLSConnect.getglshashRequest inValue = new BelsaVia.GLSConnect.getglshashRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.sender_name = sender_name;
            inValue.sender_address = sender_address;
            inValue.sender_city = sender_city;
            inValue.sender_zipcode = sender_zipcode;
            inValue.sender_country = sender_country;
            inValue.sender_contact = sender_contact;
            inValue.sender_phone = sender_phone;
            inValue.sender_email = sender_email;
            inValue.consig_name = consig_name;
            inValue.consig_address = consig_address;
            inValue.consig_city = consig_city;
            inValue.consig_zipcode = consig_zipcode;
            inValue.consig_country = consig_country;
            inValue.consig_contact = consig_contact;
            inValue.consig_phone = consig_phone;
            inValue.consig_email = consig_email;
            inValue.pcount = pcount;
            inValue.pickupdate = pickupdate;
            inValue.content = content;
            inValue.clientref = clientref;
            inValue.codamount = codamount;
            inValue.codref = codref;
            inValue.gapid = gapid;
            return ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).getglshashAsync(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BelsaVia.GLSConnect.getglshashResponse> BelsaVia.GLSConnect.ApplicationServicesPortType.getglshashAsync(BelsaVia.GLSConnect.getglshashRequest request) {
            return base.Channel.getglshashAsync(request);
        }
        
        public BelsaVia.GLSConnect.PrepareReturn[] preparelabels(string username, string password, string senderid, string data, string gapid) {
            BelsaVia.GLSConnect.preparelabelsRequest inValue = new BelsaVia.GLSConnect.preparelabelsRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.@data = data;
            inValue.gapid = gapid;
            BelsaVia.GLSConnect.preparelabelsResponse retVal;
            retVal = ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).preparelabels(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BelsaVia.GLSConnect.preparelabelsResponse BelsaVia.GLSConnect.ApplicationServicesPortType.preparelabels(BelsaVia.GLSConnect.preparelabelsRequest request) {
            return base.Channel.preparelabels(request);
        }
        
        public System.Threading.Tasks.Task<BelsaVia.GLSConnect.preparelabelsResponse> preparelabelsAsync(string username, string password, string senderid, string data, string gapid) {
            BelsaVia.GLSConnect.preparelabelsRequest inValue = new BelsaVia.GLSConnect.preparelabelsRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.@data = data;
            inValue.gapid = gapid;
            return ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).preparelabelsAsync(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BelsaVia.GLSConnect.preparelabelsResponse> BelsaVia.GLSConnect.ApplicationServicesPortType.preparelabelsAsync(BelsaVia.GLSConnect.preparelabelsRequest request) {
            return base.Channel.preparelabelsAsync(request);
        }
        
        public string preparelabels_xml(string username, string password, string senderid, string data, string gapid) {
            BelsaVia.GLSConnect.preparelabels_xmlRequest inValue = new BelsaVia.GLSConnect.preparelabels_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.@data = data;
            inValue.gapid = gapid;
            BelsaVia.GLSConnect.preparelabels_xmlResponse retVal;
            retVal = ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).preparelabels_xml(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BelsaVia.GLSConnect.preparelabels_xmlResponse BelsaVia.GLSConnect.ApplicationServicesPortType.preparelabels_xml(BelsaVia.GLSConnect.preparelabels_xmlRequest request) {
            return base.Channel.preparelabels_xml(request);
        }
        
        public System.Threading.Tasks.Task<BelsaVia.GLSConnect.preparelabels_xmlResponse> preparelabels_xmlAsync(string username, string password, string senderid, string data, string gapid) {
            BelsaVia.GLSConnect.preparelabels_xmlRequest inValue = new BelsaVia.GLSConnect.preparelabels_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.@data = data;
            inValue.gapid = gapid;
            return ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).preparelabels_xmlAsync(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BelsaVia.GLSConnect.preparelabels_xmlResponse> BelsaVia.GLSConnect.ApplicationServicesPortType.preparelabels_xmlAsync(BelsaVia.GLSConnect.preparelabels_xmlRequest request) {
            return base.Channel.preparelabels_xmlAsync(request);
        }
        
        public string deletelabels_xml(string username, string password, string senderid, string data, string gapid) {
            BelsaVia.GLSConnect.deletelabels_xmlRequest inValue = new BelsaVia.GLSConnect.deletelabels_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.@data = data;
            inValue.gapid = gapid;
            BelsaVia.GLSConnect.deletelabels_xmlResponse retVal;
            retVal = ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).deletelabels_xml(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BelsaVia.GLSConnect.deletelabels_xmlResponse BelsaVia.GLSConnect.ApplicationServicesPortType.deletelabels_xml(BelsaVia.GLSConnect.deletelabels_xmlRequest request) {
            return base.Channel.deletelabels_xml(request);
        }
        
        public System.Threading.Tasks.Task<BelsaVia.GLSConnect.deletelabels_xmlResponse> deletelabels_xmlAsync(string username, string password, string senderid, string data, string gapid) {
            BelsaVia.GLSConnect.deletelabels_xmlRequest inValue = new BelsaVia.GLSConnect.deletelabels_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.@data = data;
            inValue.gapid = gapid;
            return ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).deletelabels_xmlAsync(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BelsaVia.GLSConnect.deletelabels_xmlResponse> BelsaVia.GLSConnect.ApplicationServicesPortType.deletelabels_xmlAsync(BelsaVia.GLSConnect.deletelabels_xmlRequest request) {
            return base.Channel.deletelabels_xmlAsync(request);
        }
        
        public byte[] deletelabels_gzipped_xml(string username, string password, string senderid, byte[] data, string gapid) {
            BelsaVia.GLSConnect.deletelabels_gzipped_xmlRequest inValue = new BelsaVia.GLSConnect.deletelabels_gzipped_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.@data = data;
            inValue.gapid = gapid;
            BelsaVia.GLSConnect.deletelabels_gzipped_xmlResponse retVal;
            retVal = ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).deletelabels_gzipped_xml(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BelsaVia.GLSConnect.deletelabels_gzipped_xmlResponse BelsaVia.GLSConnect.ApplicationServicesPortType.deletelabels_gzipped_xml(BelsaVia.GLSConnect.deletelabels_gzipped_xmlRequest request) {
            return base.Channel.deletelabels_gzipped_xml(request);
        }
        
        public System.Threading.Tasks.Task<BelsaVia.GLSConnect.deletelabels_gzipped_xmlResponse> deletelabels_gzipped_xmlAsync(string username, string password, string senderid, byte[] data, string gapid) {
            BelsaVia.GLSConnect.deletelabels_gzipped_xmlRequest inValue = new BelsaVia.GLSConnect.deletelabels_gzipped_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.@data = data;
            inValue.gapid = gapid;
            return ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).deletelabels_gzipped_xmlAsync(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BelsaVia.GLSConnect.deletelabels_gzipped_xmlResponse> BelsaVia.GLSConnect.ApplicationServicesPortType.deletelabels_gzipped_xmlAsync(BelsaVia.GLSConnect.deletelabels_gzipped_xmlRequest request) {
            return base.Channel.deletelabels_gzipped_xmlAsync(request);
        }
        
        public byte[] preparelabels_gzipped_xml(string username, string password, string senderid, byte[] data, string gapid) {
            BelsaVia.GLSConnect.preparelabels_gzipped_xmlRequest inValue = new BelsaVia.GLSConnect.preparelabels_gzipped_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.@data = data;
            inValue.gapid = gapid;
            BelsaVia.GLSConnect.preparelabels_gzipped_xmlResponse retVal;
            retVal = ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).preparelabels_gzipped_xml(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BelsaVia.GLSConnect.preparelabels_gzipped_xmlResponse BelsaVia.GLSConnect.ApplicationServicesPortType.preparelabels_gzipped_xml(BelsaVia.GLSConnect.preparelabels_gzipped_xmlRequest request) {
            return base.Channel.preparelabels_gzipped_xml(request);
        }
        
        public System.Threading.Tasks.Task<BelsaVia.GLSConnect.preparelabels_gzipped_xmlResponse> preparelabels_gzipped_xmlAsync(string username, string password, string senderid, byte[] data, string gapid) {
            BelsaVia.GLSConnect.preparelabels_gzipped_xmlRequest inValue = new BelsaVia.GLSConnect.preparelabels_gzipped_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.@data = data;
            inValue.gapid = gapid;
            return ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).preparelabels_gzipped_xmlAsync(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BelsaVia.GLSConnect.preparelabels_gzipped_xmlResponse> BelsaVia.GLSConnect.ApplicationServicesPortType.preparelabels_gzipped_xmlAsync(BelsaVia.GLSConnect.preparelabels_gzipped_xmlRequest request) {
            return base.Channel.preparelabels_gzipped_xmlAsync(request);
        }
        
        public string getprintedlabels_xml(string username, string password, string senderid, string data, string printertemplate, bool is_autoprint_pdfs, string gapid) {
            BelsaVia.GLSConnect.getprintedlabels_xmlRequest inValue = new BelsaVia.GLSConnect.getprintedlabels_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.@data = data;
            inValue.printertemplate = printertemplate;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            inValue.gapid = gapid;
            BelsaVia.GLSConnect.getprintedlabels_xmlResponse retVal;
            retVal = ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).getprintedlabels_xml(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BelsaVia.GLSConnect.getprintedlabels_xmlResponse BelsaVia.GLSConnect.ApplicationServicesPortType.getprintedlabels_xml(BelsaVia.GLSConnect.getprintedlabels_xmlRequest request) {
            return base.Channel.getprintedlabels_xml(request);
        }
        
        public System.Threading.Tasks.Task<BelsaVia.GLSConnect.getprintedlabels_xmlResponse> getprintedlabels_xmlAsync(string username, string password, string senderid, string data, string printertemplate, bool is_autoprint_pdfs, string gapid) {
            BelsaVia.GLSConnect.getprintedlabels_xmlRequest inValue = new BelsaVia.GLSConnect.getprintedlabels_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.@data = data;
            inValue.printertemplate = printertemplate;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            inValue.gapid = gapid;
            return ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).getprintedlabels_xmlAsync(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BelsaVia.GLSConnect.getprintedlabels_xmlResponse> BelsaVia.GLSConnect.ApplicationServicesPortType.getprintedlabels_xmlAsync(BelsaVia.GLSConnect.getprintedlabels_xmlRequest request) {
            return base.Channel.getprintedlabels_xmlAsync(request);
        }
        
        public byte[] getprintedlabels_gzipped_xml(string username, string password, string senderid, byte[] data, string printertemplate, bool is_autoprint_pdfs, string gapid) {
            BelsaVia.GLSConnect.getprintedlabels_gzipped_xmlRequest inValue = new BelsaVia.GLSConnect.getprintedlabels_gzipped_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.@data = data;
            inValue.printertemplate = printertemplate;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            inValue.gapid = gapid;
            BelsaVia.GLSConnect.getprintedlabels_gzipped_xmlResponse retVal;
            retVal = ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).getprintedlabels_gzipped_xml(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BelsaVia.GLSConnect.getprintedlabels_gzipped_xmlResponse BelsaVia.GLSConnect.ApplicationServicesPortType.getprintedlabels_gzipped_xml(BelsaVia.GLSConnect.getprintedlabels_gzipped_xmlRequest request) {
            return base.Channel.getprintedlabels_gzipped_xml(request);
        }
        
        public System.Threading.Tasks.Task<BelsaVia.GLSConnect.getprintedlabels_gzipped_xmlResponse> getprintedlabels_gzipped_xmlAsync(string username, string password, string senderid, byte[] data, string printertemplate, bool is_autoprint_pdfs, string gapid) {
            BelsaVia.GLSConnect.getprintedlabels_gzipped_xmlRequest inValue = new BelsaVia.GLSConnect.getprintedlabels_gzipped_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.@data = data;
            inValue.printertemplate = printertemplate;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            inValue.gapid = gapid;
            return ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).getprintedlabels_gzipped_xmlAsync(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BelsaVia.GLSConnect.getprintedlabels_gzipped_xmlResponse> BelsaVia.GLSConnect.ApplicationServicesPortType.getprintedlabels_gzipped_xmlAsync(BelsaVia.GLSConnect.getprintedlabels_gzipped_xmlRequest request) {
            return base.Channel.getprintedlabels_gzipped_xmlAsync(request);
        }
        
        public byte[] getprintedlabels_zipped_pdfs(string username, string password, string senderid, byte[] data, string printertemplate, bool is_autoprint_pdfs, string gapid) {
            BelsaVia.GLSConnect.getprintedlabels_zipped_pdfsRequest inValue = new BelsaVia.GLSConnect.getprintedlabels_zipped_pdfsRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.@data = data;
            inValue.printertemplate = printertemplate;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            inValue.gapid = gapid;
            BelsaVia.GLSConnect.getprintedlabels_zipped_pdfsResponse retVal;
            retVal = ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).getprintedlabels_zipped_pdfs(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BelsaVia.GLSConnect.getprintedlabels_zipped_pdfsResponse BelsaVia.GLSConnect.ApplicationServicesPortType.getprintedlabels_zipped_pdfs(BelsaVia.GLSConnect.getprintedlabels_zipped_pdfsRequest request) {
            return base.Channel.getprintedlabels_zipped_pdfs(request);
        }
        
        public System.Threading.Tasks.Task<BelsaVia.GLSConnect.getprintedlabels_zipped_pdfsResponse> getprintedlabels_zipped_pdfsAsync(string username, string password, string senderid, byte[] data, string printertemplate, bool is_autoprint_pdfs, string gapid) {
            BelsaVia.GLSConnect.getprintedlabels_zipped_pdfsRequest inValue = new BelsaVia.GLSConnect.getprintedlabels_zipped_pdfsRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.@data = data;
            inValue.printertemplate = printertemplate;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            inValue.gapid = gapid;
            return ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).getprintedlabels_zipped_pdfsAsync(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BelsaVia.GLSConnect.getprintedlabels_zipped_pdfsResponse> BelsaVia.GLSConnect.ApplicationServicesPortType.getprintedlabels_zipped_pdfsAsync(BelsaVia.GLSConnect.getprintedlabels_zipped_pdfsRequest request) {
            return base.Channel.getprintedlabels_zipped_pdfsAsync(request);
        }
        
        public BelsaVia.GLSConnect.standard_result modifycod(string username, string password, string senderid, string pclid, decimal codamount, string email, string gapid) {
            BelsaVia.GLSConnect.modifycodRequest inValue = new BelsaVia.GLSConnect.modifycodRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.pclid = pclid;
            inValue.codamount = codamount;
            inValue.email = email;
            inValue.gapid = gapid;
            BelsaVia.GLSConnect.modifycodResponse retVal;
            retVal = ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).modifycod(inValue);
            return retVal.@return;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BelsaVia.GLSConnect.modifycodResponse BelsaVia.GLSConnect.ApplicationServicesPortType.modifycod(BelsaVia.GLSConnect.modifycodRequest request) {
            return base.Channel.modifycod(request);
        }
        
        public System.Threading.Tasks.Task<BelsaVia.GLSConnect.modifycodResponse> modifycodAsync(string username, string password, string senderid, string pclid, decimal codamount, string email, string gapid) {
            BelsaVia.GLSConnect.modifycodRequest inValue = new BelsaVia.GLSConnect.modifycodRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.pclid = pclid;
            inValue.codamount = codamount;
            inValue.email = email;
            inValue.gapid = gapid;
            return ((BelsaVia.GLSConnect.ApplicationServicesPortType)(this)).modifycodAsync(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BelsaVia.GLSConnect.modifycodResponse> BelsaVia.GLSConnect.ApplicationServicesPortType.modifycodAsync(BelsaVia.GLSConnect.modifycodRequest request) {
            return base.Channel.modifycodAsync(request);
        }
    }
}
