/*
 * Defines the gyartoigarancia document type on top of AbsztraktSzamla. The constructor forwards
 * the caller's data to the base class, and Clone builds a copy from the empty constructor by
 * copying a fixed set of properties. ChangeDatabase exposes an ActivityLoader in which only Kelt
 * and the two sequence numbers carry real values, while Tipus and TipusNev identify the type to
 * the rest of the program.
 */
using BelsaVia;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace ElveRo
{
    internal class NetworkScope : AbsztraktSzamla, ICloneable
    {
        private bool torolt;
        /// <summary>
        /// Backing store for Peldanyszam; it starts at 0 and is not carried over by Clone.
        /// </summary>
        private int peldanyszam;

        /// <summary>Új, üres példány létrehozása</summary>
        public NetworkScope() : base(null)
        {
        }

        /// <summary>
        /// Új gyártói garancia példányának létrehozása
        /// </summary>
        /// <param name="felhasznalo">A számlázó</param>
        /// <param name="vevo">A vevő</param>
        /// <param name="tetelek">A tételek</param>
        /// <param name="kedvezmeny">A kedvezmény</param>
        /// <param name="kelt">A kelte</param>
        /// <param name="teljesites">A teljesítés dátuma</param>
        /// <param name="megjegyzes">A megjegyzés</param>
        /// <param name="uzletAdatok">Az üzlet adatai</param>
        public NetworkScope(Felhasznalo felhasznalo, Alaposztalyok.Partner vevo, List<SzamlaTetel> tetelek, double kedvezmeny,
                DateTime kelt, DateTime teljesites, string megjegyzes, UzletAdatok uzletAdatok, Alaposztalyok.Raktar raktar)
            : base(tetelek, kelt, felhasznalo, vevo, kedvezmeny, megjegyzes, uzletAdatok, raktar)
        {
        }

        internal override ActivityLoader ChangeDatabase
        {
            get
            {
                // The second and fourth date arguments are DateTime.MinValue, so only Kelt and the
                // sequence numbers Sorszam and SorszamTeljes are passed on. NetworkInvoker passes
                // KihelyezesDatuma in the second slot instead.
                return new ActivityLoader(null, DateTime.MinValue, base.Kelt, DateTime.MinValue,
                    base.SorszamTeljes, base.Sorszam);
            }
        }

        public override Szamlatipus Tipus
        {
            get
            {
                return Szamlatipus.gyartoigarancia;
            }
        }

        internal override int Peldanyszam { get => this.peldanyszam; set => this.peldanyszam = value; }

        public object Clone()
        {
            // Starts from the empty instance, which passes null to the base constructor, and then
            // copies properties one by one; any property not listed here, such as Peldanyszam,
            // keeps its default in the copy.
            NetworkScope masolat = new NetworkScope();

            masolat.EddigKinyomtatvaEredeti = this.EddigKinyomtatvaEredeti;
            masolat.Felhasznalo = this.Felhasznalo;
            masolat.Kedvezmeny = this.Kedvezmeny;
            masolat.Kelt = this.Kelt;
            masolat.Kiegyenlitett = this.Kiegyenlitett;
            masolat.Raktar = this.Raktar;
            masolat.Sorszam = this.Sorszam;
            // A new list is built and every item is cloned, so adding, removing or editing items
            // on the copy leaves the original's Tetelek unchanged.
            masolat.Tetelek = new List<SzamlaTetel>();
            foreach (SzamlaTetel tetel in this.Tetelek)
                masolat.Tetelek.Add((SzamlaTetel)tetel.Clone());
            masolat.Azonosito = this.Azonosito;
            masolat.Vevo = this.Vevo;
            return masolat;
        }

        public override void Nyomtat(PrintDocument pd, int peldanySzam, bool arakal)
        {
        }

        public override string TipusNev()
        {
            return MainWindow.ChangeDatabase(Tipus);
        }

        internal static char EditForm()
        {
            // Returns a fixed character built from its code point; NetworkInvoker.EditForm uses
            // the same code point.
            return Convert.ToChar(81);
        }
    }
}
