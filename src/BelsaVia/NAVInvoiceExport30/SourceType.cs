namespace Belsavia.NAVInvoiceExport30
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OSA/3.0/api")]
    public enum SourceType
    {
        
        /// <remarks/>
        WEB,
        
        /// <remarks/>
        XML,
        
        /// <remarks/>
        MGM,
        
        /// <remarks/>
        OPG,
        
        /// <remarks/>
        OSZ,
    }
}
