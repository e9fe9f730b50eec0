/*
 * A plain record of one event: an identifier, a time and two strings. The constructor routes aT to
 * Mit and fT to Kicsoda through the properties, with no checks.
 */
using System;

namespace ElveRo
{
    class XmlFileSite
    {
        DateTime datum;
        int _azon;
        string _aTermek;
        string _fTermek;

        public XmlFileSite(int azon, string aT, DateTime datum, string fT)
        {
            Azon = azon;
            Mikor = datum;
            Mit = aT;
            Kicsoda = fT;
        }



        public DateTime Mikor
        {
            get { return datum; }
            set { datum = value; }
        }

        public int Azon
        {
            get { return _azon; }
            set { _azon = value; }
        }

        public string Mit
        {
            get { return _aTermek; }
            set { _aTermek = value; }
        }

        public string Kicsoda
        {
            get { return _fTermek; }
            set { _fTermek = value; }
        }
    }
}
