/*
 * Groups Beszerzes items under one header of Felhasznalo, Datum, Raktar and Penznem. These four
 * are set only by the constructors and have private setters. The second constructor chains to the
 * first, so the list already exists before its single item is added. Add appends further items.
 * The remaining properties keep their defaults until callers set them.
 */
using System;
using System.Collections.Generic;

namespace BelsaVia.Alaposztalyok
{
    public class BeszerzesTorzs
    {
        public BeszerzesTorzs(Felhasznalo felhasznalo, DateTime datum, Raktar raktar, Penznem penznem)
        {
            this.Felhasznalo = felhasznalo;
            this.Datum = datum;
            this.Raktar = raktar;
            this.Penznem = penznem;
            // The list is created here so that Add and the chained constructor never meet a null
            // list.
            Beszerzesek = new List<Beszerzes>();
        }
        public BeszerzesTorzs(Felhasznalo felhasznalo, DateTime datum, Raktar raktar, Penznem penznem, Beszerzes beszerzes)
            : this(felhasznalo, datum, raktar, penznem)
        {
            this.Beszerzesek.Add(beszerzes);
        }
      

        internal void Add(Beszerzes b)
        {
            Beszerzesek.Add(b);
        }

        public int Sorszam { get; set; }
        public Felhasznalo Felhasznalo { get; private set; }
        public DateTime Datum { get; private set; }
        public Penznem Penznem { get; private set; }
        public Raktar Raktar { get; private set; }

        internal bool Torolt { get; set; }
        
        public int Azonosito { get; internal set; }
        public string BizonylatSzam { get;  set; }
        public string Beszallito { get; internal set; }
        public string AminErkezettABeszerzes { get; internal set; }
        /// <summary>
        /// Because the setter is public, callers can replace the list, and Add then appends to
        /// whichever list was assigned last.
        /// </summary>
        public List<Beszerzes> Beszerzesek { get; set; }
        public int BejovoSzamlaAzon { get; set; }
    }
}
