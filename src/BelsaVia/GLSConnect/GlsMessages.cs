// The message classes of the GLS legacy SOAP service (ApplicationServicesPortType) that GlsDTO.cs lacks,
// written from the client and the service contract in the style of GlsDTO.cs.
namespace BelsaVia.GLSConnect
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="preparelabels_xml", WrapperNamespace="encoded", IsWrapped=true)]
    public class preparelabels_xmlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string @data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string gapid;
        
        public preparelabels_xmlRequest() {
        }
        
        public preparelabels_xmlRequest(string username, string password, string senderid, string @data, string gapid) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.@data = @data;
            this.gapid = gapid;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="preparelabels_xmlResponse", WrapperNamespace="encoded", IsWrapped=true)]
    public class preparelabels_xmlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string @return;
        
        public preparelabels_xmlResponse() {
        }
        
        public preparelabels_xmlResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="deletelabels_xml", WrapperNamespace="encoded", IsWrapped=true)]
    public class deletelabels_xmlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string @data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string gapid;
        
        public deletelabels_xmlRequest() {
        }
        
        public deletelabels_xmlRequest(string username, string password, string senderid, string @data, string gapid) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.@data = @data;
            this.gapid = gapid;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="deletelabels_xmlResponse", WrapperNamespace="encoded", IsWrapped=true)]
    public class deletelabels_xmlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string @return;
        
        public deletelabels_xmlResponse() {
        }
        
        public deletelabels_xmlResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="deletelabels_gzipped_xml", WrapperNamespace="encoded", IsWrapped=true)]
    public class deletelabels_gzipped_xmlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public byte[] @data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string gapid;
        
        public deletelabels_gzipped_xmlRequest() {
        }
        
        public deletelabels_gzipped_xmlRequest(string username, string password, string senderid, byte[] @data, string gapid) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.@data = @data;
            this.gapid = gapid;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="deletelabels_gzipped_xmlResponse", WrapperNamespace="encoded", IsWrapped=true)]
    public class deletelabels_gzipped_xmlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public byte[] @return;
        
        public deletelabels_gzipped_xmlResponse() {
        }
        
        public deletelabels_gzipped_xmlResponse(byte[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="preparelabels_gzipped_xml", WrapperNamespace="encoded", IsWrapped=true)]
    public class preparelabels_gzipped_xmlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public byte[] @data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string gapid;
        
        public preparelabels_gzipped_xmlRequest() {
        }
        
        public preparelabels_gzipped_xmlRequest(string username, string password, string senderid, byte[] @data, string gapid) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.@data = @data;
            this.gapid = gapid;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="preparelabels_gzipped_xmlResponse", WrapperNamespace="encoded", IsWrapped=true)]
    public class preparelabels_gzipped_xmlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public byte[] @return;
        
        public preparelabels_gzipped_xmlResponse() {
        }
        
        public preparelabels_gzipped_xmlResponse(byte[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getprintedlabels_xml", WrapperNamespace="encoded", IsWrapped=true)]
    public class getprintedlabels_xmlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string @data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string printertemplate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public bool is_autoprint_pdfs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=6)]
        public string gapid;
        
        public getprintedlabels_xmlRequest() {
        }
        
        public getprintedlabels_xmlRequest(string username, string password, string senderid, string @data, string printertemplate, bool is_autoprint_pdfs, string gapid) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.@data = @data;
            this.printertemplate = printertemplate;
            this.is_autoprint_pdfs = is_autoprint_pdfs;
            this.gapid = gapid;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getprintedlabels_xmlResponse", WrapperNamespace="encoded", IsWrapped=true)]
    public class getprintedlabels_xmlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string @return;
        
        public getprintedlabels_xmlResponse() {
        }
        
        public getprintedlabels_xmlResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getprintedlabels_gzipped_xml", WrapperNamespace="encoded", IsWrapped=true)]
    public class getprintedlabels_gzipped_xmlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public byte[] @data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string printertemplate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public bool is_autoprint_pdfs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=6)]
        public string gapid;
        
        public getprintedlabels_gzipped_xmlRequest() {
        }
        
        public getprintedlabels_gzipped_xmlRequest(string username, string password, string senderid, byte[] @data, string printertemplate, bool is_autoprint_pdfs, string gapid) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.@data = @data;
            this.printertemplate = printertemplate;
            this.is_autoprint_pdfs = is_autoprint_pdfs;
            this.gapid = gapid;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getprintedlabels_gzipped_xmlResponse", WrapperNamespace="encoded", IsWrapped=true)]
    public class getprintedlabels_gzipped_xmlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public byte[] @return;
        
        public getprintedlabels_gzipped_xmlResponse() {
        }
        
        public getprintedlabels_gzipped_xmlResponse(byte[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getprintedlabels_zipped_pdfs", WrapperNamespace="encoded", IsWrapped=true)]
    public class getprintedlabels_zipped_pdfsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public byte[] @data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string printertemplate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public bool is_autoprint_pdfs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=6)]
        public string gapid;
        
        public getprintedlabels_zipped_pdfsRequest() {
        }
        
        public getprintedlabels_zipped_pdfsRequest(string username, string password, string senderid, byte[] @data, string printertemplate, bool is_autoprint_pdfs, string gapid) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.@data = @data;
            this.printertemplate = printertemplate;
            this.is_autoprint_pdfs = is_autoprint_pdfs;
            this.gapid = gapid;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getprintedlabels_zipped_pdfsResponse", WrapperNamespace="encoded", IsWrapped=true)]
    public class getprintedlabels_zipped_pdfsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public byte[] @return;
        
        public getprintedlabels_zipped_pdfsResponse() {
        }
        
        public getprintedlabels_zipped_pdfsResponse(byte[] @return) {
            this.@return = @return;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="modifycod", WrapperNamespace="encoded", IsWrapped=true)]
    public class modifycodRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string senderid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string pclid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public decimal codamount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public string email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=6)]
        public string gapid;
        
        public modifycodRequest() {
        }
        
        public modifycodRequest(string username, string password, string senderid, string pclid, decimal codamount, string email, string gapid) {
            this.username = username;
            this.password = password;
            this.senderid = senderid;
            this.pclid = pclid;
            this.codamount = codamount;
            this.email = email;
            this.gapid = gapid;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="modifycodResponse", WrapperNamespace="encoded", IsWrapped=true)]
    public class modifycodResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public BelsaVia.GLSConnect.standard_result @return;
        
        public modifycodResponse() {
        }
        
        public modifycodResponse(BelsaVia.GLSConnect.standard_result @return) {
            this.@return = @return;
        }
    }
    
}
