/*
 * Defines the arajanlat document type: an AbsztraktSzamla that also stores an Ervenyes date. The
 * full constructor passes the common data to the base class and then stores the date, while
 * Nyomtat hands the whole instance to AssistantConverter.ChangeDatabase. ControlAttribute derives
 * from this class and reuses both the constructor and the printing path.
 */
using BelsaVia;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace ElveRo
{
    internal class ImageHelper : AbsztraktSzamla
    {
        /// <summary>
        /// Backing store for Ervenyes; it stays DateTime.MinValue when the empty constructor is
        /// used.
        /// </summary>
        private DateTime ervenyesseg;

        /// <summary>Új, üres példány létrehozása</summary>
        public ImageHelper() : base(null)

        {
        }


        /// <summary>
        /// Új példány létrehozása
        /// </summary>
        public ImageHelper(Felhasznalo felhasznalo, Alaposztalyok.Partner vevo, List<SzamlaTetel> tetelek, double kedvezmeny, DateTime kelt,
            string megjegyzes, DateTime ervenyes, UzletAdatok uzletAdatok, Alaposztalyok.Raktar raktar)
            : base(tetelek, kelt, felhasznalo, vevo, kedvezmeny, megjegyzes, uzletAdatok, raktar)
        {
            this.Ervenyes = ervenyes;
        }

        public override Szamlatipus Tipus { get { return Szamlatipus.arajanlat; } }

        public override void Nyomtat(PrintDocument pd, int peldanySzam, bool arakkal)
        {
            // Only the instance, the print document and the copy count are forwarded; the arakkal
            // flag is not passed on.
            AssistantConverter.ChangeDatabase(this, pd, peldanySzam);
        }

        public override string TipusNev()
        {
            return MainWindow.ChangeDatabase(Tipus);
        }

        internal static char EditForm()
        {
            // Returns a fixed character built from its code point, in the same way as the other
            // document classes' EditForm.
            return Convert.ToChar(57);
        }

        public DateTime Ervenyes
        {
            get { return this.ervenyesseg; }
            set { this.ervenyesseg = value; }
        }
    }
}
