/*
 * Holds one icon entry and defines its sort order through CompareTo, which List.Sort and other
 * IComparable<Ikon> users call. Entries with Pozicio -1 go after every other entry and the rest
 * ascend by Pozicio. Equal positions fall back to comparing Megnevezes. The nested IkonNevek enum
 * lists names shaped like event-handler method names, and nothing in this class reads it.
 */
using System;

namespace BelsaVia.Alaposztalyok
{
    public class Ikon: IComparable<Ikon>
    {
        private string fvnev;
        private string ikonPath;
        private string megnevezes;
        /// <summary>
        /// -1 is the value CompareTo treats specially: such an entry sorts after all others, even
        /// those with another negative position such as -2.
        /// </summary>
        private int pozicio;
        /// <summary>
        /// Not set by the constructor, so it stays 0 until assigned through FelhasznaloAzon.
        /// </summary>
        private int felhasznaloAzon;

        public Ikon(string fvnev, string ikonPath, string megnevezes, int pozicio)
        {
            Fvnev = fvnev;
            IkonPath = ikonPath;
            Megnevezes = megnevezes;
            Pozicio = pozicio;
        }

        public string Fvnev
        {
            get { return fvnev; }
            set { fvnev = value; }
        }

        public string IkonPath
        {
            get { return ikonPath; }
            set { ikonPath = value; }
        }

        public string Megnevezes
        {
            get { return megnevezes; }
            set { megnevezes = value; }
        }

        public int Pozicio
        {
            get { return pozicio; }
            set { pozicio = value; }
        }

        public int FelhasznaloAzon
        {
            get { return felhasznaloAzon; }
            set { felhasznaloAzon = value; }
        }

        /// <summary>
        /// Example: positions 3, -1, 0 and 3 sort as 0, then the two 3s ordered by Megnevezes, then
        /// -1. When both sides are -1, neither early return fires, Pozicio.CompareTo gives 0 and
        /// the names decide.
        /// </summary>
        public int CompareTo(Ikon other)
        {
            if (Pozicio == -1 && other.Pozicio != -1)
                return 1;
            if (other.Pozicio == -1 && Pozicio != -1)
                return -1;

            var eredmeny = Pozicio.CompareTo(other.Pozicio);
            if (eredmeny == 0)
                return Megnevezes.CompareTo(other.Megnevezes);
            return eredmeny;
        }
        /// <summary>
        /// The members have no explicit values, so they number from 0 in declaration order.
        /// Inserting a member in the middle changes the number of every member after it.
        /// </summary>
        public enum IkonNevek
        {
            AdatbazisMentesToolStripMenuItemClick,
            AdatokExportalasaToolStripMenuItemClick,
            AdatokImportalasaToolStripMenuItemClick,
            ArajanlatToolStripMenuItemClick,
            ArajanlatbolSzamlatNyomtatToolStripMenuItemClick,
            CimletezoToolStripMenuItemClick,
            FenykepekToolStripMenuItemClick,
            FizetesiFelszolitasToolStripMenuItemClick,
            FoglalasToolStripMenuItemClick,
            FoglalasTorleseToolStripMenuItemClick,
            GyujtoszamlaTorleseToolStripMenuItemClick,
            HaszonSzamitasaToolStripMenuItemClick,
            HelyesbitoSzamlaToolStripMenuItemClick,
            IdoszakiPenztarJelentesToolStripMenuItemClick,
            LeltarToolStripMenuItemClick,
            LevelezesiCimlistaKesziteseToolStripMenuItem1Click,
            MunkalapKesziteseToolStripMenuItemClick,
            MunkalapLezarasaToolStripMenuItemClick,
            MunkalapModositasaToolStripMenuItemClick,
            MunkalapTorleseToolStripMenuItemClick,
            PartnerekVasarlasainakRangsorolasaToolStripMenuItemClick,
            PenztarjelentesMegtekinteseToolStripMenuItemClick,
            ProformaToolStripMenuItemClick,
            ProformabolSzamlatNyomtatToolStripMenuItemClick,
            TermekSajatFelhasznalasraToolStripMenuItemClick ,
            SzallitoiVisszaruToolStripMenuItem1Click,
            SzallitolevelTorleseToolStripMenuItemClick,
            SzamlatombosEladasToolStripMenuItemClick,
            SzervizKezeleseToolStripMenuItem1Click,
            SztornoszamlaKesziteseToolStripMenuItemClick,
            TermekEladasiAdataiToolStripMenuItemClick,
            TermekRendeleseToolStripMenuItemClick,
            TermekekSelejtezeseToolStripMenuItemClick,
            SzamlaKesziteseToolStripMenuItem2Click,
            GyujtoszamlaKesziteseToolStripMenuItem1Click,
            GyujtoszamlaLezarasaToolStripMenuItemClick,
            SzallitolevelKesziteseToolStripMenuItemClick,
            SzallitolevelKezeleseToolStripMenuItem1Click,
            BizonylatokKereseseToolStripMenuItemClick,
            BejovoSzamlaToolStripMenuItemClick,
            TermekekKereseseToolStripMenuItemClick,
            CikkLetrehozasaToolStripMenuItem1Click,
            LetezoTermekBevetelezeseClick,
            MozgatasRaktarakKozottTsbClick,
            TermekKiadasaToolStripMenuItemClick,
            PartnerekKereseseTsbClick,
            UjPartnerFelveteleTsbClick,
            TsbPenztariBefizetesClick1,
            TsbPenztariKifizetesClick,
            SzervizlapKiallitasaToolStripMenuItemClick,
            NyomtatasiBeallitasokuttonClick,
            TsbMegjelenitesiLimitekClick,
            TsbVonalkodClick,
            EgyebMappaMegnyitasa,
            HelpButtonClick,
            FelhasznalovaltasTsbClick,
            AtjelentkezesTsbClick,
            BizomanyiKihelyezesKezeleseTsbClick,
            BizomanyiKihelyezesKesziteseTsbClick,
            KiszallitasKesziteseTspCick,
            KiszallitasKereseseTspClick,
            BeerkezoRendelesekTsbClick,
            CsoportosSzamlaToolStripMenuItemClick,
            KeszletszetosztasMenuItemClick
        }
    }
}
