/*
 * Holds plain data records and two text lookups. ContextSerializer carries one numbered row of
 * about twenty values, sorts by Sorszam, and prints a short text form. Its two static
 * ChangeDatabase overloads map a key string to an output string. One returns fixed lookup text;
 * the other mostly returns fields of a SzamlaNyelv object. MemoryLayout bundles summary totals
 * with a list of FileSerializer rows, each holding six doubles. None of these types computes or
 * checks totals, so any relation between the stored numbers is up to whoever builds them.
 */
using System;

namespace ElveRo
{
    /// <summary>
    /// Every constructor argument is copied straight into a settable property, and nothing is
    /// validated. Implementing IComparable lets a list of rows be sorted by Sorszam.
    /// </summary>
    internal class ContextSerializer : IComparable<ContextSerializer>
    {
        /// <summary>
        /// Backing store for m_. It keeps the raw value, and rounding happens only when the value
        /// is read.
        /// </summary>
        private double brutListaar;

        /// <summary>
        /// brutListAr is assigned through the m_ setter, so the unrounded value is kept. idA
        /// becomes Sorszam, which drives sorting; id becomes SzamlatetelAzon.
        /// </summary>
        public ContextSerializer(int idA, string cikksz, string megnev, string vtszszj,
            double mennyi, string egys, double nettoEgyar,
            double nettoEredetiAr, double brutListAr, double nettoErtek, string afaKulcs, double afa,
            double afaErtek, double bruttoErtek, string megjegyzes, double brutEgysegar,
            int id, double termekdijEredeti, double bruttoEredetiListaar, string gyariKod, string vonalkod)
        {
            Sorszam = idA;
            Cikkszam = cikksz;
            Megnevezes = megnev;
            Vtszszj = vtszszj;
            Mennyiseg = mennyi;
            MennyEgyseg = egys;
            NettoEgysegar = nettoEgyar;
            NettoEredetiAr = nettoEredetiAr;
            m_ = brutListAr;
            NettoErtek = nettoErtek;
            Afastr = afaKulcs;
            Afa = afa;
            AfaErtek = afaErtek;
            BruttoErtek = bruttoErtek;
            Megjegyzes = megjegyzes;
            BruttoEgysegar = brutEgysegar;
            SzamlatetelAzon = id;
            TermekdijEredeti = termekdijEredeti;
            BruttoEredetiListaar = bruttoEredetiListaar;
            GyariKod = gyariKod;
            Vonalkod = vonalkod;
        }

        public double BruttoEredetiListaar { get; set; }

        public double TermekdijEredeti { get; set; }

        public int SzamlatetelAzon { get; set; }

        public double BruttoEgysegar { get; set; }

        public double NettoEredetiAr { get; set; }

        public int Sorszam { get; set; }

        public string Cikkszam { get; set; }

        public string Megnevezes { get; set; }

        public string Vtszszj { get; set; }

        public double Mennyiseg { get; set; }

        public string MennyEgyseg { get; set; }

        public double NettoEgysegar { get; set; }

        public double NettoErtek { get; set; }

        public string Afastr { get; set; }

        public double Afa { get; set; }

        public double AfaErtek { get; set; }

        public double BruttoErtek { get; set; }

        public string Megjegyzes { get; set; }

        /// <summary>
        /// The getter rounds to two decimals with Math.Round's default midpoint rule (to even),
        /// while the setter stores the exact input. For example, setting 12.3456 reads back as
        /// 12.35, so a read after a write can differ from what was written.
        /// </summary>
        public double m_
        {
            get { return Math.Round(brutListaar, 2); }
            set { brutListaar = value; }
        }

        public string GyariKod { get; set; }

        public string Vonalkod { get; set; }

        /// <summary>
        /// A null argument returns -1, which places this instance before it. Otherwise the result
        /// is the integer comparison of Sorszam: 3 against 7 gives a negative value. Rows with
        /// equal Sorszam compare as 0, so their relative order after a sort is not fixed by this
        /// method.
        /// </summary>
        public int CompareTo(ContextSerializer other)
        {
            if (other == null)
                return -1;
            return Sorszam.CompareTo(other.Sorszam);
        }

