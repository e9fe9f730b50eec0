namespace BelsaVia.AdohatosagiEllenorzesiAdatszolgaltatas {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class nem_kotelezo_tipus {
        
        private System.DateTime fiz_hataridoField;
        
        private bool fiz_hataridoFieldSpecified;
        
        private string fiz_modField;
        
        private string penznemField;
        
        private string szla_formaField;
        
        private string kibocsato_bankszlaField;
        
        private string befogado_bankszlaField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime fiz_hatarido {
            get {
                return this.fiz_hataridoField;
            }
            set {
                this.fiz_hataridoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fiz_hataridoSpecified {
            get {
                return this.fiz_hataridoFieldSpecified;
            }
            set {
                this.fiz_hataridoFieldSpecified = value;
            }
        }
        
        public string fiz_mod {
            get {
                return this.fiz_modField;
            }
            set {
                this.fiz_modField = value;
            }
        }
        
        public string penznem {
            get {
                return this.penznemField;
            }
            set {
                this.penznemField = value;
            }
        }
        
        public string szla_forma {
            get {
                return this.szla_formaField;
            }
            set {
                this.szla_formaField = value;
            }
        }
        
        public string kibocsato_bankszla {
            get {
                return this.kibocsato_bankszlaField;
            }
            set {
                this.kibocsato_bankszlaField = value;
            }
        }
        
        public string befogado_bankszla {
            get {
                return this.befogado_bankszlaField;
            }
            set {
                this.befogado_bankszlaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class vissz_igeny_tipus {
        
        private vissz_igenytetel_tipus[] vissz_igenytetelField;
        
        private string szlaField;
        
        private System.DateTime szla_kelteField;
        
        private string kotelezett_neveField;
        
        private cim_tipus kotelezett_cimeField;
        
        private string kotelezett_adoszamaField;
        
        [System.Xml.Serialization.XmlElementAttribute("vissz_igenytetel")]
        public vissz_igenytetel_tipus[] vissz_igenytetel {
            get {
                return this.vissz_igenytetelField;
            }
            set {
                this.vissz_igenytetelField = value;
            }
        }
        
        public string szla {
            get {
                return this.szlaField;
            }
            set {
                this.szlaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime szla_kelte {
            get {
                return this.szla_kelteField;
            }
            set {
                this.szla_kelteField = value;
            }
        }
        
        public string kotelezett_neve {
            get {
                return this.kotelezett_neveField;
            }
            set {
                this.kotelezett_neveField = value;
            }
        }
        
        public cim_tipus kotelezett_cime {
            get {
                return this.kotelezett_cimeField;
            }
            set {
                this.kotelezett_cimeField = value;
            }
        }
        
        public string kotelezett_adoszama {
            get {
                return this.kotelezett_adoszamaField;
            }
            set {
                this.kotelezett_adoszamaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class cim_tipus {
        
        private string iranyitoszamField;
        
        private string telepulesField;
        
        private string keruletField;
        
        private string kozterulet_neveField;
        
        private string kozterulet_jellegeField;
        
        private string hazszamField;
        
        private string epuletField;
        
        private string lepcsohazField;
        
        private string szintField;
        
        private string ajtoField;
        
        public string iranyitoszam {
            get {
                return this.iranyitoszamField;
            }
            set {
                this.iranyitoszamField = value;
            }
        }
        
        public string telepules {
            get {
                return this.telepulesField;
            }
            set {
                this.telepulesField = value;
            }
        }
        
        public string kerulet {
            get {
                return this.keruletField;
            }
            set {
                this.keruletField = value;
            }
        }
        
        public string kozterulet_neve {
            get {
                return this.kozterulet_neveField;
            }
            set {
                this.kozterulet_neveField = value;
            }
        }
        
        public string kozterulet_jellege {
            get {
                return this.kozterulet_jellegeField;
            }
            set {
                this.kozterulet_jellegeField = value;
            }
        }
        
        public string hazszam {
            get {
                return this.hazszamField;
            }
            set {
                this.hazszamField = value;
            }
        }
        
        public string epulet {
            get {
                return this.epuletField;
            }
            set {
                this.epuletField = value;
            }
        }
        
        public string lepcsohaz {
            get {
                return this.lepcsohazField;
            }
            set {
                this.lepcsohazField = value;
            }
        }
        
        public string szint {
            get {
                return this.szintField;
            }
            set {
                this.szintField = value;
            }
        }
        
        public string ajto {
            get {
                return this.ajtoField;
            }
            set {
                this.ajtoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class zaradekok_tipus {
        
        private bool penzforgelszField;
        
        private bool penzforgelszFieldSpecified;
        
        private bool onszamlaField;
        
        private bool onszamlaFieldSpecified;
        
        private bool ford_adoField;
        
        private bool ford_adoFieldSpecified;
        
        private bool adoment_hivField;
        
        private bool adoment_hivFieldSpecified;
        
        private kulonb_szer_szab_tipus kulonb_szer_szabField;
        
        private bool kulonb_szer_szabFieldSpecified;
        
        private decimal termekdij_szlas_atvallalasField;
        
        private bool termekdij_szlas_atvallalasFieldSpecified;
        
        private termekdij_szerzes_atvallalas_tipus termekdij_szerzes_atvallalasField;
        
        private vissz_igeny_tipus vissz_igenyField;
        
        private csomszer_forg_hoz_tipus csomszer_forg_hozField;
        
        private decimal reklam_papirField;
        
        private bool reklam_papirFieldSpecified;
        
        private decimal energia_adoField;
        
        private bool energia_adoFieldSpecified;
        
        private bool netaField;
        
        private bool netaFieldSpecified;
        
        private string ahkField;
        
        private decimal csomagk_jovedeki_adoField;
        
        private bool csomagk_jovedeki_adoFieldSpecified;
        
        private bool jovedeki_vamtarifaField;
        
        private bool jovedeki_vamtarifaFieldSpecified;
        
        private decimal eng_import_adoField;
        
        private bool eng_import_adoFieldSpecified;
        
        private gazolaj_beszerz_tipus gazolaj_beszerzField;
        
        private bool jov_eng_kerField;
        
        private bool jov_eng_kerFieldSpecified;
        
        private jov_eng_keresk_jov_ert_tipus jov_eng_keresk_jov_ertField;
        
        private bool jov_eng_keresk_szlaField;
        
        private bool jov_eng_keresk_szlaFieldSpecified;
        
        private bool nem_jov_eng_keresk_szlaField;
        
        private bool nem_jov_eng_keresk_szlaFieldSpecified;
        
        private bool import_vamtarifaField;
        
        private bool import_vamtarifaFieldSpecified;
        
        private decimal betet_dijField;
        
        private bool betet_dijFieldSpecified;
        
        private decimal rezsicsokkentesField;
        
        private bool rezsicsokkentesFieldSpecified;
        
        private beszallokartya_tipus beszallokartyaField;
        
        public bool penzforgelsz {
            get {
                return this.penzforgelszField;
            }
            set {
                this.penzforgelszField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool penzforgelszSpecified {
            get {
                return this.penzforgelszFieldSpecified;
            }
            set {
                this.penzforgelszFieldSpecified = value;
            }
        }
        
        public bool onszamla {
            get {
                return this.onszamlaField;
            }
            set {
                this.onszamlaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool onszamlaSpecified {
            get {
                return this.onszamlaFieldSpecified;
            }
            set {
                this.onszamlaFieldSpecified = value;
            }
        }
        
        public bool ford_ado {
            get {
                return this.ford_adoField;
            }
            set {
                this.ford_adoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ford_adoSpecified {
            get {
                return this.ford_adoFieldSpecified;
            }
            set {
                this.ford_adoFieldSpecified = value;
            }
        }
        
        public bool adoment_hiv {
            get {
                return this.adoment_hivField;
            }
            set {
                this.adoment_hivField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adoment_hivSpecified {
            get {
                return this.adoment_hivFieldSpecified;
            }
            set {
                this.adoment_hivFieldSpecified = value;
            }
        }
        
        public kulonb_szer_szab_tipus kulonb_szer_szab {
            get {
                return this.kulonb_szer_szabField;
            }
            set {
                this.kulonb_szer_szabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kulonb_szer_szabSpecified {
            get {
                return this.kulonb_szer_szabFieldSpecified;
            }
            set {
                this.kulonb_szer_szabFieldSpecified = value;
            }
        }
        
        public decimal termekdij_szlas_atvallalas {
            get {
                return this.termekdij_szlas_atvallalasField;
            }
            set {
                this.termekdij_szlas_atvallalasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool termekdij_szlas_atvallalasSpecified {
            get {
                return this.termekdij_szlas_atvallalasFieldSpecified;
            }
            set {
                this.termekdij_szlas_atvallalasFieldSpecified = value;
            }
        }
        
        public termekdij_szerzes_atvallalas_tipus termekdij_szerzes_atvallalas {
            get {
                return this.termekdij_szerzes_atvallalasField;
            }
            set {
                this.termekdij_szerzes_atvallalasField = value;
            }
        }
        
        public vissz_igeny_tipus vissz_igeny {
            get {
                return this.vissz_igenyField;
            }
            set {
                this.vissz_igenyField = value;
            }
        }
        
        public csomszer_forg_hoz_tipus csomszer_forg_hoz {
            get {
                return this.csomszer_forg_hozField;
            }
            set {
                this.csomszer_forg_hozField = value;
            }
        }
        
        public decimal reklam_papir {
            get {
                return this.reklam_papirField;
            }
            set {
                this.reklam_papirField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reklam_papirSpecified {
            get {
                return this.reklam_papirFieldSpecified;
            }
            set {
                this.reklam_papirFieldSpecified = value;
            }
        }
        
        public decimal energia_ado {
            get {
                return this.energia_adoField;
            }
            set {
                this.energia_adoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool energia_adoSpecified {
            get {
                return this.energia_adoFieldSpecified;
            }
            set {
                this.energia_adoFieldSpecified = value;
            }
        }
        
        public bool neta {
            get {
                return this.netaField;
            }
            set {
                this.netaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netaSpecified {
            get {
                return this.netaFieldSpecified;
            }
            set {
                this.netaFieldSpecified = value;
            }
        }
        
        public string ahk {
            get {
                return this.ahkField;
            }
            set {
                this.ahkField = value;
            }
        }
        
        public decimal csomagk_jovedeki_ado {
            get {
                return this.csomagk_jovedeki_adoField;
            }
            set {
                this.csomagk_jovedeki_adoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool csomagk_jovedeki_adoSpecified {
            get {
                return this.csomagk_jovedeki_adoFieldSpecified;
            }
            set {
                this.csomagk_jovedeki_adoFieldSpecified = value;
            }
        }
        
        public bool jovedeki_vamtarifa {
            get {
                return this.jovedeki_vamtarifaField;
            }
            set {
                this.jovedeki_vamtarifaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jovedeki_vamtarifaSpecified {
            get {
                return this.jovedeki_vamtarifaFieldSpecified;
            }
            set {
                this.jovedeki_vamtarifaFieldSpecified = value;
            }
        }
        
        public decimal eng_import_ado {
            get {
                return this.eng_import_adoField;
            }
            set {
                this.eng_import_adoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eng_import_adoSpecified {
            get {
                return this.eng_import_adoFieldSpecified;
            }
            set {
                this.eng_import_adoFieldSpecified = value;
            }
        }
        
        public gazolaj_beszerz_tipus gazolaj_beszerz {
            get {
                return this.gazolaj_beszerzField;
            }
            set {
                this.gazolaj_beszerzField = value;
            }
        }
        
        public bool jov_eng_ker {
            get {
                return this.jov_eng_kerField;
            }
            set {
                this.jov_eng_kerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jov_eng_kerSpecified {
            get {
                return this.jov_eng_kerFieldSpecified;
            }
            set {
                this.jov_eng_kerFieldSpecified = value;
            }
        }
        
        public jov_eng_keresk_jov_ert_tipus jov_eng_keresk_jov_ert {
            get {
                return this.jov_eng_keresk_jov_ertField;
            }
            set {
                this.jov_eng_keresk_jov_ertField = value;
            }
        }
        
        public bool jov_eng_keresk_szla {
            get {
                return this.jov_eng_keresk_szlaField;
            }
            set {
                this.jov_eng_keresk_szlaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jov_eng_keresk_szlaSpecified {
            get {
                return this.jov_eng_keresk_szlaFieldSpecified;
            }
            set {
                this.jov_eng_keresk_szlaFieldSpecified = value;
            }
        }
        
        public bool nem_jov_eng_keresk_szla {
            get {
                return this.nem_jov_eng_keresk_szlaField;
            }
            set {
                this.nem_jov_eng_keresk_szlaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nem_jov_eng_keresk_szlaSpecified {
            get {
                return this.nem_jov_eng_keresk_szlaFieldSpecified;
            }
            set {
                this.nem_jov_eng_keresk_szlaFieldSpecified = value;
            }
        }
        
        public bool import_vamtarifa {
            get {
                return this.import_vamtarifaField;
            }
            set {
                this.import_vamtarifaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool import_vamtarifaSpecified {
            get {
                return this.import_vamtarifaFieldSpecified;
            }
            set {
                this.import_vamtarifaFieldSpecified = value;
            }
        }
        
        public decimal betet_dij {
            get {
                return this.betet_dijField;
            }
            set {
                this.betet_dijField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool betet_dijSpecified {
            get {
                return this.betet_dijFieldSpecified;
            }
            set {
                this.betet_dijFieldSpecified = value;
            }
        }
        
        public decimal rezsicsokkentes {
            get {
                return this.rezsicsokkentesField;
            }
            set {
                this.rezsicsokkentesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rezsicsokkentesSpecified {
            get {
                return this.rezsicsokkentesFieldSpecified;
            }
            set {
                this.rezsicsokkentesFieldSpecified = value;
            }
        }
        
        public beszallokartya_tipus beszallokartya {
            get {
                return this.beszallokartyaField;
            }
            set {
                this.beszallokartyaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class asvanyolaj_tipus {
        
        private decimal homersekletField;
        
        private bool homersekletFieldSpecified;
        
        private decimal tomegField;
        
        private bool tomegFieldSpecified;
        
        private string tomeg_mertField;
        
        private decimal surusegField;
        
        private bool surusegFieldSpecified;
        
        private string suruseg_mertField;
        
        private decimal terfogatField;
        
        private bool terfogatFieldSpecified;
        
        private string terfogat_mertField;
        
        private string minosegField;
        
        private string tanusitasField;
        
        public decimal homerseklet {
            get {
                return this.homersekletField;
            }
            set {
                this.homersekletField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool homersekletSpecified {
            get {
                return this.homersekletFieldSpecified;
            }
            set {
                this.homersekletFieldSpecified = value;
            }
        }
        
        public decimal tomeg {
            get {
                return this.tomegField;
            }
            set {
                this.tomegField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tomegSpecified {
            get {
                return this.tomegFieldSpecified;
            }
            set {
                this.tomegFieldSpecified = value;
            }
        }
        
        public string tomeg_mert {
            get {
                return this.tomeg_mertField;
            }
            set {
                this.tomeg_mertField = value;
            }
        }
        
        public decimal suruseg {
            get {
                return this.surusegField;
            }
            set {
                this.surusegField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool surusegSpecified {
            get {
                return this.surusegFieldSpecified;
            }
            set {
                this.surusegFieldSpecified = value;
            }
        }
        
        public string suruseg_mert {
            get {
                return this.suruseg_mertField;
            }
            set {
                this.suruseg_mertField = value;
            }
        }
        
        public decimal terfogat {
            get {
                return this.terfogatField;
            }
            set {
                this.terfogatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terfogatSpecified {
            get {
                return this.terfogatFieldSpecified;
            }
            set {
                this.terfogatFieldSpecified = value;
            }
        }
        
        public string terfogat_mert {
            get {
                return this.terfogat_mertField;
            }
            set {
                this.terfogat_mertField = value;
            }
        }
        
        public string minoseg {
            get {
                return this.minosegField;
            }
            set {
                this.minosegField = value;
            }
        }
        
        public string tanusitas {
            get {
                return this.tanusitasField;
            }
            set {
                this.tanusitasField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class vizikozl_tipus {
        
        private decimal hajo_hosszField;
        
        private bool hajo_hosszFieldSpecified;
        
        private string vizitevField;
        
        private System.DateTime forgba_datumField;
        
        private bool forgba_datumFieldSpecified;
        
        private decimal hajozott_oraField;
        
        private bool hajozott_oraFieldSpecified;
        
        public decimal hajo_hossz {
            get {
                return this.hajo_hosszField;
            }
            set {
                this.hajo_hosszField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hajo_hosszSpecified {
            get {
                return this.hajo_hosszFieldSpecified;
            }
            set {
                this.hajo_hosszFieldSpecified = value;
            }
        }
        
        public string vizitev {
            get {
                return this.vizitevField;
            }
            set {
                this.vizitevField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime forgba_datum {
            get {
                return this.forgba_datumField;
            }
            set {
                this.forgba_datumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forgba_datumSpecified {
            get {
                return this.forgba_datumFieldSpecified;
            }
            set {
                this.forgba_datumFieldSpecified = value;
            }
        }
        
        public decimal hajozott_ora {
            get {
                return this.hajozott_oraField;
            }
            set {
                this.hajozott_oraField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hajozott_oraSpecified {
            get {
                return this.hajozott_oraFieldSpecified;
            }
            set {
                this.hajozott_oraFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/2013/szamla")]
    public partial class legikozl_tipus {
        
        private decimal felsztomegField;
        
        private bool felsztomegFieldSpecified;
        
        private bool legikerField;
        
        private bool legikerFieldSpecified;
        
        private System.DateTime forgba_datumField;
        
        private bool forgba_datumFieldSpecified;
        
        private decimal repultoraField;
        
        private bool repultoraFieldSpecified;
        
        public decimal felsztomeg {
            get {
                return this.felsztomegField;
            }
            set {
                this.felsztomegField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool felsztomegSpecified {
            get {
                return this.felsztomegFieldSpecified;
            }
            set {
                this.felsztomegFieldSpecified = value;
            }
        }
        
        public bool legiker {
            get {
                return this.legikerField;
            }
            set {
                this.legikerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool legikerSpecified {
            get {
                return this.legikerFieldSpecified;
            }
            set {
                this.legikerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime forgba_datum {
            get {
                return this.forgba_datumField;
            }
            set {
                this.forgba_datumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forgba_datumSpecified {
            get {
                return this.forgba_datumFieldSpecified;
            }
            set {
                this.forgba_datumFieldSpecified = value;
            }
        }
        
        public decimal repultora {
            get {
                return this.repultoraField;
            }
            set {
                this.repultoraField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool repultoraSpecified {
            get {
                return this.repultoraFieldSpecified;
            }
            set {
                this.repultoraFieldSpecified = value;
            }
        }
    }
}
