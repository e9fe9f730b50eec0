using System;
using System.CodeDom.Compiler;
using System.Web.Services;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace Belsavia.NAVInvoiceExport
{
    [XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OSA/1.0/api")]
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [Serializable]
	public enum BusinessResultCodeType
	{
		ERROR,
		WARN,
		INFO,
    }
    
    [XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OSA/1.0/data")]
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [Serializable]
    public enum AnnulmentCodeType
    {
        ERRATIC_DATA,
        ERRATIC_INVOICE_NUMBER,
    }
}
