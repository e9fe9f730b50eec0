namespace Belsavia.NAVInvoiceExport30
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OSA/3.0/data")]
    public enum TakeoverType
    {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("02_aa")]
        Item02_aa,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("02_ab")]
        Item02_ab,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("02_b")]
        Item02_b,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("02_c")]
        Item02_c,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("02_d")]
        Item02_d,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("02_ea")]
        Item02_ea,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("02_eb")]
        Item02_eb,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("02_fa")]
        Item02_fa,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("02_fb")]
        Item02_fb,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("02_ga")]
        Item02_ga,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("02_gb")]
        Item02_gb,
    }
}
