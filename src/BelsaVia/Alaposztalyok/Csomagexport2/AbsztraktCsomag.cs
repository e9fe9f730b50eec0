/*
 * Models shipping parcels for label printing and tracking. AbsztraktCsomag holds the shared data:
 * sender, recipient and carrier addresses as Cimadat, value, cash-on-delivery amount, barcode and
 * invoice reference. Two carrier-specific subclasses override the delivery-mode text and the
 * tracking link. One subclass is built from a label-print request and its response, the other from
 * a recipient, a weight and an invoice id. BeolvasottElem separately wraps either a webshop order
 * or an invoice and exposes the same list columns for both, choosing the source by Tipus.
 */
using BelsaVia.Segedosztalyok;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;

namespace BelsaVia.Alaposztalyok.Csomagexport2
{
    /// <summary>
    /// Reads only the first parcel of the request and the first label info of the response.
    /// </summary>
    class GLSCsomag : AbsztraktCsomag
    {
        /// <summary>
        /// Private and only ever set to false in the constructor, so SzallitasiMod returns the
        /// plain name.
        /// </summary>
        bool XL;
        public GLSCsomag(GLS.MyGLS.ServiceData.APIDTOs.LabelOperations.PrintLabelsRequest Request, GLS.MyGLS.ServiceData.APIDTOs.LabelOperations.PrintLabelsResponse result)
        {

            GLS.MyGLS.ServiceData.APIDTOs.LabelOperations.Parcel p1 = Request.ParcelList.FirstOrDefault();
            this.Felado = new Cimadat() { Nev = p1.PickupAddress.Name, email = p1.PickupAddress.ContactEmail, Hazszam = p1.PickupAddress.HouseNumber, Iranyitoszam = p1.PickupAddress.ZipCode, Telefon = p1.PickupAddress.ContactPhone, Utca = p1.PickupAddress.Street, Varos = p1.PickupAddress.City };
            XL = false;
            // The carrier's own address is written as fixed values here instead of being taken
            // from the request.
            Szallito.Nev = "GLS Hungary Csomag-Logisztikai Kft.";
            Szallito.Iranyitoszam = "2351";
            Szallito.Varos = "Alsónémedi";
            Szallito.Utca = "GLS Európa utca";
            Szallito.Hazszam = "2";
            Szallito.Telefon = "+3629886670";
            // A missing cash-on-delivery amount becomes 0, and the same amount also becomes the
            // declared value Ertek.
            this.UtanvetOsszeg = p1.CODAmount.GetValueOrDefault();
            this.Ertek = p1.CODAmount.GetValueOrDefault();
            this.Megjegyzes = p1.Content;

            // The barcode comes from the first returned label, and pdfCimke below uses it as the
            // file name.
            this.Vonalkod = result.PrintLabelsInfoList.FirstOrDefault().ParcelNumber.ToString();
            this.Szamlaazonosito = p1.ClientReference;
            // Only the recipient name is copied; the other Cimzett fields stay null.
            this.Cimzett.Nev = p1.DeliveryAddress.Name;

            this.Csomagszam = p1.Count;
            // The label PDF path points to a subfolder of the current working directory, and the
            // file is named after the barcode.
            this.pdfCimke = Directory.GetCurrentDirectory() + "\\GLS\\" + Vonalkod + ".pdf";
            this.lezart = false;
        }

        public string CimzettEgyebAdatok
        {
            get; protected set;
        }

        public bool CimzettRejtett
        {
            get; protected set;
        }

        /// <summary>
        /// Draws nothing and ends the print job after a single page.
        /// </summary>
        public override void Nyomtat(PrintPageEventArgs e)
        {
            e.HasMorePages = false;
        }
        public override string getTrackingLink()
        {
            return "https://gls-group.com/HU/hu/csomagkovetes/?match=" + Vonalkod;
        }

        public override string SzallitasiMod
        {
            get
            {
                if (!XL) return "GLS";
                else return "GLS XXL";
            }
        }
    }
    /// <summary>
    /// Every property checks Tipus, reading _rendeles for Megrendeles and _szamla otherwise; only
    /// the field that matches the constructor used is set.
    /// </summary>
    class BeolvasottElem
    {
        private WebaruhazRendeles _rendeles;
        private Szamlak.AbsztraktSzamla _szamla;
        public BeolvasottElem(WebaruhazRendeles r)
        {
            _rendeles = r;
            Tipus = BeolvasottElemTipus.Megrendeles;
        }

        /// <summary>
        /// Null when the item was built from an order.
        /// </summary>
        internal Szamlak.AbsztraktSzamla getSzamla()
        {
            return _szamla;
        }

