using System;
using System.CodeDom.Compiler;
using System.Threading.Tasks;
using System.Web.Services;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;

namespace BelsaVia.GLSConnect
{
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[ServiceContractAttribute(Namespace="http://online.gls-hungary.com/soap/ApplicationServices", ConfigurationName="GLSConnect.ApplicationServicesPortType")]
	public interface ApplicationServicesPortType
	{
        [OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/printlabel", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true, Style=OperationFormatStyle.Rpc, Use=OperationFormatUse.Encoded)]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.svcData))]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.PrepareReturn))]
		printlabelResponse printlabel(GLSConnect.printlabelRequest request);
		
		[OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/printlabel", ReplyAction="*")]
		System.Threading.Tasks.Task<GLSConnect.printlabelResponse> printlabelAsync(GLSConnect.printlabelRequest request);

        [OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/deletelabels", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true, Style=OperationFormatStyle.Rpc, Use=OperationFormatUse.Encoded)]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.svcData))]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.PrepareReturn))]
		deletelabelsResponse deletelabels(deletelabelsRequest request);
		
		[OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/deletelabels", ReplyAction="*")]
		System.Threading.Tasks.Task<GLSConnect.deletelabelsResponse> deletelabelsAsync(GLSConnect.deletelabelsRequest request);

        [OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/getglshash", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true, Style=OperationFormatStyle.Rpc, Use=OperationFormatUse.Encoded)]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.svcData))]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.PrepareReturn))]
		getglshashResponse getglshash(getglshashRequest request);
		
		[OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/getglshash", ReplyAction="*")]
		System.Threading.Tasks.Task<GLSConnect.getglshashResponse> getglshashAsync(GLSConnect.getglshashRequest request);

        [OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/preparelabels", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true, Style=OperationFormatStyle.Rpc, Use=OperationFormatUse.Encoded)]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.svcData))]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.PrepareReturn))]
		preparelabelsResponse preparelabels(preparelabelsRequest request);
		
		[OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/preparelabels", ReplyAction="*")]
		System.Threading.Tasks.Task<GLSConnect.preparelabelsResponse> preparelabelsAsync(GLSConnect.preparelabelsRequest request);

        [OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/preparelabels_xml", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true, Style=OperationFormatStyle.Rpc, Use=OperationFormatUse.Encoded)]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.svcData))]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.PrepareReturn))]
		preparelabels_xmlResponse preparelabels_xml(preparelabels_xmlRequest request);
		
		[OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/preparelabels_xml", ReplyAction="*")]
		System.Threading.Tasks.Task<GLSConnect.preparelabels_xmlResponse> preparelabels_xmlAsync(GLSConnect.preparelabels_xmlRequest request);

        [OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/deletelabels_xml", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true, Style=OperationFormatStyle.Rpc, Use=OperationFormatUse.Encoded)]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.svcData))]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.PrepareReturn))]
		deletelabels_xmlResponse deletelabels_xml(deletelabels_xmlRequest request);

		[OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/deletelabels_xml", ReplyAction="*")]
		System.Threading.Tasks.Task<GLSConnect.deletelabels_xmlResponse> deletelabels_xmlAsync(GLSConnect.deletelabels_xmlRequest request);

        [OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/deletelabels_gzipped_xml", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true, Style=OperationFormatStyle.Rpc, Use=OperationFormatUse.Encoded)]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.svcData))]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.PrepareReturn))]
		deletelabels_gzipped_xmlResponse deletelabels_gzipped_xml(deletelabels_gzipped_xmlRequest request);
		
		[OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/deletelabels_gzipped_xml", ReplyAction="*")]
		System.Threading.Tasks.Task<GLSConnect.deletelabels_gzipped_xmlResponse> deletelabels_gzipped_xmlAsync(GLSConnect.deletelabels_gzipped_xmlRequest request);

        [OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/preparelabels_gzipped_xml", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true, Style=OperationFormatStyle.Rpc, Use=OperationFormatUse.Encoded)]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.svcData))]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.PrepareReturn))]
		preparelabels_gzipped_xmlResponse preparelabels_gzipped_xml(preparelabels_gzipped_xmlRequest request);
		
		[OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/preparelabels_gzipped_xml", ReplyAction="*")]
		System.Threading.Tasks.Task<GLSConnect.preparelabels_gzipped_xmlResponse> preparelabels_gzipped_xmlAsync(GLSConnect.preparelabels_gzipped_xmlRequest request);

        [OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/getprintedlabels_xml", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true, Style=OperationFormatStyle.Rpc, Use=OperationFormatUse.Encoded)]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.svcData))]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.PrepareReturn))]
		getprintedlabels_xmlResponse getprintedlabels_xml(getprintedlabels_xmlRequest request);
		
		[OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/getprintedlabels_xml", ReplyAction="*")]
		System.Threading.Tasks.Task<GLSConnect.getprintedlabels_xmlResponse> getprintedlabels_xmlAsync(GLSConnect.getprintedlabels_xmlRequest request);

        [OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/getprintedlabels_gzipped_xml", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true, Style=OperationFormatStyle.Rpc, Use=OperationFormatUse.Encoded)]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.svcData))]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.PrepareReturn))]
		getprintedlabels_gzipped_xmlResponse getprintedlabels_gzipped_xml(getprintedlabels_gzipped_xmlRequest request);
		
		[OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/getprintedlabels_gzipped_xml", ReplyAction="*")]
		System.Threading.Tasks.Task<GLSConnect.getprintedlabels_gzipped_xmlResponse> getprintedlabels_gzipped_xmlAsync(GLSConnect.getprintedlabels_gzipped_xmlRequest request);

        [OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/getprintedlabels_zipped_pdfs", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true, Style=OperationFormatStyle.Rpc, Use=OperationFormatUse.Encoded)]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.svcData))]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.PrepareReturn))]
		getprintedlabels_zipped_pdfsResponse getprintedlabels_zipped_pdfs(getprintedlabels_zipped_pdfsRequest request);
		
		[OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/getprintedlabels_zipped_pdfs", ReplyAction="*")]
		System.Threading.Tasks.Task<GLSConnect.getprintedlabels_zipped_pdfsResponse> getprintedlabels_zipped_pdfsAsync(GLSConnect.getprintedlabels_zipped_pdfsRequest request);

        [OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/modifycod", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true, Style=OperationFormatStyle.Rpc, Use=OperationFormatUse.Encoded)]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.svcData))]
		[ServiceKnownTypeAttribute(typeof(GLSConnect.PrepareReturn))]
		modifycodResponse modifycod(modifycodRequest request);
		
		[OperationContractAttribute(Action="http://online.gls-hungary.com/webservices/soap_server.php/modifycod", ReplyAction="*")]
		System.Threading.Tasks.Task<GLSConnect.modifycodResponse> modifycodAsync(modifycodRequest request);
	}
}
