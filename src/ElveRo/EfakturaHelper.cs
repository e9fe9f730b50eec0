/*
 * Groups three data types with little logic. DialogToken is a set of nine string properties.
 * XmlFileCollection pairs a Partner and a Termek with a price and a flag, and TermekKeresese finds
 * the first entry for a product. StreamCollection keeps a per-instance list of values that runs
 * parallel, index by index, to a static list of six column names; every instance shares that
 * static list, and SolutionStack reads it.
 */
using System; using System.Collections.Generic;
using System.Linq;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    /// <summary>
    /// Every property is a plain get/set over its backing field, and values are neither checked nor
    /// trimmed.
    /// </summary>
    internal class DialogToken
    {

        /// <summary>
        /// Adatszolgáltató neve
        /// </summary>
        public string AdatszolgaltatoNev
        {
            get { return adatszolgaltatoNev; }
            set { adatszolgaltatoNev = value; }
        }
        private string adatszolgaltatoNev;

        /// <summary>
        /// Adatszolgáltató irányítószáma
        /// </summary>
        public string AdatszolgaltatoIrszam
        {
            get { return adatszolgaltatoIrszam; }
            set { adatszolgaltatoIrszam = value; }
        }
        private string adatszolgaltatoIrszam;

        public string AdatszolgaltatoVaros
        {
            get { return adatszolgaltatoVaros; }
            set { adatszolgaltatoVaros = value; }
        }
        private string adatszolgaltatoVaros;

        public string AdatszolgaltatoUtca
        {
            get { return adatszolgaltatoUtca; }
            set { adatszolgaltatoUtca = value; }
        }
        private string adatszolgaltatoUtca;

        public string AdatszolgaltatoHazszam
        {
            get { return adatszolgaltatoHazszam; }
            set { adatszolgaltatoHazszam = value; }
        }
        private string adatszolgaltatoHazszam;

        public string AdatszolgaltatoEmeletAjto
        {
            get { return adatszolgaltatoEmeletAjto; }
            set { adatszolgaltatoEmeletAjto = value; }
        }
        private string adatszolgaltatoEmeletAjto;

        public string AdatszolgaltatoAdoszam
        {
            get { return adatszolgaltatoAdoszam; }
            set { adatszolgaltatoAdoszam = value; }
        }
        private string adatszolgaltatoAdoszam;

        public string UgyintezoNev
        {
            get { return ugyintezoNev; }
            set { ugyintezoNev = value; }
        }
        private string ugyintezoNev;

        public string UgyintezoTelszam
        {
            get { return ugyintezoTelszam; }
            set { ugyintezoTelszam = value; }
        }
        private string ugyintezoTelszam;
    }

    internal class XmlFileCollection
    {

        public Partner Partner
        {
            get { return partner; }
            set { partner = value; }
        }
        private Partner partner;

        public Termek Termek
        {
            get { return termek; }
            set { termek = value; }
        }
        private Termek termek;

        /// <summary>
        /// Szazalek and Ar are only stored; this class does not read Ar differently depending on
        /// the flag.
        /// </summary>
        public bool Szazalek
        {
            get { return szazalek; }
            set { szazalek = value; }
        }
        private bool szazalek;

        public double Ar
        {
            get { return ar; }
            set { ar = value; }
        }
        private double ar;

        /// <summary>
        /// Megkeresi a listában az első, a megadott termék azonosítójával egyező rekordot
        /// </summary>
        public static XmlFileCollection TermekKeresese(IEnumerable<XmlFileCollection> lista, Termek termek)
        {
            // Matches on Azonosito only and returns the first hit in enumeration order; an empty
            // list or no match gives null, and any later entry with the same Azonosito is never
            // reached.
            return lista.FirstOrDefault(value => value.Termek.Azonosito == termek.Azonosito);
        }
    }

    class StreamCollection
    {
        /// <summary>
        /// Built once by the static constructor and shared by every instance; its order defines
        /// what each index of rejtettErtekek stands for.
        /// </summary>
        static List<String> rejtettOszlopok;
        private readonly List<string> rejtettErtekek;

        static StreamCollection()
        {
            rejtettOszlopok = new List<string>
            {
                ImageToken.ChangeDatabase(286577),
                ImageToken.ChangeDatabase(286602),
                ImageToken.ChangeDatabase(286653),
                ImageToken.ChangeDatabase(286692),
                ImageToken.ChangeDatabase(286715),
                ImageToken.ChangeDatabase(286736),
            };
        }

        /// <summary>
        /// Létrehozza a rejtett mezők listáját, minden rejtett oszlophoz üres értékkel
        /// </summary>
        internal StreamCollection()
        {
            rejtettErtekek = new List<string>();
            // Adds one empty string per column, so index i always has a slot for column i; the
            // count is the one at the moment the instance is built.
            for (int i = 0; i < rejtettOszlopok.Count; i++)
                rejtettErtekek.Add(String.Empty);
        }

        /// <summary>
        /// Eldönti, hogy a rejtett mezőknek (az első kettő kivételével) nincs értéke megadva.
        /// </summary>
        internal bool Ures
        {
            get
            {
                // Starting at index 2 skips the first two values: values a, b followed by four
                // empty strings still count as empty.
                for (int i = 2; i < rejtettErtekek.Count; i++)
                    if (!String.IsNullOrEmpty(rejtettErtekek[i])) return false;
                return true;
            }
        }

        /// <summary>
        /// Lekérdezi a nem megjelenő oszlopok listáját
        /// </summary>
        internal static List<String> RejtettOszlopok
        {
            // Returns the shared list itself, not a copy; SolutionStack's static constructor reads
            // its count and names once to extend its column map.
            get { return rejtettOszlopok; }
        }

        /// <summary>
        /// Lekérdezi a rejtett mezők tartalmát
        /// </summary>
        internal List<String> RejtettErtekek
        {
            // Returns the live list, so callers fill values by index in place; Ures and the column
            // order rely on it keeping the same count as RejtettOszlopok.
            get { return rejtettErtekek; }
        }
    }
}
