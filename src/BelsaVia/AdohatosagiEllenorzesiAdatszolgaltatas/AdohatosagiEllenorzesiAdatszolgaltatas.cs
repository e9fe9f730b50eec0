#pragma warning disable 1591

namespace BelsaVia.AdohatosagiEllenorzesiAdatszolgaltatas {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    [System.Xml.Serialization.XmlRootAttribute("szamlak", Namespace="http://schemas.nav.gov.hu/2013/szamla", IsNullable=false)]
    public partial class szamlak_tipus {
        
        private System.DateTime export_datumaField;
        
        private decimal export_szla_dbField;
        
        private System.DateTime kezdo_idoField;
        
        private System.DateTime zaro_idoField;
        
        private string kezdo_szla_szamField;
        
        private string zaro_szla_szamField;
        
        private szamla_tipus[] szamlaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime export_datuma {
            get {
                return this.export_datumaField;
            }
            set {
                this.export_datumaField = value;
            }
        }
        
        /// <remarks/>
        public decimal export_szla_db {
            get {
                return this.export_szla_dbField;
            }
            set {
                this.export_szla_dbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime kezdo_ido {
            get {
                return this.kezdo_idoField;
            }
            set {
                this.kezdo_idoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime zaro_ido {
            get {
                return this.zaro_idoField;
            }
            set {
                this.zaro_idoField = value;
            }
        }
        
        /// <remarks/>
        public string kezdo_szla_szam {
            get {
                return this.kezdo_szla_szamField;
            }
            set {
                this.kezdo_szla_szamField = value;
            }
        }
        
        /// <remarks/>
        public string zaro_szla_szam {
            get {
                return this.zaro_szla_szamField;
            }
            set {
                this.zaro_szla_szamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("szamla")]
        public szamla_tipus[] szamla {
            get {
                return this.szamlaField;
            }
            set {
                this.szamlaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class szamla_tipus {
        
        private fejlec_tipus fejlecField;
        
        private szamlakibocsato_tipus szamlakibocsatoField;
        
        private vevo_tipus vevoField;
        
        private kepviselo_tipus kepviseloField;
        
        private termek_szolgaltatas_tetelek_tipus[] termek_szolgaltatas_tetelekField;
        
        private modosito_szla_tipus[] modosito_szlaField;
        
        private gyujto_szla_tipus[] gyujto_szlaField;
        
        private zaradekok_tipus zaradekokField;
        
        private nem_kotelezo_tipus nem_kotelezoField;
        
        private osszesites_tipus osszesitesField;
        
        /// <remarks/>
        public fejlec_tipus fejlec {
            get {
                return this.fejlecField;
            }
            set {
                this.fejlecField = value;
            }
        }
        
        /// <remarks/>
        public szamlakibocsato_tipus szamlakibocsato {
            get {
                return this.szamlakibocsatoField;
            }
            set {
                this.szamlakibocsatoField = value;
            }
        }
        
        /// <remarks/>
        public vevo_tipus vevo {
            get {
                return this.vevoField;
            }
            set {
                this.vevoField = value;
            }
        }
        
        /// <remarks/>
        public kepviselo_tipus kepviselo {
            get {
                return this.kepviseloField;
            }
            set {
                this.kepviseloField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("termek_szolgaltatas_tetelek")]
        public termek_szolgaltatas_tetelek_tipus[] termek_szolgaltatas_tetelek {
            get {
                return this.termek_szolgaltatas_tetelekField;
            }
            set {
                this.termek_szolgaltatas_tetelekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("modosito_szla")]
        public modosito_szla_tipus[] modosito_szla {
            get {
                return this.modosito_szlaField;
            }
            set {
                this.modosito_szlaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gyujto_szla")]
        public gyujto_szla_tipus[] gyujto_szla {
            get {
                return this.gyujto_szlaField;
            }
            set {
                this.gyujto_szlaField = value;
            }
        }
        
        /// <remarks/>
        public zaradekok_tipus zaradekok {
            get {
                return this.zaradekokField;
            }
            set {
                this.zaradekokField = value;
            }
        }
        
        /// <remarks/>
        public nem_kotelezo_tipus nem_kotelezo {
            get {
                return this.nem_kotelezoField;
            }
            set {
                this.nem_kotelezoField = value;
            }
        }
        
        /// <remarks/>
        public osszesites_tipus osszesites {
            get {
                return this.osszesitesField;
            }
            set {
                this.osszesitesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class fejlec_tipus {
        
        private string szlasorszamField;
        
        private szlatipus_tipus szlatipusField;
        
        private System.DateTime szladatumField;
        
        private System.DateTime teljdatumField;
        
        /// <remarks/>
        public string szlasorszam {
            get {
                return this.szlasorszamField;
            }
            set {
                this.szlasorszamField = value;
            }
        }
        
        /// <remarks/>
        public szlatipus_tipus szlatipus {
            get {
                return this.szlatipusField;
            }
            set {
                this.szlatipusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime szladatum {
            get {
                return this.szladatumField;
            }
            set {
                this.szladatumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime teljdatum {
            get {
                return this.teljdatumField;
            }
            set {
                this.teljdatumField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class vegosszeg_tipus {
        
        private decimal nettoarosszField;
        
        private bool nettoarosszFieldSpecified;
        
        private decimal afaertekosszField;
        
        private bool afaertekosszFieldSpecified;
        
        private decimal bruttoarosszField;
        
        private bool bruttoarosszFieldSpecified;
        
        private decimal afa_tartalomField;
        
        private bool afa_tartalomFieldSpecified;

        /// <remarks/>
        public decimal nettoarossz {
            get {
                return this.nettoarosszField;
            }
            set {
                this.nettoarosszField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nettoarosszSpecified {
            get {
                return this.nettoarosszFieldSpecified;
            }
            set {
                this.nettoarosszFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal afaertekossz {
            get {
                return this.afaertekosszField;
            }
            set {
                this.afaertekosszField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool afaertekosszSpecified {
            get {
                return this.afaertekosszFieldSpecified;
            }
            set {
                this.afaertekosszFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal bruttoarossz {
            get {
                return this.bruttoarosszField;
            }
            set {
                this.bruttoarosszField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bruttoarosszSpecified {
            get {
                return this.bruttoarosszFieldSpecified;
            }
            set {
                this.bruttoarosszFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal afa_tartalom {
            get {
                return this.afa_tartalomField;
            }
            set {
                this.afa_tartalomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool afa_tartalomSpecified {
            get {
                return this.afa_tartalomFieldSpecified;
            }
            set {
                this.afa_tartalomFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class afarovat_tipus {
        
        private decimal nettoarField;
        
        private decimal adokulcsField;
        
        private decimal adoertekField;
        
        private decimal bruttoarField;
        
        /// <remarks/>
        public decimal nettoar {
            get {
                return this.nettoarField;
            }
            set {
                this.nettoarField = value;
            }
        }
        
        /// <remarks/>
        public decimal adokulcs {
            get {
                return this.adokulcsField;
            }
            set {
                this.adokulcsField = value;
            }
        }
        
        /// <remarks/>
        public decimal adoertek {
            get {
                return this.adoertekField;
            }
            set {
                this.adoertekField = value;
            }
        }
        
        /// <remarks/>
        public decimal bruttoar {
            get {
                return this.bruttoarField;
            }
            set {
                this.bruttoarField = value;
            }
        }
    }
}
#pragma warning restore 1591
