/*
 * Models price offers as AbsztraktSzamla documents that carry an extra validity date, Ervenyes;
 * the confirmation subclass reuses the whole offer and changes only the reported Szamlatipus. Both
 * print through ArajanlatNyomtatasa.nyomtat and turn their Tipus into a display name with
 * MainWindow.GetDescription.
 */
using System;
using System.Collections.Generic;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Szamlak
{
    internal class Arajanlat : AbsztraktSzamla
    {
        /// <summary>
        /// Parameterless form passes null to the base and leaves Ervenyes at DateTime.MinValue
        /// until a caller sets it.
        /// </summary>
        public Arajanlat() : base(null)
        {
        }

        public Arajanlat(Felhasznalo user, Partner partner, List<SzamlaTetel> tetelek, double kedvezmeny, DateTime keltI, string extraMegjegyzés, DateTime ervenyes, UzletAdatok uzletadatok, Raktar raktar) : base(tetelek, keltI, user, partner, kedvezmeny, extraMegjegyzés, uzletadatok, raktar)
        {
            Ervenyes = ervenyes;
        }

        public DateTime Ervenyes { get; set; }

        public override Szamlatipus Tipus => Szamlatipus.arajanlat;

        /// <summary>
        /// The arakkal flag is not forwarded, so an offer is printed the same way whether it is
        /// true or false.
        /// </summary>
        public override void Nyomtat(System.Drawing.Printing.PrintDocument pd, int peldanySzam, bool arakkal)
        {
            Nyomtatas.ArajanlatNyomtatasa.nyomtat(this, pd, peldanySzam);
        }

        /// <summary>
        /// Tipus is virtual, so the description always follows the runtime type, even when reached
        /// through an Arajanlat reference.
        /// </summary>
        public override string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }

        internal static char korlatlanChar15()
        {
            return Convert.ToChar(57);
        }
    }

    internal class ArajanlatVisszaigazolasa : Arajanlat
    {
        public ArajanlatVisszaigazolasa(Felhasznalo user, Partner partner, List<SzamlaTetel> tetelek, double kedvezmeny, DateTime keltI, string extraMegjegyzés, DateTime ervenyes, UzletAdatok uzletadatok, Raktar raktar) : base(user, partner, tetelek, kedvezmeny, keltI, extraMegjegyzés, ervenyes, uzletadatok, raktar)
        {
            Ervenyes = ervenyes;
        }

        public override Szamlatipus Tipus => Szamlatipus.arajanlatvisszaigazolasa;

        public override void Nyomtat(System.Drawing.Printing.PrintDocument pd, int peldanySzam, bool arakkal)
        {
            Nyomtatas.ArajanlatNyomtatasa.nyomtat(this, pd, peldanySzam);
        }

        public override string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }
    }
}
