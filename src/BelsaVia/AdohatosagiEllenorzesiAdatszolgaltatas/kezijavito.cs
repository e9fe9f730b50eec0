namespace BelsaVia.AdohatosagiEllenorzesiAdatszolgaltatas
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.nav.gov.hu/2013/szamla")]
    public class foldikozl_tipus
    {

        private decimal hengerurField;

        private bool hengerurFieldSpecified;

        private decimal teljesitmenyField;

        private bool teljesitmenyFieldSpecified;

        private System.DateTime forgba_datumField;

        private bool forgba_datumFieldSpecified;

        private decimal futottkmField;

        private bool futottkmFieldSpecified;

        public decimal hengerur
        {
            get
            {
                return this.hengerurField;
            }
            set
            {
                this.hengerurField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hengerurSpecified
        {
            get
            {
                return this.hengerurFieldSpecified;
            }
            set
            {
                this.hengerurFieldSpecified = value;
            }
        }

        public decimal teljesitmeny
        {
            get
            {
                return this.teljesitmenyField;
            }
            set
            {
                this.teljesitmenyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool teljesitmenySpecified
        {
            get
            {
                return this.teljesitmenyFieldSpecified;
            }
            set
            {
                this.teljesitmenyFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime forgba_datum
        {
            get
            {
                return this.forgba_datumField;
            }
            set
            {
                this.forgba_datumField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forgba_datumSpecified
        {
            get
            {
                return this.forgba_datumFieldSpecified;
            }
            set
            {
                this.forgba_datumFieldSpecified = value;
            }
        }

        public decimal futottkm
        {
            get
            {
                return this.futottkmField;
            }
            set
            {
                this.futottkmField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool futottkmSpecified
        {
            get
            {
                return this.futottkmFieldSpecified;
            }
            set
            {
                this.futottkmFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.nav.gov.hu/2013/szamla")]
    public class termek_szolgaltatas_tetelek_tipus
    {

        private string termeknevField;

        private string gyujto_szla_csoportField;

        private eloleg_tipus elolegField;

        private bool elolegFieldSpecified;

        private string besorszamField;

        private decimal mennyField;

        private string mertekegysField;

        private bool kozv_szolgaltatasField;

        private bool kozv_szolgaltatasFieldSpecified;

        private decimal nettoarField;

        private bool nettoarFieldSpecified;

        private decimal nettoegysarField;

        private bool nettoegysarFieldSpecified;

        private decimal dohany_arField;

        private bool dohany_arFieldSpecified;

        private decimal adokulcsField;

        private bool adokulcsFieldSpecified;

        private decimal adoertekField;

        private bool adoertekFieldSpecified;

        private decimal szazalekertekField;

        private bool szazalekertekFieldSpecified;

        private decimal bruttoarField;

        private bool bruttoarFieldSpecified;

        private decimal arengedmField;

        private bool arengedmFieldSpecified;

        private decimal vellenertekField;

        private bool vellenertekFieldSpecified;

        private decimal vkozteherField;

        private bool vkozteherFieldSpecified;

        private decimal vktgField;

        private bool vktgFieldSpecified;

        private decimal vkistagField;

        private bool vkistagFieldSpecified;

        private kozl_eszk_inf_tipus kozl_eszk_infField;

        private asvanyolaj_tipus asvanyolajField;

        public string termeknev
        {
            get
            {
                return this.termeknevField;
            }
            set
            {
                this.termeknevField = value;
            }
        }

        public string gyujto_szla_csoport
        {
            get
            {
                return this.gyujto_szla_csoportField;
            }
            set
            {
                this.gyujto_szla_csoportField = value;
            }
        }

        public eloleg_tipus eloleg
        {
            get
            {
                return this.elolegField;
            }
            set
            {
                this.elolegField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool elolegSpecified
        {
            get
            {
                return this.elolegFieldSpecified;
            }
            set
            {
                this.elolegFieldSpecified = value;
            }
        }

        public string besorszam
        {
            get
            {
                return this.besorszamField;
            }
            set
            {
                this.besorszamField = value;
            }
        }

        public decimal menny
        {
            get
            {
                return this.mennyField;
            }
            set
            {
                this.mennyField = value;
            }
        }

        public string mertekegys
        {
            get
            {
                return this.mertekegysField;
            }
            set
            {
                this.mertekegysField = value;
            }
        }

        public bool kozv_szolgaltatas
        {
            get
            {
                return this.kozv_szolgaltatasField;
            }
            set
            {
                this.kozv_szolgaltatasField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kozv_szolgaltatasSpecified
        {
            get
            {
                return this.kozv_szolgaltatasFieldSpecified;
            }
            set
            {
                this.kozv_szolgaltatasFieldSpecified = value;
            }
        }

        public decimal nettoar
        {
            get
            {
                return this.nettoarField;
            }
            set
            {
                this.nettoarField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nettoarSpecified
        {
            get
            {
                return this.nettoarFieldSpecified;
            }
            set
            {
                this.nettoarFieldSpecified = value;
            }
        }

        public decimal nettoegysar
        {
            get
            {
                return this.nettoegysarField;
            }
            set
            {
                this.nettoegysarField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nettoegysarSpecified
        {
            get
            {
                return this.nettoegysarFieldSpecified;
            }
            set
            {
                this.nettoegysarFieldSpecified = value;
            }
        }

        public decimal dohany_ar
        {
            get
            {
                return this.dohany_arField;
            }
            set
            {
                this.dohany_arField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dohany_arSpecified
        {
            get
            {
                return this.dohany_arFieldSpecified;
            }
            set
            {
                this.dohany_arFieldSpecified = value;
            }
        }

        public decimal adokulcs
        {
            get
            {
                return this.adokulcsField;
            }
            set
            {
                this.adokulcsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adokulcsSpecified
        {
            get
            {
                return this.adokulcsFieldSpecified;
            }
            set
            {
                this.adokulcsFieldSpecified = value;
            }
        }

        public decimal adoertek
        {
            get
            {
                return this.adoertekField;
            }
            set
            {
                this.adoertekField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adoertekSpecified
        {
            get
            {
                return this.adoertekFieldSpecified;
            }
            set
            {
                this.adoertekFieldSpecified = value;
            }
        }

        public decimal szazalekertek
        {
            get
            {
                return this.szazalekertekField;
            }
            set
            {
                this.szazalekertekField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool szazalekertekSpecified
        {
            get
            {
                return this.szazalekertekFieldSpecified;
            }
            set
            {
                this.szazalekertekFieldSpecified = value;
            }
        }

        public decimal bruttoar
        {
            get
            {
                return this.bruttoarField;
            }
            set
            {
                this.bruttoarField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bruttoarSpecified
        {
            get
            {
                return this.bruttoarFieldSpecified;
            }
            set
            {
                this.bruttoarFieldSpecified = value;
            }
        }

        public decimal arengedm
        {
            get
            {
                return this.arengedmField;
            }
            set
            {
                this.arengedmField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool arengedmSpecified
        {
            get
            {
                return this.arengedmFieldSpecified;
            }
            set
            {
                this.arengedmFieldSpecified = value;
            }
        }

        public decimal vellenertek
        {
            get
            {
                return this.vellenertekField;
            }
            set
            {
                this.vellenertekField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vellenertekSpecified
        {
            get
            {
                return this.vellenertekFieldSpecified;
            }
            set
            {
                this.vellenertekFieldSpecified = value;
            }
        }

        public decimal vkozteher
        {
            get
            {
                return this.vkozteherField;
            }
            set
            {
                this.vkozteherField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vkozteherSpecified
        {
            get
            {
                return this.vkozteherFieldSpecified;
            }
            set
            {
                this.vkozteherFieldSpecified = value;
            }
        }

        public decimal vktg
        {
            get
            {
                return this.vktgField;
            }
            set
            {
                this.vktgField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vktgSpecified
        {
            get
            {
                return this.vktgFieldSpecified;
            }
            set
            {
                this.vktgFieldSpecified = value;
            }
        }

        public decimal vkistag
        {
            get
            {
                return this.vkistagField;
            }
            set
            {
                this.vkistagField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vkistagSpecified
        {
            get
            {
                return this.vkistagFieldSpecified;
            }
            set
            {
                this.vkistagFieldSpecified = value;
            }
        }

        public kozl_eszk_inf_tipus kozl_eszk_inf
        {
            get
            {
                return this.kozl_eszk_infField;
            }
            set
            {
                this.kozl_eszk_infField = value;
            }
        }

        public asvanyolaj_tipus asvanyolaj
        {
            get
            {
                return this.asvanyolajField;
            }
            set
            {
                this.asvanyolajField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.nav.gov.hu/2013/szamla")]
    public class szamlakibocsato_tipus
    {

        private string adoszamField;

        private string kozadoszamField;

        private bool kisadozoField;

        private bool kisadozoFieldSpecified;

        private string nevField;

        private cim_tipus cimField;

        private bool egyeni_vallalkozoField;

        private bool egyeni_vallalkozoFieldSpecified;

        private string ev_nyilv_tart_szamField;

        private string ev_neveField;

        public string adoszam
        {
            get
            {
                return this.adoszamField;
            }
            set
            {
                this.adoszamField = value;
            }
        }

        public string kozadoszam
        {
            get
            {
                return this.kozadoszamField;
            }
            set
            {
                this.kozadoszamField = value;
            }
        }

        public bool kisadozo
        {
            get
            {
                return this.kisadozoField;
            }
            set
            {
                this.kisadozoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kisadozoSpecified
        {
            get
            {
                return this.kisadozoFieldSpecified;
            }
            set
            {
                this.kisadozoFieldSpecified = value;
            }
        }

        public string nev
        {
            get
            {
                return this.nevField;
            }
            set
            {
                this.nevField = value;
            }
        }

        public cim_tipus cim
        {
            get
            {
                return this.cimField;
            }
            set
            {
                this.cimField = value;
            }
        }

        public bool egyeni_vallalkozo
        {
            get
            {
                return this.egyeni_vallalkozoField;
            }
            set
            {
                this.egyeni_vallalkozoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool egyeni_vallalkozoSpecified
        {
            get
            {
                return this.egyeni_vallalkozoFieldSpecified;
            }
            set
            {
                this.egyeni_vallalkozoFieldSpecified = value;
            }
        }

        public string ev_nyilv_tart_szam
        {
            get
            {
                return this.ev_nyilv_tart_szamField;
            }
            set
            {
                this.ev_nyilv_tart_szamField = value;
            }
        }

        public string ev_neve
        {
            get
            {
                return this.ev_neveField;
            }
            set
            {
                this.ev_neveField = value;
            }
        }
    }
}
