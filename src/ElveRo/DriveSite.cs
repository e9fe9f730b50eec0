/*
 * A read-only snapshot of a cash-desk period for printing. The constructor copies a document list,
 * the desk, four amounts and two times into members that have getters only. Nyomtat then passes
 * the whole object to the shared printout object, aimed at the configured invoice printer.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Alaposztalyok.Szamlazas;
using BelsaVia.Fuggvenyek;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace ElveRo
{
    class DriveSite
    {
        private readonly double apFTortenet;

        public List<ComponentResolver> AlapData { get; }

        public ClientLayout Penztar { get; }

        private readonly double kpe;

        private readonly double mszegTotal;

        private readonly double sumTotal;

        public DateTime KE { get; }
        public DateTime MK { get; }

        public double ApFTortenet
        {
            get { return apFTortenet; }
        }

        public double SumTotal
        {
            get { return sumTotal; }
        }

        public double Kpe
        {
            get { return kpe; }
        }

        public double MszegTotal
        {
            get { return mszegTotal; }
        }

        /// <summary>
        /// Parameter names differ from the member names: nyitas goes to KE and mostÜpJel goes to
        /// MK. The list is kept by reference, so later changes to it show through AlapData.
        /// </summary>
        public DriveSite(List<ComponentResolver> alapData, ClientLayout penztar, double kpe, double mszegTotal, DateTime nyitas, DateTime mostÜpJel, double apFTortenet, double sumTotal)
        {
            AlapData = alapData;
            this.kpe = kpe;
            this.mszegTotal = mszegTotal;
            Penztar = penztar;
            KE = nyitas;
            MK = mostÜpJel;
            this.apFTortenet = apFTortenet;
            this.sumTotal = sumTotal;
        }

        internal void Nyomtat()
        {
            PrintDocument pd = new PrintDocument();

            pd.PrinterSettings.PrinterName = MainWindow.FelhasznaloiBeallitasok.SzamlaNyomtato;
            AplikációVezélő._nyomtatvány.Nyomtat(pd, this);
        }
    }
}
