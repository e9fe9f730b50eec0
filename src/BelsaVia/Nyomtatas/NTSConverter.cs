using System;
using System.Collections.Generic;

namespace BelsaVia
{
    /// <summary>
    /// Számból szöveg (Number To String): az összeg magyarul, betűvel, ahogy a bizonylatok
    /// "azaz ..." sorában áll, pl. 2345 -> "kétezer-háromszáznegyvenöt".
    /// </summary>
    static class NTSConverter
    {
        private static readonly string[] egyesek = { "", "egy", "kettő", "három", "négy", "öt", "hat", "hét", "nyolc", "kilenc" };
        private static readonly string[] tizesek = { "", "tíz", "húsz", "harminc", "negyven", "ötven", "hatvan", "hetven", "nyolcvan", "kilencven" };
        private static readonly string[] tizesElotagok = { "", "tizen", "huszon", "harminc", "negyven", "ötven", "hatvan", "hetven", "nyolcvan", "kilencven" };
        private static readonly string[] csoportNevek = { "", "ezer", "millió", "milliárd", "billió", "billiárd", "trillió" };

        /// <summary>
        /// 2000 fölött a hármas csoportok közé kötőjel kerül, 1000 és 2000 között nem
        /// ("ezerkilencszáz"); az "egy" az ezer elől elmarad. Negatív összeg elé "mínusz" kerül.
        /// </summary>
        public static string MoneyToString(long osszeg)
        {
            if (osszeg == 0)
                return "nulla";
            if (osszeg < 0)
                return "mínusz " + MoneyToString(osszeg == long.MinValue ? long.MaxValue : -osszeg);

            List<string> csoportok = new List<string>();
            int csoportIndex = 0;
            long maradek = osszeg;
            while (maradek > 0)
            {
                int harmas = (int)(maradek % 1000);
                maradek /= 1000;
                if (harmas > 0)
                {
                    string szoveg = (csoportIndex == 1 && harmas == 1 && maradek == 0) ? "" : HaromjegyuSzoveg(harmas, csoportIndex > 0);
                    csoportok.Insert(0, szoveg + csoportNevek[csoportIndex]);
                }
                csoportIndex++;
            }
            string elvalaszto = osszeg > 2000 ? "-" : "";
            return string.Join(elvalaszto, csoportok);
        }

        /// <summary>
        /// Törtszám esetén az egészre kerekített (Convert.ToInt64) összeg betűvel.
        /// </summary>
        public static string MoneyToString(double osszeg)
        {
            return MoneyToString(Convert.ToInt64(osszeg));
        }

        /// <summary>
        /// 1-999 betűvel; csoportnév (ezer, millió ...) előtt és a száz előtt a "kettő" "két" lesz.
        /// </summary>
        private static string HaromjegyuSzoveg(int szam, bool csoportNevElott)
        {
            int szazas = szam / 100;
            int tizes = (szam / 10) % 10;
            int egyes = szam % 10;
            string eredmeny = "";
            if (szazas > 0)
                eredmeny += (szazas == 1 ? "" : (szazas == 2 ? "két" : egyesek[szazas])) + "száz";
            if (egyes == 0)
                eredmeny += tizesek[tizes];
            else
                eredmeny += tizesElotagok[tizes] + (egyes == 2 && csoportNevElott ? "két" : egyesek[egyes]);
            return eredmeny;
        }
    }
}
