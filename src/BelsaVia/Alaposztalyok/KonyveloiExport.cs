/*
 * Describes the columns of an export: each instance pairs a column identifier (Tulajdonsag) with a
 * position, and instances sort by position. A static table maps each column to its header text.
 * The fixed columns come from the initializer, and one column per name in
 * SzamlatetelMegjegyzes.MegjegyzesNevek is added by building the enum name "Megjegyzes" + index.
 * GetMegjelenokSorrendben filters the stored settings from Adattar, while
 * GetNAVMegjelenesiSorrendben returns a fixed order.
 */
using System;
using System.Collections.Generic;

namespace BelsaVia.Alaposztalyok
{
    class KonyveloiExport : IComparable
    {
        private static readonly Dictionary<KonyveloiExportOszlop, string> Elnevezesek;

        /// <summary>
        /// Reads SzamlatetelMegjegyzes.MegjegyzesNevek, which triggers that class's static list
        /// (six names). Each index needs a matching Megjegyzes enum member. An unmatched name maps
        /// to Megjegyzes0, which Dictionary.Add rejects as a duplicate key, and an exception here
        /// leaves the whole type unusable.
        /// </summary>
        static KonyveloiExport()
        {
            Elnevezesek = new Dictionary<KonyveloiExportOszlop, string>
            {
                {KonyveloiExportOszlop.EddigiTorlesztes, "Eddigi törlesztés"},
                {KonyveloiExportOszlop.Felhasznalo, "Felhasználó"},
                {KonyveloiExportOszlop.FizetesiHatarido, "Fizetési határidő"},
                {KonyveloiExportOszlop.FizetesiMod, "Fizetési mód"},
                {KonyveloiExportOszlop.Kelt, "Kelt"},
                {KonyveloiExportOszlop.KiegyenlitesDatuma, "Kiegyenlítés dátuma"},
                {KonyveloiExportOszlop.Kiegyenlitett, "Kiegyenlített"},
                {KonyveloiExportOszlop.Penznem, "Pénznem"},
                {KonyveloiExportOszlop.SorszamTeljes, "Sorszám"},
                {KonyveloiExportOszlop.TeljesitesDatuma, "Teljesítés dátuma"},
                {KonyveloiExportOszlop.TeljesNettoKedvezmennyel, "Nettó összeg"},
                {KonyveloiExportOszlop.TeljesOsszeg, "Bruttó összeg"},
                {KonyveloiExportOszlop.TipusNev, "Típus"},
                {KonyveloiExportOszlop.Vevo, "Vevő"},
                {KonyveloiExportOszlop.VevoCime, "Vevő címe"},
                {KonyveloiExportOszlop.VevoAdoszama, "Vevő adószáma"},
                {KonyveloiExportOszlop.Mennyiseg, "Mennyiség"}
            };
            for (int i = 0; i < SzamlatetelMegjegyzes.MegjegyzesNevek.Count; i++)
            {
                Elnevezesek.Add(GetExportOszlopByName("Megjegyzes" + i), SzamlatetelMegjegyzes.MegjegyzesNevek[i]);
            }
        }

        /// <summary>
        /// Matches enum member names exactly and case-sensitively. Falls back to Megjegyzes0 when
        /// nothing matches.
        /// </summary>
        private static KonyveloiExportOszlop GetExportOszlopByName(string name)
        {
            foreach (var toReturn in
                (KonyveloiExportOszlop[]) Enum.GetValues(typeof(KonyveloiExportOszlop)))
            {
                if (toReturn.ToString() == name)
                    return toReturn;
            }
            return KonyveloiExportOszlop.Megjegyzes0;
        }

        /// <summary>
        /// Returns the table size, minus the number of comment names when szamlatetelesen is false.
        /// With the 17 fixed entries and 6 names, that gives 23 or 17.
        /// </summary>
        internal static int GetKonyveloiExportOszlopSzam(bool szamlatetelesen)
        {
            return Elnevezesek.Count - (szamlatetelesen ? 0 : SzamlatetelMegjegyzes.MegjegyzesNevek.Count);
        }

        /// <summary>
        /// Throws KeyNotFoundException for a column that is missing from the table.
        /// </summary>
        internal static string GetKonyveloiExportOszlopNev(KonyveloiExportOszlop oszlop)
        {
            return Elnevezesek[oszlop];
        }

