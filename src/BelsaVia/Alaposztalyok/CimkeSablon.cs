/*
 * Holds the settings of one template: size, margins, column and row counts, font size, three
 * custom strings, and seven ints whose names match the seven text slots of Cimke. It also holds
 * the keret and fekvo flags, a sablonnev and an azon.
 */
namespace BelsaVia.Alaposztalyok
{
    class CimkeSablon
    {
            public double szelesseg { get; set; }
            public double magassag { get; set; }
            public double margo { get; set; }
            public double oldalfelsomargo { get; set; }
            public double oldalbalmargo { get; set; }
            public int oszlopok { get; set; }
            public int sorok { get; set; }
            public int betumeret { get; set; }
            public string egyeni1 { get; set; }
            public string egyeni2 { get; set; }
            public string egyeni3 { get; set; }
            public int balfelso { get; set; }
            public int kozepfelso { get; set; }
            public int jobbfelso { get; set; }
            public int kozepso { get; set; }
            public int balalso { get; set; }
            public int kozepalso { get; set; }
            public int jobbalso { get; set; }
            public string sablonnev { get; set; }
            public bool keret { get; set; }
            public bool fekvo { get; set; }
            public int azon { get; set; }

            /// <summary>
            /// List and combo box controls call ToString to show an item, so they display sablonnev
            /// here, which is null until it is set.
            /// </summary>
            public override string ToString()
            {
                return sablonnev;
            }
    }
}
