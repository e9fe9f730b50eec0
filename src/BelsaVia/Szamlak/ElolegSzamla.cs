/*
 * Advance-payment invoice: a Szamla whose type is fixed to elolegszamla, with a link to the
 * invoice it was later used on. It can be built directly or copied from an existing invoice, and a
 * cash advance is marked settled on its issue date.
 */
using BelsaVia;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;

namespace BelsaVia.Szamlak
{
    internal class ElolegSzamla : Szamla
    {
        private Szamla amireFelhasznaltak;

        /// <summary>
        /// Üres előlegszámla, amelyet az adatbázisból olvasás (Adattar.DoCreateElolegSzamla) tölt ki.
        /// </summary>
        public ElolegSzamla()
        {
        }

        public ElolegSzamla(Felhasznalo felhasznalo, Alaposztalyok.Partner vevo, List<SzamlaTetel> tetelek, DateTime kelt, DateTime teljesites, FizetesiMod fizetesiMod,
            Alaposztalyok.Penznem penznem, string megjegyzes, SzamlaNyelv nyelv, UzletAdatok uzletAdatok, Alaposztalyok.Raktar raktar)
            : base(felhasznalo, vevo, tetelek, 0, kelt, teljesites, kelt, fizetesiMod, penznem,
                megjegyzes, nyelv, uzletAdatok, raktar)
        {
            // A cash advance counts as paid when it is issued, so its settlement date is the issue
            // date; other payment methods keep whatever the base constructor set.
            if (fizetesiMod == FizetesiMod.Keszpenz)
            {
                this.KiegyenlitesDatuma = kelt;
                this.Kiegyenlitett = true;
            }
        }

        public Szamla AmireFelhasznaltak { get => this.amireFelhasznaltak; set => this.amireFelhasznaltak = value; }

        public override Szamlatipus Tipus
        {
            get
            {
                return Szamlatipus.elolegszamla;
            }
        }

        /// <summary>
        /// Copies the source's user, buyer, items, dates, payment method, currency, remark,
        /// language, shop data and warehouse, then its identifier and print settings; the source's
        /// discount is not passed on, and the base receives 0 instead.
        /// </summary>
        public static ElolegSzamla ElolegSzamlatKeszitSzamlabol(Szamla szamla)
        {

            ElolegSzamla eloleg = new ElolegSzamla(szamla.Felhasznalo, szamla.Vevo, szamla.Tetelek, szamla.Kelt, szamla.TeljesitesDatuma,
                szamla.FizetesiMod, szamla.Penznem, szamla.ExtraMegjegyzes, szamla.Nyelv, szamla.Uzletadatok,
                szamla.Raktar)
            {
                Azonosito = szamla.Azonosito,
                blokknyomtatas = szamla.blokknyomtatas,
                NyomtatasTipus = szamla.NyomtatasTipus
            };
            return eloleg;
        }
    }
}