        /// <summary>
        /// Tipus becomes RMA for GyartoiGaranciaUj and Szamla for every other invoice.
        /// </summary>
        public BeolvasottElem(Szamlak.AbsztraktSzamla sz)
        {
            if (sz is GyartoiGaranciaUj)
                Tipus = BeolvasottElemTipus.RMA;
            else
                Tipus = BeolvasottElemTipus.Szamla;
            _szamla = sz;
        }
        public BeolvasottElemTipus Tipus
        {
            get; set;
        }
        public string Sorszam
        {
            get
            {
                // For orders this is the numeric id as text; for invoices it is the full serial
                // number.
                if (Tipus == BeolvasottElemTipus.Megrendeles) return _rendeles.Azon.ToString();
                return _szamla.SorszamTeljes;
            }
        }
        public string Partner
        {
            get
            {
                if (Tipus == BeolvasottElemTipus.Megrendeles) return _rendeles.partnerNev;
                return _szamla.Vevo.Partnernev;
            }
        }
        public decimal Osszeg
        {
            get
            {
                if (Tipus == BeolvasottElemTipus.Megrendeles) return _rendeles.Bruttoosszes;
                // The invoice total is cast to decimal so that both sources return the same type.
                return (decimal)_szamla.TeljesOsszeg;
            }
        }
        public FizetesiMod Fizetesimod
        {
            get
            {
                if (Tipus == BeolvasottElemTipus.Megrendeles) return _rendeles.FizetesiMod;
                // Casts the invoice to Szamlak.Szamla to read its payment mode.
                return ((Szamlak.Szamla)_szamla).FizetesiMod;
            }
        }
        public DateTime Datum
        {
            get
            {
                if (Tipus == BeolvasottElemTipus.Megrendeles) return _rendeles.Kelt;
                return _szamla.Kelt;
            }
        }
    }
    class Cimadat
    {
        public string Nev;
        public string Nev2;
        public string Iranyitoszam;
        public string Varos;
        public string Utca;
        public string Hazszam;
        public string Telefon;
        public string KOD;
        public string email;

        /// <summary>
        /// Joins the parts into "zip city, street number", the same layout Ceg's address properties
        /// split, for example "1234 Abc, Def 5".
        /// </summary>
        internal string KonkatenaltCIM()
        {
            return Iranyitoszam + " " + Varos + ", " + Utca + " " + Hazszam;
        }
    }
    /// <summary>
    /// The three Cimadat objects are created up front, so subclasses can set single address fields
    /// without creating them first.
    /// </summary>
    class AbsztraktCsomag : ICloneable
    {

        internal Image Logo;
        public string Megjegyzes;
        public decimal Ertek;
        public int Csomagszam;
        public decimal? Tomeg;
        public string SzallitasiIdo;
        public string Szamlaazonosito;
        public string Iranyszam;
        public string SzallitoMegjegyzes;
        public Cimadat Felado = new Cimadat();
        public Cimadat Cimzett = new Cimadat();
        public Cimadat Szallito = new Cimadat();

        public string CimzettNev
        {
            get { return Cimzett.Nev; }
        }

        /// <summary>
        /// Returns the first ';'-separated segment of Szamlaazonosito, or the second when the first
        /// is "0". For example, "0;1234;X" gives "1234" and "5678;ABCDE" gives "5678".
        /// </summary>
        public string getRendelesazon()
        {
            string temp = Szamlaazonosito.Trim(';');
            string[] parts = Szamlaazonosito.Split(';');
            if (parts.Length > 0)
            {
                temp = parts[0];
            }

            if (temp == "0" && parts.Length > 1)
            {
                temp = parts[1];
            }
            return temp;
        }

        public bool utanvetMegjelenhet = true;
        public decimal UtanvetOsszeg { get; set; }
        public string Vonalkod { get; set; }

        /// <summary>
        /// The base returns null; subclasses supply the text.
        /// </summary>
        public virtual string SzallitasiMod { get; }

        /// <summary>
        /// An empty string means there is no tracking link; subclasses override this.
        /// </summary>
        public virtual string getTrackingLink()
        {
            return "";
        }

        internal string pdfCimke { get; set; }
        public bool lezart { get; set; }

        public virtual void Nyomtat(PrintPageEventArgs e)
        {

        }

        /// <summary>
        /// MemberwiseClone is shallow: the clone shares Felado, Cimzett, Szallito and Logo with the
        /// original, so editing an address through one changes both.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
    /// <summary>
    /// ParcelType and RecipientCountry reject empty strings when they are read, not when they are
    /// written.
    /// </summary>
    class DPDParcel : AbsztraktCsomag
    {

        private string parcelType;
        private string recipientCountry;
        public string RecipientCountry
        {
            get
            {
                if (recipientCountry.Length == 0)
                {
                    throw new Exception("Az érték nem lehet üres!");
                }
                return recipientCountry;
            }
            set
            {
                recipientCountry = value;
            }
        }
        public string ParcelType
        {
            get
            {
                if (parcelType.Length == 0)
                {
                    throw new Exception("Az érték nem lehet üres!");
                }
                return parcelType;
            }
            set
            {
                parcelType = value;
            }
        }

        public override string getTrackingLink()
        {
            return "https://tracking.dpd.de/status/hu_HU/parcel/" + Vonalkod;
        }

        public DPDParcel(Cimadat cimzett, string megjegyzes, decimal tomeg, string szamlaAzonosito, string parcelType)
        {
            this.Cimzett = cimzett;
            this.Megjegyzes = megjegyzes;
            this.Tomeg = tomeg;
            // Appends ';' and five upper-cased characters taken from getMD5 of the id plus today's
            // long date. For example, "1234" becomes "1234;" plus five characters, and
            // getRendelesazon still returns "1234".
            this.Szamlaazonosito = szamlaAzonosito + ";" + StringExtension.getMD5(szamlaAzonosito + DateTime.Now.ToLongDateString()).Substring(0, 5).ToUpper();
            this.RecipientCountry = "HU";
            this.Csomagszam = 1;
            this.ParcelType = parcelType;
        }

        /// <summary>
        /// Sets only the order reference; every other field keeps its default.
        /// </summary>
        public DPDParcel(string orderNumber)
        {
            this.Szamlaazonosito = orderNumber;
        }

        public override string SzallitasiMod
        {
            get { return "Házhozszállítás: DPD"; }
        }

    }
}
