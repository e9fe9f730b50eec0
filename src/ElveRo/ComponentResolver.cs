/*
 * Holds one cash-desk document: header data, a total and a list of ProjectEditor items, with the
 * print layout chosen from user settings at construction. Equality rests on qCik alone. Sztornoz
 * turns a document into its reversal in place, and Nyomtat sends the document to the configured
 * invoice printer through the shared printout object.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Alaposztalyok.Szamlazas;
using BelsaVia.Fuggvenyek;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace ElveRo
{
    class ComponentResolver : IEquatable<ComponentResolver>
    {
        /// <summary>
        /// The identifier that Equals compares. It stays 0 when the short constructor is used, and
        /// Sztornoz sets it to -1.
        /// </summary>
        int qCik;

        public NyomtatasTipus NyomtatásTipus;

        private string _befizetoAzon;

        private bool _befizetes;

        private ClientLayout _penztar;

        private int _sorszam;

        private string _kiallito;

        private string _befizets;

        private DateTime _dátum;

        private double _teljesOsszeg;

        private List<ProjectEditor> _tetelek;

        public ComponentResolver(bool befizetes, ClientLayout penztar, string kiallito, string befizets, string befizetoazon, DateTime datum, double teljesOsszeg, List<ProjectEditor> tetelek)
        {
            // This first date is replaced a little further down. There, a default(DateTime)
            // argument, such as new DateTime(), falls back to the current time.
            Datum = DateTime.Now;
            Befizetes = befizetes;
            Penztar = penztar;
            Kiallito = kiallito;
            Befizeto = befizets;
            Befizetoazonosito = befizetoazon;
            Datum = datum != new DateTime() ? datum : DateTime.Now;
            TeljesOsszeg = teljesOsszeg;
            Tetelek = tetelek;
            // A settings entry for penztarbizonylat set to true selects receipt printing, and
            // false selects A4; with no entry at all, the layout is A4.
            if (MainWindow.FelhasznaloiBeallitasok.BlokkotSzamlatipusokhozNyomtat.ContainsKey(Szamlatipus.penztarbizonylat))
            {
                NyomtatásTipus = MainWindow.FelhasznaloiBeallitasok.BlokkotSzamlatipusokhozNyomtat[Szamlatipus.penztarbizonylat] ? NyomtatasTipus.Blokk : NyomtatasTipus.A4es;
            }
            else
            {
                NyomtatásTipus = NyomtatasTipus.A4es;
            }
        }

        public ComponentResolver(int qCik, bool befizetes, ClientLayout penztar, int sorszam, string kiallito, string befizets, string befizetoazon, DateTime datum, double teljesOsszeg, List<ProjectEditor> tetelek)
            : this(befizetes, penztar, kiallito, befizets, befizetoazon, datum, teljesOsszeg, tetelek)
        {
            this.qCik = qCik;
            Sorszam = sorszam;
        }

        #region IEquatable<ComponentResolver> Members

        /// <summary>
        /// Only qCik decides equality, so any two documents still at 0, or any two reversed to -1,
        /// compare equal.
        /// </summary>
        public bool Equals(ComponentResolver other)
        {
            if (other == null || this == null)
            {
                return false;
            }
            if (other.qCik == qCik)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates a new PrintDocument on each call, points it at the invoice printer named in user
        /// settings, and hands it and this object to the shared printout object.
        /// </summary>
        public void Nyomtat()
        {
            PrintDocument pd = new PrintDocument();

            pd.PrinterSettings.PrinterName = MainWindow.FelhasznaloiBeallitasok.SzamlaNyomtato;
            AplikációVezélő._nyomtatvány.Nyomtat(pd, this);
        }

        /// <summary>
        /// Changes the given document in place: qCik becomes -1, the date becomes now, and the
        /// total and every item amount flip sign. For example, a total of 5000 with items of 3000
        /// and 2000 becomes -5000 with -3000 and -2000. The item objects themselves are changed, so
        /// anyone else holding them sees the negated amounts; a second call restores the amounts.
        /// </summary>
        public static void Sztornoz(ComponentResolver b)
        {
            b.qCik = -1;
            b.Datum = DateTime.Now;
            b.TeljesOsszeg = -b.TeljesOsszeg;
            foreach (ProjectEditor item in b.Tetelek)
            {
                item.Osszeg = -item.Osszeg;
            }
        }

        #endregion

        #region Properties

        public string Befizetoazonosito
        {
            get { return _befizetoAzon; }
            set { _befizetoAzon = value; }
        }

        public int QCik
        {
            get { return qCik; }
            set { qCik = value; }
        }

        public bool Befizetes
        {
            get { return _befizetes; }
            set { _befizetes = value; }
        }

        public ClientLayout Penztar
        {
            get { return _penztar; }
            set { _penztar = value; }
        }

        public int Sorszam
        {
            get { return _sorszam; }
            set { _sorszam = value; }
        }

        public string Kiallito
        {
            get { return _kiallito; }
            set { _kiallito = value; }
        }

        public string Befizeto
        {
            get { return _befizets; }
            set { _befizets = value; }
        }

        public DateTime Datum
        {
            get { return _dátum; }
            set { _dátum = value; }
        }

        public double TeljesOsszeg
        {
            get { return _teljesOsszeg; }
            set { _teljesOsszeg = value; }
        }

        public List<ProjectEditor> Tetelek
        {
            get
            {
                return _tetelek;
            }
            set
            {
                _tetelek = value;
            }
        }

        #endregion
    }

}
