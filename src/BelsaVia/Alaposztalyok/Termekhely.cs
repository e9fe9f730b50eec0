using System;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Egy termék helye egy raktárban (termekhelyek tábla sora).
    /// </summary>
    public class Termekhely
    {
        public int Azon { get; set; }
        public int RaktarAzon { get; set; }
        public string HelyUtvonal { get; set; }
        public int TermekAzon { get; set; }
    }
}
