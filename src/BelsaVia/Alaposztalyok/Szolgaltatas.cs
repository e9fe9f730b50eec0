using System;
using System.Collections.Generic;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Szolgáltatás: készlet nélküli termék. Változó értékű szolgáltatásnál az ár a számlán adható meg.
    /// </summary>
    public class Szolgaltatas : Termek
    {
        public Szolgaltatas(string vonalkod, string cikkszam, string megnevezes, double listaar, double termekdij,
            Afakulcs afa, KedvezmenyKategoria kedvezmenyKategoria, MennyisegiEgyseg mennyisegiEgyseg, string vtszszj)
            : base(cikkszam, megnevezes, listaar, kedvezmenyKategoria, afa, true)
        {
            Vonalkod = vonalkod;
            Termekdij = termekdij;
            MennyisegiEgyseg = mennyisegiEgyseg;
            Vtszszj = vtszszj;
        }

        public bool ValtozoErteku { get; set; }
    }
}
