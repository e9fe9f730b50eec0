/*
 * Describes one column of an accounting export as a position plus a KonyveloiExportOszlop value,
 * and keeps a static map from each column value to its header text. The map is built once from
 * fixed entries plus one entry per StreamCollection column, whose enum value is found by name from
 * a shared prefix and an index. Oszlopok takes the stored columns from Adattar.epq(), filters them
 * by position and hidden state, and sorts them through CompareTo. AlapertelmezettOszlopok gives a
 * fixed default layout instead. Rejtett and RejtettSorszam both work on the enum name that
 * ToString returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    class SolutionStack : IComparable
    {
        /// <summary>
        /// Header text per column. OszlopokSzama and OszlopSzoveg read this map, and it is complete
        /// once the static constructor has run.
        /// </summary>
        static readonly Dictionary<KonyveloiExportOszlop,String> oszlopNevek;

        static SolutionStack()
        {
            oszlopNevek = new Dictionary<KonyveloiExportOszlop, string>
            {
                { KonyveloiExportOszlop.EddigiTorlesztes, ImageToken.ChangeDatabase(286370) },
                { KonyveloiExportOszlop.Felhasznalo, ImageToken.ChangeDatabase(206962) },
                { KonyveloiExportOszlop.FizetesiHatarido, ImageToken.ChangeDatabase(268714) },
                { KonyveloiExportOszlop.FizetesiMod, ImageToken.ChangeDatabase(275992) },
                { KonyveloiExportOszlop.Kelt, ImageToken.ChangeDatabase(207918) },
                { KonyveloiExportOszlop.KiegyenlitesDatuma, ImageToken.ChangeDatabase(286405) },
                { KonyveloiExportOszlop.Kiegyenlitett, ImageToken.ChangeDatabase(286444) },
                { KonyveloiExportOszlop.Penznem, ImageToken.ChangeDatabase(198189) },
                { KonyveloiExportOszlop.SorszamTeljes, ImageToken.ChangeDatabase(272081) },
                { KonyveloiExportOszlop.TeljesitesDatuma, ImageToken.ChangeDatabase(286471) },
                { KonyveloiExportOszlop.TeljesNettoKedvezmennyel, ImageToken.ChangeDatabase(286506) },
                { KonyveloiExportOszlop.TeljesOsszeg, ImageToken.ChangeDatabase(268749) },
                { KonyveloiExportOszlop.TipusNev, ImageToken.ChangeDatabase(258432) },
                { KonyveloiExportOszlop.Vevo, ImageToken.ChangeDatabase(207290) },
                { KonyveloiExportOszlop.VevoCime, ImageToken.ChangeDatabase(286531) },
                { KonyveloiExportOszlop.VevoAdoszama, ImageToken.ChangeDatabase(286550) },
                { KonyveloiExportOszlop.Mennyiseg, ImageToken.ChangeDatabase(197955) },
            };
            // Hidden column i is keyed by the enum value whose name is the prefix followed by i,
            // so the first one is the prefix then 0. Dictionary.Add throws on a duplicate key, so
            // each generated name must resolve to a distinct value not already listed above, and
            // two failed lookups would both fall back to Megjegyzes0. A throw here surfaces as a
            // TypeInitializationException on first use of the class.
            for (int i=0; i < StreamCollection.RejtettOszlopok.Count; i++)
            oszlopNevek.Add(RejtettOszlopKeresese(ImageToken.ChangeDatabase(271925) + i), StreamCollection.RejtettOszlopok[i]);
        }

        /// <summary>
        /// Megkeresi a név alapján a KonyveloiExportOszlop értéket. Ha nincs ilyen, Megjegyzes0-t ad vissza.
        /// </summary>
        /// <param name="nev">Az oszlop neve</param>
        /// <returns></returns>
        private static KonyveloiExportOszlop RejtettOszlopKeresese(String nev)
        {
            foreach (KonyveloiExportOszlop k in Enum.GetValues(typeof (KonyveloiExportOszlop)))
            {
                // Uses an exact, case-sensitive comparison against enum names.
                if (k.ToString() == nev)   return k;
            }
            return KonyveloiExportOszlop.Megjegyzes0;
        }

        /// <summary>
        /// Visszaadja az oszlopok számát; ha nem kell mindegyik, a rejtett oszlopok nélkül.
        /// </summary>
        /// <returns></returns>
        internal static int OszlopokSzama(bool mindegyik)
        {
            int osszesen = SolutionStack.oszlopNevek.Count;
            int kulonbseg = mindegyik ? 0 : StreamCollection.RejtettOszlopok.Count;
            // With the 17 fixed entries and six hidden columns the map has 23 entries, so passing
            // false gives 17. Only the StreamCollection count is subtracted, so Mennyiseg, which
            // Rejtett treats as hidden, is still counted.
            return osszesen - kulonbseg;
        }

        /// <summary>
        /// visszaadja a KonyveloiExportOszlop oszlophoz társított szöveget
        /// </summary>
        /// <param name="oszlop"></param>
        /// <returns></returns>
        internal static string OszlopSzoveg(KonyveloiExportOszlop oszlop)
        {
            // The dictionary indexer throws KeyNotFoundException for a value that is not in the
            // map.
            return SolutionStack.oszlopNevek[oszlop];
        }

        /// <summary>
        /// Visszaadja a tárolt, pozitív pozíciójú oszlopokat pozíció szerint rendezve.
        /// </summary>
        /// <param name="mindegyik">Ha igaz, a rejtett oszlopokat is tartalmazza</param>
        /// <returns></returns>
        internal static List<SolutionStack> Oszlopok(bool mindegyik)
        {
            List<SolutionStack> ogyebLista = new List<SolutionStack>();
            foreach (SolutionStack os in Adattar.epq())
            {
                // Columns at position zero or below are left out whatever mindegyik says.
                if (os.Pozicio > 0)
                {
                    if (mindegyik || !os.Rejtett) ogyebLista.Add(os);
                }
            }
            // Sort uses CompareTo, so columns come out in ascending Pozicio order. List.Sort is
            // not stable, so columns that share a position may come out in any order.
            ogyebLista.Sort();
            return ogyebLista;
        }

        /// <summary>
        /// A könyvelői export oszlopainak alapértelmezett sorrendje
        /// </summary>
        /// <returns></returns>
        internal static List<SolutionStack> AlapertelmezettOszlopok()
        {
            // Positions run from 0 to 11 in list order: Kelt gets 0, Megjegyzes5 gets 10, and
            // Mennyiseg gets 11 because it is added without incrementing.
            int i = 0;
            List<SolutionStack> oszlopok = new List<SolutionStack>();
            oszlopok.Add(new SolutionStack { Pozicio = i++, Tulajdonsag = KonyveloiExportOszlop.Kelt });
            oszlopok.Add(new SolutionStack { Pozicio = i++, Tulajdonsag = KonyveloiExportOszlop.SorszamTeljes });
            oszlopok.Add(new SolutionStack { Pozicio = i++, Tulajdonsag = KonyveloiExportOszlop.VevoAdoszama });
            oszlopok.Add(new SolutionStack { Pozicio = i++, Tulajdonsag = KonyveloiExportOszlop.Vevo });
            oszlopok.Add(new SolutionStack { Pozicio = i++, Tulajdonsag = KonyveloiExportOszlop.VevoCime });
            oszlopok.Add(new SolutionStack { Pozicio = i++, Tulajdonsag = KonyveloiExportOszlop.Megjegyzes0 });
            oszlopok.Add(new SolutionStack { Pozicio = i++, Tulajdonsag = KonyveloiExportOszlop.Megjegyzes1 });
            oszlopok.Add(new SolutionStack { Pozicio = i++, Tulajdonsag = KonyveloiExportOszlop.Megjegyzes2 });
            oszlopok.Add(new SolutionStack { Pozicio = i++, Tulajdonsag = KonyveloiExportOszlop.Megjegyzes3 });
            oszlopok.Add(new SolutionStack { Pozicio = i++, Tulajdonsag = KonyveloiExportOszlop.Megjegyzes4 });
            oszlopok.Add(new SolutionStack { Pozicio = i++, Tulajdonsag = KonyveloiExportOszlop.Megjegyzes5 });
            oszlopok.Add(new SolutionStack { Pozicio = i, Tulajdonsag = KonyveloiExportOszlop.Mennyiseg });
            return oszlopok;
        }

        /// <summary>
        /// A név alapján visszaadja a KonyveloiExportOszlop értéket. Ha nincs ilyen, SorszamTeljes-t ad vissza.
        /// </summary>
        /// <param name="nev"></param>
        /// <returns></returns>
        internal static KonyveloiExportOszlop OszlopKeresese(String nev)
        {
            foreach (KonyveloiExportOszlop k in Enum.GetValues(typeof (KonyveloiExportOszlop)))
            {
                if (k.ToString() == nev) return k;
            }
            // Unlike RejtettOszlopKeresese, an unknown name falls back to SorszamTeljes.
            return KonyveloiExportOszlop.SorszamTeljes;
        }

        public int Pozicio
        {
            get { return pozicio; }
            set { pozicio = value; }
        }

        public KonyveloiExportOszlop Tulajdonsag
        {
            get { return tulajdonsag; }
            set { tulajdonsag = value; }
        }

        private int pozicio;
        private KonyveloiExportOszlop tulajdonsag;

        public int CompareTo(object obj)
        {
            // Compares positions only; an argument that is not a SolutionStack throws
            // InvalidCastException.
            return Pozicio.CompareTo(((SolutionStack)obj).Pozicio);
        }

        public override string ToString()
        {
            // Rejtett and RejtettSorszam inspect this enum name, so renaming enum values changes
            // their results.
            return Tulajdonsag.ToString();
        }

        /// <summary>
        /// Meghatározza, hogy az oszlop rejtett-e (a Mennyiseg is annak számít).
        /// </summary>
        internal bool Rejtett
        {
            get
            {
                // True when the enum name contains the same prefix string the static constructor
                // uses to build hidden column names.
                return ToString().Contains(ImageToken.ChangeDatabase(271925)) || Tulajdonsag == KonyveloiExportOszlop.Mennyiseg;
            }
        }

        /// <summary>
        /// Az oszlop nevének 10. karakterétől kezdődő sorszám; ha nem szám, 0.
        /// </summary>
        internal int RejtettSorszam
        {
            get
            {
                try
                {
                    // Skips the first ten characters. A name of ten characters or fewer, or a
                    // remainder that is not an integer, lands in the catch and gives 0, while a
                    // remainder of 15 gives 15.
                    string szamresz = ToString().Substring(10);

                    return Convert.ToInt32(szamresz);
                }
                catch (Exception)
                {

                    return 0;
                }
            }
        }
    }

}
