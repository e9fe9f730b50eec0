/*
 * Holds one postal contact (name, contact person, postcode, city, street, house number, phone,
 * email, country). TeljesCim joins only postcode, city, street and house number, using Constants
 * separators.
 */
using BelsaVia.Segedosztalyok;

namespace ElveRo
{
    class Cim
    {
        public string nev;
        public string kapcsolattarto;
        public string iranyitoszam;
        public string varos;
        public string utca;
        public string hazszam;
        public string telefon;
        public string email;
        public string orszag;

        public Cim()
        {
        }

        internal string TeljesCim()
        {
            return this.iranyitoszam + Constants.space
                + this.varos + Constants.valueLabel + this.utca
                + Constants.space + this.hazszam;
        }
    }
}
