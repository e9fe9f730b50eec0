/*
 * Plain row object for an invoice grid, pairing each invoice's ids, number, buyer, date and
 * amounts with its NAV status, transaction ID and response text.
 */
using System;

namespace BelsaVia.Alaposztalyok.NAV
{
    class OnlineSzamlaDgvRow
    {
        public int Szamlaazon { get; set; }
        public int Uzletazon { get; set; }
        public string Sorszam { get; set; }
        public string Vevo { get; set; }
        public string Adoszam { get; set; }
        public DateTime Kelt { get; set; }
        public decimal Vegosszeg { get; set; }
        public decimal AFA { get; set; }
        public string NAVStatus { get; set; }
        public string NAVTransactionID { get; set; }
        public string NAVResponse { get; set; }

    }
}
