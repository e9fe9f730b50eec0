/*
 * Holds one shop's settings as a mutable record of public fields: issuer identity, invoice and
 * print options, images, and courier, webshop, SMTP and SMS credentials. The constructors set only
 * the license code, the item-merge flag and the two collections, so every other field starts at
 * its type default. Two alias properties share storage with the address fields. The two issuer
 * properties build a new SzamlaKiallito on each read from the current field values. Equality and
 * hashing rest only on azon.
 */
using System.Collections.Generic;
using System.Drawing;
using BelsaVia.Alaposztalyok;
using BelsaVia.Nyomtatas;
using BelsaVia.Szamlak;

namespace BelsaVia
{
    /// <summary>
    /// Egy üzlet (cégadatok tábla egy sora): a számlakiállító adatai, nyomtatási és levelezési
    /// beállítások, a futárszolgálatok hozzáférései. Az Adattar.DoGetUzletAdatok tölti és a
    /// SaveUzletAdatok menti; a cégnév, az adószám és a licenszkód titkosítva tárolódik.
    /// </summary>
    public class UzletAdatok
    {
        /// <summary>
        /// Creates the collections up front so callers can add to them without a null check;
        /// strings stay null, numbers 0, bools false.
        /// </summary>
        public UzletAdatok()
        {
            // An empty string rather than null, so the license code is never null unless a caller
            // sets it so.
            LicenszKod = string.Empty;
            SzamlatetelekOsszevonasa = false;
            mpl_megallapodaskodok = new List<MPL_Megallapodas>();
            // Starts with no entries, so reading a Szamlatipus that was never added through the
            // indexer throws KeyNotFoundException.
            Peldanyszamok = new Dictionary<Szamlatipus, NyomtatasiPeldanyszamok>();
        }

        /// <summary>
        /// A visszafejtett licenszkóddal; az isValid() ezt veti össze a cég adataival.
        /// </summary>
        public UzletAdatok(string licenszKod) : this()
        {
            // Runs after this(), so it overwrites the empty default; a null argument is stored as
            // given.
            LicenszKod = licenszKod;
        }

        /// <summary>
        /// The only value Equals and GetHashCode look at.
        /// </summary>
        public int azon;
        public string uzletnev;
        public bool Rejtett;
        public string LicenszKod;

        public string CegNev;
        public string CegAdoszam;
        public string CegAdoszamEU;
        public string CegOrszag;
        public string CegIrszamEredeti;
        public string CegVaros;
        public string CegKozteruletneve;
        public string CegKozteruletjellege;
        public string CegHazszam;
        public string CegEpulet;
        public string CegEmelet;
        public string CegAjto;
        public string CegSzamlaszam;
        public string CegSzamlaszamValutas;
        public string CegSzamlavezeto;
        public string Email;
        public string Telefon;
        public string Weblap;

        /// <summary>
        /// A tárolt irányítószám (cegirszam oszlop).
        /// </summary>
        public string CegIrszam
        {
            // Reads and writes the same field as CegIrszamEredeti, so setting either one changes
            // both.
            get { return CegIrszamEredeti; }
            set { CegIrszamEredeti = value; }
        }

        /// <summary>
        /// Az utca (cegutca oszlop): a közterület neve.
        /// </summary>
        public string CegUtca
        {
            // Shares storage with CegKozteruletneve, so a write through either name is seen
            // through the other.
            get { return CegKozteruletneve; }
            set { CegKozteruletneve = value; }
        }

        public int SzamlaFormatum;
        public string SzamlaMegjegyzes;
        public string BlokkMegjegyzes;
        public string SzamlaSorszamElotag;
        public string SzervizlapAtadoNyilatkozata;
        public string FizetesiFelszolitasElsoSzoveg;
        public string FizetesiFelszolitasVegsoSzoveg;
        public double FizetesiFelszolitasKamat;
        public int GarancialisEvekSzama;
        public bool SzamlaVegiMegjegyzesKoversege;
        public int SzamlaVegiMegjegyzesNagysaga;
        public int SzamlaVegiMegjegyzesSorHossza;
        public bool SzamlatetelekOsszevonasa;
        public NyomtatasTipus nyomtatasTipus;
        /// <summary>
        /// Nullable: null leaves the value unset, unlike 0.
        /// </summary>
        public int? MasPenznemaSzamlan;
        public bool peldanyinfoelhagyasa;
        public bool vevoTelefonASzamlan;
        /// <summary>
        /// Keyed by invoice type, so it holds at most one copy-count setting per type.
        /// </summary>
        public Dictionary<Szamlatipus, NyomtatasiPeldanyszamok> Peldanyszamok;

