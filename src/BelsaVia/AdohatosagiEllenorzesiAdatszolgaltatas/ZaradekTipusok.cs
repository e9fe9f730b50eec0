#pragma warning disable 1591
namespace BelsaVia.AdohatosagiEllenorzesiAdatszolgaltatas {
    
    // Az adóhatósági ellenőrzési adatszolgáltatás (http://schemas.nav.gov.hu/2013/szamla) záradék-,
    // tétel- és közlekedési eszköz típusai, amelyekre a séma többi osztálya hivatkozik.
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public enum eloleg_tipus {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public enum kulonb_szer_szab_tipus {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
    }
    
    // Termékdíj visszaigénylés egy tétele.
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class vissz_igenytetel_tipus {
        
        /// <summary>
        /// A string is a reference type, so when this is left null XmlSerializer writes no element
        /// for it and the value is simply absent from the output.
        /// </summary>
        private string cskField;
        
        /// <remarks/>
        public string csk {
            get {
                return this.cskField;
            }
            set {
                this.cskField = value;
            }
        }
        
        /// <summary>
        /// No length or format check happens here, so whatever string is assigned is exactly the
        /// text that gets written.
        /// </summary>
        private string ktField;
        
        /// <remarks/>
        public string kt {
            get {
                return this.ktField;
            }
            set {
                this.ktField = value;
            }
        }
        
        /// <summary>
        /// As a decimal value type with no Specified companion member, it is always serialized, so
        /// an unset amount appears as 0 instead of being left out.
        /// </summary>
        private decimal termdij_osszegField;
        
        /// <remarks/>
        public decimal termdij_osszeg {
            get {
                return this.termdij_osszegField;
            }
            set {
                this.termdij_osszegField = value;
            }
        }
    }
    
    // Termékdíj-kötelezettség szerződés alapján történő átvállalása.
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class termekdij_szerzes_atvallalas_tipus {
        
        /// <summary>
        /// Stored as given. A null value omits the element and an empty string writes an empty one.
        /// </summary>
        private string bekezdes_pontjaField;
        
        /// <remarks/>
        public string bekezdes_pontja {
            get {
                return this.bekezdes_pontjaField;
            }
            set {
                this.bekezdes_pontjaField = value;
            }
        }
        
        /// <summary>
        /// Same rule as bekezdes_pontja: null means no element.
        /// </summary>
        private string bekezdes_alpontjaField;
        
        /// <remarks/>
        public string bekezdes_alpontja {
            get {
                return this.bekezdes_alpontjaField;
            }
            set {
                this.bekezdes_alpontjaField = value;
            }
        }
    }
    
    // Csomagolószer első belföldi forgalomba hozatala.
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class csomszer_forg_hoz_tipus {
        
        /// <summary>
        /// Always written, like every decimal field here; it defaults to 0 when never assigned.
        /// </summary>
        private decimal termek_dijField;
        
        /// <remarks/>
        public decimal termek_dij {
            get {
                return this.termek_dijField;
            }
            set {
                this.termek_dijField = value;
            }
        }
        
        /// <summary>
        /// A bool defaults to false and is always written as the text true or false.
        /// </summary>
        private bool reszenkent_forg_hozField;
        
        /// <remarks/>
        public bool reszenkent_forg_hoz {
            get {
                return this.reszenkent_forg_hozField;
            }
            set {
                this.reszenkent_forg_hozField = value;
            }
        }
        
        /// <summary>
        /// Nested object: when null the whole nested element is omitted, and when set its own two
        /// fields are written inside it.
        /// </summary>
        private vevo_nyilatkozat_tipus vevo_nyilatkozatField;
        
        /// <remarks/>
        public vevo_nyilatkozat_tipus vevo_nyilatkozat {
            get {
                return this.vevo_nyilatkozatField;
            }
            set {
                this.vevo_nyilatkozatField = value;
            }
        }
    }
    
    // A vevő nyilatkozata a csomagolószer termékdíjáról.
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class vevo_nyilatkozat_tipus {
        
        /// <summary>
        /// Always serialized, so an unassigned flag is sent as false.
        /// </summary>
        private bool vevo_nem_fizetField;
        
        /// <remarks/>
        public bool vevo_nem_fizet {
            get {
                return this.vevo_nem_fizetField;
            }
            set {
                this.vevo_nem_fizetField = value;
            }
        }
        
        /// <summary>
        /// Kept as free text with no parsing on set or get.
        /// </summary>
        private string iktatott_idoszakField;
        
        /// <remarks/>
        public string iktatott_idoszak {
            get {
                return this.iktatott_idoszakField;
            }
            set {
                this.iktatott_idoszakField = value;
            }
        }
    }
    
    // Gázolaj beszerzéséről szóló számla adatai.
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class gazolaj_beszerz_tipus {
        
        /// <summary>
        /// Free text; nothing here checks its format.
        /// </summary>
        private string rendszamField;
        
        /// <remarks/>
        public string rendszam {
            get {
                return this.rendszamField;
            }
            set {
                this.rendszamField = value;
            }
        }
        
        /// <summary>
        /// Decimal keeps fractional values exactly, so 12345.6 round-trips without binary rounding;
        /// 0 is written when unset.
        /// </summary>
        private decimal km_ora_allasField;
        
        /// <remarks/>
        public decimal km_ora_allas {
            get {
                return this.km_ora_allasField;
            }
            set {
                this.km_ora_allasField = value;
            }
        }
    }
    
    // Jövedéki engedélyes kereskedő jövedéki termék értékesítése.
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class jov_eng_keresk_jov_ert_tipus {
        
        /// <summary>
        /// Plain text, null when unset, and then omitted from the XML.
        /// </summary>
        private string eng_szamField;
        
        /// <remarks/>
        public string eng_szam {
            get {
                return this.eng_szamField;
            }
            set {
                this.eng_szamField = value;
            }
        }
        
        /// <summary>
        /// Same handling as eng_szam.
        /// </summary>
        private string vevo_szamField;
        
        /// <remarks/>
        public string vevo_szam {
            get {
                return this.vevo_szamField;
            }
            set {
                this.vevo_szamField = value;
            }
        }
    }
    
    // Beszállókártya adatai.
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class beszallokartya_tipus {
        
        /// <summary>
        /// The three string fields of this class behave alike: each is written only when it is not
        /// null.
        /// </summary>
        private string jaratszamField;
        
        /// <remarks/>
        public string jaratszam {
            get {
                return this.jaratszamField;
            }
            set {
                this.jaratszamField = value;
            }
        }
        
        private string kedv_neveField;
        
        /// <remarks/>
        public string kedv_neve {
            get {
                return this.kedv_neveField;
            }
            set {
                this.kedv_neveField = value;
            }
        }
        
        private string uticelField;
        
        /// <remarks/>
        public string uticel {
            get {
                return this.uticelField;
            }
            set {
                this.uticelField = value;
            }
        }
    }
    
    // Közlekedési eszköz adatai: a három fajta közül egy.
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class kozl_eszk_inf_tipus {
        
        /// <summary>
        /// Typed object so the three alternatives share one slot and exactly one of them, or none,
        /// is present.
        /// </summary>
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("foldikozl", typeof(foldikozl_tipus))]
        [System.Xml.Serialization.XmlElementAttribute("legikozl", typeof(legikozl_tipus))]
        [System.Xml.Serialization.XmlElementAttribute("vizikozl", typeof(vizikozl_tipus))]
        public object Item {
            // On serialization the runtime type of the value picks the element name: a
            // legikozl_tipus instance is written as legikozl, and null writes nothing.
            get {
                return this.itemField;
            }
            // Any object can be assigned here, but XmlSerializer throws InvalidOperationException
            // when it meets a type not listed in the three XmlElement attributes.
            set {
                this.itemField = value;
            }
        }
    }
}
#pragma warning restore 1591
