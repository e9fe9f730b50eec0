/*
 * Models an issued invoice and turns it into three outputs: printed pages, an XML document built
 * from szamla_tipus classes, and a NAV Online Invoice InvoiceData object. Most of the data in both
 * exports comes from the cached print image (NyomtatottSzamla), which is loaded from the store on
 * first access or rebuilt when no saved image exists, so either export may touch storage.
 * Payments, the collective invoices this one closed, and the language are also fetched lazily and
 * cached in fields. Late-payment interest and the amount still missing are worked out from the
 * cached payments, the total and the payment deadline.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;

using BelsaVia.AdohatosagiEllenorzesiAdatszolgaltatas;

using BelsaVia.Alaposztalyok;
using BelsaVia.Nyomtatas;

using Belsavia.NAVInvoiceExport30;

using BelsaVia.Segedosztalyok;

namespace BelsaVia.Szamlak
{
    public class Szamla : AbsztraktSzamla, ICloneable
    {
        /// <summary>
        /// Seven Szamlatipus values, listed explicitly. All four types that SerializeXML gives a
        /// modifying-invoice reference are in it, and so are the plain, positive storno and advance
        /// invoice types.
        /// </summary>
        public static List<Szamlatipus> adougyiBizonylatTipusok = new List<Szamlatipus>()
        {
            Szamlatipus.szamla,
            Szamlatipus.sztornoszamla,
            Szamlatipus.helyesbitoszamla,
            Szamlatipus.helyesbitosztorno,
            Szamlatipus.pozitivsztornoszamla,
            Szamlatipus.visszaru,
            Szamlatipus.elolegszamla

        };

        /// <summary>
        /// Guard for GyszamlaLezaras, so the query for collective invoices closed by this one runs
        /// at most once through that property.
        /// </summary>
        private bool _ellenorizteeAGyujtoszamlaLezarasokat;

        private DateTime _fizetesiHatarido;

        private FizetesiMod _fizetesiMod;

        private bool _gyszamlaLezaras;

        /// <summary>
        /// Null until SetGyujtoSzamlakAmiketLezart fills it. That method always assigns a new list,
        /// even an empty one.
        /// </summary>
        private List<Gyujtoszamla> _gyujtoszamlakAmiketLezart;

        /// <summary>
        /// A null value here makes the Nyelv getter read the language from the print image instead.
        /// </summary>
        private SzamlaNyelv _nyelv;

        /// <summary>
        /// Lazy cache for the print image. The setter lets it be assigned only while it is still
        /// null.
        /// </summary>
        private NyomtatottSzamla _nyomtatottSzamla;

        private int _peldanyszam;

        private DateTime _teljesitesDatuma;

        /// <summary>
        /// Null until Torlesztesek is first read. It then holds the payment amounts keyed by date.
        /// </summary>
        private Dictionary<DateTime, double> _torlesztesek;

        /// <summary>
        /// Same as the overload below, with reverse-charge VAT (forditottafa) set to false.
        /// </summary>
        public Szamla(Felhasznalo user, Partner partner, List<SzamlaTetel> tetelek, double kedvezmeny, DateTime keltI, DateTime teljHatI,
                      DateTime fizHatI, FizetesiMod fizModI, Penznem penz, string extraMegjegyzés, SzamlaNyelv nyelv, UzletAdatok uzletadatok, Raktar raktar)
            : this(user, partner, tetelek, kedvezmeny, keltI, teljHatI, fizHatI, fizModI, penz, extraMegjegyzés, nyelv, false, uzletadatok, raktar)
        {
        }

        public Szamla(Felhasznalo user, Partner partner, List<SzamlaTetel> tetelek, double kedvezmeny, DateTime keltI, DateTime teljHatI,
                      DateTime fizHatI, FizetesiMod fizModI, Penznem penz, string extraMegjegyzés, SzamlaNyelv nyelv, bool forditottafa, UzletAdatok uzletadatok, Raktar raktar)
            : base(tetelek, keltI, user, partner, kedvezmeny, extraMegjegyzés, uzletadatok, raktar)
        {
            this.Raktar = raktar;
            _torlesztesek = null;
            Forditottafa = forditottafa;
            TeljesitesDatuma = teljHatI;
            FizetesiHatarido = fizHatI;
            FizetesiMod = fizModI;
            Penznem = penz;
            _nyomtatottSzamla = null;
            _nyelv = nyelv;
            // The default copy count is the configured total for the plain invoice type, whatever
            // the runtime type of the object.
            _peldanyszam = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.szamla].Osszpeldanyszam;
            this.NyomtatasTipus = NyomtatasTipus.A4es;
        }

        public Szamla(Felhasznalo user, Partner partner, List<SzamlaTetel> tetelek, double kedvezmeny, DateTime keltI, DateTime teljHatI,
                     DateTime fizHatI, FizetesiMod fizModI, Penznem penz, string extraMegjegyzés, SzamlaNyelv nyelv, bool forditottafa
                     , string maspenznem, UzletAdatok uzletadatok, Raktar raktar)
            : base(tetelek, keltI, user, partner, kedvezmeny, extraMegjegyzés, uzletadatok, raktar)
        {
            this.Raktar = raktar;
            _torlesztesek = null;
            Forditottafa = forditottafa;
            TeljesitesDatuma = teljHatI;
            FizetesiHatarido = fizHatI;
            FizetesiMod = fizModI;
            Penznem = penz;
            _nyomtatottSzamla = null;
            _nyelv = nyelv;
            // maspenznem is the only extra field this overload sets compared with the one above.
            this.maspenznem = maspenznem;
            _peldanyszam = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.szamla].Osszpeldanyszam;
            this.NyomtatasTipus = NyomtatasTipus.A4es;
        }

        /// <summary>
        /// Leaves all invoice-specific fields at their defaults, so the lazy getters below are the
        /// only source of print image, payments and language.
        /// </summary>
        public Szamla() : base(null)
        {
        }

        internal NyomtatottSzamla NyomtatottSzamla
        {
            get
            {
                // Tries the stored image first. If the store throws
                // SzamlaKepNemTalalhatoException, the image is generated from this invoice
                // instead, and the getter returns whatever the field holds afterwards.
                if (_nyomtatottSzamla == null)
                {
                    try
                    {
                        _nyomtatottSzamla = Adattar.GetNyomtatottSzamla(this);
                    }
                    catch (SzamlaKepNemTalalhatoException)
                    {
                        SzamlaNyomtatasa.NyomtatottSzamlatElkeszit(this);
                    }
                }
                return _nyomtatottSzamla;
            }
            set
            {
                // Write-once rule: assigning a second image throws ArtException, so a cached or
                // loaded image cannot be replaced through this property.
                if (_nyomtatottSzamla != null)
                {
                    throw new ArtException("Már be van állítva a nyomtatási kép!");
                }
                _nyomtatottSzamla = value;
            }
        }

        public override Szamlatipus Tipus => Szamlatipus.szamla;

        /// <summary>
        /// Chooses the printer by NyomtatasTipus: receipt printing, simplified receipt invoice, or
        /// the full-page invoice layout. For the full-page layout it passes false for the
        /// "original" flag.
        /// </summary>
        public override void Nyomtat(PrintDocument pd, int peldany, bool arakkal)
        {
            if (this.NyomtatasTipus == NyomtatasTipus.BlokkNyomtatas)
            {
                BlokkNyomtatoStatic.Nyomtat(this, pd, peldany, true);
            }
            else if (this.NyomtatasTipus == NyomtatasTipus.Egyszerusitett)
            {
                BlokkEgyszerusitettSzamla.Nyomtat(this, pd, peldany, true);
            }
            else
            {
                SzamlaNyomtatasa.Nyomtat(this, pd, peldany, Szamlatipus.szamla, false);
            }
        }

        /// <summary>
        /// Same dispatch as the overload above, except that legyenEredeti goes to the full-page
        /// layout. The two receipt paths ignore it.
        /// </summary>
        public override void Nyomtat(PrintDocument pd, int peldany, bool arakkal, bool legyenEredeti)
        {
            if (this.NyomtatasTipus == NyomtatasTipus.BlokkNyomtatas)
            {
                BlokkNyomtatoStatic.Nyomtat(this, pd, peldany, true);
            }
            else if (this.NyomtatasTipus == NyomtatasTipus.Egyszerusitett)
            {
                BlokkEgyszerusitettSzamla.Nyomtat(this, pd, peldany, true);
            }
            else
            {
                SzamlaNyomtatasa.Nyomtat(this, pd, peldany, Szamlatipus.szamla,legyenEredeti);
            }
        }

        public override string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }

        //serialize osztalyhoz az 1706-os xsd alapjan
        public szamla_tipus SerializeXML()
        {

            // Builds the XML object section by section: header, issuer, buyer, optional data,
            // modifying-invoice reference, line items, per-VAT-rate summary, and grand totals.
            szamla_tipus xSzamla = new szamla_tipus();

            xSzamla.fejlec = new fejlec_tipus();
            xSzamla.fejlec.szlasorszam = this.SorszamTeljes;
            xSzamla.fejlec.szladatum = this.Kelt;
            xSzamla.fejlec.teljdatum = this.TeljesitesDatuma;
            // Folds the internal invoice types into the schema's four kinds. Positive storno and
            // advance invoices count as normal invoices. Returned goods and corrective storno
            // count as corrective invoices. Any other type becomes "other".
            switch (this.Tipus)
            {
                case Szamlatipus.szamla:
                case Szamlatipus.pozitivsztornoszamla:
                case Szamlatipus.elolegszamla:
                    xSzamla.fejlec.szlatipus = szlatipus_tipus.szamla;
                    break;
                case Szamlatipus.sztornoszamla:
                    xSzamla.fejlec.szlatipus = szlatipus_tipus.stornoszamla;
                    break;
                case Szamlatipus.helyesbitoszamla:
                case Szamlatipus.helyesbitosztorno:
                case Szamlatipus.visszaru:
                    xSzamla.fejlec.szlatipus = szlatipus_tipus.helyesbitoszamla;
                    break;
                default:
                    xSzamla.fejlec.szlatipus = szlatipus_tipus.egyebszamla;
                    break;

            }

            // A normal invoice printed in the simplified layout is reported as a simplified
            // invoice. The other kinds keep the type chosen above.
            if (xSzamla.fejlec.szlatipus == szlatipus_tipus.szamla && this.NyomtatasTipus==NyomtatasTipus.Egyszerusitett)
            {
                xSzamla.fejlec.szlatipus = szlatipus_tipus.egyszerusitett_szamla;
            }

            xSzamla.szamlakibocsato = new szamlakibocsato_tipus();
            // Issuer and buyer data come from the print image, not from live partner or shop
            // records, so the export matches what was printed.
            xSzamla.szamlakibocsato.nev = this.NyomtatottSzamla.SzamlaKiallito.Nev;
            xSzamla.szamlakibocsato.adoszam = this.NyomtatottSzamla.SzamlaKiallito.Adoszam;
            xSzamla.szamlakibocsato.kozadoszam = this.NyomtatottSzamla.SzamlaKiallito.AdoszamEU;
            cim_tipus xSzamlaKibocCim = new cim_tipus();
            xSzamlaKibocCim.iranyitoszam = NyomtatottSzamla.SzamlaKiallito.Irszam;
            xSzamlaKibocCim.telepules = NyomtatottSzamla.SzamlaKiallito.Varos;
            xSzamlaKibocCim.kozterulet_neve = NyomtatottSzamla.SzamlaKiallito.Kozteruletneve;
            // Optional address parts are set only when they are not empty strings. Otherwise they
            // stay null, and XmlSerializer leaves null elements out.
            if (NyomtatottSzamla.SzamlaKiallito.Kozteruletjellege != "")
                xSzamlaKibocCim.kozterulet_jellege = NyomtatottSzamla.SzamlaKiallito.Kozteruletjellege;
            if (NyomtatottSzamla.SzamlaKiallito.Hazszam != "")
                xSzamlaKibocCim.hazszam = NyomtatottSzamla.SzamlaKiallito.Hazszam;
            if(NyomtatottSzamla.SzamlaKiallito.Epulet != "")
                xSzamlaKibocCim.lepcsohaz = NyomtatottSzamla.SzamlaKiallito.Epulet;
            if (NyomtatottSzamla.SzamlaKiallito.Emelet != "")
                xSzamlaKibocCim.szint = NyomtatottSzamla.SzamlaKiallito.Emelet;
            if (NyomtatottSzamla.SzamlaKiallito.Ajto != "")
                xSzamlaKibocCim.ajto = NyomtatottSzamla.SzamlaKiallito.Ajto;
            xSzamla.szamlakibocsato.cim = xSzamlaKibocCim;

            xSzamla.vevo = new vevo_tipus();
            xSzamla.vevo.nev = NyomtatottSzamla.Vevo.Nev;
            xSzamla.vevo.adoszam = NyomtatottSzamla.Vevo.Adoszam;
            cim_tipus xSzamlaVevoCim = new cim_tipus();
            xSzamlaVevoCim.iranyitoszam = NyomtatottSzamla.Vevo.Irszam;
            xSzamlaVevoCim.telepules = NyomtatottSzamla.Vevo.Varos;
            // The buyer's street and house number come as one combined string, so all of it goes
            // into the street-name element.
            xSzamlaVevoCim.kozterulet_neve = NyomtatottSzamla.Vevo.UtcaHazszam;
            xSzamla.vevo.cim = xSzamlaVevoCim;

            nem_kotelezo_tipus xSzamlaNemKotelezoAdatok = new nem_kotelezo_tipus();
            xSzamlaNemKotelezoAdatok.fiz_hatarido = this.FizetesiHatarido;
            xSzamlaNemKotelezoAdatok.fiz_hataridoSpecified = true;
            xSzamlaNemKotelezoAdatok.fiz_mod = this.FizetesiMod.ToString();
            xSzamlaNemKotelezoAdatok.penznem = this.Penznem.Nev;
            xSzamla.nem_kotelezo = xSzamlaNemKotelezoAdatok;

            // These four types refer back to the invoice they modify through ElozoSzamlaSorszama.
            // The array always has exactly one entry.
            if(this.Tipus == Szamlatipus.sztornoszamla || this.Tipus == Szamlatipus.visszaru || this.Tipus == Szamlatipus.helyesbitosztorno || this.Tipus == Szamlatipus.helyesbitoszamla)
            {
                xSzamla.modosito_szla = new modosito_szla_tipus[1];
                xSzamla.modosito_szla[0] = new modosito_szla_tipus();
                xSzamla.modosito_szla[0].eredeti_sorszam = this.ElozoSzamlaSorszama;
            }

            // The array is sized from the print image's lines but the loop runs over Tetelek, so
            // both lists must have the same count and order.
            xSzamla.termek_szolgaltatas_tetelek = new termek_szolgaltatas_tetelek_tipus[this.NyomtatottSzamla.Szamlatetelek.Count];
            for (int i = 0; i < this.Tetelek.Count; i++)
            {

                termek_szolgaltatas_tetelek_tipus xSzamlaTetel = new termek_szolgaltatas_tetelek_tipus();
                xSzamlaTetel.termeknev = this.NyomtatottSzamla.Szamlatetelek[i].Megnevezes;
                // Quantities are always rounded to 2 decimals. Money amounts use the currency's
                // Tizedesjegy, so for a currency with 0 decimals a value of 1234.56 becomes 1235.
                // decimal Math.Round uses round-half-to-even, so 2.5 becomes 2.
                xSzamlaTetel.menny = Math.Round(Convert.ToDecimal(this.NyomtatottSzamla.Szamlatetelek[i].Mennyiseg),2);
                xSzamlaTetel.mertekegys = this.NyomtatottSzamla.Szamlatetelek[i].MennyEgyseg;
                // Zero net unit price and zero net value are left unspecified rather than written
                // as 0.
                if (this.NyomtatottSzamla.Szamlatetelek[i].NettoEgysegar != 0.0)
                {
                    xSzamlaTetel.nettoegysar = Math.Round(Convert.ToDecimal(this.NyomtatottSzamla.Szamlatetelek[i].NettoEgysegar),this.Penznem.Tizedesjegy);
                    xSzamlaTetel.nettoegysarSpecified = true;
                }
                if (this.NyomtatottSzamla.Szamlatetelek[i].NettoErtek != 0)
                {
                    xSzamlaTetel.nettoar = Math.Round(Convert.ToDecimal(this.NyomtatottSzamla.Szamlatetelek[i].NettoErtek), this.Penznem.Tizedesjegy);
                    xSzamlaTetel.nettoarSpecified = true;
                }

                xSzamlaTetel.bruttoar = Math.Round(Convert.ToDecimal(this.NyomtatottSzamla.Szamlatetelek[i].BruttoErtek),this.Penznem.Tizedesjegy);
                xSzamlaTetel.bruttoarSpecified = true;
                // The tax amount is gross minus net after both are rounded. When the net value was
                // zero and skipped, nettoar keeps its default 0, so the whole gross amount counts
                // as tax.
                xSzamlaTetel.adoertek = xSzamlaTetel.bruttoar - xSzamlaTetel.nettoar;
                xSzamlaTetel.adoertekSpecified = true;
                xSzamlaTetel.adokulcs = Convert.ToDecimal(this.NyomtatottSzamla.Szamlatetelek[i].Afa);
                xSzamlaTetel.adokulcsSpecified = true;
                xSzamla.termek_szolgaltatas_tetelek[i] = xSzamlaTetel;
            }

            osszesites_tipus xSzamlaOsszesites = new osszesites_tipus();
            // Builds one VAT row for each entry of the print image's summary list, in the same
            // order.
            xSzamlaOsszesites.afarovat = new afarovat_tipus[this.NyomtatottSzamla.Osszegzes.OsszegzesLista.Count];
            for (int i = 0; i < this.NyomtatottSzamla.Osszegzes.OsszegzesLista.Count; i++)
            {
                afarovat_tipus xAfaRovat = new afarovat_tipus();
                xAfaRovat.adokulcs = Convert.ToDecimal(this.NyomtatottSzamla.Osszegzes.OsszegzesLista[i].Afakulcs);
                xAfaRovat.adoertek = Math.Round(Convert.ToDecimal(this.NyomtatottSzamla.Osszegzes.OsszegzesLista[i].AfaOsszesen), this.Penznem.Tizedesjegy);
                xAfaRovat.bruttoar = Math.Round(Convert.ToDecimal(this.NyomtatottSzamla.Osszegzes.OsszegzesLista[i].BruttoErtek), this.Penznem.Tizedesjegy);
                xAfaRovat.nettoar = Math.Round(Convert.ToDecimal(this.NyomtatottSzamla.Osszegzes.OsszegzesLista[i].NettoErtek),this.Penznem.Tizedesjegy);
                xSzamlaOsszesites.afarovat[i] = xAfaRovat;
            }
            xSzamla.osszesites = xSzamlaOsszesites;

            // Grand totals: net, VAT and payable gross, each rounded to the currency's decimals.
            // Fizetendo is what fills the gross total.
            xSzamla.osszesites.vegosszeg = new vegosszeg_tipus();
            xSzamla.osszesites.vegosszeg.nettoarosszSpecified = true;
            xSzamla.osszesites.vegosszeg.nettoarossz = Math.Round(Convert.ToDecimal(this.NyomtatottSzamla.Osszegzes.NettoErtekOsszesen), this.Penznem.Tizedesjegy);
            xSzamla.osszesites.vegosszeg.afaertekosszSpecified = true;
            xSzamla.osszesites.vegosszeg.afaertekossz = Math.Round(Convert.ToDecimal(this.NyomtatottSzamla.Osszegzes.AfaOsszesen), this.Penznem.Tizedesjegy);
            xSzamla.osszesites.vegosszeg.bruttoarosszSpecified = true;
            xSzamla.osszesites.vegosszeg.bruttoarossz = Math.Round(Convert.ToDecimal(this.NyomtatottSzamla.Osszegzes.Fizetendo), this.Penznem.Tizedesjegy);

            return xSzamla;

        }

        /// <summary>
        /// Turns a blank or whitespace-only string into null so optional elements are left out. A
        /// non-blank string comes back unchanged, without trimming. A null argument throws, because
        /// Trim is called on it.
        /// </summary>
        protected string strToNull(string str)
        {
            if (str.Trim() == "")
                return null;
            return str;
        }

        /// <summary>
        /// Builds the NAV Online Invoice data in this order: supplier, customer, invoice details,
        /// lines, then a summary grouped by VAT rate. All of it is wrapped in invoiceMain.Items[0].
        /// Every amount also gets a HUF counterpart: the amount times exchangeRate, rounded to 2
        /// decimals.
        /// </summary>
        public InvoiceData ToNAVOnlineSzamla()
        {
            InvoiceData xSzamla = new InvoiceData();

            xSzamla.invoiceNumber = this.SorszamTeljes;
            xSzamla.invoiceIssueDate = this.Kelt;
            InvoiceType xInvoice = new InvoiceType();
            xInvoice.invoiceHead = new InvoiceHeadType();
            xInvoice.invoiceHead.customerInfo = new CustomerInfoType();
            xInvoice.invoiceHead.supplierInfo = new SupplierInfoType();
            xInvoice.invoiceHead.supplierInfo.supplierTaxNumber = new TaxNumberType();
            // The issuer tax number is cut at fixed positions that skip the separators of the form
            // xxxxxxxx-x-xx. For example, "12345678-2-41" gives "12345678", "2" and "41". A
            // shorter string throws ArgumentOutOfRangeException.
            xInvoice.invoiceHead.supplierInfo.supplierTaxNumber.taxpayerId = this.NyomtatottSzamla.SzamlaKiallito.Adoszam.Substring(0, 8);
            xInvoice.invoiceHead.supplierInfo.supplierTaxNumber.vatCode = this.NyomtatottSzamla.SzamlaKiallito.Adoszam.Substring(9,1);
            xInvoice.invoiceHead.supplierInfo.supplierTaxNumber.countyCode = this.NyomtatottSzamla.SzamlaKiallito.Adoszam.Substring(11, 2);
            xInvoice.invoiceHead.supplierInfo.supplierName = this.NyomtatottSzamla.SzamlaKiallito.Nev;
            xInvoice.invoiceHead.supplierInfo.supplierAddress = new AddressType();
            // Blank address parts become null through strToNull, so they are left out. The country
            // code is always HU.
            xInvoice.invoiceHead.supplierInfo.supplierAddress.Item = new DetailedAddressType()
            {
                postalCode = NyomtatottSzamla.SzamlaKiallito.Irszam,
                city = NyomtatottSzamla.SzamlaKiallito.Varos.toNullIfEmpty(),
                building = strToNull(NyomtatottSzamla.SzamlaKiallito.Epulet),
                countryCode = "HU",
                door = strToNull(NyomtatottSzamla.SzamlaKiallito.Ajto),
                floor = strToNull(NyomtatottSzamla.SzamlaKiallito.Emelet),
                number = strToNull(NyomtatottSzamla.SzamlaKiallito.Hazszam),
                publicPlaceCategory = strToNull(NyomtatottSzamla.SzamlaKiallito.Kozteruletjellege),
                streetName = strToNull(NyomtatottSzamla.SzamlaKiallito.Kozteruletneve),
                staircase = strToNull(NyomtatottSzamla.SzamlaKiallito.Emelet)
            };
            
            if (this.NyomtatottSzamla.Penznem.IsForint)
            {
                xInvoice.invoiceHead.supplierInfo.supplierBankAccountNumber = this.NyomtatottSzamla.SzamlaKiallito.Szamlaszam;
            }
            else
            {
                string szamlaszamDevizaban = this.NyomtatottSzamla.SzamlaKiallito.Szamlaszam;

                // For a foreign currency, the stored account text must contain a line such as
                // "EUR: 11111111-22222222-33333333", with the currency sign in capitals and three
                // 8-digit groups. Only the number part is taken. With no match, the supplier bank
                // account stays unset.
                System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(this.NyomtatottSzamla.Penznem.Jel.ToUpper() + ": ([0-9]{8,8}-[0-9]{8,8}-[0-9]{8,8})");
                System.Text.RegularExpressions.Match match = re.Match(szamlaszamDevizaban);
                if (match.Success)
                {
                    xInvoice.invoiceHead.supplierInfo.supplierBankAccountNumber = match.Groups[1].Value;
                }
            }
            // First guess of the buyer's VAT status from the partner category: private person,
            // domestic VAT payer, or anything else as OTHER.
            switch(this.NyomtatottSzamla.Vevo.AdoalanyTipus)
            {
                case BelsaVia.Alaposztalyok.AdoalanyAFATipus.maganyszemely:
                    xInvoice.invoiceHead.customerInfo.customerVatStatus = CustomerVatStatusType.PRIVATE_PERSON;
                    break;
                case BelsaVia.Alaposztalyok.AdoalanyAFATipus.belfoldiafaalany:
                    xInvoice.invoiceHead.customerInfo.customerVatStatus = CustomerVatStatusType.DOMESTIC;
                    break;
                default:
                    xInvoice.invoiceHead.customerInfo.customerVatStatus = CustomerVatStatusType.OTHER;
                    break;
            }
            // A buyer without a tax number is reported as a private person; otherwise the status
            // chosen by the switch above stands. Only the 11-digit tax number check below can
            // change it to DOMESTIC.
            if (string.IsNullOrWhiteSpace(this.NyomtatottSzamla.Vevo.Adoszam))
                xInvoice.invoiceHead.customerInfo.customerVatStatus = CustomerVatStatusType.PRIVATE_PERSON;
            {
                // Removes every non-digit from the buyer's tax number. Only an 11-digit result
                // counts as a Hungarian tax number. It is split 8/1/2, so "12345678-2-41" becomes
                // "12345678241", then "12345678", "2" and "41". Name and address are filled only
                // in that case.
                string adoszam = System.Text.RegularExpressions.Regex.Replace(this.NyomtatottSzamla.Vevo.Adoszam, @"[^\d]", "").Trim();
                if (adoszam.Length == 11)
                {
                    xInvoice.invoiceHead.customerInfo.customerVatStatus = CustomerVatStatusType.DOMESTIC;
                    xInvoice.invoiceHead.customerInfo.customerVatData = new CustomerVatDataType
                    {
                        ItemElementName = ItemChoiceType.customerTaxNumber,
                        Item = new CustomerTaxNumberType()
                        {
                            taxpayerId = adoszam.Substring(0, 8),
                            vatCode = adoszam.Substring(8,1),
                            countyCode = adoszam.Substring(9,2)
                        }
                    };

                    xInvoice.invoiceHead.customerInfo.customerName = this.NyomtatottSzamla.Vevo.Nev;
                    xInvoice.invoiceHead.customerInfo.customerAddress = new AddressType { Item = new SimpleAddressType { postalCode = this.NyomtatottSzamla.Vevo.Irszam, city = this.NyomtatottSzamla.Vevo.Varos, countryCode = "HU", additionalAddressDetail = this.NyomtatottSzamla.Vevo.UtcaHazszam } };
                }
            }

            // The rate is 1 when the print image's currency is forint. Otherwise it is this
            // invoice's Penznem.Arfolyam. For example, 100.00 at a rate of 390.5 gives 39050.00
            // HUF.
            decimal exchangeRate = this.NyomtatottSzamla.Penznem.IsForint ? 1m : (decimal)this.Penznem.Arfolyam;
            // Category NORMAL and appearance PAPER are fixed. The payment method starts as OTHER,
            // and the switch below replaces it only for cash, cash on delivery, card and bank
            // transfer.
            xInvoice.invoiceHead.invoiceDetail = new InvoiceDetailType()
            {
                invoiceCategory = InvoiceCategoryType.NORMAL,
                invoiceDeliveryDate = this.TeljesitesDatuma,
                currencyCode = this.Penznem.Jel,
                exchangeRate = exchangeRate,
                paymentMethod = PaymentMethodType.OTHER,
                paymentDate = this.FizetesiHatarido,
                invoiceAppearance = InvoiceAppearanceType.PAPER
            };
            switch (this.FizetesiMod)
            {
                case FizetesiMod.Keszpenz:
                case FizetesiMod.Keszpenz_utanvet:
                    xInvoice.invoiceHead.invoiceDetail.paymentMethod = PaymentMethodType.CASH;
                    break;
                case FizetesiMod.Bankkartya:
                    xInvoice.invoiceHead.invoiceDetail.paymentMethod = PaymentMethodType.CARD;
                    break;
                case FizetesiMod.Atutalas:
                    xInvoice.invoiceHead.invoiceDetail.paymentMethod = PaymentMethodType.TRANSFER;
                    break;
            }

            xInvoice.invoiceLines = new LinesType();
            xInvoice.invoiceLines.line = new LineType[this.NyomtatottSzamla.Szamlatetelek.Count];
            for (int i = 0; i < this.NyomtatottSzamla.Szamlatetelek.Count; i++)
            {
                MegjelenitettSzamlaTetel szamlatetel = this.NyomtatottSzamla.Szamlatetelek[i];
                LineType xLine = new LineType();
                // Line numbers are 1-based strings that follow the order of the print image's
                // lines.
                xLine.lineNumber = (i + 1).ToString();
                xLine.productCodes = new ProductCodeType[1];
                xLine.productCodes[0] = new ProductCodeType()
                {
                    productCodeCategory = ProductCodeCategoryType.OWN,
                    Item = szamlatetel.Cikkszam
                };
                xLine.lineDescription = szamlatetel.Megnevezes;
               
                xLine.quantity = (decimal)szamlatetel.Mennyiseg;
                xLine.quantitySpecified = true;
                // Matches the lower-cased unit text against known Hungarian spellings and
                // abbreviations. Any other unit is reported as OWN, with the original, non-lowered
                // text kept in unitOfMeasureOwn.
                switch (szamlatetel.MennyEgyseg.ToLower())
                {
                    case "karton":
                        xLine.unitOfMeasure = UnitOfMeasureType.CARTON;
                        break;
                    case "m3":
                    case "köbméter":
                        xLine.unitOfMeasure = UnitOfMeasureType.CUBIC_METER;
                        break;
                    case "nap":
                        xLine.unitOfMeasure = UnitOfMeasureType.DAY;
                        break;
                    case "óra":
                    case "ora":
                        xLine.unitOfMeasure = UnitOfMeasureType.HOUR;
                        break;
                    case "kg":
                    case "kilogramm":
                        xLine.unitOfMeasure = UnitOfMeasureType.KILOGRAM;
                        break;
                    case "km":
                    case "kilométer":
                        xLine.unitOfMeasure = UnitOfMeasureType.KILOMETER;
                        break;
                    case "kwh":
                        xLine.unitOfMeasure = UnitOfMeasureType.KWH;
                        break;
                    case "fm":
                    case "folyóméter":
                        xLine.unitOfMeasure = UnitOfMeasureType.LINEAR_METER;
                        break;
                    case "l":
                    case "liter":
                        xLine.unitOfMeasure = UnitOfMeasureType.LITER;
                        break;
                    case "méter":
                    case "m":
                        xLine.unitOfMeasure = UnitOfMeasureType.METER;
                        break;
                    case "perc":
                        xLine.unitOfMeasure = UnitOfMeasureType.MINUTE;
                        break;
                    case "hónap":
                    case "hó":
                        xLine.unitOfMeasure = UnitOfMeasureType.MONTH;
                        break;
                    case "csomag":
                        xLine.unitOfMeasure = UnitOfMeasureType.PACK;
                        break;
                    case "db":
                    case "darab":
                        xLine.unitOfMeasure = UnitOfMeasureType.PIECE;
                        break;
                    default:
                        xLine.unitOfMeasure = UnitOfMeasureType.OWN;
                        xLine.unitOfMeasureOwn = szamlatetel.MennyEgyseg;
                        break;
                }
                xLine.lineExpressionIndicator = true;
                xLine.unitOfMeasureSpecified = true;
                // The net unit price is cast to decimal without rounding, unlike the line amounts
                // below.
                xLine.unitPrice = (decimal)szamlatetel.NettoEgysegar;
                xLine.unitPriceSpecified = true;
                xLine.Item = new LineAmountsNormalType()
                {
                    lineVatData = new LineVatDataType()
                    {
                        lineVatAmount = Math.Round((decimal)szamlatetel.AfaErtek, 2),
                        lineVatAmountHUF = Math.Round((decimal)szamlatetel.AfaErtek * exchangeRate, 2),
                    } ,
                    lineVatRate = new VatRateType()
                    {
                        ItemElementName = ItemChoiceType2.vatPercentage,
                        Item = Math.Round((decimal)szamlatetel.Afa / 100,2)
                    },
                    lineNetAmountData = new LineNetAmountDataType()
                    {
                        lineNetAmount = Math.Round((decimal)szamlatetel.NettoErtek, 2),
                        lineNetAmountHUF = Math.Round((decimal)szamlatetel.NettoErtek * exchangeRate, 2),
                    },
                    lineGrossAmountData = new LineGrossAmountDataType()
                    {
                        lineGrossAmountNormal = Math.Round((decimal)szamlatetel.BruttoErtek, 2),
                        lineGrossAmountNormalHUF = Math.Round((decimal)szamlatetel.BruttoErtek * exchangeRate, 2),
                    }                                       
                };
                xInvoice.invoiceLines.line[i] = xLine;
            }

            // The gross summary uses the print image's payable total, Fizetendo, in the invoice
            // currency and in HUF.
            xInvoice.invoiceSummary = new SummaryType()
            {
                summaryGrossData = new SummaryGrossDataType()
                {
                    invoiceGrossAmount = Math.Round((decimal)this.NyomtatottSzamla.Osszegzes.Fizetendo, 2),
                    invoiceGrossAmountHUF = Math.Round((decimal)this.NyomtatottSzamla.Osszegzes.Fizetendo * exchangeRate,2)
                },
                Items = new object[1]
            };           
            // Items has exactly one element, the normal-invoice summary. Its per-rate array is
            // sized to the print image's VAT summary list and filled by the loop below.
            xInvoice.invoiceSummary.Items[0] = new SummaryNormalType()
            {
                summaryByVatRate = new SummaryByVatRateType[this.NyomtatottSzamla.Osszegzes.OsszegzesLista.Count],
                invoiceNetAmount = Math.Round((decimal)this.NyomtatottSzamla.Osszegzes.NettoErtekOsszesen, 2),
                invoiceNetAmountHUF = Math.Round((decimal)this.NyomtatottSzamla.Osszegzes.NettoErtekOsszesen * exchangeRate,2),
                invoiceVatAmount = Math.Round((decimal)this.NyomtatottSzamla.Osszegzes.AfaOsszesen, 2),
                invoiceVatAmountHUF = Math.Round((decimal)this.NyomtatottSzamla.Osszegzes.AfaOsszesen * exchangeRate, 2)
            };

            for (int i = 0; i < this.NyomtatottSzamla.Osszegzes.OsszegzesLista.Count; i++)
            {
                SummaryByVatRateType afaRovat = new SummaryByVatRateType();
                afaRovat.vatRate = new VatRateType()
                {
                    ItemElementName = ItemChoiceType2.vatPercentage,
                    Item = (decimal)this.NyomtatottSzamla.Osszegzes.OsszegzesLista[i].Afakulcs / 100
                };
                afaRovat.vatRateNetData = new VatRateNetDataType()
                {
                    vatRateNetAmount = Math.Round((decimal)this.NyomtatottSzamla.Osszegzes.OsszegzesLista[i].NettoErtek, 2),
                    vatRateNetAmountHUF = Math.Round((decimal)this.NyomtatottSzamla.Osszegzes.OsszegzesLista[i].NettoErtek * exchangeRate, 2)
                };
                afaRovat.vatRateVatData = new VatRateVatDataType()
                {
                    vatRateVatAmount = Math.Round((decimal)this.NyomtatottSzamla.Osszegzes.OsszegzesLista[i].AfaOsszesen, 2),
                    vatRateVatAmountHUF = Math.Round((decimal)this.NyomtatottSzamla.Osszegzes.OsszegzesLista[i].AfaOsszesen * exchangeRate, 2)
                };
                afaRovat.vatRateGrossData = new VatRateGrossDataType()
                {
                    vatRateGrossAmount = Math.Round((decimal)this.NyomtatottSzamla.Osszegzes.OsszegzesLista[i].BruttoErtek, 2),
                    vatRateGrossAmountHUF = Math.Round((decimal)this.NyomtatottSzamla.Osszegzes.OsszegzesLista[i].BruttoErtek * exchangeRate, 2)
                };
                // This type test always succeeds, because Items[0] was just set to a
                // SummaryNormalType. It gives typed access to the per-rate array.
                if (xInvoice.invoiceSummary.Items[0] is SummaryNormalType x)
                {
                    x.summaryByVatRate[i] = afaRovat;
                }
            }
            xSzamla.invoiceMain = new InvoiceMainType();
            xSzamla.invoiceMain.Items = new object[1];
            xSzamla.invoiceMain.Items[0] = xInvoice;
            return xSzamla;
        }

        internal SzamlaMentes SzamlabolSzamlaMentestKeszit()
        {
            // Copies the invoice data into a SzamlaMentes with the same identifier and sequence
            // number. The warehouse comes from MainWindow.CurrentApp, not from this invoice's
            // Raktar.
            SzamlaMentes szamlaMentes = new SzamlaMentes(Felhasznalo, Vevo, Tetelek, Kedvezmeny, Kelt, _teljesitesDatuma, _fizetesiHatarido, _fizetesiMod,
                                                         Penznem, ExtraMegjegyzes, _nyelv,Uzletadatok,MainWindow.CurrentApp.Raktar)
            {
                Azonosito = this.Azonosito,
                Sorszam = this.Sorszam
            };
            return szamlaMentes;
        }

        internal override int Peldanyszam
        {
            get
            {
                return _peldanyszam;
            }
            set
            {
                _peldanyszam = value;
            }
        }

        internal override SorszamFmTdFhK Header
        {
            get {
                // A new header object is built on every access, from the payment method name,
                // delivery date, issue date, deadline, full number and sequence number.
                return new SorszamFmTdFhK(_fizetesiMod.ToString(), _teljesitesDatuma, Kelt, _fizetesiHatarido, SorszamTeljes, Sorszam);
            }
        }

        public SzamlaTetelNyomtatasiTipus SzamlatetelNyotmatasiTipus { get; set; }

        public bool UzletbenVanMeg { get; set; }

        public bool Forditottafa { get; set; }

        public string SztornoSorszam { get; set; }

        public DateTime KiegyenlitesDatuma { get; set; }

        /// <summary>
        /// With no language stored, the language is read from the saved print image. This also
        /// caches that image on the invoice; an image already cached (one being reprinted with
        /// edited notes) is kept.
        /// </summary>
        public SzamlaNyelv Nyelv
        {
            get
            {
                // Reading the language may load and cache the print image as a side effect. It
                // only loads when no image is cached yet.
                if (_nyelv == null)
                {
                    if (_nyomtatottSzamla == null)
                        _nyomtatottSzamla = Adattar.GetNyomtatottSzamla(this);
                    return _nyomtatottSzamla.Nyelv;
                }
                else
                {
                    return _nyelv;
                }
            }
            set => _nyelv = value;
        }

        public Dictionary<DateTime, double> Torlesztesek
        {
            // Loaded from the store by Azonosito on first read, then cached. Assigning null makes
            // the next read load it again.
            get => _torlesztesek ?? (_torlesztesek = Adattar.GetTorlesztesek(Azonosito));
            set => _torlesztesek = value;
        }

        public double KiegyenliteshezHianyzoOsszeg
        {
            get
            {
                // Adds up every cached payment and subtracts the sum from TeljesOsszeg. For
                // example, a total of 10000 with payments of 3000 and 2000 leaves 5000 missing.
                // With no payments the whole total is missing.
                double torlesztesekOsszege = 0;

                foreach (KeyValuePair<DateTime, double> torlesztes in Torlesztesek)
                {
                    torlesztesekOsszege += torlesztes.Value;
                }

                return TeljesOsszeg - torlesztesekOsszege;
            }
        }

        public double EddigiTorlesztes
        {
            get
            {
                // A settled invoice reports its whole total as paid. Otherwise the subtraction
                // below gives back just the sum of the recorded payments.
                if (Kiegyenlitett)
                {
                    return TeljesOsszeg;
                }

                return TeljesOsszeg - KiegyenliteshezHianyzoOsszeg;
            }
        }

        public double KesedelmiKamatOsszege
        {
            get
            {
                // Interest is the whole days past the deadline divided by 365, times the
                // configured yearly rate in percent, times the unpaid amount, rounded to the
                // currency's decimals. For example, 73 days at 10% on 1000 gives 0.2 × 0.1 × 1000
                // = 20. Before the deadline the day count is negative, and so is the result.
                int kesedelmiNapok = (DateTime.Now - FizetesiHatarido).Days;
                double ev = Convert.ToDouble(kesedelmiNapok) / 365;

                return Math.Round(ev * (Adattar.UzletAdatok.FizetesiFelszolitasKamat / 100.0) * KiegyenliteshezHianyzoOsszeg, Penznem.Tizedesjegy);
            }
        }

        public DateTime TeljesitesDatuma
        {
            get => _teljesitesDatuma;
            set => _teljesitesDatuma = value;
        }

        public DateTime FizetesiHatarido
        {
            get => _fizetesiHatarido;
            set => _fizetesiHatarido = value;
        }

        public FizetesiMod FizetesiMod
        {
            get => _fizetesiMod;
            set => _fizetesiMod = value;
        }

        public bool GyszamlaLezaras
        {
            get
            {
                // The flag is set before the query runs, so later reads return the cached answer
                // without querying again.
                if (!_ellenorizteeAGyujtoszamlaLezarasokat)
                {
                    _ellenorizteeAGyujtoszamlaLezarasokat = true;
                    SetGyujtoSzamlakAmiketLezart();
                    _gyszamlaLezaras = (_gyujtoszamlakAmiketLezart != null);
                }

                return _gyszamlaLezaras;
            }
        }

        public List<Gyujtoszamla> GyujtoszamlakAmiketLezart
        {
            get
            {
                // The query runs again only while the field is still null. After one run, it holds
                // a list even when nothing matched.
                if (_gyujtoszamlakAmiketLezart == null)
                {
                    SetGyujtoSzamlakAmiketLezart();
                }

                return _gyujtoszamlakAmiketLezart;
            }
        }

        public bool GarancialevelMegvolt { get; set; }

        private void SetGyujtoSzamlakAmiketLezart()
        {
            // The filter selects collective invoices whose closing list contains this invoice's
            // Azonosito. The true argument is passed as it stands to GetSzamlak_OLD.
            SzamlaSzuro szuro = new SzamlaSzuro()
            {
                AmiketLezartakEzek = new List<int>()
                {
                    Azonosito
                },
                Tipusok = new List<Szamlatipus>()
                {
                    Szamlatipus.gyujtoszamla
                }
            };

            _gyujtoszamlakAmiketLezart = new List<Gyujtoszamla>();
           
            foreach (AbsztraktSzamla szamla in Adattar.GetSzamlak_OLD(szuro, true))
            {
                // Every result is cast to Gyujtoszamla. This relies on the type filter returning
                // only collective invoices, since any other type would throw InvalidCastException.
                _gyujtoszamlakAmiketLezart.Add((Gyujtoszamla)szamla);
            }
        }

        internal string[] GetNAVVevoMegjegyzes()
        {
            // Finds the first item with any non-empty note among its first six slots and returns
            // only that item's first two notes, which may themselves be empty. Returns null if no
            // item has a note. Each Megjegyzesek must hold at least six entries.
            foreach (SzamlaTetel tetel in Tetelek)
            {
                for (int i = 0; i < 6; i++)
                {
                    if (!string.IsNullOrEmpty(tetel.SzamlatetelMegjegyzes.Megjegyzesek[i]))
                    {
                        return new String[] { tetel.SzamlatetelMegjegyzes.Megjegyzesek[0], tetel.SzamlatetelMegjegyzes.Megjegyzesek[1] }; 
                    }
                }
            }
            return null;
        }

        public object Clone()
        {
            // Builds a new invoice through the 14-argument constructor, passing the same Tetelek
            // reference. Reading Nyelv here may load the print image. Print mode is reset to A4 by
            // the constructor, and of the fields set outside the constructor only
            // SzamlatetelNyotmatasiTipus is copied.
            return new Szamla(Felhasznalo, Vevo, Tetelek, Kedvezmeny, Kelt, this.TeljesitesDatuma,
                              this.FizetesiHatarido, FizetesiMod, Penznem, ExtraMegjegyzes, Nyelv,Forditottafa,Uzletadatok,this.Raktar)
            {
                SzamlatetelNyotmatasiTipus = this.SzamlatetelNyotmatasiTipus
            };
        }
    }
}
