/*
 * Holds one partner record, mostly as plain properties for the main, shipping and mailing
 * addresses and for contact and payment settings, with a few setters that change or reject input:
 * Adoszam reformats nine-digit tax numbers and Arkategoria throws outside its range. Contact lists
 * and group names come from Adattar on first read and are cached in private fields; the joined
 * contact strings are built from that cached list. Equality and hashing use only the numeric id,
 * while CompareTo orders by Megjegyzes. The export methods list public properties by reflection
 * and run the header and the value row through one shared filter. Vevo turns the current fields
 * into a new buyer object for invoicing.
 */
using BelsaVia.Nyomtatas;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;

namespace BelsaVia.Alaposztalyok
{


    /// <summary>
    /// Customer or supplier record; identity is the database id, and contacts and group names load
    /// lazily from Adattar.
    /// </summary>
    public class Partner : IComparable<Partner>
    {

        /// <summary>
        /// Database id, read and written through Azonosito; the full constructor sets it to -1,
        /// while the parameterless one leaves it at 0.
        /// </summary>
        private int azon;
        private string partnernev;
        private string megjegyzes;

        private string varos;
        private string irszam;
        private string utca;
        private string adoszam;
        private bool szallitasicimmegjelenhet;
        private int arkategoria;
        private SortedList<int, Kapcsolattarto> kapcsolattartok;
        /// <summary>
        /// Starts as a single space, not null, so Kapcsolattarto returns " " until it is set; it is
        /// separate from the Kapcsolattartok list.
        /// </summary>
        string _kapcsolattarto = " ";
        /// <summary>
        /// The joined contact texts stay null until first read; a null or empty value makes the
        /// getter rebuild it.
        /// </summary>
        private string kapcsolattartokNevei;
        private string kapcsolattartokTelefonszamai;
        private string kapcsolattartokEmailCimei;
        /// <summary>
        /// Null means the groups have not been loaded yet; PartnerCsoportok sets it to empty before
        /// filling it in.
        /// </summary>
        private string partnerCsoportok;
        private string szallitasicimCegnev;
        private string szallitasicimIrszam;
        private string szallitasicimNev;
        private string szallitasicimUtca;
        private string szallitasicimVaros;

