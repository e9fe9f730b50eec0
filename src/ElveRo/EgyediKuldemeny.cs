/*
 * A single shipment that extends Kuldemeny with a service name and a type, whose getters throw
 * when the value is empty. The full constructor sets the recipient, description and value, fixes
 * the piece count at one, sets the type to Constants.a and makes the reference distinct. The
 * one-argument constructor stores the reference unchanged. Tracking text is
 * Constants.ChangeDatabase1 followed by the barcode.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Segedosztalyok;
using System;

namespace ElveRo
{
    /// <summary>
    /// Itt tárolódnak azok a adatok, amik a számlázáshoz és hasonlókhoz szükségesek.
    /// </summary>
    class EgyediKuldemeny : Kuldemeny
    {
        private string szolgaltatas;
        private string tipus;

        public EgyediKuldemeny(Cim cimzett, string leiras, decimal ertek,
            string hivatkozas, string szolgaltatas)
        {
            this.cimzett = cimzett;
            this.leiras = leiras;
            this.ertek = ertek;
            // Reference R1 becomes R1, the hyphen constant, then the first five getMD5 characters
            // in upper case; the hash input holds the date but no time of day.
            this.hivatkozas = hivatkozas + Constants.hyphen + StringExtension.getMD5(hivatkozas + DateTime.Now.ToLongDateString()).Substring(0, 5).ToUpper();
            Tipus = Constants.a;
            darabszam = 1;
            Szolgaltatas = szolgaltatas;
        }

        public EgyediKuldemeny(string hivatkozas)
        {
            this.hivatkozas = hivatkozas;
        }

        public string Tipus
        {
            get
            {
                if (tipus.Length == 0)
                {
                    throw new Exception(Constants.Error);
                }

                return tipus;
            }
            set { tipus = value; }
        }

        public string Szolgaltatas
        {
            get
            {
                if (szolgaltatas.Length == 0)
                {
                    throw new Exception(Constants.Error);
                }

                return szolgaltatas;
            }

            set { szolgaltatas = value; }
        }

        public override string Nyomkovetes()
        {
            return Constants.ChangeDatabase1 + Vonalkod;
        }
    }
}
