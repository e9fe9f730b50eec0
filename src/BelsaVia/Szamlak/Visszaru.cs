/*
 * Return document created from an earlier invoice. The full constructor copies the buyer, language
 * and reverse-VAT flag from the source invoice and passes a zero discount. It also takes the
 * warehouse from the running app and the copy count from the shop settings, marks a cash return as
 * settled at once, and puts the source number at the start of the note. The source invoice is kept
 * both as an object and as its id. When only the id is known, for example after the parameterless
 * constructor, the getter fetches the object on first read and caches it.
 */
namespace BelsaVia.Szamlak
{
    using BelsaVia.Alaposztalyok;
    using BelsaVia.Nyomtatas;
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;

    class Visszaru : Szamla
    {
        private Szamla _amibolVisszaruzott = null;

        public Visszaru()
            : base()
        {
        }
        public Visszaru(Szamla amiAlapjanKeszul, List<SzamlaTetel> visszahozottTetelek, Felhasznalo user, DateTime keltI, DateTime teljHatI, DateTime fizHatI, FizetesiMod fizModI, Penznem penz, string extraMegjegyzés,
            UzletAdatok uzletadatok, Raktar raktar)
            : base(user, amiAlapjanKeszul.Vevo, visszahozottTetelek, 0.0, keltI, teljHatI, fizHatI, fizModI, penz, extraMegjegyzés, amiAlapjanKeszul.Nyelv, uzletadatok, raktar)
        {
            this.AmibolVisszaruzott = amiAlapjanKeszul;
            // The raktar argument goes to the base constructor, but Raktar is then overwritten
            // with the current app's warehouse.
            Raktar = MainWindow.CurrentApp.Raktar;
            this.Forditottafa = amiAlapjanKeszul.Forditottafa;
            // The copy count comes from the settings for the ordinary invoice type, not for
            // returns.
            Peldanyszam = Adattar.UzletAdatok.Peldanyszamok[Szamlatipus.szamla].Osszpeldanyszam;
            //Lezárjuk blokkolvasó híján, mert nem történik semmiféle fizikai pénzforgalom:
            if (fizModI == FizetesiMod.Keszpenz)
                KiegyenlitesDatuma = DateTime.Now;
            // AmibolVisszaruzott was set at the start of the constructor, so this reads the cached
            // object and makes no lookup.
            ExtraMegjegyzes = "A visszáru az alábbi számlából készült: " + AmibolVisszaruzott.SorszamTeljes + "\n" + ExtraMegjegyzes;
        }

        public override Szamlatipus Tipus
        {
            get
            {
                return Szamlatipus.visszaru;
            }
        }

        public override void Nyomtat(PrintDocument pd, int peldanySzam, bool arakkal)
        {
            // Prints on the receipt printer for BlokkNyomtatas; otherwise it uses the ordinary
            // invoice layout.
            if (this.NyomtatasTipus == NyomtatasTipus.BlokkNyomtatas)
            {
                BlokkNyomtatoStatic.Nyomtat(this, pd, peldanySzam, true);
            }
            else
            {
                SzamlaNyomtatasa.Nyomtat(this, pd, peldanySzam, Szamlatipus.szamla, false);
            }
        }

        public override string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }

        internal Szamla AmibolVisszaruzott
        {
            get
            {
                if (_amibolVisszaruzott == null)
                {
                    // If the lookup returns null, the cache stays empty and the lookup is repeated
                    // on the next read.
                    _amibolVisszaruzott = Adattar.GetSzamlaByAzon(AmibolVisszaruzottAzon);
                }
                return _amibolVisszaruzott;
            }
            set
            {
                _amibolVisszaruzott = value;
                // The id is read from the value, so assigning null throws here.
                AmibolVisszaruzottAzon = _amibolVisszaruzott.Azonosito;
            }
        }
        internal int AmibolVisszaruzottAzon { get; set; }
    }
}
