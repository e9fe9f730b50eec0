/*
 * Holds an order placed with a supplier partner as settable properties: the partner, the ordered
 * quantity per product, the date, the payment method and the user, all set by the constructor.
 */
using System;
using System.Collections.Generic;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Régi, gyártótól (szállítótól) leadott rendelés: termékek a rendelt mennyiséggel.
    /// Az azonosító -1, amíg nincs mentve.
    /// </summary>
    public class RendelesGyartotol_OLD
    {
        public RendelesGyartotol_OLD(int azonosito, Partner partner, Dictionary<Termek, double> termekek, DateTime datum,
            FizetesiMod fizetesiMod, Felhasznalo felhasznalo)
        {
            Azonosito = azonosito;
            Partner = partner;
            // A null product map becomes an empty dictionary, so Termekek is non-null right after
            // construction; a later setter can still assign null.
            Termekek = termekek ?? new Dictionary<Termek, double>();
            Datum = datum;
            FizetesiMod = fizetesiMod;
            Felhasznalo = felhasznalo;
        }

        public int Azonosito { get; set; }
        public Partner Partner { get; set; }
        public Dictionary<Termek, double> Termekek { get; set; }
        public DateTime Datum { get; set; }
        public FizetesiMod FizetesiMod { get; set; }
        public Felhasznalo Felhasznalo { get; set; }
    }
}
