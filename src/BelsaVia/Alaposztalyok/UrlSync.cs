using System;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Egy URL-ről való frissítés beállítása (urlsync sora): honnan, melyik táblába és milyen
    /// oszlopmegfeleltetéssel töltődnek az adatok.
    /// </summary>
    public class UrlSync
    {
        public int Azon { get; set; }
        public string Megnevezes { get; set; }
        public string Url { get; set; }
        public string Tabla { get; set; }
        public string Mappings { get; set; }
        public DateTime? UtolsoFuttatas { get; set; }
    }
}