        public Image Logo;
        public Image Hatter;
        public Image PenztargepesEladasZarokep;
        public string TempLogoFileName;
        public string TempHatterFileName;
        public string TempPenztargepesEladasZarokep;

        public string NAVOSZLogin;
        public string NAVOSZPassword;
        public string NAVOSZXMLSignkey;
        public string NAVOSZXMLExchangekey;

        public string SPRINTERazonosito;
        public string SPRINTERcegnev;
        public string SPRINTERcegnev2;
        public string SPRINTERhazszam;
        public string SPRINTERtelefon;
        public string SPRINTERirszam;
        public string SPRINTERURL;
        public string SPRINTERutca;
        public string SPRINTERvaros;
        public string SPRINTERvonalkodprefix;
        public string SPRINTERtoken;
        public string DPDazonosito;
        public string DPDjelszo;
        public string DPDtoken;
        public string DPDURL;
        public string GLSpartnerazonosito;
        public string GLSfelhasznalo;
        public string GLSjelszo;
        public string GLSurl;
        public string foxpostfelhasznalo;
        public string foxpostjelszo;
        public string foxpostapikulcs;
        public string foxpostapiurl;
        public string mpl_vevokod;
        public string mpl_api_kulcs;
        public string mpl_jelszo;
        public string mpl_alapertelmezett_szolgaltatas;
        public string mpl_api_url;
        public List<MPL_Megallapodas> mpl_megallapodaskodok;
        public string pickpackazonosito;
        public string pickpackvonalkodprefix;
        public string pickpackwsdl;
        public webshopApiTipus webshopApiTipus;
        public string webshopapikey;
        public string webshopendpoint;

        public string smtpszerver;
        public int smtpport;
        public string smtpkuldo;
        public bool smtphitelesites;
        public bool smtpssl;
        public string smtpfelhasznaloinev;
        public string smtpjelszo;
        public string smsHost;
        public string smsUser;
        public string smsPass;
        public string sablonwebesrendelesstatusmodosult;
        public string sabloncsomagkuldoAPIemail;
        public string sabloncsomagkuldoAPIsms;

        /// <summary>
        /// A számlán kiállítóként szereplő adatok (forint számlaszámmal).
        /// </summary>
        public SzamlaKiallito SzamlaKiallito
        {
            get
            {
                // Builds a new object from the current fields on every read, so a SzamlaKiallito
                // taken earlier does not follow later edits to these fields.
                return new SzamlaKiallito(CegNev, CegOrszag, CegIrszam, CegVaros, CegKozteruletneve, CegKozteruletjellege, CegHazszam,
                    CegEpulet, CegEmelet, CegAjto, CegAdoszam, CegSzamlavezeto, CegSzamlaszam, CegAdoszamEU);
            }
        }

        /// <summary>
        /// Mint a SzamlaKiallito, de a valutás számlaszámmal.
        /// </summary>
        public SzamlaKiallito SzamlaKiallitoValutas
        {
            get
            {
                // Same arguments in the same order as SzamlaKiallito, except that
                // CegSzamlaszamValutas takes the place of CegSzamlaszam.
                return new SzamlaKiallito(CegNev, CegOrszag, CegIrszam, CegVaros, CegKozteruletneve, CegKozteruletjellege, CegHazszam,
                    CegEpulet, CegEmelet, CegAjto, CegAdoszam, CegSzamlavezeto, CegSzamlaszamValutas, CegAdoszamEU);
            }
        }

        /// <summary>
        /// Licenszellenőrzés. A licenszkód képzésének szabálya nincs a programban, így itt egyetlen
        /// cégadat sem felel meg neki: az ellenőrzés mindig elutasít.
        /// </summary>
        public bool isValid()
        {
            return false;
        }

        public override string ToString()
        {
            // Returns null when uzletnev was never set, so list or combo displays then show an
            // empty entry.
            return uzletnev;
        }

        public override bool Equals(object obj)
        {
            UzletAdatok masik = obj as UzletAdatok;
            // Null or a non-UzletAdatok object gives false. Otherwise only azon counts: two fresh
            // instances that both keep azon 0 compare equal, however their other fields differ.
            return masik != null && masik.azon == azon;
        }

        public override int GetHashCode()
        {
            // Matches Equals because equal objects share azon. Since azon is a public field,
            // changing it after the object is stored as a HashSet item or Dictionary key puts it
            // in the wrong bucket, and lookups no longer find it.
            return azon;
        }
    }
}