        /// <summary>
        /// A Pozicio of 0 or less means the column is not shown. Columns whose Szamlateteles is
        /// true are kept only when szamlatetelesen is true. List.Sort is not stable, so entries
        /// with equal positions may come out in any order.
        /// </summary>
        internal static List<KonyveloiExport> GetMegjelenokSorrendben(bool szamlatetelesen)
        {
            List<KonyveloiExport> exportLista = new List<KonyveloiExport>();
            foreach (KonyveloiExport export in Adattar.GetKonyveloiExportBeallitasok())
            {
                if (export.Pozicio > 0)
                    if (szamlatetelesen || !export.Szamlateteles)
                        exportLista.Add(export);
            }
            exportLista.Sort();
            return exportLista;
        }

        /// <summary>
        /// Positions count up from 0 in the listed order, so the list is already sorted. The last
        /// entry uses pozicio without incrementing, which gives positions 0 through 11.
        /// </summary>
        internal static List<KonyveloiExport> GetNAVMegjelenesiSorrendben()
        {
            int pozicio = 0;
            List<KonyveloiExport> exportLista = new List<KonyveloiExport>();
            exportLista.Add(new KonyveloiExport { Pozicio = pozicio++, Tulajdonsag = KonyveloiExportOszlop.Kelt });
            exportLista.Add(new KonyveloiExport { Pozicio = pozicio++, Tulajdonsag = KonyveloiExportOszlop.SorszamTeljes });
            exportLista.Add(new KonyveloiExport { Pozicio = pozicio++, Tulajdonsag = KonyveloiExportOszlop.VevoAdoszama });
            exportLista.Add(new KonyveloiExport { Pozicio = pozicio++, Tulajdonsag = KonyveloiExportOszlop.Vevo });
            exportLista.Add(new KonyveloiExport { Pozicio = pozicio++, Tulajdonsag = KonyveloiExportOszlop.VevoCime });
            exportLista.Add(new KonyveloiExport { Pozicio = pozicio++, Tulajdonsag = KonyveloiExportOszlop.Megjegyzes0 });
            exportLista.Add(new KonyveloiExport { Pozicio = pozicio++, Tulajdonsag = KonyveloiExportOszlop.Megjegyzes1 });
            exportLista.Add(new KonyveloiExport { Pozicio = pozicio++, Tulajdonsag = KonyveloiExportOszlop.Megjegyzes2 });
            exportLista.Add(new KonyveloiExport { Pozicio = pozicio++, Tulajdonsag = KonyveloiExportOszlop.Megjegyzes3 });
            exportLista.Add(new KonyveloiExport { Pozicio = pozicio++, Tulajdonsag = KonyveloiExportOszlop.Megjegyzes4 });
            exportLista.Add(new KonyveloiExport { Pozicio = pozicio++, Tulajdonsag = KonyveloiExportOszlop.Megjegyzes5 });
            exportLista.Add(new KonyveloiExport { Pozicio = pozicio, Tulajdonsag = KonyveloiExportOszlop.Mennyiseg });
            return exportLista;
        }
        

        /// <summary>
        /// Does the same scan as GetExportOszlopByName, but falls back to SorszamTeljes when
        /// nothing matches.
        /// </summary>
        internal static KonyveloiExportOszlop GetKonyveloiExportOszlop(string name)
        {
            foreach (var toReturn in
                (KonyveloiExportOszlop[]) Enum.GetValues(typeof(KonyveloiExportOszlop)))
            {
                if (toReturn.ToString() == name)
                    return toReturn;
            }
            return KonyveloiExportOszlop.SorszamTeljes;
        }

        public int Pozicio { get; set; }
        public KonyveloiExportOszlop Tulajdonsag { get; set; }

        /// <summary>
        /// Casts without checking: an argument of another type throws InvalidCastException, and
        /// null throws NullReferenceException.
        /// </summary>
        public int CompareTo(object obj)
        {
            return Pozicio.CompareTo(((KonyveloiExport) obj).Pozicio);
        }

        /// <summary>
        /// Returns the enum member name. Szamlateteles and SzamlatetelesIndex both inspect this
        /// text.
        /// </summary>
        public override string ToString()
        {
            return Tulajdonsag.ToString();
        }

        /// <summary>
        /// True for every column whose name contains "Megjegyzes", and for Mennyiseg.
        /// </summary>
        internal bool Szamlateteles => ToString().Contains("Megjegyzes") || Tulajdonsag == KonyveloiExportOszlop.Mennyiseg;

        /// <summary>
        /// Parses the text from index 10 onward as an integer. Any exception from Substring (names
        /// shorter than 10 characters) or from Convert (a non-numeric remainder) yields 0.
        /// </summary>
        internal int SzamlatetelesIndex
        {
            get
            {
                try
                {
                    string c = ToString().Substring(10);
                    return Convert.ToInt32(c);
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }
    }
}
