/*
 * Records one incoming item: product, date, Raktar, two prices (ValutasAr and TenylegesBeszAr),
 * quantity, document number, Beszallito text, user and Penznem, plus a string list Gyariszamok.
 * The three constants are the values used for AminErkezettABeszerzes, and the full constructor
 * starts it at the "Nincs kiválasztva" value. Default ordering is by document number.
 * BeszerzesAzonComparer orders by Azonosito, highest first.
 */
using System;
using System.Collections.Generic;
using BelsaVia.Properties;


namespace BelsaVia.Alaposztalyok
{
    public class Beszerzes : IComparable<Beszerzes>, ICloneable
    {
        internal const string AminErkezettNincsKivalasztva = "Nincs kiválasztva";
        internal const string AminErkezettSzamlan = "Számla alapján";
        internal const string AminErkezettSzallitolevelen = "Szállítólevél alapján";

        string bizonylatSzam;
        /// <summary>
        /// Only sets Datum to DateTime.MinValue. Unlike the full constructor, it leaves Gyariszamok
        /// null and AminErkezettABeszerzes unset.
        /// </summary>
        public Beszerzes()
        {
            Datum = DateTime.MinValue;
        }

        public Beszerzes(Termek termek, DateTime ido, Raktar rakt, double valutasAr, double tenyBeszAr, double menny, string bizszam, string beszallito, Felhasznalo felhasznalo, Penznem penznem)
        {
            Penznem = penznem;
            Felhasznalo = felhasznalo;
            Termek = termek;
            Datum = ido;
            Raktar = rakt;
            ValutasAr = valutasAr;
            TenylegesBeszAr = tenyBeszAr;
            Mennyiseg = menny;
            bizonylatSzam = bizszam;
            Beszallito = beszallito;
            AminErkezettABeszerzes = AminErkezettNincsKivalasztva;
            Gyariszamok = new List<string>();
        }
        /// <summary>
        /// MemberwiseClone is shallow. The clone shares the Gyariszamok list, Termek, Raktar, Torzs
        /// and every other reference member with the original, so adding to the clone's list also
        /// changes the original's list.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        public BeszerzesTorzs Torzs { get; set; }
        public Felhasznalo Felhasznalo { get; set; }
        internal bool Torolt { get; set; }
        public int Azonosito { get; internal set; }
        public int Torzsazon { get; internal set; }
        public Termek Termek { get; internal set; }
        public DateTime Datum { get; internal set; }
        public Raktar Raktar { get; internal set; }
        public double ValutasAr { get; set; }
        public double TenylegesBeszAr { get; set; }
        public double Mennyiseg { get; internal set; }
        public string BizonylatSzam
        {
            get { return bizonylatSzam; }
            internal set { bizonylatSzam = value; }
        }
        public string Beszallito { get; internal set; }
        public string AminErkezettABeszerzes { get; internal set; }
        public string SzamlaszamAminErkezett { get; internal set; }
        public List<string> Gyariszamok { get; internal set; }
        public Penznem Penznem { get; internal set; }

        /// <summary>
        /// Uses culture-sensitive string comparison rather than numeric comparison, so "10" sorts
        /// before "9".
        /// </summary>
        public int CompareTo(Beszerzes other)
        {
            return bizonylatSzam.CompareTo(other.bizonylatSzam);
        }
    }

    class BeszerzesAzonComparer : System.Collections.Generic.IComparer<Beszerzes>
    {
        /// <summary>
        /// The arguments are swapped so that larger ids come first: ids 3, 7 and 5 sort as 7, 5, 3.
        /// </summary>
        public int Compare(Beszerzes x, Beszerzes y)
        {
            return y.Azonosito.CompareTo(x.Azonosito);
        }
    }
}
