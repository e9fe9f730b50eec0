namespace Belsavia.NAVInvoiceExport30
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/NTCA/1.0/common")]
    public enum TechnicalResultCodeType
    {
        
        /// <remarks/>
        CRITICAL,
        
        /// <remarks/>
        ERROR,
    }
}
