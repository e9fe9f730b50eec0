using System.Collections.Generic;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Pénzátvételi hely (üzlet) a PTGSZLAA exporthoz: címe és a hozzá tartozó raktárak. A
    /// választólista az uzletnev tulajdonságot mutatja.
    /// </summary>
    public class PenzatveteliHely
    {
        public PenzatveteliHely()
        {
            raktarak = new List<Raktar>();
        }

        public string uzletnev { get; set; }
        public int irszam { get; set; }
        public string varos { get; set; }
        public string utca { get; set; }
        public string utcajelleg { get; set; }
        public string szam { get; set; }
        public string epulet { get; set; }
        public string lepcsohaz { get; set; }
        public string emelet { get; set; }
        public string ajto { get; set; }
        public List<Raktar> raktarak { get; set; }
    }
}