        /// <summary>
        /// Joins three lookup strings with Cikkszam, Mennyiseg and Megnevezes. Mennyiseg uses the
        /// default double-to-string conversion, so its format follows the current culture. A null
        /// Cikkszam or Megnevezes adds nothing to the result.
        /// </summary>
        public override string ToString()
        {
            return ImageToken.ChangeDatabase(272332) + Cikkszam + ImageToken.ChangeDatabase(272349) +
                Mennyiseg + ImageToken.ChangeDatabase(272376) + Megnevezes;
        }

        /// <summary>
        /// Tests text against each lookup key in turn with ordinal string equality and returns the
        /// paired string for the first match. Any unmatched input, including null, gets the 272294
        /// fallback. Each test calls ImageToken.ChangeDatabase again, so an unmatched input costs
        /// twenty-one lookups plus the fallback.
        /// </summary>
        public static string ChangeDatabase(string text)
        {
            if (text == ImageToken.ChangeDatabase(271661))
                return ImageToken.ChangeDatabase(204670);

            if (text == ImageToken.ChangeDatabase(271702))
                return ImageToken.ChangeDatabase(209875);

            if (text == ImageToken.ChangeDatabase(271735))
                return ImageToken.ChangeDatabase(271980);

            if (text == ImageToken.ChangeDatabase(271766))
                return ImageToken.ChangeDatabase(272023);

            if (text == ImageToken.ChangeDatabase(271795))
                return ImageToken.ChangeDatabase(272054);

            if (text == ImageToken.ChangeDatabase(248821))
                return ImageToken.ChangeDatabase(272081);

            if (text == ImageToken.ChangeDatabase(209156))
                return ImageToken.ChangeDatabase(197907);

            if (text == ImageToken.ChangeDatabase(180972))
                return ImageToken.ChangeDatabase(197929);

            if (text == ImageToken.ChangeDatabase(204939))
                return ImageToken.ChangeDatabase(272096);

            if (text == ImageToken.ChangeDatabase(180993))
                return ImageToken.ChangeDatabase(197955);

            if (text == ImageToken.ChangeDatabase(271824))
                return ImageToken.ChangeDatabase(197979);

            if (text == ImageToken.ChangeDatabase(271847))
                return ImageToken.ChangeDatabase(272113);

            if (text == ImageToken.ChangeDatabase(271874))
                return ImageToken.ChangeDatabase(272142);

            if (text == ImageToken.ChangeDatabase(180497))
                return ImageToken.ChangeDatabase(267452);

            if (text == ImageToken.ChangeDatabase(271895))
                return ImageToken.ChangeDatabase(272171);

            if (text == ImageToken.ChangeDatabase(271908))
                return ImageToken.ChangeDatabase(272186);

            if (text == ImageToken.ChangeDatabase(180682))
                return ImageToken.ChangeDatabase(272205);

            if (text == ImageToken.ChangeDatabase(271925))
                return ImageToken.ChangeDatabase(270170);

            if (text == ImageToken.ChangeDatabase(180847))
                return ImageToken.ChangeDatabase(272236);

            if (text == ImageToken.ChangeDatabase(271946))
                return ImageToken.ChangeDatabase(272275);

            if (text == ImageToken.ChangeDatabase(271963))
                return ImageToken.ChangeDatabase(204922);

            return ImageToken.ChangeDatabase(272294);
        }