        /// <summary>
        /// Leaves every field at its default except Weboldal, so the id and the price category are
        /// 0 and no setter check runs.
        /// </summary>
        public Partner()
        {
            this.Weboldal = String.Empty;
        }
        /// <summary>
        /// Chains to this() so Weboldal is empty, then goes through the property setters, so an
        /// out-of-range arkategoria throws here and Adoszam is never set.
        /// </summary>
        public Partner(string partnernev, string varos, string irszam, string utca, int arkategoria)
            : this()
        {
            // -1 marks a partner not yet saved.
            this.azon = -1;

            this.KeszpenzesKedvezmenyKategoria = 0;
            Partnernev = partnernev;
            Varos = varos;
            Irszam = irszam;
            Utca = utca;
            Arkategoria = arkategoria;
        }
        public string Weboldal
        {
            get; set;

        }
        public string Bankszamlaszam
        {
            get; set;
        }
        public string Megye
        {
            get; set;
        }
        public string Mobil
        {
            get; set;
        }
        public string Fax
        {
            get; set;
        }
        /// <summary>
        /// Copied into Vevo.Szallitasiadatmegjelenhet each time the Vevo property is read.
        /// </summary>
        public bool SzallitasicimMegjelenhet
        {
            get
            {
                return szallitasicimmegjelenhet;
            }
            set
            {
                szallitasicimmegjelenhet = value;
            }
        }
        public string SzallitasicimCegnev
        {
            get { return szallitasicimCegnev; }
            set { szallitasicimCegnev = value; }
        }
        public string SzallitasicimNev
        {
            get { return szallitasicimNev; }
            set { szallitasicimNev = value; }
        }
        public string SzallitasicimVaros
        {
            get { return szallitasicimVaros; }
            set { szallitasicimVaros = value; }
        }
        public string SzallitasicimUtca
        {
            get { return szallitasicimUtca; }
            set { szallitasicimUtca = value; }
        }
        public string SzallitasicimIrszam
        {
            get { return szallitasicimIrszam; }
            set { szallitasicimIrszam = value; }
        }
        public bool alanyiAdoMentes
        {
            get; set;
        }
        public AdoalanyAFATipus AFAtipus
        {
            get; set;
        }
        public string KapcsolattartokNevei
        {
            get
            {
                // The joined text is cached; only the Kapcsolattartok setter clears the names
                // cache, so phone and e-mail caches stay stale after a new list is set.
                if (kapcsolattartokNevei == null || kapcsolattartokNevei == string.Empty)
                {
                    string sum = string.Empty;
                    // Reading Kapcsolattartok here may first load the contacts from Adattar.
                    foreach (Kapcsolattarto k in this.Kapcsolattartok.Values)
                    {
                        sum += k.Nev + ", ";
                    }
                    // Strips the trailing ", ". Example: "Kiss, Nagy, " becomes "Kiss, Nagy"; with
                    // no contacts the result stays null.
                    if (sum.Length > 3)
                    {
                        // A single contact with a one-character name gives "X, ", length 3, which
                        // fails the test, so the property returns null.
                        kapcsolattartokNevei = sum.Substring(0, sum.Length - 2);
                    }
                }
                return kapcsolattartokNevei;
            }
        }
        /// <summary>
        /// Built and cached the same way as the names; a contact with a null number adds an empty
        /// entry between the separators.
        /// </summary>
        public string KapcsolattartokTelefonszamai
        {
            get
            {
                if (kapcsolattartokTelefonszamai == null || kapcsolattartokTelefonszamai == string.Empty)
                {
                    string sum = string.Empty;
                    foreach (Kapcsolattarto k in this.Kapcsolattartok.Values)
                    {
                        sum += k.Telefonszam + ", ";
                    }
                    if (sum.Length > 3)
                    {
                        kapcsolattartokTelefonszamai = sum.Substring(0, sum.Length - 2);
                    }
                }
                return kapcsolattartokTelefonszamai;
            }
        }
        /// <summary>
        /// Built and cached the same way as the names, from each contact's Emailcim.
        /// </summary>
        public string KapcsolattartokEmailCimei
        {
            get
            {
                if (kapcsolattartokEmailCimei == null || kapcsolattartokEmailCimei == string.Empty)
                {
                    string sum = string.Empty;
                    foreach (Kapcsolattarto k in this.Kapcsolattartok.Values)
                    {
                        sum += k.Emailcim + ", ";
                    }
                    if (sum.Length > 3)
                    {
                        kapcsolattartokEmailCimei = sum.Substring(0, sum.Length - 2);
                    }
                }
                return kapcsolattartokEmailCimei;
            }
        }
        public string InternetesFelhasznalonev
        {
            get; set;
        }
        public string InternetesJelszo
        {
            get; set;
        }
        public string LevelezesicimCegnev
        {
            get; set;
        }
        public string LevelezesicimNev
        {
            get; set;
        }
        public string LevelezesicimVaros
        {
            get; set;
        }
        public string LevelezesicimUtca
        {
            get; set;
        }
        public string LevelezesicimIrszam
        {
            get; set;
        }
        /// <summary>
        /// Orders by Megjegyzes, partners with null Megjegyzes after the others; equal notes never
        /// return 0.
        /// </summary>
        public int CompareTo(Partner other)
        {
            if (other == null || other.megjegyzes == null) return -1;
            if (this == null || megjegyzes == null) return 1;
            if (other == null && this == null) return 0;

            // Uses the string's own comparison, with the arguments reversed. Example: this "alma",
            // other "körte" gives a result of 1 from other's side, so this partner sorts first
            // with -1; any other result, equal notes included, gives 1.
            if (other.megjegyzes.CompareTo(megjegyzes) == 1)
            {
                return -1;
            }
            return 1;
        }

        public override string ToString()
        {
            return partnernev;
        }
        public bool IsValid()
        {
            // Every address field must be non-empty and the price category within 0..10.
            return this.partnernev != null && this.partnernev.Length > 0 && this.varos != null && this.varos.Length > 0
                && this.irszam != null && this.irszam.Length > 0 && this.utca != null && this.utca.Length > 0
                && this.arkategoria >= 0 && this.arkategoria <= KedvezmenyKategoria.KATEGORIAK_SZAMA;
        }

        /// <summary>
        /// Looser than IsValid: address fields may be empty strings, only null is rejected.
        /// </summary>
        public bool adattarbanErvenyes()
        {
            return this.partnernev != null && this.partnernev.Length > 0 && this.varos != null
                   && this.irszam != null && this.utca != null
                   && this.arkategoria >= 0 && this.arkategoria <= KedvezmenyKategoria.KATEGORIAK_SZAMA;
        }

