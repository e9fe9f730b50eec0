using System;
using System.ComponentModel;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// A termék történetének egy eseménye (termektortenet tábla sora). A tulajdonságok nevei a
    /// táblázat oszlopnevei is.
    /// </summary>
    public class TermekTortenet
    {
        /// <summary>
        /// raktar2 is optional and is null when it is not given.
        /// </summary>
        public TermekTortenet(int azon, Termek termek, TermekTortenetEsemenyek esemeny, DateTime datum, double mennyiseg,
            Felhasznalo felhasznalo, Partner partner, string hivatkozas, Raktar raktar, Raktar raktar2 = null)
        {
            Azon = azon;
            Termek = termek;
            Esemeny = esemeny;
            Datum = datum;
            Mennyiseg = mennyiseg;
            Felhasznalo = felhasznalo;
            Partner = partner;
            Hivatkozas = hivatkozas;
            Raktar = raktar;
            Raktar2 = raktar2;
        }

        /// <summary>
        /// Browsable(false) hides Azon and Esemeny from grids bound to this type. EsemenyNev shows
        /// the event's description in place of Esemeny.
        /// </summary>
        [Browsable(false)]
        public int Azon { get; set; }

        public DateTime Datum { get; set; }

        [Browsable(false)]
        public TermekTortenetEsemenyek Esemeny { get; set; }

        /// <summary>
        /// Computed on each read from Esemeny and never stored, so it follows any change to
        /// Esemeny.
        /// </summary>
        public string EsemenyNev
        {
            get { return MainWindow.GetDescription(Esemeny); }
        }

        public Termek Termek { get; set; }
        public double Mennyiseg { get; set; }
        public Felhasznalo Felhasznalo { get; set; }
        public Partner Partner { get; set; }
        public string Hivatkozas { get; set; }
        public Raktar Raktar { get; set; }
        public Raktar Raktar2 { get; set; }
    }
}
