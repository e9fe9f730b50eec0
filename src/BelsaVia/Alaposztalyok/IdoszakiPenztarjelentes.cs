/*
 * Bundles a cash register's report for one period: its receipts, opening and closing balances and
 * income and expense totals, all exposed through read-only properties for a printing routine. The
 * constructor stores the values as given, and nyomtat builds a PrintDocument, points it at the
 * configured printer and passes it with this report to IdoszakiPenztarjelentesNyomtatasa.nyomtat.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using BelsaVia.Nyomtatas;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Holds an immutable period cash report. The totals are passed in, not computed from the
    /// receipts.
    /// </summary>
    class IdoszakiPenztarjelentes
    {
        private readonly double bevetelOsszes;
        private readonly List<Penztarbizonylat> bizonylatok;
        private readonly DateTime kezdet;
        private readonly double kezdoOsszeg;
        private readonly double kiadasOsszes;
        private readonly Penztar penztar;
        private readonly DateTime veg;
        private readonly double zaroOsszeg;

        /// <summary>
        /// Nothing is validated here: kezdet may follow veg, and the closing balance need not equal
        /// opening plus income minus expenses.
        /// </summary>
        public IdoszakiPenztarjelentes(List<Penztarbizonylat> bizonylatok, Penztar penztar, double kezdoOsszeg, double zaroOsszeg, DateTime kezdet, DateTime veg, double bevetelOsszes, double kiadasOsszes)
        {
            // The list is stored by reference, so later changes the caller makes to it also show
            // in the report.
            this.bizonylatok = bizonylatok;
            this.kezdoOsszeg = kezdoOsszeg;
            this.zaroOsszeg = zaroOsszeg;
            this.penztar = penztar;
            this.kezdet = kezdet;
            this.veg = veg;
            this.bevetelOsszes = bevetelOsszes;
            this.kiadasOsszes = kiadasOsszes;
        }

        /// <summary>
        /// Prints to the printer set as the invoice printer in the user settings.
        /// </summary>
        internal void nyomtat()
        {
            PrintDocument pd = Nyomtato.MonoSzoveghelyJavitas(new PrintDocument());
            // The printer name must be set before the print call below, which receives this
            // document.
            pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
            IdoszakiPenztarjelentesNyomtatasa.nyomtat(pd, this);
        }

        public double KiadasOsszes
        {
            get { return kiadasOsszes; }
        }

        public double BevetelOsszes
        {
            get { return bevetelOsszes; }
        }

        /// <summary>
        /// Returns the stored list itself, so callers can change its contents despite the readonly
        /// field.
        /// </summary>
        public List<Penztarbizonylat> Bizonylatok
        {
            get { return bizonylatok; }
        }

        public Penztar Penztar
        {
            get { return penztar; }
        }

        public double KezdoOsszeg
        {
            get { return kezdoOsszeg; }
        }

        public double ZaroOsszeg
        {
            get { return zaroOsszeg; }
        }

        public DateTime Kezdet
        {
            get { return kezdet; }
        }

        public DateTime Veg
        {
            get { return veg; }
        }
    }
}
