#pragma warning disable 1591
namespace BelsaVia.AdohatosagiEllenorzesiAdatszolgaltatas {
    
    // Az adóhatósági ellenőrzési adatszolgáltatás (http://schemas.nav.gov.hu/2013/szamla) számla
    // típusai közül azok, amelyeket a Szamla.SerializeXML tölt ki; csak a használt mezőkkel.
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public enum szlatipus_tipus {
        
        /// <remarks/>
        szamla,
        
        /// <remarks/>
        egyszerusitett_szamla,
        
        /// <remarks/>
        stornoszamla,
        
        /// <remarks/>
        helyesbitoszamla,
        
        /// <remarks/>
        egyebszamla,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class vevo_tipus {
        
        private string nevField;
        
        private string adoszamField;
        
        private cim_tipus cimField;
        
        /// <remarks/>
        public string nev {
            get {
                return this.nevField;
            }
            set {
                this.nevField = value;
            }
        }
        
        /// <remarks/>
        public string adoszam {
            get {
                return this.adoszamField;
            }
            set {
                this.adoszamField = value;
            }
        }
        
        /// <remarks/>
        public cim_tipus cim {
            get {
                return this.cimField;
            }
            set {
                this.cimField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class kepviselo_tipus {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class modosito_szla_tipus {
        
        /// <summary>
        /// Holds the serial of the invoice being modified, as text.
        /// </summary>
        private string eredeti_sorszamField;
        
        /// <remarks/>
        public string eredeti_sorszam {
            get {
                return this.eredeti_sorszamField;
            }
            set {
                this.eredeti_sorszamField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class gyujto_szla_tipus {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class osszesites_tipus {
        
        /// <summary>
        /// XmlElement("afarovat") writes each array item as its own repeated afarovat element
        /// directly under the totals, with no wrapping element; a null array writes none.
        /// </summary>
        private afarovat_tipus[] afarovatField;
        
        /// <summary>
        /// A single element holding the final sums of the invoice.
        /// </summary>
        private vegosszeg_tipus vegosszegField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("afarovat")]
        public afarovat_tipus[] afarovat {
            get {
                return this.afarovatField;
            }
            set {
                this.afarovatField = value;
            }
        }
        
        /// <remarks/>
        public vegosszeg_tipus vegosszeg {
            get {
                return this.vegosszegField;
            }
            set {
                this.vegosszegField = value;
            }
        }
    }
}
#pragma warning restore 1591
