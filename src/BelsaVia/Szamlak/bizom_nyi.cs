/*
 * Defines three document types on AbsztraktSzamla: BizomanyiKihelyezes carries its own placement
 * date and a deleted flag that switches its reported type, BizomanyiVisszavetelezese inherits all
 * of that with a fixed type, and beszallitoiVisszaru is a separate document. beszallitoiVisszaru
 * and BizomanyiKihelyezes each build their SorszamFmTdFhK header from their dates and serial
 * numbers. Their Clone methods copy the line items one by one while the copy shares the referenced
 * user, warehouse and buyer objects with the source.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Nyomtatas;
using System;
using System.Collections.Generic;

namespace BelsaVia.Szamlak
{

    internal class beszallitoiVisszaru : AbsztraktSzamla, ICloneable
    {
        public beszallitoiVisszaru() : base(null)
        {
        }

        public beszallitoiVisszaru(Felhasznalo user, Partner partner, List<SzamlaTetel> tetelek, double kedvezmeny, DateTime keltI, DateTime kihelyzes, string extraMegjegyzés, UzletAdatok uzletadatok, Raktar raktar)
            : base(tetelek, keltI, user, partner, kedvezmeny, extraMegjegyzés, uzletadatok, raktar)
        {
        }
        private bool torolt;

        internal override SorszamFmTdFhK Header
        {
            get
            {
                // Only Kelt and the two serial forms are filled; the other slots get null or
                // DateTime.MinValue, whereas BizomanyiKihelyezes puts KihelyezesDatuma in the
                // second slot.
                SorszamFmTdFhK feltüntetett = new SorszamFmTdFhK(null, DateTime.MinValue, Kelt, DateTime.MinValue, SorszamTeljes, Sorszam);
                return feltüntetett;
            }
        }

        public override Szamlatipus Tipus => Szamlatipus.gyartoigarancia;

        internal override int Peldanyszam { get; set; }

        //Ez a clone annyiban különleges, hogy a Felhasznalo és a Partner is ugyanaz, mint egy eredeti beszállítoi visszaru-é.
        public object Clone()
        {
            // Tetelek must be non-null or the foreach throws; Raktar stays a shared reference, and
            // members not assigned here, such as ExtraMegjegyzes and Peldanyszam, keep their
            // defaults on the copy.
            beszallitoiVisszaru c = new beszallitoiVisszaru();
            c.EddigKinyomtatvaEredeti = this.EddigKinyomtatvaEredeti;
            c.Felhasznalo = this.Felhasznalo;
            c.Kedvezmeny = this.Kedvezmeny;
            c.Kelt = this.Kelt;
            c.Kiegyenlitett = this.Kiegyenlitett;
            c.Raktar = this.Raktar;
            c.Sorszam = this.Sorszam;
            c.Tetelek = new List<SzamlaTetel>();
            foreach (SzamlaTetel item in Tetelek)
            {
                // Each line is cloned, so editing the copy's items leaves the source untouched; if
                // an item's Clone does not return a SzamlaTetel, the as cast adds null.
                c.Tetelek.Add(item.Clone() as SzamlaTetel);
            }
            c.Azonosito = this.Azonosito;
            c.Vevo = this.Vevo;

            return c;
        }

        public override void Nyomtat(System.Drawing.Printing.PrintDocument pd, int peldanySzam, bool arakkal)
        {

        }

        public override string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }


        internal static char KorlatlanChar16()
        {
            return Convert.ToChar(81);
        }
    }

    internal class BizomanyiVisszavetelezese : BizomanyiKihelyezes
    {
        public BizomanyiVisszavetelezese()
        {

        }

        /// <summary>
        /// Goes through the six-argument base constructor, so Kedvezmeny becomes 0, ExtraMegjegyzes
        /// is empty and KihelyezesDatuma equals kelt.
        /// </summary>
        public BizomanyiVisszavetelezese(Felhasznalo user, Partner partner, List<SzamlaTetel> mozgatasRaktarbaBizomanyi, DateTime kelt, Raktar raktar, UzletAdatok uzletadatok) : base(user, partner, mozgatasRaktarbaBizomanyi, kelt, raktar, uzletadatok)
        {

        }

        /// <summary>
        /// Fixed regardless of Torolt, unlike the base type, whose reported type switches on the
        /// deleted flag.
        /// </summary>
        public override Szamlatipus Tipus => Szamlatipus.bizomanyivisszahelyezes;

        /// <summary>
        /// Neither constructor sets this, so it stays 0 until a caller assigns it.
        /// </summary>
        public int ElozoSzamlaAzon { get; set; }

        public override string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }
        internal static char LightChar1()
        {
            return Convert.ToChar(65);
        }
    }

    internal class BizomanyiKihelyezes : AbsztraktSzamla, ICloneable
    {
        public BizomanyiKihelyezes() : base(null)
        {
        }

        public BizomanyiKihelyezes(Felhasznalo user, Partner partner, List<SzamlaTetel> tetelek, double kedvezmeny, DateTime keltI, DateTime kihelyzes, string extraMegjegyzés, UzletAdatok uzletadatok, Raktar raktar)
            : base(tetelek, keltI, user, partner, kedvezmeny, extraMegjegyzés, uzletadatok, raktar)
        {
            KihelyezesDatuma = kihelyzes;
        }

        public BizomanyiKihelyezes(Felhasznalo user, Partner partner, List<SzamlaTetel> tetelek, DateTime kelt, Raktar raktar, UzletAdatok uzletadatok)
            : base(tetelek, kelt, user, partner, 0, "", uzletadatok, raktar)
        {
            // The placement date defaults to the issue date; the nine-argument overload below
            // replaces it afterwards.
            KihelyezesDatuma = kelt;
            Raktar = raktar;
        }

        public BizomanyiKihelyezes(Felhasznalo user, Partner partner, List<SzamlaTetel> tetelek, double kedvezmeny, DateTime kelt, DateTime kihelyezesDatuma, Raktar raktar, string extramegj, UzletAdatok uzletadatok)
            : this(user, partner, tetelek, kelt, raktar, uzletadatok)
        {
            // The chained constructor has already run, so these assignments win: a call with
            // kedvezmeny 5 ends with Kedvezmeny 5, not the 0 that the chained call passed to the
            // base.
            ExtraMegjegyzes = extramegj;
            KihelyezesDatuma = kihelyezesDatuma;
            Kedvezmeny = kedvezmeny;
        }

        private bool torolt;

        internal override SorszamFmTdFhK Header
        {
            get
            {
                SorszamFmTdFhK feltüntetett = new SorszamFmTdFhK(null, KihelyezesDatuma, Kelt, DateTime.MinValue, SorszamTeljes, Sorszam);
                return feltüntetett;
            }
        }
        internal override int Peldanyszam { get; set; }

        public override Szamlatipus Tipus
        {
            get
            {
                // Setting Torolt to true switches the reported type to bizomanyikihelyezes_torolt,
                // which also changes the text TipusNev returns, since it reads Tipus.
                if (!torolt)
                {
                    return Szamlatipus.bizomanyikihelyezes;
                }
                else
                {
                    return Szamlatipus.bizomanyikihelyezes_torolt;
                }
            }
        }

        public object Clone()
        {
            // Torolt and BizomanyiNyomtatvanyTipus are not copied, so the clone reports
            // bizomanyikihelyezes even when the source is marked deleted.
            BizomanyiKihelyezes c = new BizomanyiKihelyezes();
            c.EddigKinyomtatvaEredeti = this.EddigKinyomtatvaEredeti;
            c.Felhasznalo = this.Felhasznalo;
            c.Kedvezmeny = this.Kedvezmeny;
            c.Kelt = this.Kelt;
            c.Kiegyenlitett = this.Kiegyenlitett;
            c.KihelyezesDatuma = this.KihelyezesDatuma;
            c.Raktar = this.Raktar;
            c.Sorszam = this.Sorszam;
            c.Tetelek = new List<SzamlaTetel>();
            foreach (SzamlaTetel item in Tetelek)
            {
                c.Tetelek.Add(item.Clone() as SzamlaTetel);
            }
            c.Azonosito = this.Azonosito;
            c.Vevo = this.Vevo;

            return c;
        }

        public bool Torolt { get => torolt; set => torolt = value; }
        public BizomanyiNyomtatasa.BizomanyiNyomtatvanyTipus BizomanyiNyomtatvanyTipus { get; set; }
        public DateTime KihelyezesDatuma { get; set; }

        public override void Nyomtat(System.Drawing.Printing.PrintDocument pd, int peldanySzam, bool arakkal)
        {
            // Unlike the offer types, arakkal is passed on to BizomanyiNyomtatasa.Nyomtat together
            // with the copy count.
            BizomanyiNyomtatasa.Nyomtat(this, pd, peldanySzam, arakkal);
        }

        public override string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }

        internal static char KorlatlanChar16()
        {
            return Convert.ToChar(81);
        }
    }

}
