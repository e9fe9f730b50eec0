/*
 * Base shipment record: sender, recipient and return addresses, an image, description, weight,
 * cash-on-delivery amount, barcode, piece count, optional value, notes, references and state.
 * Nyomkovetes, Nyomtat and SzallitasiMod are virtual; here they return an empty string, do nothing
 * and return the readonly field. Clone is a shallow MemberwiseClone, so the copy shares the same
 * Cim objects and image with the original.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Segedosztalyok;
using System;
using System.Drawing.Printing;
using System.Drawing;

namespace ElveRo
{
    /// <summary>
    /// Ez a leghátsó osztály, mindenkinek ez az alapja.
    /// </summary>
    class Kuldemeny : ICloneable
    {
        /// <summary>
        /// Each address starts as an empty Cim, so CimzettNev yields null rather than throwing
        /// until another recipient is assigned.
        /// </summary>
        public Cim felado = new Cim();
        public Cim cimzett = new Cim();
        public Cim visszakuldesiCim = new Cim();
        internal Image kep;

        public string leiras;
        /// <summary>
        /// Ha true, akkor a cimke van kijelölve a tesztoldalon.
        /// </summary>
        public Boolean cimkeKijelolve = true;
        private decimal utanvetOsszeg;
        public decimal suly;
        private string vonalkod;
        public int darabszam;
        public decimal? ertek;
        public string megjegyzes;
        public string hivatkozas;
        public string kulsoAzonosito;
        public string allapot;
        private readonly string szallitasiMod;

        public Kuldemeny()
        {
        }

        public string CimzettNev
        {
            get { return this.cimzett.nev; }
        }

        /// <summary>
        /// Splits the reference on ';' and returns the first segment, or the second when the first
        /// is exactly CIMKE: CIMKE;A12;X gives A12, B7;C gives B7, and CIMKE alone gives CIMKE.
        /// </summary>
        public string ElsoHivatkozas()
        {
            string test = this.hivatkozas.Trim(';');

            string[] testsplit = this.hivatkozas.Split(';');

            if (testsplit.Length != 0)
            {
                test = testsplit[0];
            }
            if (test == "CIMKE" && testsplit.Length > 1)
            {
                test = testsplit[1];
            }

            return test;
        }

        public decimal UtanvetOsszeg
        {
            get { return utanvetOsszeg; }
            set { utanvetOsszeg = value; }
        }

        public string Vonalkod
        {
            get { return vonalkod; }
            set { vonalkod = value; }
        }

        public virtual string SzallitasiMod
        {
            get { return this.szallitasiMod; }
        }

        public virtual string Nyomkovetes()
        {
            return "";
        }

        public virtual void Nyomtat(PrintPageEventArgs e)
        {
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
