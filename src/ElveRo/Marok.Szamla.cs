/*
 * Defines the bizomanyikihelyezes document type. It adds a KihelyezesDatuma date, a torolt flag
 * exposed as g_, a BizomanyiNyomtatvanyTipus and a copy count to AbsztraktSzamla. The constructors
 * set KihelyezesDatuma either separately from Kelt or equal to it, Tipus switches to the _torolt
 * variant when the flag is set, and printing goes through QueueSite.ChangeDatabase with the
 * arakkal flag passed along. PathResolver builds on the six-argument constructor.
 */
using BelsaVia;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace ElveRo
{
    internal class NetworkInvoker : AbsztraktSzamla, ICloneable
    {
        private bool torolt;
        private int peldanyszam;
        /// <summary>
        /// Backing store for BizomanyiNyomtatvanyTipus; no code in this class reads it.
        /// </summary>
        private QueueSite.SymbolSet nyomtatvanyTipus;
        private DateTime kihelyezes;

        public NetworkInvoker() : base(null)
        {
        }

        public NetworkInvoker(Felhasznalo felhasznalo, Alaposztalyok.Partner vevo, List<SzamlaTetel> tetelek, double kedvezmeny,
            DateTime kelt, DateTime kihelyezesDatuma, string megjegyzes, UzletAdatok uzletAdatok,
            Alaposztalyok.Raktar raktar) : base(tetelek, kelt, felhasznalo, vevo, kedvezmeny, megjegyzes, uzletAdatok, raktar)
        {
            KihelyezesDatuma = kihelyezesDatuma;
        }


        /// <summary>
        /// Uses datum both as Kelt and as KihelyezesDatuma, with Kedvezmeny 0.0 and an empty note,
        /// and assigns Raktar again after the base constructor has run.
        /// </summary>
        public NetworkInvoker(Felhasznalo felhasznalo, Alaposztalyok.Partner vevo, List<SzamlaTetel> tetelek,
            DateTime datum, Alaposztalyok.Raktar raktar, UzletAdatok uzletAdatok) :
            base(tetelek, datum, felhasznalo, vevo, 0.0, "", uzletAdatok, raktar)
        {
            KihelyezesDatuma = datum;
            Raktar = raktar;
        }


        /// <summary>
        /// Chains to the six-argument constructor and then overwrites its defaults. For example,
        /// with kelt K and kihelyezesDatuma D, the chained call first sets KihelyezesDatuma to K
        /// and the body then replaces it with D; the note goes to ExtraMegjegyzes, because the base
        /// already received "".
        /// </summary>
        public NetworkInvoker(Felhasznalo felhasznalo, Alaposztalyok.Partner vevo, List<SzamlaTetel> tetelek, 
            double kedvezmeny, DateTime kelt, DateTime kihelyezesDatuma, Alaposztalyok.Raktar raktar,
            string megjegyzes, UzletAdatok uzletAdatok)
            : this(felhasznalo, vevo, tetelek, kelt, raktar, uzletAdatok)
        {
            ExtraMegjegyzes = megjegyzes;
            KihelyezesDatuma = kihelyezesDatuma;
            Kedvezmeny = kedvezmeny;
        }
        internal override ActivityLoader ChangeDatabase
        {
            get
            {
                // Unlike NetworkScope, this passes KihelyezesDatuma as the second date, so the
                // loader sees both the issue date and the placement date.
                return new ActivityLoader(null, KihelyezesDatuma, base.Kelt, DateTime.MinValue,
                    base.SorszamTeljes, base.Sorszam);
            }
        }

        internal override int Peldanyszam { get => this.peldanyszam; set => this.peldanyszam = value; }
        public override Szamlatipus Tipus
        {
            get
            {
                // The flag set through g_ selects the type, so marking an instance changes both
                // Tipus and the name returned by TipusNev.
                return torolt ?
                    Szamlatipus.bizomanyikihelyezes_torolt :
                    Szamlatipus.bizomanyikihelyezes;
            }
        }

        public object Clone()
        {
            // Clone copies KihelyezesDatuma and deep-clones every item, but does not copy the
            // torolt flag, BizomanyiNyomtatvanyTipus or Peldanyszam. A copy of a flagged instance
            // therefore reports bizomanyikihelyezes.
            NetworkInvoker masolat = new NetworkInvoker();

            masolat.EddigKinyomtatvaEredeti = this.EddigKinyomtatvaEredeti;
            masolat.Felhasznalo = this.Felhasznalo;
            masolat.Kedvezmeny = this.Kedvezmeny;
            masolat.Kelt = this.Kelt;
            masolat.Kiegyenlitett = this.Kiegyenlitett;
            masolat.KihelyezesDatuma = this.KihelyezesDatuma;
            masolat.Raktar = this.Raktar;
            masolat.Sorszam = this.Sorszam;
            masolat.Tetelek = new List<SzamlaTetel>();
            foreach (SzamlaTetel tetel in this.Tetelek)
                masolat.Tetelek.Add((SzamlaTetel)tetel.Clone());
            masolat.Azonosito = this.Azonosito;
            masolat.Vevo = this.Vevo;
            return masolat;
        }

        public bool g_ { get => this.torolt; set => this.torolt = value; }
        public QueueSite.SymbolSet BizomanyiNyomtatvanyTipus { get => this.nyomtatvanyTipus; set => this.nyomtatvanyTipus = value; }

        public DateTime KihelyezesDatuma { get => this.kihelyezes; set => this.kihelyezes = value; }

        public override void Nyomtat(PrintDocument pd, int peldanySzam, bool arakkal)
        {
            // Unlike the other document types, this forwards arakkal to the printing routine.
            QueueSite.ChangeDatabase(this, pd, peldanySzam, arakkal);
        }

        public override string TipusNev()
        {
            return MainWindow.ChangeDatabase(Tipus);
        }

        internal static char EditForm()
        {
            return Convert.ToChar(81);
        }
    }
}
