/*
 * The closing invoice is tracked by its identifier and loaded from Adattar on first read, while
 * the identifier alone decides whether the invoice counts as closed. Printing goes to the
 * receipt-printer layout or the collective-invoice layout, depending on BlokkNyomtatas.
 */
namespace BelsaVia.Szamlak
{
    using BelsaVia.Alaposztalyok;
    using BelsaVia.Nyomtatas;
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;

    /// <summary>
    /// Gyűjtőszámla: tételek gyűjtése, amelyeket később egy számla zár le. A lezáró számlát csak
    /// az azonosítója alapján tartja, és első olvasáskor tölti be.
    /// </summary>
    public class Gyujtoszamla : AbsztraktSzamla
    {
        private Szamla szamlaAmiLezarta;
        private int peldanyszam;

        /// <summary>Új, üres gyűjtőszámla (adatbázisból töltéshez)</summary>
        public Gyujtoszamla() : base(null)
        {
        }

        public Gyujtoszamla(Felhasznalo felhasznalo, Partner vevo, List<SzamlaTetel> tetelek, double kedvezmeny, DateTime kelt,
            string megjegyzes, UzletAdatok uzletAdatok, Raktar raktar)
            : base(tetelek, kelt, felhasznalo, vevo, kedvezmeny, megjegyzes, uzletAdatok, raktar)
        {
        }

        public bool BlokkNyomtatas { get; set; }

        /// <summary>
        /// A lezáró számla azonosítója; 0, ha még nincs lezárva.
        /// </summary>
        public int AmiLezartaAzonosito { get; set; }

        /// <summary>
        /// Loads the closing invoice only when none is cached and the identifier is non-zero; if
        /// the lookup returns null, the next read tries again. The setter keeps the identifier in
        /// step, and assigning null reopens the invoice by setting the identifier to 0. Setting
        /// AmiLezartaAzonosito directly leaves an already loaded invoice in place.
        /// </summary>
        public Szamla SzamlaAmiLezarta
        {
            get
            {
                if (szamlaAmiLezarta == null && AmiLezartaAzonosito != 0)
                {
                    szamlaAmiLezarta = Adattar.GetSzamlaByAzon(AmiLezartaAzonosito);
                }
                return szamlaAmiLezarta;
            }
            set
            {
                szamlaAmiLezarta = value;
                AmiLezartaAzonosito = value == null ? 0 : value.Azonosito;
            }
        }

        /// <summary>
        /// Reads only the identifier, so this check never triggers a database load.
        /// </summary>
        public bool Lezart
        {
            get { return AmiLezartaAzonosito != 0; }
        }

        internal override int Peldanyszam
        {
            get => peldanyszam; set => peldanyszam = value;
        }

        /// <summary>
        /// Builds a new header on each read, with no payment method, DateTime.MinValue for the
        /// performance date and payment deadline, the issue date, and the serial number as full
        /// text and as a number.
        /// </summary>
        internal override SorszamFmTdFhK Header
        {
            get
            {
                return new SorszamFmTdFhK(null, DateTime.MinValue, Kelt, DateTime.MinValue, SorszamTeljes, Sorszam);
            }
        }

        public override Szamlatipus Tipus
        {
            get
            {
                return Szamlatipus.gyujtoszamla;
            }
        }

        /// <summary>
        /// BlokkNyomtatas selects the receipt-printer layout; otherwise the collective-invoice
        /// layout is used. Both receive this document and peldanySzam.
        /// </summary>
        public override void Nyomtat(PrintDocument pd, int peldanySzam, bool arakkal)
        {
            if (BlokkNyomtatas)
            {
                BlokkNyomtatoStatic.Nyomtat(this, pd, peldanySzam, false);
            }
            else
            {
                GyujtoszamlaNyomtatasa.nyomtat(this, pd, peldanySzam);
            }
        }

        public override string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }
    }
}
