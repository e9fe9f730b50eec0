/*
 * Delivery note built on Gyujtoszamla that adds a delivery date, a handling date and a handled
 * flag. Tipus reports the handled variant when the flag is set or the note is closed. Nyomtat
 * chooses either the receipt printer or the full delivery-note layout, based on BlokkNyomtatas.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using BelsaVia.Szamlak;

using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Szamlak
{
    class Szallitolevel : Gyujtoszamla
    {
        public Szallitolevel() : base()
        {

        }
        public Szallitolevel(Felhasznalo felhasznalo, Partner vevo, List<SzamlaTetel> tetelek, DateTime kelt, DateTime szallitasDatuma, double ertek, string megjegyzes, UzletAdatok uzletAdatok, Raktar raktar) : base(felhasznalo, vevo, tetelek, ertek, kelt, megjegyzes, uzletAdatok, raktar)
        {
            SzallitasDatuma = szallitasDatuma;
        }

        /// <summary>
        /// This property is write-only. It sets the same flag that Tipus checks, so setting it to
        /// true makes the note report szallitolevel_kezelt.
        /// </summary>
        public bool Torolt
        {
            set => kezelt = value;
        }

        public DateTime SzallitasDatuma
        {
            get => szallitasDatuma;
            set => szallitasDatuma = value;
        }

        public DateTime KezelesDatuma
        {
            get => kezelesDatuma;
            set => kezelesDatuma = value;
        }

        public override Szamlatipus Tipus
        {
            get
            {
                if (kezelt)
                {
                    return Szamlatipus.szallitolevel_kezelt;
                }
                // A closed note also reports the handled type, even when the flag is false.
                if (Lezart)
                {
                    return Szamlatipus.szallitolevel_kezelt;
                }
                else
                    return Szamlatipus.szallitolevel;
            }
        }

        internal override BelsaVia.Nyomtatas.SorszamFmTdFhK Header
        {
            get
            {
                // There is no payment method or due date, so those slots get null and
                // DateTime.MinValue.
                return new BelsaVia.Nyomtatas.SorszamFmTdFhK(null, SzallitasDatuma, Kelt, DateTime.MinValue, SorszamTeljes, Sorszam);
            }
        }

        public override void Nyomtat(PrintDocument pd, int peldanySzam, bool arakkal)
        {
            if (BlokkNyomtatas)
            {
                // The receipt printer path ignores arakkal and always passes false.
                BelsaVia.Nyomtatas.BlokkNyomtatoStatic.Nyomtat(this, pd, peldanySzam, false);
            }
            else
            {
                BelsaVia.Nyomtatas.SzallitolevelNyomtatasa.nyomtatas(this, pd, peldanySzam, arakkal);
            }
        }

        public override string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }

        private bool kezelt;
        private DateTime szallitasDatuma;
        private DateTime kezelesDatuma;
    }
}