        /// <summary>
        /// Loads the contacts first if needed; SortedList.Add throws ArgumentException when a
        /// contact with the same Azon is already in the list.
        /// </summary>
        internal void KapcsolattartoHozzaadasa(Kapcsolattarto k)
        {
            this.Kapcsolattartok.Add(k.Azon, k);
        }

        /// <summary>
        /// Returns true for any id; the argument is not read.
        /// </summary>
        public static bool torolheto(int azonosito)
        {
            return true;
        }



        /// <summary>
        /// A non-Partner argument makes the cast throw, which is caught and gives false. Two
        /// partners that are both unsaved, with id -1, count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj == null || obj is DBNull) return false;
                return ((Partner)obj).azon == this.azon;
            }
            catch (Exception)
            {

                return false;
            }

        }

        /// <summary>
        /// Must stay consistent with Equals, which compares only the id.
        /// </summary>
        public override int GetHashCode()
        {
            return azon;
        }



        /// <summary>
        /// Joins postcode, city and street with ", ". Example: "7621", "Pécs", "Fő utca 1" gives
        /// "7621, Pécs, Fő utca 1". Only the ends are trimmed, so an empty middle part leaves ", ,
        /// ".
        /// </summary>
        public string CimetKonkatenal()
        {
            string cim = this.irszam + ", " + this.varos + ", " + this.utca;
            // Drops separators left by empty parts. Example: "", "Pécs", "" gives "Pécs".
            cim = cim.Trim(' ', ',');
            return cim;
        }



        /// <summary>
        /// Header row for the ";"-separated export; it must use the same filter as the value row so
        /// the columns line up.
        /// </summary>
        public static string getTermekTulajdonsagFejlecekForExport()
        {
            // GetProperties with no flags returns public static properties as well, so
            // CsoportosPartner gets a column here and in the value row.
            PropertyInfo[] termek_properties = typeof(Partner).GetProperties();
            StringBuilder sum = new StringBuilder();
            foreach (var item in termek_properties)
            {
                if (printPropertyToExport(item.Name))
                {
                    sum.Append(item.Name + ";");
                }
            }
            return sum.ToString();
        }

        public string getTermekTulajdonsagokForExport()
        {
            PropertyInfo[] partner_properties = this.GetType().GetProperties();
            StringBuilder sum = new StringBuilder();
            foreach (var item in partner_properties)
            {
                if (printPropertyToExport(item.Name))
                {
                    // A null value adds an empty field, because concatenating null with ";" yields
                    // just ";"; other values go through their ToString.
                    sum.Append(item.GetValue(this, null) + ";");
                }

            }
            return sum.ToString();
        }
        private static bool printPropertyToExport(string propertyName)
        {
            // The contact lists are left out, as they would query the database for each row.
            return !(propertyName == "KapcsolattartokNevei" || propertyName == "KapcsolattartokTelefonszamai" || propertyName == "KapcsolattartokEmailCimei"
                || propertyName == "Vevo" || propertyName == "" || propertyName == "");
        }

        /// <summary>
        /// Set to 0 by the full constructor.
        /// </summary>
        public double KeszpenzesKedvezmenyKategoria { get; set; }
        public DateTime UtolsoModositas { get; set; }
        public DateTime UtolsoSzamlairas { get; set; }
        public int AtutalasiNapszam { get; set; }

        internal Vevo Vevo
        {
            get
            {
                // Puts the mobile number on the invoice, falling back to the landline, only when
                // the shop setting allows it.
                string telefon = Adattar.UzletAdatok.vevoTelefonASzamlan ? (Mobil != "" ? Mobil : Telefon) : "";
                // Every read builds a new Vevo from the current fields. Only an empty Mobil falls
                // back to Telefon; a null Mobil passes the != "" test, so the phone becomes null.
                Vevo v = new Vevo(this.partnernev, this.varos, this.utca, this.irszam, this.adoszam, this.szallitasicimCegnev,
                    this.szallitasicimNev, this.szallitasicimVaros, this.szallitasicimIrszam, this.szallitasicimUtca, this.alanyiAdoMentes, this.AFAtipus, telefon);
                v.email = this.Email;
                v.Szallitasiadatmegjelenhet = SzallitasicimMegjelenhet;
                return v;
            }
        }

        /// <summary>
        /// Equals and GetHashCode depend on this id, so changing it on a partner already stored as
        /// a hash key makes it unfindable there.
        /// </summary>
        public int Azonosito
        {
            get
            {
                return azon;
            }
            set
            {
                azon = value;
            }
        }
        public string Partnernev
        {
            get
            {
                return partnernev;
            }
            set
            {
                partnernev = value;
            }
        }
        public string Megjegyzes
        {
            get { return megjegyzes; }
            set { megjegyzes = value; }
        }
        public string Orszag { get; set; }
        public string Varos
        {
            get
            {
                return varos;
            }
            set
            {
                varos = value;
            }
        }
        public string Irszam
        {
            get
            {
                return irszam;
            }
            set
            {
                irszam = value;
            }
        }
        public string Utca
        {
            get
            {
                return utca;
            }
            set
            {
                utca = value;
            }
        }
        public string Telefon { get; set; }
        public string Adoszam
        {
            get
            {
                return adoszam;
            }
            set
            {
                string temp = value;
                if (temp != null)
                {
                    temp = temp.Trim();
                    // A nine-digit tax number is reformatted. Example: "123456789" becomes
                    // "123456-78-9". Any other length is stored as given, untrimmed.
                    if (temp.Length == 9)
                    {
                        adoszam = String.Format("{0}-{1}-{2}", temp.Substring(0, 6), temp.Substring(6, 2), temp.Substring(8, 1));
                        return;
                    }
                }
                adoszam = value;
            }
        }

        /// <summary>
        /// A free-text contact name, unrelated to the Kapcsolattartok collection and to the joined
        /// name list.
        /// </summary>
        public string Kapcsolattarto { get => _kapcsolattarto; set => _kapcsolattarto = value; }
        public string Partnerazonosito { get; set; }
        public string Email { get; set; }
        public bool AtutalassalFizethet { get; set; }
        public bool Akciosarakrajogosult { get; set; }

        public int Arkategoria
        {
            get
            {
                return arkategoria;
            }
            set
            {
                // Valid range is 0 (list price) to 10 inclusive; anything else throws.
                if (value <= KedvezmenyKategoria.KATEGORIAK_SZAMA && value >= 0)
                {
                    arkategoria = value;
                }
                else
                {
                    // Thrown before assignment, so the previous category stays in place.
                    throw new ArtException("Az árkategória csak 0 (listaár) és 10 közötti lehet!");
                }
            }
        }
        public bool Gyarto { get; set; }
        public bool Bizomanyi { get; set; }

        public bool CimlistabanSzerepel { get; set; }

        public string PartnerCsoportok
        {
            get
            {
                // Any failure while loading groups yields an empty string, and the empty result is
                // not cached.
                try
                {
                    if (partnerCsoportok == null)
                    {
                        // The field is set before the loop, so if the loop throws, the text built
                        // so far stays in the field and later reads return it without reloading.
                        partnerCsoportok = string.Empty;
                        foreach (PartnerCsoport p in Adattar.getPartnerCsoportok(false))
                        {
                            if (p.Tagja(this))
                            {
                                // Each group name gets a ", " prefix, and the leading one is cut
                                // off below.
                                partnerCsoportok += ", " + p.Nev;
                            }
                        }
                        if (partnerCsoportok.Length > 2)
                        {
                            // Example: members of groups "A" and "B" give ", A, B", which becomes
                            // "A, B".
                            partnerCsoportok = partnerCsoportok.Substring(2);
                        }
                    }
                    return partnerCsoportok;
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Internal, so the reflection-based export never sees it.
        /// </summary>
        internal SortedList<int, Kapcsolattarto> Kapcsolattartok
        {
            get
            {
                // The contacts are loaded from the database on first access only.
                if (kapcsolattartok == null)
                {
                    // The partner itself is passed to Adattar, which selects its contacts.
                    kapcsolattartok = Adattar.getKapcsolattartok(this);
                }
                return kapcsolattartok;
            }
            set
            {
                kapcsolattartok = value;
                kapcsolattartokNevei = null;
            }
        }

        /// <summary>
        /// A new placeholder partner on every call, with a -1 id.
        /// </summary>
        public static Partner CsoportosPartner
        {
            get
            {
                // The placeholder texts fill every address field and category 0 passes the setter,
                // so this partner satisfies IsValid.
                return new Partner("Csoportos számla", "Nincs város", "Nincs irányítószám", "Nincs utca", 0);
            }
        }

    }
}
