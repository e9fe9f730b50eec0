namespace Belsavia.NAVInvoiceExport30
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OSA/3.0/data")]
    public enum UnitOfMeasureType
    {
        
        /// <remarks/>
        PIECE,
        
        /// <remarks/>
        KILOGRAM,
        
        /// <remarks/>
        TON,
        
        /// <remarks/>
        KWH,
        
        /// <remarks/>
        DAY,
        
        /// <remarks/>
        HOUR,
        
        /// <remarks/>
        MINUTE,
        
        /// <remarks/>
        MONTH,
        
        /// <remarks/>
        LITER,
        
        /// <remarks/>
        KILOMETER,
        
        /// <remarks/>
        CUBIC_METER,
        
        /// <remarks/>
        METER,
        
        /// <remarks/>
        LINEAR_METER,
        
        /// <remarks/>
        CARTON,
        
        /// <remarks/>
        PACK,
        
        /// <remarks/>
        OWN,
    }
}
