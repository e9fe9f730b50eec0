/*
 * Plain invoice record with one private field and a matching get/set property each: invoice and
 * shop identifiers, serial number, buyer, issue date, final total, VAT, and the NAV status,
 * transaction ID and response text. No property validates or derives anything, so the total and
 * the VAT are stored independently and neither is computed from the other.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Segedosztalyok;
using System;
using System.ServiceModel;

namespace ElveRo
{
    /// <summary>
    /// Számla.
    /// </summary>
    class Szamla
    {
        int szamlaazon;
        int uzletazon;
        string sorszam;
        string vevo;
        /// <summary>
        /// Until set, Kelt holds DateTime.MinValue, the numeric fields hold zero and the string
        /// fields hold null.
        /// </summary>
        DateTime kelt;
        decimal vegosszeg;
        decimal afa;
        string navStatus;
        string navTransactionId;
        string navResponse;

        public Szamla()
        { }

        public int Szamlaazon
        {
            get { return szamlaazon; }
            set { szamlaazon = value; }
        }

        public int Uzletazon
        {
            get { return uzletazon; }
            set { uzletazon = value; }
        }

        public string Sorszam
        {
            get { return sorszam; }
            set { sorszam = value; }
        }

        public string Vevo
        {
            get { return vevo; }
            set { vevo = value; }
        }

        public DateTime Kelt
        {
            get { return kelt; }
            set { kelt = value; }
        }

        public decimal Vegosszeg
        {
            get { return vegosszeg; }
            set { vegosszeg = value; }
        }

        public decimal AFA
        {
            get { return afa; }
            set { afa = value; }
        }

        public string NAVStatus
        {
            get { return navStatus; }
            set { navStatus = value; }
        }

        public string NAVTransactionID
        {
            get { return navTransactionId; }
            set { navTransactionId = value; }
        }

        public string NAVResponse
        {
            get { return navResponse; }
            set { navResponse = value; }
        }
    }
}
