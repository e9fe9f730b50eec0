/*
 * Defines the bizomanyivisszahelyezes document type as a NetworkInvoker. It is built through the
 * six-argument base constructor and adds one stored integer, ElozoSzamlaAzon.
 */
using BelsaVia;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;

namespace ElveRo
{
    internal class PathResolver : NetworkInvoker
    {
        private int elozoSzamlaAzon;

        /// <summary>
        /// Implicitly chains to NetworkInvoker(), which passes null to AbsztraktSzamla.
        /// </summary>
        public PathResolver()
        {
        }

        /// <summary>
        /// Using this base constructor sets Kedvezmeny to 0.0 and the base note to "", and makes
        /// KihelyezesDatuma equal to datum.
        /// </summary>
        public PathResolver(Felhasznalo felhasznalo, Alaposztalyok.Partner vevo, List<SzamlaTetel> tetelek,
            DateTime datum, Alaposztalyok.Raktar raktar, UzletAdatok uzletAdatok) : base(felhasznalo, vevo,
                tetelek, datum, raktar, uzletAdatok)
        {
        }

        public override Szamlatipus Tipus
        {
            get
            {
                // This override replaces NetworkInvoker's version, so the torolt flag set through
                // g_ does not change the type reported here.
                return Szamlatipus.bizomanyivisszahelyezes;
            }
        }

        /// <summary>
        /// A plain stored value that nothing in this class reads; it defaults to 0 until set.
        /// </summary>
        public int ElozoSzamlaAzon { get => this.elozoSzamlaAzon; set => this.elozoSzamlaAzon = value; }

        public override string TipusNev()
        {
            return MainWindow.ChangeDatabase(Tipus);
        }

        internal static char EditForm()
        {
            return Convert.ToChar(65);
        }
    }
}