        /// <summary>
        /// Uses the same keys in the same order as the one-argument overload, but most branches
        /// return a property of data instead of fixed text. data is dereferenced only once a
        /// property branch matches, so a null data passes for text that hits a fixed-text branch or
        /// falls through.
        /// </summary>
        public static string ChangeDatabase(string text, BelsaVia.Szamlak.SzamlaNyelv data)
        {
            if (text == ImageToken.ChangeDatabase(271661))
                return data.SztBrListaar;

            // Fixed text, identical to the one-argument overload's result for this key.
            if (text == ImageToken.ChangeDatabase(271702))
                return ImageToken.ChangeDatabase(209875);

            // For this key the result differs from the one-argument overload, which returns
            // 271980.
            if (text == ImageToken.ChangeDatabase(271735))
                return ImageToken.ChangeDatabase(272313);

            if (text == ImageToken.ChangeDatabase(271766))
                return data.BruttoErtek;

            if (text == ImageToken.ChangeDatabase(271795))
                return data.SztNeListaar;

            // Returns an empty string here, where the one-argument overload returns lookup text.
            if (text == ImageToken.ChangeDatabase(248821))
                return String.Empty;

            if (text == ImageToken.ChangeDatabase(209156))
                return data.Termekkod;

            if (text == ImageToken.ChangeDatabase(180972))
                return data.Megnevezes;

            if (text == ImageToken.ChangeDatabase(204939))
                return data.VtszSzj;

            if (text == ImageToken.ChangeDatabase(180993))
                return data.Mennyiseg;

            if (text == ImageToken.ChangeDatabase(271824))
                return data.Egyseg;

            if (text == ImageToken.ChangeDatabase(271847))
                return data.NettoAr;

            if (text == ImageToken.ChangeDatabase(271874))
                return data.NettoOsszesen;

            if (text == ImageToken.ChangeDatabase(180497))
                return data.Afakulcs;

            // This key and the 180497 key both yield data.Afakulcs.
            if (text == ImageToken.ChangeDatabase(271895))
                return data.Afakulcs;

            if (text == ImageToken.ChangeDatabase(271908))
                return data.AfaTartalom;

            if (text == ImageToken.ChangeDatabase(180682))
                return data.BruttoOsszes;

            if (text == ImageToken.ChangeDatabase(271925))
                return ImageToken.ChangeDatabase(270170);

            if (text == ImageToken.ChangeDatabase(180847))
                return data.Kedvezmeny;

            if (text == ImageToken.ChangeDatabase(271946))
                return data.GyariKod;

            if (text == ImageToken.ChangeDatabase(271963))
                return ImageToken.ChangeDatabase(204922);

            // Unmatched text gets the same fallback as the one-argument overload, so callers see
            // one default for unknown keys.
            return ImageToken.ChangeDatabase(272294);
        }
    }

    /// <summary>
    /// Groups per-rate summary rows with overall amounts and an Oldalszam value. The stored values
    /// are only held here, never derived from one another.
    /// </summary>
    internal class MemoryLayout
    {
        public MemoryLayout(System.Collections.Generic.List<FileSerializer> osszegzes, double nettoErteke, double engedmenyErteke, double engedmenySzazalek, double fizetendo, double adoalap, double afaErteke, int oldalszam)
        {
            // Stores the list reference itself, so later edits to the caller's list show up
            // through OsszegzesLista.
            OsszegzesLista = osszegzes;
            NettoErtekOsszesen = nettoErteke;
            EngedmenyErtekOsszesen = engedmenyErteke;
            EngedmenySzazalekSzamlara = engedmenySzazalek;
            Fizetendo = fizetendo;
            AdoalapOsszesen = adoalap;
            AfaOsszesen = afaErteke;
            Oldalszam = oldalszam;
        }

        internal System.Collections.Generic.List<FileSerializer> OsszegzesLista { get; set; }

        public double Fizetendo { get; set; }

        public double NettoErtekOsszesen { get; set; }

        public double EngedmenyErtekOsszesen { get; set; }

        public double EngedmenySzazalekSzamlara { get; set; }

        public double AdoalapOsszesen { get; set; }

        public double AfaOsszesen { get; set; }

        public int Oldalszam { get; set; }
    }

    /// <summary>
    /// Six independent doubles per row. Nothing here checks that NettoOsszesen, AfaOsszesen and
    /// BruttoErtek agree with each other.
    /// </summary>
    internal class FileSerializer
    {
        public FileSerializer(double afaKulcs, double netto, double engedmeny, double nettoOssz, double afaOssz, double bruttoOssz)
        {
            Afakulcs = afaKulcs;
            NettoErtek = netto;
            Engedmeny = engedmeny;
            NettoOsszesen = nettoOssz;
            AfaOsszesen = afaOssz;
            BruttoErtek = bruttoOssz;
        }

        /// <summary>
        /// Held as a double here, whereas ContextSerializer keeps its rate text in the string
        /// Afastr.
        /// </summary>
        public double Afakulcs { get; set; }

        public double NettoErtek { get; set; }

        public double Engedmeny { get; set; }

        public double NettoOsszesen { get; set; }

        public double AfaOsszesen { get; set; }

        public double BruttoErtek { get; set; }
    }
}
