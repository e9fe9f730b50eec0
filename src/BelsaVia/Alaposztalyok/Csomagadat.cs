/*
 * Plain record of the ids Rendelesazonosito and Szamlaazonosito, a Datum and four strings; nothing
 * here checks or links the values.
 */
using System;

namespace BelsaVia.Alaposztalyok
{
    public class Csomagadat
    {
        public int Rendelesazonosito { get; set; }
        public int Szamlaazonosito { get; set; }
        public DateTime Datum { get; set; }
        public string Csomagszam { get; set; }
        public string Esemeny { get; set; }
        public string Szallito { get; set; }
    }
}
