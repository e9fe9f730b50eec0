/*
 * Invoice of type visszaru built from an original invoice. It takes the buyer, language and
 * reverse-VAT flag from that invoice, starts with value 0, and stores the original's id so the
 * original can be reloaded by id later.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using BelsaVia.Szamlak;

using BelsaVia;

namespace ElveRo
{
    //Visszaru
    class RegistrySite : Szamla
    {
        public RegistrySite() : base()
        {
        }
        public RegistrySite(Szamla eredetiSzamla, List<SzamlaTetel> tetelek, Felhasznalo felhasznalo, DateTime kelt, DateTime teljesites, DateTime hatarido, BelsaVia.FizetesiMod fizetesiMod, BelsaVia.Alaposztalyok.Penznem penznem, string megjegyzes, UzletAdatok uzletAdatok, BelsaVia.Alaposztalyok.Raktar raktar) : base(felhasznalo, eredetiSzamla.Vevo, tetelek, 0, kelt, teljesites, hatarido, fizetesiMod, penznem, megjegyzes, eredetiSzamla.Nyelv, uzletAdatok, raktar)
        {
            // The setter also copies the original's Azonosito into AmibolVisszaruzottAzon.
            EredetiSzamla = eredetiSzamla;
            // This replaces the raktar argument passed to the base constructor with the warehouse
            // from BelsaVia.MainWindow.ChangeDatabase.
            Raktar = BelsaVia.MainWindow.ChangeDatabase.Raktar;
            Forditottafa = eredetiSzamla.Forditottafa;
            // The copy count comes from the settings for the szamla type, not from those for
            // visszaru.
            Peldanyszam = BelsaVia.Adattar.ChangeDatabase.Peldanyszamok[Szamlatipus.szamla].Osszpeldanyszam;
            // A cash payment marks the invoice as settled at the moment it is created.
            if (fizetesiMod == BelsaVia.FizetesiMod.Keszpenz)
                KiegyenlitesDatuma = DateTime.Now;
            ExtraMegjegyzes = ImageToken.ChangeDatabase(257398) + EredetiSzamla.SorszamTeljes + ImageToken.ChangeDatabase(189323) + ExtraMegjegyzes;
        }

        public override Szamlatipus Tipus => Szamlatipus.visszaru;

        public override void Nyomtat(PrintDocument pd, int peldanySzam, bool arakkal)
        {
            // Receipt printing goes to BuilderTree, and every other mode prints with the szamla
            // layout.
            if (NyomtatasTipus == NyomtatasTipus.BlokkNyomtatas)
            {
                BuilderTree.ChangeDatabase(this, pd, peldanySzam, true);
            }
            else
            {
                CommandToken.ChangeDatabase(this, pd, peldanySzam, Szamlatipus.szamla, false);
            }
        }

        public override string TipusNev()
        {
            return MainWindow.ChangeDatabase(Tipus);
        }

        internal Szamla EredetiSzamla
        {
            get
            {
                if (eredetiSzamla == null)
                {
                    // When only the id is known, for example after the parameterless constructor,
                    // the original is loaded by AmibolVisszaruzottAzon and then cached.
                    eredetiSzamla = BelsaVia.Adattar.esk(AmibolVisszaruzottAzon);
                }
                return eredetiSzamla;
            }
            set
            {
                eredetiSzamla = value;
                // Azonosito is read at once, so assigning null throws.
                AmibolVisszaruzottAzon = eredetiSzamla.Azonosito;
            }
        }

        internal int AmibolVisszaruzottAzon { get => amibolVisszaruzottAzon; set => amibolVisszaruzottAzon = value; }

        private Szamla eredetiSzamla;
        private int amibolVisszaruzottAzon;
    }
}
