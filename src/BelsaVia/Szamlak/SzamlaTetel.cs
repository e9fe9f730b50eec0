/*
 * Models one invoice line: a product, a price object that gives net, VAT and gross values with and
 * without the guarantee surcharge, the original list prices, a currency, serial numbers and
 * guarantee settings. The price object `_ar` is shared state that every value property reads, so
 * it must be set before any of them is used. Every price change goes into the inner
 * `SzamlaTetelAr`, and it goes in as net or gross depending on whether that price is net-fixed
 * (`NettoRogzitett`), converting through the VAT rate when needed. Static helpers compare lines
 * without their identifier, merge or append lines into lists, and turn prices into discount
 * percentages and back. The constructors that take a currency build the price through
 * `SzamlaTetelFactory` before the main constructor runs; the plain one then loads the product's
 * list price with `SetArFrom`.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak.SzamlaTetelAr;
using System;
using System.Collections.Generic;

namespace BelsaVia.Szamlak
{
    /// <summary>
    /// Summary description for Szamlatetel.
    /// </summary>
    public class SzamlaTetel : ICloneable, IEqualityComparer<SzamlaTetel>
    {
        /// <summary>
        /// Product fee captured once from the product at construction; `Termekdij` converts it into
        /// the current currency on each read.
        /// </summary>
        private readonly double _termekdij;
        /// <summary>
        /// Set only by the constructor that receives a price object (directly or through the
        /// chained constructors); the parameterless constructor leaves it null.
        /// </summary>
        private readonly ISzamlaTetelArGaranciaval _ar;
        /// <summary>
        /// Line identifier, -1 by default; `Equals` compares lines by this value alone.
        /// </summary>
        private int _azon;
        private string _garancia;
        private List<string> _gyariSzamok;
        /// <summary>
        /// Cached display text of the serial numbers; it is rebuilt lazily by `GyariSzamok` and
        /// reset whenever `GyariSzamokList` is replaced.
        /// </summary>
        private string _gyariSzamokGyorsitas;
        /// <summary>
        /// Number of extended guarantee years; above 0 it adds a sentence to
        /// `SzamlanMegjelenoEgyeniTulajdonsagok`.
        /// </summary>
        private int _kiterjesztettGarancialisEvekSzama;
        private bool _kedvezmenyTermekDijraIs;
        private bool _kiterjesztettSzazalekosGarancia = true;
        /// <summary>
        /// Both original list prices are kept unconverted; their getters pass them through
        /// `Penznem.PenztAtvalt(..., true)`, and `NettoEredetiAr`'s setter stores the result of
        /// `PenztAtvalt(..., false)`.
        /// </summary>
        private double _eredetiListaarNetto;
        private double _eredetiListaarBrutto;
        private Termek _tetel;
        private SzamlatetelMegjegyzes _szamlatetelMegjegyzes;

        /// <summary>
        /// Leaves the product, price object and currency unset.
        /// </summary>
        public SzamlaTetel()
        {
        }

        public SzamlaTetel(Termek termek, double mennyiseg) : this(termek, mennyiseg, Penznem.Forint)
        {
        }

        /// <summary>
        /// After the factory builds the price, `SetArFrom` writes the product's list price into it,
        /// as net or gross following the product's `NettoArARogzitett` flag.
        /// </summary>
        public SzamlaTetel(Termek termek, double mennyiseg, Penznem penznem)
            : this(termek, SzamlaTetelFactory.CreateSzamlaTetelAr(penznem, termek, mennyiseg, false, true), penznem)
        {
            SetArFrom(termek);
        }

        /// <summary>
        /// Ezt a konstruktort a KSHfőlap táblához való feltöltések miatt, és a számlázó programba visszaérkező számlák konvertálásánál való felhasználásra létezik. (KSHfolap_tetel táblába felvétel volt)
        /// </summary>
        /// <param name="termek"></param>
        /// <param name="mennyiseg"></param>
        /// <param name="penznem"></param>
        /// <param name="kedvezmenySzazalek"></param>
        /// <param name="termekdijrais"></param>
        public SzamlaTetel(Termek termek, double mennyiseg, Penznem penznem, double kedvezmenySzazalek, bool termekdijrais = false)
            : this(termek, SzamlaTetelFactory.CreateSzamlaTetelAr(penznem, termek, mennyiseg, false, true), penznem, termekdijrais)
        {
            // Runs after the main constructor has stored the original list prices, so the discount
            // is applied to those prices; this constructor does not call `SetArFrom` first.
            KedvezmenySzazalek = kedvezmenySzazalek;
        }

        /// <summary>
        /// Records the product's original net and gross list prices and its fee before anything
        /// else reads them.
        /// </summary>
        public SzamlaTetel(Termek termek, ISzamlaTetelArGaranciaval ar, Penznem penznem, bool termekDijraIs = false, int azon = -1, bool PenznemetAtvalt = false)
        {
            _azon = azon;
            _tetel = termek;
            _ar = ar;
            _eredetiListaarNetto = termek.NettoListaar;
            _eredetiListaarBrutto = termek.Listaar.Kerekitetlen;
            Penznem = penznem;
            VisszaruzottMennyiseg = 0;

            _termekdij = _tetel.Termekdij;
            _kedvezmenyTermekDijraIs = termekDijraIs;

            // Any exception from the product's `Garancia` getter is swallowed and `_garancia`
            // stays null; an empty value is not copied either.
            try
            {
                if (!string.IsNullOrEmpty(_tetel.Garancia))
                {
                    _garancia = _tetel.Garancia;
                }
            }
            catch (Exception) { }
            // For a variable-value service the product list price is not the reference, so the
            // original net price becomes the current net price (guarantee included) that the price
            // object holds.
            if (termek is Szolgaltatas && (termek as Szolgaltatas).ValtozoErteku)
            {
                NettoEredetiAr = NettoAr;
            }
        }
        public override string ToString()
        {
            return "Azon: " + _azon + "; termek: " + Tetel + "; mennyiseg: " + Mennyiseg;
        }

        #region ICloneable Members

        /// <summary>
        /// Clone also changes the source: for a variable-value service it first refreshes the
        /// source's original net price from its current gross value by removing VAT.
        /// </summary>
        public object Clone()
        {
            if (Tetel is Szolgaltatas && (Tetel as Szolgaltatas).ValtozoErteku)
            {
                NettoEredetiAr = Tetel.AfaBesorolas.BruttobolNettotSzamol(BruttoErtek);
            }
            // The `Termek` reference is passed, not copied, so assigning `Afa` below also replaces
            // `AfaBesorolas` on the product that the source line uses.
            var sztc = new SzamlaTetel(_tetel, (ISzamlaTetelArGaranciaval)Ar.Clone(), Penznem, _kedvezmenyTermekDijraIs)
            {
                Azonosito = _azon,
                Afa = (Afakulcs)Afa.Clone(),
                GarancialisEvekSzama = _kiterjesztettGarancialisEvekSzama,
                SzazalekosGarancia = _kiterjesztettSzazalekosGarancia,
                VisszaruzottMennyiseg = VisszaruzottMennyiseg
            };
            // Serial numbers get their own list so the two lines can change them separately; the
            // cached text is rebuilt lazily on the clone.
            if (_gyariSzamok != null) sztc._gyariSzamok = new List<string>(_gyariSzamok);
            sztc.Garancia = Garancia;
            sztc.GarancialisEvekSzama = GarancialisEvekSzama;
            sztc.GarancialisFelar = GarancialisFelar;
            // Reading this property on the source may first load the comment through `Adattar`.
            sztc.SzamlatetelMegjegyzes = SzamlatetelMegjegyzes;
            sztc.TetelMegjegyzes = TetelMegjegyzes;
            sztc.Sorszam = Sorszam;
            return sztc;
        }
        #endregion

        #region IEqualityComparer<SzamlaTetel> Members

        /// <summary>
        /// Only the identifiers are compared, so two lines that both keep the default -1 count as
        /// equal; if either argument is null, the exception is swallowed and the result is false.
        /// </summary>
        public bool Equals(SzamlaTetel x, SzamlaTetel y)
        {
            try
            {
                if (x._azon == y._azon) return true;
            }
            catch (Exception)
            {
            }
            return false;
        }


        public int GetHashCode(SzamlaTetel obj)
        {
            return _azon;
        }

        #endregion
        /// <summary>
        /// Returns a new `List` of clones in the input's enumeration order; the input collection is
        /// not modified.
        /// </summary>
        public static ICollection<SzamlaTetel> CloneSzamlaTetelList(ICollection<SzamlaTetel> sztlist)
        {
            var lista = new List<SzamlaTetel>();
            foreach (SzamlaTetel sztetel in sztlist)
            {
                lista.Add((SzamlaTetel)sztetel.Clone());
            }
            return lista;
        }

        /// <summary>
        /// Discount percent = 100 × (1 − new/list); for example list 1000 and new 800 give 20. A
        /// zero list price, or a negative list price with a negative new price, gives 0, so the
        /// division never runs with a zero divisor.
        /// </summary>
        internal static double ArbolKedvezmeny(double listaar, double ujAr)
        {
            if ((listaar < 0 && ujAr >= 0) || (listaar > 0))
            {
                double ertekarany = 100 * (1 - (ujAr / listaar));
                return ertekarany;
            }
            return 0;
        }

        /// <summary>
        /// Loads the comment from `Adattar` on first read and caches it through the setter; a null
        /// result means the next read looks it up again.
        /// </summary>
        internal SzamlatetelMegjegyzes SzamlatetelMegjegyzes
        {
            get { return _szamlatetelMegjegyzes ?? (SzamlatetelMegjegyzes = Adattar.GetSzamlatetelMegjegyzes(this)); }
            set { _szamlatetelMegjegyzes = value; }
        }

        internal string SzamlanMegjelenoEgyeniTulajdonsagok()
        {

            string szt = _tetel.SzamlanMegjelenoEgyeniTulajdonsagok();
            // The guarantee sentence is prepended with no separator before the product's own text.
            szt = (_kiterjesztettGarancialisEvekSzama > 0 ? "A tétel " + _kiterjesztettGarancialisEvekSzama + " éves kiterjesztett garanciát tartalmaz" : string.Empty) + szt;
            return szt;
        }

        public static bool SzamlatetelekAzonosokaAzonositoNelkul(SzamlaTetel sztTemp, SzamlaTetel sztSzamlan)
        {
            // Defaults to comparing quantities and not negating values.
            return SzamlatetelekAzonosokaAzonositoNelkul(sztTemp, sztSzamlan, true);
        }
        public static bool SzamlatetelekAzonosokaAzonositoNelkul(SzamlaTetel sztTemp, SzamlaTetel sztSzamlan, bool mennyiseggel)
        {
            return SzamlatetelekAzonosokaAzonositoNelkul(sztTemp, sztSzamlan, mennyiseggel, false);
        }
        /// <summary>
        /// Lines match when they have the same product `Azonosito`, equal gross and VAT unit values
        /// (each rounded to its own currency's decimals), and the same currency name. With
        /// `minuszErtekekkel`, the first line's values are negated, so a gross value of -1270
        /// matches 1270.
        /// </summary>
        public static bool SzamlatetelekAzonosokaAzonositoNelkul(SzamlaTetel sztTemp, SzamlaTetel sztSzamlan, bool mennyiseggel, bool minuszErtekekkel)
        {
            if (sztTemp.Tetel.Azonosito == sztSzamlan.Tetel.Azonosito)
                if (minuszErtekekkel ? Math.Round(-sztTemp.BruttoErtek, sztTemp.Penznem.Tizedesjegy) == Math.Round(sztSzamlan.BruttoErtek, sztSzamlan.Penznem.Tizedesjegy) :
                                        Math.Round(sztTemp.BruttoErtek, sztTemp.Penznem.Tizedesjegy) == Math.Round(sztSzamlan.BruttoErtek, sztSzamlan.Penznem.Tizedesjegy))
                    if (minuszErtekekkel ? Math.Round(-sztTemp.AfaErtek, sztTemp.Penznem.Tizedesjegy) == Math.Round(sztSzamlan.AfaErtek, sztSzamlan.Penznem.Tizedesjegy) :
                                            Math.Round(sztTemp.AfaErtek, sztTemp.Penznem.Tizedesjegy) == Math.Round(sztSzamlan.AfaErtek, sztSzamlan.Penznem.Tizedesjegy))
                        if (sztTemp.Penznem.Nev == sztSzamlan.Penznem.Nev)
                        {
                            if (!mennyiseggel)
                            {
                                return true;
                            }
                            // With quantities compared, the first line may not have more than the
                            // second; 2 against 3 matches, 3 against 2 does not.
                            return sztTemp.Mennyiseg <= sztSzamlan.Mennyiseg;
                        }
            return false;
        }
        /// <summary>
        /// Igaz, ha sztetelek vagy egy vagy annál több példányban is tartalmazzák szt-t.
        /// </summary>
        /// <param name="sztetelek"></param>
        /// <param name="szt"></param>
        /// <returns></returns>
        public static bool SzamlatetlekTartalmazzak(List<SzamlaTetel> sztetelek, SzamlaTetel szt)
        {
            foreach (SzamlaTetel sztetel in sztetelek)
            {
                // Quantities are ignored here, and the list element is passed as the first
                // argument.
                if (SzamlatetelekAzonosokaAzonositoNelkul(sztetel, szt, false))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// összeadja azokat a számlatételeket, amelyek azonossága egyértelmű, egyébként meg csak hozzáfűzi.
        /// </summary>
        /// <param name="to"></param>
        /// <param name="what"></param>
        public static void AddSztListToList(ICollection<SzamlaTetel> to, ICollection<SzamlaTetel> what)
        {
            foreach (SzamlaTetel szt in what)
            {
                // Passes false, so every item is appended with the next `Sorszam` and no
                // quantities are merged.
                AddSztToList(to, szt, false);
            }
        }
        /// <summary>
        /// Viszi a tételt a listában. Ha a lista tartalmaz olyat, aminek a paraméterével megegyezőek, csak a mennyiséget módosítja rajta.
        /// </summary>
        /// <param name="lista"></param>
        /// <param name="tetel"></param>
        /// <param name="azonosakatOsszevon"></param>
        public static void AddSztToList(ICollection<SzamlaTetel> lista, SzamlaTetel tetel, bool azonosakatOsszevon = true)
        {
            // When merging is off, the merge search is skipped because of short-circuit
            // evaluation. A merged item is not added, and its `Sorszam` stays unchanged.
            if (!azonosakatOsszevon || !IsinLstSzamlatetelekAndIfYesAddQuantity(lista, tetel))
            {
                // The position is the list count plus one, taken before the add, so an empty list
                // gives the first item 1.
                tetel.Sorszam = lista.Count + 1;
                lista.Add(tetel);
            }
        }
        private static bool IsinLstSzamlatetelekAndIfYesAddQuantity(IEnumerable<SzamlaTetel> lista, SzamlaTetel tetel)
        {
            foreach (SzamlaTetel sztetel in lista)
            {
                // Article number, net price, gross value, VAT rate and name must all be exactly
                // equal (doubles compared with ==). Only the first match receives the added
                // quantity.
                if ((sztetel.Tetel.Cikkszam == tetel.Tetel.Cikkszam &&
                    sztetel.NettoAr == tetel.NettoAr &&
                    sztetel.BruttoErtek == tetel.BruttoErtek &&
                    sztetel.AfaSzazalek == tetel.AfaSzazalek &&
                    (sztetel.Tetel.Megnevezes == tetel.Tetel.Megnevezes)))
                {
                    sztetel.Mennyiseg += tetel.Mennyiseg;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Assigned by `AddSztToList` and copied by `Clone`.
        /// </summary>
        internal int Sorszam { get; set; }
        public int Azonosito { get { return _azon; } set { _azon = value; } }
        public Termek Tetel { get { return _tetel; } set { _tetel = value; } }

        public bool NettoArRogzitett
        {
            get { return Ar.SzamlaTetelAr.NettoRogzitett; }
        }

        /// <summary>
        /// Százalékos érték. Ha nettó ár van a fő érték, akkor garancia nélkülien az eltérés, ha bruttó, akkor az eltérés a garanciával kiegészített értéktől.
        /// </summary>
        public double KedvezmenySzazalek
        {
            // For a negative base price, such as a return line, the current net price is negated
            // before comparing. With an original price of 1000 and a current price of -800, the
            // discount is 20. The result is rounded to 2 decimals.
            get
            {
                if (Ar.SzamlaTetelAr.KerekitetlenAlapar < 0)
                {
                    return Math.Round(ArbolKedvezmeny(NettoEredetiAr, -NettoArGaranciaNelkul), 2);
                }
                return Math.Round(ArbolKedvezmeny(NettoEredetiAr, NettoArGaranciaNelkul), 2);
            }
            set
            {
                // A net-fixed price is discounted from the original net price, with the fee
                // converted to net; otherwise the gross original price and the gross fee are used.
                if (Ar.SzamlaTetelAr.NettoRogzitett)
                {
                    double termekdij = NettositTermekdijat(Termekdij);
                    SetNettoAr(KedvezmenybolAratSzamol(NettoEredetiAr, value, KedvezmenyTermekDijraIs, termekdij));
                }
                else
                {
                    SetBruttoAr(KedvezmenybolAratSzamol(BruttoEredetiAr, value, KedvezmenyTermekDijraIs, Termekdij));
                }
            }
        }
        /// <summary>
        /// Igaz, hogy a kedvezmény alapja a termekdíjat is tartalmazze.
        /// </summary>
        public static double KedvezmenybolAratSzamol(double ar, double kedvezmeny, bool termekdijraIs, double termekdij)
        {
            // Kedvezmény = (listaár / 100) * (100 - kedvezmény %)
            if (!termekdijraIs)
            {
                // The fee is kept out of the discount: price 1270, fee 100, discount 10 gives
                // (1170 / 100) × 90 + 100 = 1153. The branch below, which discounts the fee too,
                // gives 1270 × 90 / 100 = 1143.
                return ((ar - termekdij) / 100) * (100 - kedvezmeny) + termekdij;
            }
            return (ar * (100 - kedvezmeny) / 100);
        }
        /// <summary>
        /// Ha igen, akkor a kedvezmény formulájában nem vesszük figyelembe a termékdíjat. Bar aktualizálódik, ha ezt változtatjuk.
        /// </summary>
        public bool KedvezmenyTermekDijraIs
        {
            get { return _kedvezmenyTermekDijraIs; }
            set
            {
                _kedvezmenyTermekDijraIs = value;
                // The net or gross path is chosen from the product's flag here, not from the price
                // object's `NettoRogzitett`.
                if (Tetel.NettoArARogzitett)
                {
                    double termekdij = NettositTermekdijat(Termekdij);
                    SetNettoAr(CalculateKedvezmenyesAr(Ar.SzamlaTetelAr.KerekitetlenAlapar, termekdij, _kedvezmenyTermekDijraIs));
                }
                else
                {
                    SetBruttoAr(CalculateKedvezmenyesAr(Ar.SzamlaTetelAr.KerekitetlenAlapar, Termekdij, _kedvezmenyTermekDijraIs));
                }
            }
        }
        private static double CalculateKedvezmenyesAr(double alapAr, double termekdij, bool kedvezmenyTermekdijraIs)
        {
            // A zero base price returns 0 before the formulas below divide by it.
            if (alapAr == 0)
            {
                return 0;
            }
            double kedv = CalculateKedvezmeny(alapAr, termekdij, kedvezmenyTermekdijraIs);
            if (!kedvezmenyTermekdijraIs)
            {
                return ((alapAr - termekdij) / 100) * (100 - kedv) + termekdij;
            }
            return (alapAr / 100) * (100 - kedv);
        }
        private static double CalculateKedvezmeny(double alapAr, double termekdij, bool kedvezmenyTermekdijraIs)
        {
            if (!kedvezmenyTermekdijraIs)
            {
                return 100 - (((alapAr - termekdij) / ((alapAr - termekdij) / 100)));
            }
            return 100 - (alapAr / (alapAr / 100));
        }
        /// <summary>
        /// Reading converts the stored value into the current currency, and writing stores the
        /// reverse conversion, so `Penznem` must be set before either.
        /// </summary>
        public double NettoEredetiAr
        {
            get { return Penznem.PenztAtvalt(_eredetiListaarNetto, Penznem, true); }
            set { _eredetiListaarNetto = Penznem.PenztAtvalt(value, Penznem, false); }
        }

        /// <summary>
        /// Members named "GaranciaNelkul" read the inner `SzamlaTetelAr`; the unsuffixed ones read
        /// the outer price object's "Garanciaval" values.
        /// </summary>
        public double NettoArGaranciaNelkul
        {
            get { return Ar.SzamlaTetelAr.NettoEgysegar; }
        }

        public double NettoAr
        {
            get { return Ar.NettoEgysegarGaranciaval; }
        }

        public double NettoErtekOsszesen
        {
            get { return Ar.NettoOsszesenGaranciaval; }
        }

        public double NettoErtekOsszesenGaranciaNelkul
        {
            get { return Ar.SzamlaTetelAr.NettoOsszesen; }
        }

        public double AfaErtek
        {
            get { return Ar.AfaEgysegarGaranciaval; }
        }

        public double AfaErtekGaranciaNelkul
        {
            get { return Ar.SzamlaTetelAr.AfaEgysegar; }
        }

        public double AfaErtekOsszesen
        {
            get { return Ar.AfaOsszesenGaranciaval; }
        }

        public double AfaErtekOsszesenGaranciaNelkul
        {
            get { return Ar.SzamlaTetelAr.AfaOsszesen; }
        }

        public double BruttoErtek
        {
            get { return Ar.BruttoEgysegarGaranciaval; }
        }

        public double BruttoErtekGaranciaNelkul
        {
            get { return Ar.SzamlaTetelAr.BruttoEgysegar; }
        }

        public double BruttoErtekOsszesen
        {
            get { return Ar.BruttoOsszesenGaranciaval; }
        }

        public double BruttoErtekOsszesenGaranciaNelkul
        {
            get { return Ar.SzamlaTetelAr.BruttoOsszesen; }
        }

        /// <summary>
        /// Converted into the current currency on each read; it is gross, and `NettositTermekdijat`
        /// turns it into net.
        /// </summary>
        public double Termekdij
        {
            get { return Penznem.PenztAtvalt(_termekdij, Penznem, true); }
        }

        public double AfaSzazalek
        {
            get { return _tetel.AfaBesorolas.Mertek; }
        }

        /// <summary>
        /// Setting writes the rate to both the product and the price object so that both use it.
        /// </summary>
        public Afakulcs Afa
        {
            get { return _tetel.AfaBesorolas; }
            set
            {
                _tetel.AfaBesorolas = value;
                Ar.SzamlaTetelAr.SetAfa(value);
            }
        }

        public double BruttoEredetiAr
        {
            get { return Penznem.PenztAtvalt(_eredetiListaarBrutto, Penznem, true); }
        }

        /// <summary>
        /// Held by the price object; this line keeps no copy of its own.
        /// </summary>
        public double Mennyiseg
        {
            get { return Ar.SzamlaTetelAr.Mennyiseg; }
            set { Ar.SzamlaTetelAr.SetMennyiseg(value); }
        }

        public List<string> GyariSzamokList
        {
            get { return _gyariSzamok; }
            set { _gyariSzamok = value; _gyariSzamokGyorsitas = null; }
        }

        public string GyariSzamok
        {
            // The joined text is built only from a non-empty list; when the list is null or empty
            // this returns null.
            get
            {
                if (_gyariSzamokGyorsitas == null && _gyariSzamok != null && _gyariSzamok.Count > 0)
                {
                    _gyariSzamokGyorsitas = Adattar.list2string(_gyariSzamok);
                }
                return _gyariSzamokGyorsitas;
            }
            set
            {
                // A null value is ignored and the current serial numbers stay.
                if (value == null)
                {
                    return;
                }
                // The cached text is made from the raw value and can keep empty entries.
                // "A__SEPARATOR____SEPARATOR__B" caches "A, , B", while the list holds only A and
                // B.
                _gyariSzamokGyorsitas = value.Replace("__SEPARATOR__", ", ");
                _gyariSzamok = new List<string>();
                foreach (string gyariSzam in value.Split(new[] { "__SEPARATOR__" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    _gyariSzamok.Add(gyariSzam);
                }
            }
        }

        public Penznem Penznem { get; set; }

        public double VisszaruzottMennyiseg { get; set; }

        public string Garancia
        {
            get { return _garancia; }
            set { _garancia = value; }
        }

        public string GaranciaOsszesen
        {
            get
            {
                return _garancia;
            }
        }

        public string TetelMegjegyzes { get; set; }

        /// <summary>
        /// Plusz garancia százalékos   volta.
        /// </summary>
        public bool SzazalekosGarancia
        {
            get { return _kiterjesztettSzazalekosGarancia; }
            set { _kiterjesztettSzazalekosGarancia = value; }
        }
        /// <summary>
        /// 0 esetén nincs kiterjesztett garancia, vagy 3 vagy 5 évnél.
        /// </summary>
        public int GarancialisEvekSzama
        {
            get { return _kiterjesztettGarancialisEvekSzama; }
            set { _kiterjesztettGarancialisEvekSzama = value; }
        }
        /// <summary>
        /// A konstruktorban nem adunk neki megfelelő erteket, hiszen nem mindegy milyen felárszabályok mellet jön létre a garancia.
        /// </summary>
        public double GarancialisFelar
        {
            // Stored in the outer price object, which adds it to the "Garanciaval" values.
            get { return Ar.GarancialisEgysegFelar; }
            set
            {
                Ar.SetGarancialisEgysegFelar(value);
            }
        }
        public bool KiterjesztettGarancialiatFeltoltottekE { get; set; }
        public ISzamlaTetelArGaranciaval Ar { get { return _ar; } }

        /// <summary>
        /// Removes VAT from a gross fee: p × 100 / (100 + rate), so 127 at 27% gives 100.
        /// </summary>
        private double NettositTermekdijat(double p)
        {
            p *= 100; p /= (100 + _tetel.AfaBesorolas.Mertek); return p;
        }

        /// <summary>
        /// With `szazalekos`, the surcharge is the base times the percentage that the settings give
        /// for `evekSzama`, divided by 100; a base of 10000 and a percentage of 5 give 500.
        /// Otherwise the settings' band lookup gives the amount.
        /// </summary>
        internal static double CalculateGarancialisFelar(double felarAlapja, int evekSzama, bool szazalekos)
        {
            Garancia gbeall = Adattar.GaranciaBeallitasok;
            return szazalekos ? felarAlapja * gbeall.GetSzazalekosGaranciasAr(evekSzama) / 100 : gbeall.GetArsavosGarancia(felarAlapja, evekSzama);
        }

        /// <summary>
        /// The currency and its decimal places are set first; then the unrounded base price is
        /// converted with the new currency and written back in whichever of net or gross the price
        /// is fixed.
        /// </summary>
        internal void SetPenznem(Penznem penznem)
        {
            Penznem = penznem;
            Ar.SzamlaTetelAr.SetTizedesJegyek(penznem.Tizedesjegy);
            if (Ar.SzamlaTetelAr.NettoRogzitett)
            {
                Ar.SzamlaTetelAr.SetNettoEgysegarGaranciaNelkul(Penznem.PenztAtvalt(Ar.SzamlaTetelAr.KerekitetlenAlapar, penznem, true));
            }
            else
            {
                Ar.SzamlaTetelAr.SetBruttoEgysegarGaranciaNelkul(Penznem.PenztAtvalt(Ar.SzamlaTetelAr.KerekitetlenAlapar, penznem, true));
            }
        }

        /// <summary>
        /// Writes the other line's unit price without guarantee with its sign flipped, in this
        /// line's net or gross form.
        /// </summary>
        internal void SetNegativeArFrom(SzamlaTetel szt)
        {
            if (Ar.SzamlaTetelAr.NettoRogzitett)
            {
                Ar.SzamlaTetelAr.SetNettoEgysegarGaranciaNelkul(-szt.NettoArGaranciaNelkul);
            }
            else
            {
                Ar.SzamlaTetelAr.SetBruttoEgysegarGaranciaNelkul(-szt.BruttoErtekGaranciaNelkul);
            }
        }

        /// <summary>
        /// Branches on the product's flag rather than on the price object's, and uses the product's
        /// unconverted list prices.
        /// </summary>
        internal void SetArFrom(Termek termek)
        {
            if (termek.NettoArARogzitett)
            {
                Ar.SzamlaTetelAr.SetNettoEgysegarGaranciaNelkul(termek.NettoListaar);
            }
            else
            {
                Ar.SzamlaTetelAr.SetBruttoEgysegarGaranciaNelkul(termek.Listaar.Kerekitetlen);
            }
        }

        /// <summary>
        /// For a net-fixed price, the gross amount has VAT removed at this line's rate before it is
        /// stored.
        /// </summary>
        internal void SetBruttoAr(double ar)
        {
            if (Ar.SzamlaTetelAr.NettoRogzitett)
            {
                Ar.SzamlaTetelAr.SetNettoEgysegarGaranciaNelkul(Afa.BruttobolNettotSzamol(ar));
            }
            else
            {
                Ar.SzamlaTetelAr.SetBruttoEgysegarGaranciaNelkul(ar);
            }
        }

        /// <summary>
        /// For a gross-fixed price, VAT is added at this line's rate before the amount is stored.
        /// </summary>
        internal void SetNettoAr(double ar)
        {
            if (Ar.SzamlaTetelAr.NettoRogzitett)
            {
                Ar.SzamlaTetelAr.SetNettoEgysegarGaranciaNelkul(ar);
            }
            else
            {
                Ar.SzamlaTetelAr.SetBruttoEgysegarGaranciaNelkul(Afa.NettobolBruttotSzamol(ar));
            }
        }

        /// <summary>
        /// Copies the other line's unit price without guarantee, sign kept, in this line's net or
        /// gross form; it is the counterpart of `SetNegativeArFrom`.
        /// </summary>
        internal void SetArFrom(SzamlaTetel szt)
        {
            if (Ar.SzamlaTetelAr.NettoRogzitett)
            {
                Ar.SzamlaTetelAr.SetNettoEgysegarGaranciaNelkul(szt.NettoArGaranciaNelkul);
            }
            else
            {
                Ar.SzamlaTetelAr.SetBruttoEgysegarGaranciaNelkul(szt.BruttoErtekGaranciaNelkul);
            }
        }
    }
}
