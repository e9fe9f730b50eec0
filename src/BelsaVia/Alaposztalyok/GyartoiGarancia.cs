/*
 * Defines two printable document kinds. GyartoiGarancia extends SzallitoiVisszaru, passes its
 * lines and Partner to the base and keeps the given sorszam. GyartoiGaranciaUj extends Szamla with
 * fixed values: Keszpenz, Forint, Magyar and an empty string. It also loads Tulajdonsagok from
 * Adattar and hands printing to gyartoiGaranciaNyomtatasa. Each class builds its own
 * SorszamFmTdFhK header from its date and number.
 */
using BelsaVia.Nyomtatas;
using BelsaVia.Szamlak;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace BelsaVia.Alaposztalyok
{
    public class GyartoiGarancia : SzallitoiVisszaru
    {
        public GyartoiGarancia(Felhasznalo felhasznalo, System.DateTime datum, List<TermekKeszletCsokkentesTetel> selejtezestetelek,
            Raktar raktar, Partner atvevo, int sorszam)
            : base(felhasznalo, datum, selejtezestetelek, raktar, atvevo)
        {
            this.Sorszam = sorszam;
        }
        internal override string TipusNev()
        {
            // TipusNev gives an empty string; the label that is shown comes from
            // TipusMegjelenitendo below.
            return "";
        }
        internal override string TipusMegjelenitendo()
        {
            return "Garanciális lista";
        }

        internal override SorszamFmTdFhK Header
        {
            get
            {
                // Example: Sorszam 42 gives the text GARLISTA42, and the two other date slots get
                // DateTime.MinValue.
                return new SorszamFmTdFhK(null, System.DateTime.MinValue, Datum, System.DateTime.MinValue, "GARLISTA" + Sorszam.ToString(), Sorszam);
            }
        }
    }
    public class GyartoiGaranciaUj : Szamla
    {
        /// <summary>
        /// This constructor calls only the base parameterless constructor and does not load
        /// Tulajdonsagok.
        /// </summary>
        public GyartoiGaranciaUj()
        {
        }

        public GyartoiGaranciaUj(List<SzamlaTetel> tetelek, System.DateTime kelt, Felhasznalo user, Partner partner, string extraMegjegyzes,
            UzletAdatok uzletadatok,
            Raktar raktar)
            : base(user, partner, tetelek, 0, kelt, System.DateTime.MinValue, System.DateTime.MinValue, BelsaVia.FizetesiMod.Keszpenz,
            BelsaVia.Alaposztalyok.Penznem.Forint, "", BelsaVia.Szamlak.SzamlaNyelv.Magyar, uzletadatok, raktar)
        {
            this.Tulajdonsagok = Adattar.GetSzamlaTulajdonsagok();
        }
        public override void Nyomtat(PrintDocument pd, int peldanySzam, bool arakkal)
        {
            // The arakkal flag is not passed on, so this print path behaves the same whatever
            // value it has.
            gyartoiGaranciaNyomtatasa.Nyomtat(this, pd, peldanySzam);
        }
        internal override SorszamFmTdFhK Header
        {
            get
            {
                return new SorszamFmTdFhK(null, System.DateTime.MinValue, Kelt, System.DateTime.MinValue, SorszamTeljes, Sorszam);
            }
        }


        public override Szamlatipus Tipus { get { return Szamlatipus.gyartoigarancia; } }
        internal override int Peldanyszam { get; set; }
    }
}
