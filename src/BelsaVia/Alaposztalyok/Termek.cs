/*
 * Models a stocked product: its identity, prices, VAT, discount category, groups, custom
 * attributes and per-warehouse stock. Scalar fields are filled through constructors or setters.
 * Groups, min/max stock, quantity on order, set membership and history are loaded from Adattar the
 * first time they are read and then kept. Price helpers combine the list price, promo price,
 * discount category and VAT into sale, net and category prices. Identity rests on Azon, where -1
 * marks an unsaved product that Equals matches by article number instead. The export methods
 * flatten the product into semicolon-separated rows.
 */
namespace BelsaVia.Alaposztalyok
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Collections;
    using System.Windows;
    using System.Reflection;
    using System.Data;
	using System.Text;


    /// <summary>
    /// Fogalom: rendszerben kezelt termék. Nem tévesztendő össze számlán értékesített termék-tel.
    /// </summary>
    public class Termek : ICloneable, IComparable<Termek>, IEqualityComparer<Termek>, IEquatable<Termek>
    {
        /// <summary>
        /// Decimal places used to round net prices, taken once from the forint currency when the
        /// class is first used.
        /// </summary>
        public static int TIZEDESJEGYEK_SZAMA = Penznem.Forint.Tizedesjegy;

        /// <summary>
        /// Queries Adattar on every call, so each new product's custom attribute array is sized to
        /// the attribute count at the time it is built.
        /// </summary>
        public static int getTermektulajdonsagokSzama()
        {
            return Adattar.getEgyeniTermektulajdonsagok().Count();
        }



        /// <summary>
        /// Fixed id of the advance-payment product that Eloleg looks up.
        /// </summary>
        public const int ELOLEG_AZONOSITO = -11;
        public const int CIKKSZAM_HOSSZ = 30;

        protected Afakulcs afaBesorolas;
        protected bool akcios;
        protected double Akciosar;
        /// <summary>
        /// Database id. Constructors set it to -1 for a product not yet saved, and Equals and
        /// Delete branch on that value.
        /// </summary>
        protected int Azon;

        private double _bizomanyibanEsFoglalva;
        protected string cikkszam;
        protected List<TermekCsoport> csoportok;
        protected string[] egyeniTulajdonsagok;
        protected string fenykep;
        protected string fenykep2;
        double fogyas;
        protected string garancia;
        protected string gyariKod;
        protected double internetesAr;
        protected KedvezmenyKategoria kedvezmenyKategoria;
        /// <summary>
        /// Stock quantity per warehouse. Virtual warehouses are kept here but left out of the total
        /// stock.
        /// </summary>
        protected Dictionary<Raktar, double> keszletek;
        private Dictionary<Raktar, kMinMax> minmaxKeszletek;
        protected Ar listaar;
        protected double maxKeszlet;
        protected string megnevezes;
        protected MennyisegiEgyseg mennyisegiEgyseg;
        protected double minKeszlet;
        /// <summary>
        /// Running total kept by AddKeszlet and the BizomanyibanEsFoglalva setter. The
        /// OsszesKeszlet getter recomputes its own total from keszletek instead of reading this.
        /// </summary>
        double osszesKeszlet;
        /// <summary>
        /// Null means not loaded yet. SzettbenSzerepel fills it from the database on first read.
        /// </summary>
        private bool? szettbenSzerepel;
        protected bool szolgaltatas; //ár és mennyiség nullázódik szláláláskor
        /// <summary>
        /// Cached comma-joined group names, built once by the TermekCsoport getter.
        /// </summary>
        string termekCsoport;
        protected double termekdij = 0;
        List<TermekTortenet> tortenet;
        protected string vonalkod;
        protected string vtszszj;
        protected bool watchMax;
        protected bool watchMin;
        protected bool webaruhazbaMehet;
        protected TermekStatusz statusz;

        public TermekStatusz Statusz
        {
            get
            {
                return statusz;
            }
            set
            {
                statusz = value;
            }
        }
        public bool Rejtett
        {
            get;
            set;
        }
        DateTime _akcioKezdete;
        public DateTime AkcioKezdete
        {
            get { return _akcioKezdete; }
            set { _akcioKezdete = value; }
        }
        DateTime _akcioVege;
        public DateTime AkcioVege
        {
            get { return _akcioVege; }
            set { _akcioVege = value; }
        }
        decimal _suly;
        public decimal Suly
        {
            get { return _suly; }
            set { _suly = value; }
        }
        decimal _szetosztasiegyseg;
        public decimal SzetosztasiEgyseg
        {
            get { return _szetosztasiegyseg; }
            set { _szetosztasiegyseg = value; }
        }
        decimal _eladasiegyseg;
        public decimal EladasiEgyseg
        {
            get { return _eladasiegyseg; }
            set { _eladasiegyseg = value; }
        }
        decimal _rendelesiegyseg;
        public decimal RendelesiEgyseg
        {
            get { return _rendelesiegyseg; }
            set { _rendelesiegyseg = value; }
        }
        /// <summary>
        /// Loaded from Adattar on first read if nothing has been assigned, then kept for later
        /// reads.
        /// </summary>
        public Dictionary<Raktar, kMinMax> minMaxKeszletek
        {
            get
            {
                if (minmaxKeszletek == null)
                    minmaxKeszletek = Adattar.GetTermekKeszletei(this);
                return minmaxKeszletek;
            }
            internal set { minmaxKeszletek = value; }
        }
        /// <summary>
        /// double.MinValue means not loaded yet. RendelesAlatt queries the database while the field
        /// holds that value.
        /// </summary>
        double rendelesAlatt = double.MinValue;
        /// <summary>
        /// Empty product with id -1, so Equals compares it by article number. Its stock map and
        /// group list start empty, so Csoportok will not query the database.
        /// </summary>
        public Termek()
        {
            keszletek = new Dictionary<Raktar, double>();
            csoportok = new List<TermekCsoport>();
            // The array length follows the number of custom attributes defined when the product is
            // built.
            egyeniTulajdonsagok = new string[getTermektulajdonsagokSzama()];
            Azon = -1;
            
        }

        /// <summary>
        /// The stock dictionary, group list, attribute array and min/max map are shared with the
        /// source by reference, so a change through one object shows in the other. Csoportok,
        /// minMaxKeszletek, RendelesAlatt and SzettbenSzerepel are copied as loaded so far (the
        /// copy is made while the product query's reader is still open); the copy loads the rest
        /// when they are first read.
        /// </summary>
        public Termek(Termek t)
        {
            _akcioKezdete = t._akcioKezdete;
            _akcioVege = t._akcioVege;
            _bizomanyibanEsFoglalva = t._bizomanyibanEsFoglalva;
            _mozgatasalatt = t._mozgatasalatt;
            _suly = t._suly;
            afaBesorolas = t.afaBesorolas;
            AfaBesorolas = t.AfaBesorolas;
            AkcioKezdete = t.AkcioKezdete;
            Akcios = t.Akcios;
            AkciosAr = t.AkciosAr;
            AkcioVege = t.AkcioVege;
            Azonosito = t.Azonosito;
            BizomanyibanEsFoglalva = t.BizomanyibanEsFoglalva;
            Cikkszam = t.Cikkszam;
            csoportok = t.csoportok;
            EgyeniTulajdonsagok = t.EgyeniTulajdonsagok;
            EredetiMegnevezes = t.EredetiMegnevezes;
            Fenykep = t.Fenykep;
            Fenykep2 = t.Fenykep2;
            Fogyas = t.Fogyas;
            Garancia = t.Garancia;
            GyariKod = t.GyariKod;
            InternetesAr = t.internetesAr;
            KedvezmenyKategoria = t.KedvezmenyKategoria;
            keszletek = t.keszletek;
            leltarozando = t.leltarozando;
            Listaar = t.Listaar;
            MaxKeszlet = t.MaxKeszlet;
            Megnevezes = t.Megnevezes;
            MennyisegiEgyseg = t.MennyisegiEgyseg;
            MinKeszlet = t.MinKeszlet;
            minmaxKeszletek = t.minmaxKeszletek;
            mozgatasalatt = t.mozgatasalatt;
            NettoArARogzitett = t.NettoArARogzitett;
            Rejtett = t.Rejtett;
            rendelesAlatt = t.rendelesAlatt;
            Statusz = t.Statusz;
            Suly = t.Suly;
            EladasiEgyseg= t.EladasiEgyseg;
            SzetosztasiEgyseg = t.SzetosztasiEgyseg;
            RendelesiEgyseg = t.RendelesiEgyseg;
            szettbenSzerepel = t.szettbenSzerepel;
            Szolgaltatas = t.Szolgaltatas;
            termekCsoport = t.termekCsoport;
            Termekdij = t.Termekdij;
            utolsoleltar = t.utolsoleltar;
            Vonalkod = t.Vonalkod;
            Vtszszj = t.Vtszszj;
            WatchMax = t.WatchMax;
            WatchMin = t.WatchMin;
            WebaruhazbaMehet = t.WebaruhazbaMehet;
            


    }

        public Termek(string cikksz, string nev, double listar, KedvezmenyKategoria kedvkat, Afakulcs afabes)
            : this(cikksz, nev, listar, kedvkat, afabes, false)
        {
        }

        /// <summary>
        /// Main constructor: id -1, empty stock map, listed for the web shop by default. Groups are
        /// left null, so the first read of Csoportok loads them from the database.
        /// </summary>
        public Termek(string cikksz, string nev, double listar, KedvezmenyKategoria kedvkat, Afakulcs afabes, bool szolgaltatas)
        {
            this.szolgaltatas = szolgaltatas;
            Azon = -1;
            cikkszam = cikksz;
            megnevezes = nev;
            // The list price is wrapped in an Ar, which exposes both the raw value (Kerekitetlen)
            // and the rounded value (Kerekitett).
            listaar = new Ar(listar);
            kedvezmenyKategoria = kedvkat;
            afaBesorolas = afabes;
            keszletek = null;
            csoportok = null;
            egyeniTulajdonsagok = new string[getTermektulajdonsagokSzama()];

            keszletek = new Dictionary<Raktar, double>();
            webaruhazbaMehet = true;
        }

        /// <summary>
        /// Product with only codes and a unit. With list price 0 and null category and VAT,
        /// NettoListaar and kategoriasAr both return 0.
        /// </summary>
        public Termek(string cikksz, string nev, string gyariKodI, MennyisegiEgyseg mennyisegiEgysegI)
            : this(cikksz, nev, 0, null, null)
        {
            gyariKod = gyariKodI;
            mennyisegiEgyseg = mennyisegiEgysegI;
        }

        /// <summary>
        /// Beállítja, hogy van-e annyiszor ez a termék egy szettben, hogy lebontásra hívja fel a fgyelmet.
        /// </summary>
        public bool SzettbenSzerepel
        {
            get
            {
                // Cached after the first lookup, so set membership is queried at most once per
                // object unless the setter overwrites it.
                if (!szettbenSzerepel.HasValue)
                    szettbenSzerepel = Adattar.SzettbenSzerepel(this);


                return szettbenSzerepel.Value;
            }
            set
            {
                this.szettbenSzerepel = value;
            }
        }

        public Dictionary<Raktar, double> Keszletek
        {
            get
            {
                return keszletek;
            }
        }

        /// <summary>
        /// Builds a new product from the raw list price, then copies fields across. The stock map,
        /// custom attribute array and group list are shared by reference. Only the VAT key is
        /// cloned. Fields not assigned here keep constructor defaults, so RendelesAlatt, for
        /// example, is queried again on the clone's first read.
        /// </summary>
        public virtual object Clone()
        {
            Termek t = new Termek(cikkszam, megnevezes, listaar.Kerekitetlen, kedvezmenyKategoria, afaBesorolas, szolgaltatas);
            t.Vtszszj = Vtszszj;
            t.Vonalkod = Vonalkod;
            t.Termekdij = Termekdij;
            t.MennyisegiEgyseg = MennyisegiEgyseg;
            t.Megnevezes = Megnevezes;
            t.KedvezmenyKategoria = KedvezmenyKategoria;
            t.GyariKod = GyariKod;
            t.Garancia = Garancia;
            t.Fenykep2 = Fenykep2;
            t.Fenykep = Fenykep;
            t.EgyeniTulajdonsagok = EgyeniTulajdonsagok;
            // Reading Csoportok on the source loads its groups first if they are not loaded yet.
            t.Csoportok = Csoportok;
            t.Azonosito = Azonosito;
            t.Akcios = Akcios;
            t.AkcioKezdete = AkcioKezdete;
            t.AkcioVege = AkcioVege;
            t.AkciosAr = AkciosAr;
            t.AfaBesorolas = AfaBesorolas == null ? null : (Afakulcs)AfaBesorolas.Clone();
            
            t.osszesKeszlet = OsszesKeszlet;
            t.fogyas = Fogyas;
            t.keszletek = keszletek;
            t.webaruhazbaMehet = webaruhazbaMehet;
            t.NettoArARogzitett = NettoArARogzitett;
            t.Suly = Suly;
            t.SzetosztasiEgyseg = SzetosztasiEgyseg;
            t.EladasiEgyseg = EladasiEgyseg;
            t.RendelesiEgyseg = RendelesiEgyseg;
            t.statusz = Statusz;

            return t;
        }

        /// <summary>
        /// Sorts by expanded name in descending order, because the other product's name is compared
        /// against this one. A null other is ordered first.
        /// </summary>
        public int CompareTo(Termek other)
        {
            if (other == null)
                return -1;
            return other.Megnevezes.CompareTo(this.Megnevezes);
        }

        /// <summary>
        /// Matches on id alone. A null argument throws inside the try and yields false, so even two
        /// nulls count as unequal.
        /// </summary>
        public bool Equals(Termek x, Termek y)
        {
            try
            {
                return x.Azonosito == y.Azonosito;
            }
            catch { return false; }
        }

        /// <summary>
        /// Uses the instance hash, which is the id, so products with equal ids fall into the same
        /// bucket.
        /// </summary>
        public int GetHashCode(Termek obj)
        {
            return obj.GetHashCode();
        }

        /// <summary>
        /// Needs both id and article number to match. A null other yields false through the caught
        /// exception.
        /// </summary>
        public bool Equals(Termek other)
        {
            try
            {
                return (Azonosito == other.Azonosito) && (Cikkszam == other.Cikkszam);
            }
            catch { return false; } 
        }

        /// <summary>
        /// Matches groups by id, not by reference. Reading Csoportok may load the groups from the
        /// database first.
        /// </summary>
        public bool Tagja(TermekCsoport csoport)
        {
            foreach (TermekCsoport tc in Csoportok)
            {
                if (tc.Azonosito == csoport.Azonosito)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the raw stored name, so placeholders in the name are not expanded here.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1})", megnevezes, cikkszam);
        }

        /// <summary>
        /// A saved product (id not -1) is equal to another with the same id. An unsaved one is
        /// compared by article number. Non-product arguments fail the cast and return false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj == null || obj is DBNull)
                    return false;
                if (Azon != -1)
                    return ((Termek)obj).Azon == Azon;
                else
                    return ((Termek)obj).cikkszam == cikkszam;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The hash is the id, so all unsaved products share the hash -1.
        /// </summary>
        public override int GetHashCode()
        {
            return Azon;
        }

        /// <summary>
        /// A warehouse with no entry counts as 0 stock.
        /// </summary>
        public double GetKeszlet(Raktar raktar)
        {
            if (keszletek.ContainsKey(raktar))
                return keszletek[raktar];
            else
                return 0;
        }

        public void ClearKeszletek()
        {
            if (keszletek != null)
                keszletek.Clear();
        }

        double _mozgatasalatt;
        /// <summary>
        /// készlet mozgatásakor tartalmazza a net keszleteket a 
        /// Store procedure miatt, mozgatás körén kivül nem szabad használni
        /// </summary>
        public double mozgatasalatt
        {
            get { return _mozgatasalatt; }
            internal set { _mozgatasalatt = value; }
        }

        /// <summary>
        /// Adds to the warehouse's existing quantity or creates the entry. A negative amount lowers
        /// stock. The running total changes only for non-virtual warehouses.
        /// </summary>
        public void AddKeszlet(Raktar raktar, double mennyiseg)
        {
            if (keszletek == null)
                keszletek = new Dictionary<Raktar, double>();

            if (keszletek.ContainsKey(raktar))
                keszletek[raktar] += mennyiseg;
            else
                keszletek.Add(raktar, mennyiseg);

            if (!raktar.Virtualis)
                osszesKeszlet += mennyiseg;
        }

        /// <summary>
        /// Builds the product description printed on invoices from the fields the settings switch
        /// on, each followed by ", ". Example: name "Csavar" and article number "C1" give "Csavar,
        /// C1, ", which the last step cuts to "Csavar, C1". A missing settings key or a short
        /// attribute array throws, which is reported and produces an empty string.
        /// </summary>
        internal virtual string SzamlanMegjelenoEgyeniTulajdonsagok()
        {
            try
            {
                StringBuilder s = new StringBuilder();
                Dictionary<string, bool> dic = Adattar.szamlanMegjelenoEgyeniTulajdonsagok();
                if (dic["megnevezes"] && !string.IsNullOrEmpty(Megnevezes))
                {
                    s.Append(Megnevezes);
                    s.Append(", ");
                }
                if (dic["cikkszam"] && !string.IsNullOrEmpty(Cikkszam))
                {
                    s.Append(Cikkszam);
                    s.Append(", ");
                }
                if (dic["vtszszj"] && !string.IsNullOrEmpty(Vtszszj))
                {
                    s.Append(Vtszszj);
                    s.Append(", ");
                }
                if (dic["garancia"] && !string.IsNullOrEmpty(Garancia))
                {
                    s.Append(Garancia + " garancia, ");
                }
                if (dic["gyarikod"] && !string.IsNullOrEmpty(GyariKod))
                {
                    s.Append(GyariKod + ", ");
                }
                if (dic["vonalkod"] && !string.IsNullOrEmpty(Vonalkod))
                {
                    s.Append(Vonalkod + ", ");
                }
                // The product fee is checked on the stored field, and the literal text is appended
                // unchanged.
                if (dic["termekdij"] && termekdij > 0)
                {
                    s.Append(" %TERMEKDIJ Ft termékdíjat tartalmaz, ");
                }
                // Custom attributes 1 to 12 are looked up by their number as a string key and read
                // at index i-1.
                for (int i = 1; i <= 12; i++)
                {
                    if (dic[i.ToString()] && EgyeniTulajdonsagok[i - 1] != null && EgyeniTulajdonsagok[i - 1] != string.Empty)
                    {
                        s.Append(EgyeniTulajdonsagok[i - 1]);
                        s.Append(", ");
                    }
                }
                // Two characters or fewer means nothing was appended. Otherwise the trailing ", "
                // is removed and any leftover spaces or commas are trimmed.
                if (s.Length <= 2)
                    return string.Empty;
                else
                    return s.ToString().Substring(0, s.Length - 2).Trim(new char[] { ' ', ',' });
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Az számlán megjelenõ egyéni tulajdonságok betöltése nem sikerült!\n" + ex.Message);
                return string.Empty;
            }
        }

        public bool WebaruhazbaMehet
        {
            get
            {
                return webaruhazbaMehet;
            }
            set
            {
                webaruhazbaMehet = value;
            }
        }

        public bool Szolgaltatas
        {
            get
            {
                return szolgaltatas;
            }
            set
            {
                szolgaltatas = value;
            }
        }

        public bool NettoArARogzitett { get; set; }

        /// <summary>
        /// The empty list is stored before the database fill. After the first read the getter never
        /// queries again, even if the fill throws. Errors are rethrown as DatabaseException with
        /// only the original message.
        /// </summary>
        public List<TermekCsoport> Csoportok
        {
            get
            {
                if (csoportok == null)
                {
                    csoportok = new List<TermekCsoport>();
                    try
                    {
                        Adattar.FillCsoportok(this);
                    }
                    catch (Exception ee)
                    {
                        throw new DatabaseException(ee.Message);
                    }
                }


                return csoportok;
            }
            set
            {
                csoportok = value;
            }
        }

        /// <summary>
        /// Loads groups the same way as Csoportok, then joins the names on every read. Example:
        /// groups A and B give "A, B, ", which is cut to "A, B". No groups give an empty string.
        /// </summary>
        public string CsoportokSTR
        {
            get
            {
                if (csoportok == null)
                {
                    csoportok = new List<TermekCsoport>();
                    try
                    {
                        Adattar.FillCsoportok(this);
                    }
                    catch (Exception ee)
                    {
                        throw new DatabaseException(ee.Message);
                    }
                }
                string s = string.Empty;
                foreach (TermekCsoport gr in csoportok)
                {
                    s += gr.Nev + ", ";
                }
                if (s.Length >= 2)
                    s = s.Substring(0, s.Length - 2);

                return s;
            }
        }

        /// <summary>
        /// Built once from Csoportok and then kept. Each name is prefixed with ", " and the first
        /// two characters are dropped: ", A, B" becomes "A, B".
        /// </summary>
        public string TermekCsoport
        {
            get
            {
                if (termekCsoport == null)
                {
                    termekCsoport = string.Empty;
                    foreach (TermekCsoport tcs in Csoportok)
                    {
                        termekCsoport += ", " + tcs.Nev;
                    }
                    if (termekCsoport.Length > 2)
                        termekCsoport = termekCsoport.Substring(2);
                }

                return termekCsoport;
            }
        }
        public int Azonosito
        {
            get
            {
                return Azon;
            }
            set
            {
                Azon = value;
            }
        }
        public string Vonalkod
        {
            get
            {
                return vonalkod;
            }
            set
            {
                vonalkod = value;
            }
        }
        public string Cikkszam
        {
            get
            {
                return cikkszam;
            }
            set
            {
                cikkszam = value;
            }
        }
        public string GyariKod
        {
            get
            {
                return gyariKod;
            }
            set
            {
                gyariKod = value;
            }
        }
        public string Garancia
        {
            get
            {
                return garancia;
            }
            set
            {
                garancia = value;
            }
        }

        /// <summary>
        /// Replaces $-placeholders in a text with product data. The data covers codes, rounded list
        /// price, net list price, warranty, category prices $kat1..$kat9, and custom attributes by
        /// index ($E0…) and by attribute name. Keys are applied longest first, so "$E10" is
        /// replaced before "$E1" could consume its prefix.
        /// </summary>
        protected string valtozokatLecserel(string str)
        {
            string res = str;
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("$cikkszam", Cikkszam);
            dict.Add("$gyarikod", GyariKod);
            dict.Add("$vonalkod", Vonalkod);
            dict.Add("$listaar", Listaar.Kerekitett.ToString());
            dict.Add("$netolistaar", NettoListaar.ToString());
            dict.Add("$garancia", Garancia);
            for (int i = 1; i < 10; i++)
            {
                dict.Add("$kat" + i.ToString(), kategoriasAr(i).ToString());
            }
            // The attribute definitions are indexed in step with egyeniTulajdonsagok, so they must
            // have at least as many entries as that array.
            var egyeniTS = Adattar.getEgyeniTermektulajdonsagok();
            for (int i = 0; i < egyeniTulajdonsagok.Length; i++)
            {
                dict.Add("$E" + i.ToString(), egyeniTulajdonsagok[i]);
                // A custom attribute whose name collides with a key already added is skipped, so
                // built-in keys and earlier attributes take precedence over later same-named ones.
                if (!dict.ContainsKey("$" + egyeniTS[i].Nev))
                {

                    dict.Add("$" + egyeniTS[i].Nev, egyeniTulajdonsagok[i]);
                }
            }
            foreach (KeyValuePair<string, string> kvp in dict.OrderByDescending(k => k.Key.Length))
            {
                res = res.Replace(kvp.Key, kvp.Value);
            }

            return res;
        }
        /// <summary>
        /// The getter returns the name with placeholders expanded on every read. The setter stores
        /// the raw text.
        /// </summary>
        public string Megnevezes
        {
            get
            {
                return valtozokatLecserel(megnevezes);
            }
            set
            {
                megnevezes = value;
            }
        }

        /// <summary>
        /// Raw stored name without placeholder expansion. Save and copy the name through this
        /// property so placeholders are not lost.
        /// </summary>
        public string EredetiMegnevezes
        {
            get
            {
                return megnevezes;
            }
            set
            {
                megnevezes = value;
            }
        }
        public string Fenykep
        {
            get
            {
                return fenykep;
            }
            set
            {
                fenykep = value;
            }
        }
        public string Fenykep2
        {
            get
            {
                return fenykep2;
            }
            set
            {
                fenykep2 = value;
            }
        }
        public decimal Listaar2
        {
            get;
            set;
        }
        public Ar Listaar
        {
            get
            {
                return listaar;
            }
            set
            {
                listaar = value;
            }
        }
        /// <summary>
        /// Converts the raw gross list price to net and rounds it to the forint decimals. Example:
        /// 1270 with 27% VAT becomes 1270*100/127 = 1000. Without a VAT key it returns 0.
        /// </summary>
        public double NettoListaar
        {
            get
            {
                if (afaBesorolas == null)
                    return 0;
                return Math.Round(BruttoAratSzamitNettobol(listaar.Kerekitetlen, afaBesorolas, false, TIZEDESJEGYEK_SZAMA), TIZEDESJEGYEK_SZAMA);
            }
        }
        public double Termekdij
        {
            get
            {
                return termekdij;
            }
            set
            {
                termekdij = value;
            }
        }
        public double InternetesAr
        {
            get
            {
                return internetesAr;
            }
            set
            {
                internetesAr = value;
            }
        }
        public double AkciosAr
        {
            get
            {
                return Akciosar;
            }
            set
            {
                Akciosar = value;
            }
        }
        public KedvezmenyKategoria KedvezmenyKategoria
        {
            get
            {
                return kedvezmenyKategoria;
            }
            set
            {
                kedvezmenyKategoria = value;
            }
        }
        public Afakulcs AfaBesorolas
        {
            get
            {
                return afaBesorolas;
            }
            set
            {
                afaBesorolas = value;
            }
        }

        public string[] EgyeniTulajdonsagok
        {
            get
            {
                return egyeniTulajdonsagok;
            }
            set
            {
                egyeniTulajdonsagok = value;
            }
        }
        public bool Akcios
        {
            get
            {
                return akcios;
            }
            set
            {
                akcios = value;
            }
        }
        /// <summary>
        /// Kiszámolja, hogy valóban akciós-e ez a termék
        /// </summary>
        public bool valobanAkcios
        {
            // True only when the promo flag is set, the promo price is not zero, and today falls
            // within the promo dates, both ends included.
            get
            {
                try
                { return akcios && Akciosar != 0 && AkcioKezdete <= DateTime.Today && AkcioVege >= DateTime.Today; }
                catch { }
                return false;
            }
        }
        public string Vtszszj
        {
            get
            {
                return vtszszj;
            }
            set
            {
                vtszszj = value;
            }
        }
        public bool WatchMin
        {
            get
            {
                return watchMin;
            }
            set
            {
                watchMin = value;
            }
        }
        public double MinKeszlet
        {
            get
            {
                return minKeszlet;
            }
            set
            {
                minKeszlet = value;
            }
        }
        public bool WatchMax
        {
            get
            {
                return watchMax;
            }
            set
            {
                watchMax = value;
            }
        }
        public double MaxKeszlet
        {
            get
            {
                return maxKeszlet;
            }
            set
            {
                maxKeszlet = value;
            }
        }
        public MennyisegiEgyseg MennyisegiEgyseg
        {
            get
            {
                return mennyisegiEgyseg;
            }
            set
            {
                mennyisegiEgyseg = value;
            }
        }
        /// <summary>
        /// Queried from the database while the cache holds double.MinValue. Assigning
        /// double.MinValue forces a reload on the next read.
        /// </summary>
        public double RendelesAlatt
        {
            get
            {
                if (rendelesAlatt == double.MinValue)
                    rendelesAlatt = Adattar.getRendelesAlatt(this);
                return rendelesAlatt;
            }
            set
            {
                rendelesAlatt = value;
            }
        }

        public double Fogyas
        {
            get
            {
                return fogyas;
            }
            set
            {
                fogyas = value;
            }
        }
        public bool leltarozando { get; set; }
        public DateTime utolsoleltar { get; internal set; }
        /// <summary>
        /// Recomputed on every read from the stock map, summing only non-virtual warehouses.
        /// </summary>
        public double OsszesKeszlet
        {
            get
            {
                double result = 0;
                foreach (KeyValuePair<Raktar, double> kvp in keszletek)
                {
                    if (!kvp.Key.Virtualis)
                        result += kvp.Value;
                }

                return result;
            }
        }

        /// <summary>
        /// Csak azt a mennyiséget adja vissza, ami az éppen aktuális raktárban van.
        /// </summary>
        public double AktualisRaktar
        {
            get
            {
                // Stock in the warehouse selected in the running application, or 0 if the product
                // has none there.
                return GetKeszlet(MainWindow.CurrentApp.Raktar);
            }
        }

        /// <summary>
        /// Moves the running total by the difference between the old and new value. Example: going
        /// from 2 to 5 adds 3 to osszesKeszlet.
        /// </summary>
        public double BizomanyibanEsFoglalva
        {
            get
            {
                return _bizomanyibanEsFoglalva;
            }
            set
            {
                osszesKeszlet -= _bizomanyibanEsFoglalva;
                osszesKeszlet += value;
                _bizomanyibanEsFoglalva = value;
            }
        }

        /// <summary>
        /// Loaded once, with both filter arguments null, on first read.
        /// </summary>
        internal List<TermekTortenet> Tortenet
        {
            get
            {
                if (tortenet == null)
                {
                    tortenet = Adattar.getTermekTortenete(this, null, null);
                }
                return tortenet;
            }
            set
            {
                tortenet = value;
            }
        }

        /// <summary>
        /// Queries the database on every read. The export skips this property.
        /// </summary>
        public List<TermekGyartott> GyartottakEbbol
        {
            get { return Adattar.GetGyartottTermekEbbol(this); }
        }
        /// <summary>
        /// These four methods query quantities on open documents per partner, each for a single
        /// document type, on every call with no caching.
        /// </summary>
        public Dictionary<Partner, double> getFoglalas()
        {
            return Adattar.getBizonylatonLevoKeszlet(this, Szamlatipus.foglalas);
        }

        public Dictionary<Partner, double> getBizomanyi()
        {
            return Adattar.getBizonylatonLevoKeszlet(this, Szamlatipus.bizomanyikihelyezes);
        }

        public Dictionary<Partner, double> getSzallitoleveles()
        {
            return Adattar.getBizonylatonLevoKeszlet(this, Szamlatipus.szallitolevel);
        }

        public Dictionary<Partner, double> getGyujtoszamlanLevoKeszlet()
        {
            return Adattar.getBizonylatonLevoKeszlet(this, Szamlatipus.gyujtoszamla);
        }
        /// <summary>
        /// Visszaadja a bruttó listaárat amin a felhasználónak ez mennyibe kerül. 
        /// Akciós árat is figyelembe veszi, ha van.
        /// </summary>
        public double getFelhasznaloArBrutto(int kat=0)
        {
            double also = Math.Min(valobanAkcios ? Akciosar : 9999999, kat > 0 && kategoriasAr(kat) > 0 ? kategoriasAr(kat) : 9999999);
            return Math.Min(Listaar.Kerekitett,also);
        }

        /// <summary>
        /// Visszaadja a paraméterben megadott kedvezménykategóriához tartozó árat.
        /// </summary>
        public double kategoriasAr(int kategoria, Penznem p = null)
        {
            if (p == null)
                p = Penznem.Forint;
            if (kedvezmenyKategoria == null)
                return 0;
            if (kedvezmenyKategoria.Egyeni && kategoria == 0)
            {
                return this.Listaar.Kerekitett;
            }
            if (kedvezmenyKategoria.Egyeni)
            {
                return kedvezmenyKategoria[kategoria];
            }
            double kedvezmenyertek = kedvezmenyKategoria[kategoria];
            // When the setting is on, the discount covers the whole price: 1000 at 10% gives 900.
            // Otherwise the product fee is excluded from the discount: 1000 with fee 100 at 10%
            // gives 1000 - 900*10/100 = 910.
            if (MainWindow.CurrentApp != null && MainWindow.CurrentApp.FelhasznaloiBeallitasok.TermekdijjalSzamoljonSzamlaKeszitesekor)
                return listaar.Kerekitetlen - (listaar.Kerekitetlen * kedvezmenyertek) /100;
            return listaar.Kerekitetlen - ((listaar.Kerekitetlen - termekdij) * kedvezmenyertek) / 100;

        }

        /// <summary>
        /// Számlához értékesítés közben kiszámolja, hogy a partnernek hány % kedvezménye jár.
        /// Ha nincs , vagy nem akciósra jogosult, akkor 0-t ad vissza.
        /// </summary>
        public double PartnerhezTartozoKedvezmenyszazalek(Partner p)
        {
            
            // Partners without promo-price rights get 0. Otherwise the category value for the
            // partner's price category is returned.
            if (!p.Akciosarakrajogosult) 
                return 0;
            return KedvezmenyKategoria[p.Arkategoria];
        }
        /// <summary>
        /// Számlázásnál használt metódus, ami brutto<->netto átváltást csinál, és ha afa=null-> 0-t ad vissza
        /// </summary>
        public static double BruttoAratSzamitNettobol(double osszeg, Afakulcs afa, bool bruttobolAtvaltasNettoba, int tizedesjegy)
        {
            if (afa == null)
                return 0;
            if (bruttobolAtvaltasNettoba)
            {
                double d = osszeg * (100 + afa.Mertek) / 100;
                return Math.Round(d, tizedesjegy); }
            else
                return Math.Round((osszeg * 100 / (100 + afa.Mertek)), tizedesjegy);
        }







        /// <summary>
        /// Header row for the product export: lowercased names of the exported public properties,
        /// then KAT1..KATn, egyeni1..egyenin, then each warehouse name. The array is sized for
        /// every property, so slots for skipped properties stay null at the end.
        /// </summary>
        public static string[] getTermekTulajdonsagFejlecekForExportA()
        {

            int n = 0;
            PropertyInfo[] pr = typeof(Termek).GetProperties();
            foreach (PropertyInfo p in pr)
            {
                n++;
            }
            foreach (Raktar rr in Adattar.GetRaktarak(false))
            {
                n++;
            }
            string[] res = new string[n + KedvezmenyKategoria.KATEGORIAK_SZAMA + Termek.getTermektulajdonsagokSzama()];
            int ind = 0;
            foreach (PropertyInfo p in pr)
            {
                if (PrintPropertyToExport(p.Name))
                    res[ind++] = p.Name.ToLower();
            }
            for (int i = 1; i <= KedvezmenyKategoria.KATEGORIAK_SZAMA; i++)
            {
                res[ind++] = "KAT" + i.ToString();
            }
            for (int i = 1; i <= Termek.getTermektulajdonsagokSzama(); i++)
            {
                res[ind++] = "egyeni" + i.ToString();
            }

            foreach (Raktar rr in Adattar.GetRaktarak(false))
            {
                res[ind++] = rr.ToString();
            }
            return res;

        }
        /// <summary>
        /// Writes every element followed by ";", the last one too: {"a","b"} gives "a;b;". A null
        /// element gives an empty field.
        /// </summary>
        public static string ArrayToCSV(string[] array)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string s in array)
            {
                sb.Append(s + ";");
            }
            return sb.ToString();
        }
        public static string getTermekTulajdonsagFejlecekForExport()
        {
            return ArrayToCSV(getTermekTulajdonsagFejlecekForExportA());
        }
        /// <summary>
        /// Data row in the same column order as the header row. Null property values become empty
        /// strings, category prices are computed for levels 1..n, and stock is read per warehouse.
        /// </summary>
        public string[] getTermekTulajdonsagokForExportA()
        {
            int n = 0;
            PropertyInfo[] pr = this.GetType().GetProperties();
            StringBuilder res = new StringBuilder();
            foreach (PropertyInfo p in pr)
            {
                n++;
            }
            foreach (Raktar rr in Adattar.GetRaktarak(false))
            {
                n++;
            }
            string[] resa = new string[n + KedvezmenyKategoria.KATEGORIAK_SZAMA + Termek.getTermektulajdonsagokSzama()];
            int ind = 0;
            foreach (PropertyInfo p in pr)
            {
                if (PrintPropertyToExport(p.Name))
                {
                    object value = p.GetValue(this, null);
                    if (value == null)
                        resa[ind++] = string.Empty;
                    else
                        resa[ind++] = value.ToString();
                }
            }
            for (int i = 0; i < KedvezmenyKategoria.KATEGORIAK_SZAMA; i++)
            {
                resa[ind++] = kategoriasAr(i + 1).ToString();
            }
            for (int i = 0; i < Termek.getTermektulajdonsagokSzama(); i++)
            {
                // Line breaks are removed from custom attributes so each product stays on one line
                // of the export.
                resa[ind++] = egyeniTulajdonsagok[i] == null ? "" : egyeniTulajdonsagok[i].Replace("\n", "").Replace("\r", "");
            }
            foreach (Raktar rr in Adattar.GetRaktarak(false))
            {
                resa[ind++] = (GetKeszlet(rr)).ToString();
            }
            return resa;
        }
    
        public string GetTermekTulajdonsagokForExport()
        {
            return ArrayToCSV(getTermekTulajdonsagokForExportA());
        }
        /// <summary>
        /// Leaves out collections, lazily queried members, the current-warehouse stock and the
        /// watch flags.
        /// </summary>
        private static bool PrintPropertyToExport(string propertyName)
        {
            if (propertyName != "GyartottakEbbol" && propertyName != "Keszletek" && propertyName != "Csoportok" && propertyName != "Termekcsoport" && propertyName != "EgyeniTulajdonsagok" && propertyName != "WatchMin" && propertyName != "WatchMax" && propertyName != "GyartottakEbbol" && propertyName != "AktualisRaktar" && propertyName != "minMaxKeszletek")
                return true;
           
            return false;
        }

        /// <summary>
        /// Loads the advance-payment product by its fixed id, including hidden products. First()
        /// throws if no such product exists.
        /// </summary>
        internal static Termek Eloleg
        {
            get
            {
                TermekSzuro ts = new TermekSzuro { Azonosito = ELOLEG_AZONOSITO, Rejtett = true };

                return Adattar.GetTermekek(ts, true).First();
            }
        }

        /// <summary>
        /// Soft delete: only saved products (id above 0) are updated, so unsaved ones are left
        /// alone. The row is marked hidden and deleted. The in-memory object keeps its values.
        /// </summary>
        internal void Delete()
        {

            try
            {
                if (Azonosito > 0)
                {
                    Ertekek ertekek = new Ertekek();
                    ertekek.Add("azon", Azonosito);
                    ertekek.Add("rejtett", true);
                    ertekek.Add("torolt", true);

                    // The stored article number gets a random suffix between 1 and 99999, for
                    // example ABC becomes ABC_4711, so the deleted row no longer holds the
                    // original article number.
                    Random rnd = new Random();
                    int rndint = rnd.Next(1, 100000);
                    ertekek.Add("cikkszam", Cikkszam + "_" + rndint);
                    
                    DBCore.ExecuteUpdate("termekek", ertekek, Azonosito);
                }
            }
            catch (Exception ee)
            {
                // Any failure is rethrown through DBCore.DBEx with a message saying the product
                // could not be deactivated.
                throw DBCore.DBEx("A terméket nem sikerült deaktiválni" , ee);
            }
               
        }
    }
}
