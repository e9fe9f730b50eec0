/*
 * Holds the criteria of a product search and decides which Termek objects satisfy them. The
 * criteria are set through the properties. getTermekek and getTermekekAzonositoi hand the whole
 * object to Adattar for the query, while megfeleloTermekek and eltavolitNemMegfeleloeket test
 * products in memory through megfelelTermek. That test requires every criterion to pass: text
 * fields are matched by isLike, then product type, the Akcios and CsakSzett flags, free-text
 * words, warehouse stock, group membership and the Minimum/Maximum stock conditions are checked in
 * turn. isEmpty reports whether any criterion differs from the unrestricted state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace BelsaVia.Alaposztalyok
{
    public class TermekSzuro
    {
        /// <summary>
        /// -1 is the initial identifier; it is exposed as Azonosito and is not read by the matching
        /// code.
        /// </summary>
        int azon = -1;
        bool akcios;
        string cikkszam;
        bool csakKeszleten;
        bool csakNegkeszlet;
        bool csakSzett;
        string fenykep;
        string fenykep2;
        string garancia;
        /// <summary>
        /// gyartott, szolgaltatas and termekek start as true. In that state termekTipusnakMegfelel
        /// lets every product type through and isEmpty counts the type criteria as unset.
        /// </summary>
        bool gyartott = true;
        string gyariKod;
        bool maximum;
        string megnevezes;
        bool minimum;
        List<Raktar> raktarak;
        bool szolgaltatas = true;
        string szabadszavas;
        bool termekek = true;
        List<TermekCsoport> termekCsoportok;
        /// <summary>
        /// One pattern per custom property, sized by Termek.getTermektulajdonsagokSzama(); a null
        /// entry places no restriction on that property.
        /// </summary>
        string[] egyeni = new string[Termek.getTermektulajdonsagokSzama()];
        string vonalkod;
        bool rejtett = false;
        
        /// <summary>
        /// Converts a user pattern into the regular expression used by isLike, passing ".*" as the
        /// second argument of MainWindow.LikeFormat.
        /// </summary>
        private string likeFormat(string str)
        {
            return MainWindow.LikeFormat(str, ".*");
        }

        /// <summary>
        /// Runs the query with the limit flag set to true.
        /// </summary>
        public List<Termek> getTermekek()
        {
            return getTermekek(true);
        }

        /// <summary>
        /// For this overload the filtering is done by Adattar.GetTermekek, which receives this
        /// whole object; megfelelTermek is not involved.
        /// </summary>
        public List<Termek> getTermekek(bool limit)
        {
            return Adattar.GetTermekek(this, limit);
        }

        /// <summary>
        /// Decides whether the value ez fits the pattern ilyen_e. A null pattern fits anything, a
        /// null value fits only an empty pattern, and an exact match passes without a regex.
        /// Otherwise the converted pattern is matched case-insensitively. Any exception, such as
        /// one from an invalid regular expression, yields false.
        /// </summary>
        private bool isLike(string ilyen_e, string ez)
        {
            try
            {
                if (ilyen_e == null)
                {
                    return true;
                }
                // A null value fails any non-empty pattern and passes an empty one, so an empty
                // pattern does not exclude products whose field is null.
                if (ez == null && ilyen_e.Length > 0)
                {
                    return false;
                }
                if (ez == null && ilyen_e.Length < 1)
                {
                    return true;
                }
                if (ez == ilyen_e)
                {
                    return true;
                }
                return System.Text.RegularExpressions.Regex.IsMatch(ez, likeFormat(ilyen_e), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Returns true only if the product passes every criterion. Checks stop at the first
        /// failure, so csoporttagsagnakMegfelel, which can throw, is reached only when all earlier
        /// checks have passed.
        /// </summary>
        private bool megfelelTermek(Termek termek)
        {
            if (!isLike(Vonalkod, termek.Vonalkod)
                || !isLike(Cikkszam, termek.Cikkszam)
                || !isLike(GyariKod, termek.GyariKod)
                || !isLike(Garancia, termek.Garancia)
                || !isLike(Megnevezes, termek.Megnevezes)
                || !isLike(Fenykep, termek.Fenykep)
                || !isLike(Fenykep2, termek.Fenykep2))
            {
                return false;
            }
            // termek.EgyeniTulajdonsagok is read at every index of egyeni, so it must have at
            // least that many entries.
            for (int i = 0; i < egyeni.Length; i++)
            {
                if (!isLike(egyeni[i], termek.EgyeniTulajdonsagok[i]))
                {
                    return false;
                }
            }
            if (!termekTipusnakMegfelel(termek))
            {
                return false;
            }
            if (akcios && !termek.Akcios)
            {
                return false;
            }
            if (csakSzett && !termek.SzettbenSzerepel)
            {
                return false;
            }
            if (!szabadszavasnakMegfelel(termek))
            {
                return false;
            }
            if (!raktarnakMegfelel(termek))
            {
                return false;
            }
            if (!csoporttagsagnakMegfelel(termek))
            {
                return false;
            }
            if (csakKeszleten && !csakkeszletennekMegfelel(termek))
            {
                return false;
            }
            // With both stock flags set, a product passes if it is above its maximum or below its
            // minimum; with only Maximum set, it must be above the maximum.
            if (maximum && minimum)
            {
                return maximumFeletti(termek) || minimumAlatti(termek);
            }
            if (maximum && !minimum)
            {
                return maximumFeletti(termek);
            }
            // Reached only with maximum false, so this reduces to two cases. Without the Minimum
            // flag every product passes; with Minimum alone, stock must be below the minimum.
            return maximum || !minimum || minimumAlatti(termek);
        }

        /// <summary>
        /// Services pass when szolgaltatas is set, and TermekGyartott instances pass when gyartott
        /// is set. When termekek is false, the remaining services and TermekGyartott instances
        /// fail. A product that is neither a service nor a TermekGyartott passes under any flags.
        /// With termekek true, a service that is not a TermekGyartott passes even when szolgaltatas
        /// is false.
        /// </summary>
        private bool termekTipusnakMegfelel(Termek t)
        {
            if (szolgaltatas && t.Szolgaltatas)
            {
                return true;
            }
            if (gyartott && t is TermekGyartott)
            {
                return true;
            }
            if (!termekek && (t is TermekGyartott || t.Szolgaltatas))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only a positive OsszesKeszlet passes; zero or negative total stock fails.
        /// </summary>
        private static bool csakkeszletennekMegfelel(Termek termek)
        {
            if (termek.OsszesKeszlet > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the stock in MainWindow.CurrentApp.Raktar, and only for products with WatchMax set.
        /// The comparison is strict: with MaxKeszlet 10, a stock of 10 fails and 11 passes.
        /// </summary>
        private static bool maximumFeletti(Termek termek)
        {
            if (!termek.WatchMax)
            {
                return false;
            }
            if (termek.GetKeszlet(MainWindow.CurrentApp.Raktar) > termek.MaxKeszlet)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Works like maximumFeletti: WatchMin must be set and the current warehouse stock must be
        /// strictly below MinKeszlet. With MinKeszlet 5, a stock of 4 passes and 5 fails.
        /// </summary>
        private static bool minimumAlatti(Termek termek)
        {
            if (!termek.WatchMin)
            {
                return false;
            }
            if (termek.GetKeszlet(MainWindow.CurrentApp.Raktar) < termek.MinKeszlet)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Splits the free text on single spaces and requires every word to match, where a word
        /// matches if it fits any one field. For "abc 12", both "abc" and "12" must each be found
        /// in some field, not necessarily the same one. Consecutive spaces produce empty words,
        /// which reach isLike as empty patterns.
        /// </summary>
        private bool szabadszavasnakMegfelel(Termek termek)
        {
            if (Szabadszavas == null)
            {
                return true;
            }
            string[] array = Szabadszavas.Split(new char[]
			{
				' '
			});
            foreach (string szo in array)
            {
                if (!szabadszavasEgySzoJo(szo, termek))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Tests the fixed text fields first and the custom properties only if none of those
        /// matched.
        /// </summary>
        private bool szabadszavasEgySzoJo(string szo, Termek termek)
        {
            bool flag = isLike(szo, termek.Vonalkod) || isLike(szo, termek.Cikkszam) || isLike(szo, termek.GyariKod) || isLike(szo, termek.Garancia) || isLike(szo, termek.Megnevezes) || isLike(szo, termek.Fenykep) || isLike(szo, termek.Fenykep2);
            if (flag)
            {
                return true;
            }
            for (int i = 0; i < egyeni.Length; i++)
            {
                if (isLike(szo, termek.EgyeniTulajdonsagok[i]))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A null or empty Raktarak list places no restriction; otherwise the product needs
        /// positive stock in at least one listed warehouse.
        /// </summary>
        private bool raktarnakMegfelel(Termek termek)
        {
            if (Raktarak == null || Raktarak.Count == 0)
            {
                return true;
            }
            return Raktarak.Any((Raktar raktar) => termek.GetKeszlet(raktar) > 0);
        }

        /// <summary>
        /// The product must belong to every listed group, not just one. A null list skips the test.
        /// A non-null list, even an empty one, requires termek.Csoportok to be loaded, or an
        /// ArtException is thrown.
        /// </summary>
        private bool csoporttagsagnakMegfelel(Termek termek)
        {
            if (TermekCsoportok == null)
            {
                return true;
            }
            if (termek.Csoportok == null)
            {
                throw new ArtException("A termék csoporttagságai nem érhetőek el!");
            }
            foreach (TermekCsoport csoport in TermekCsoportok)
            {
                if (!termek.Tagja(csoport))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the matching products in a new list, keeping their input order and leaving the
        /// input list unmodified.
        /// </summary>
        public List<Termek> megfeleloTermekek(List<Termek> termekek)
        {
            List<Termek> result = new List<Termek>();
            foreach (Termek termek2 in termekek)
            {
                if (megfelelTermek(termek2))
                {
                    result.Add(termek2);
                }
            }
            return result;
        }

        /// <summary>
        /// Collects the non-matching items first and removes them afterwards. Removing from a
        /// standard collection while a foreach enumerates it throws.
        /// </summary>
        public void eltavolitNemMegfeleloeket(IList<Termek> lista)
        {
            List<Termek> list = new List<Termek>();
            foreach (Termek item in lista)
            {
                if (!megfelelTermek(item))
                {
                    list.Add(item);
                }
            }
            foreach (Termek item2 in list)
            {
                lista.Remove(item2);
            }
        }

        public bool Gyartott
        {
            get
            {
                return gyartott;
            }
            set
            {
                gyartott = value;
            }
        }

        public bool Termekek
        {
            get
            {
                return termekek;
            }
            set
            {
                termekek = value;
            }
        }

        public bool Szolgaltatas
        {
            get
            {
                return szolgaltatas;
            }
            set
            {
                szolgaltatas = value;
            }
        }

        public int Azonosito
        {
            get
            {
                return azon;
            }
            set
            {
                azon = value;
            }
        }

        public List<TermekCsoport> TermekCsoportok
        {
            get
            {
                return termekCsoportok;
            }
            set
            {
                termekCsoportok = value;
            }
        }

        public List<Raktar> Raktarak
        {
            get
            {
                return raktarak;
            }
            set
            {
                raktarak = value;
            }
        }

        public string Szabadszavas
        {
            get
            {
                return szabadszavas;
            }
            set
            {
                szabadszavas = value;
            }
        }

        public string Vonalkod
        {
            get
            {
                return vonalkod;
            }
            set
            {
                vonalkod = value;
            }
        }

        public string Cikkszam
        {
            get
            {
                return cikkszam;
            }
            set
            {
                cikkszam = value;
            }
        }

        public string GyariKod
        {
            get
            {
                return gyariKod;
            }
            set
            {
                gyariKod = value;
            }
        }

        public string Garancia
        {
            get
            {
                return garancia;
            }
            set
            {
                garancia = value;
            }
        }

        public string Megnevezes
        {
            get
            {
                return megnevezes;
            }
            set
            {
                megnevezes = value;
            }
        }

        /// <summary>
        /// Replacing the array changes how many custom properties megfelelTermek and
        /// szabadszavasEgySzoJo compare, since both loop over its length.
        /// </summary>
        public string[] Egyeni
        {
            get
            {
                return egyeni;
            }
            set
            {
                egyeni = value;
            }
        }

        public bool Akcios
        {
            get
            {
                return akcios;
            }
            set
            {
                akcios = value;
            }
        }

        public bool CsakSzett
        {
            get
            {
                return csakSzett;
            }
            set
            {
                csakSzett = value;
            }
        }

        public bool CsakKeszleten
        {
            get
            {
                return csakKeszleten;
            }
            set
            {
                csakKeszleten = value;
            }
        }

        public bool CsakNegKeszlet
        {
            get
            {
                return csakNegkeszlet;
            }
            set
            {
                csakNegkeszlet = value;
            }
        }

        public string Fenykep
        {
            get
            {
                return fenykep;
            }
            set
            {
                fenykep = value;
            }
        }
        public string Fenykep2
        {
            get
            {
                return fenykep2;
            }
            set
            {
                fenykep2 = value;
            }
        }

        public bool Minimum
        {
            get
            {
                return minimum;
            }
            set
            {
                minimum = value;
            }
        }

        public bool Maximum
        {
            get
            {
                return maximum;
            }
            set
            {
                maximum = value;
            }
        }

        public bool Rejtett
        {
            get
            {
                return rejtett;
            }
            set
            {
                rejtett = value;
            }
        }

        /// <summary>
        /// Passes the flag to Adattar.GetTermekekAzonositoi unchanged; unlike getTermekek, there is
        /// no overload with a default.
        /// </summary>
        public List<int> getTermekekAzonositoi(bool nolimit)
        {
            List<int> termekekAzonositoi = Adattar.GetTermekekAzonositoi(this, nolimit);
            return termekekAzonositoi;
        }

        /// <summary>
        /// Returns true when no text criterion is set (each is null or empty), no flag is on, no
        /// group or warehouse list has entries, and Szolgaltatas equals Termekek. Azonosito,
        /// Gyartott and Rejtett are not consulted.
        /// </summary>
        public bool isEmpty()
        {
            if (!string.IsNullOrEmpty(cikkszam))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(fenykep))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(fenykep2))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(garancia))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(gyariKod))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(megnevezes))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(szabadszavas))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(vonalkod))
            {
                return false;
            }
            // Reads egyeni[0] through egyeni[11], so egyeni needs at least 12 entries here.
            for (int i = 0; i < 12; i++)
            {
                if (!string.IsNullOrEmpty(egyeni[i]))
                {
                    return false;
                }
            }
            if (akcios)
            {
                return false;
            }
            if (csakKeszleten)
            {
                return false;
            }
            if (csakNegkeszlet)
            {
                return false;
            }
            if (csakSzett)
            {
                return false;
            }
            if (termekCsoportok != null && termekCsoportok.Count != 0)
            {
                return false;
            }
            if (maximum)
            {
                return false;
            }
            if (minimum)
            {
                return false;
            }
            if (raktarak != null && raktarak.Count != 0)
            {
                return false;
            }
            if (termekCsoportok != null && termekCsoportok.Count != 0)
            {
                return false;
            }
            // The type flags count as unset when Szolgaltatas and Termekek agree, either both true
            // as by default or both false.
            if (szolgaltatas != termekek)
            {
                return false;
            }
            return true;
        }
    }
}
