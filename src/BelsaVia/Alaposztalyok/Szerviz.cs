/*
 * Holds one service sheet record: the item taken in for repair, its fault, its handling outcome
 * and fee, plus hidden links to an invoice. The short constructor fills only the intake data and
 * chains to the full one. The full constructor copies every value and derives the partner id from
 * the partner. Nyomtat hands the whole object to the printing class, so the printout shows
 * whatever the properties hold when it is called.
 */
using System;
using System.ComponentModel;
using BelsaVia.Nyomtatas;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Szervizlap (munkalap): a javításra átvett termék, a hiba és a lerendezés adatai
    /// (szerviz tábla sora). A tulajdonságok nevei a kereső táblázat oszlopnevei is.
    /// </summary>
    public class Szerviz
    {
        /// <summary>
        /// Chains to the full constructor with Azon -1, Lerendezve false, empty notes, all four
        /// outcome flags false and a repair fee of 0.
        /// </summary>
        public Szerviz(Partner partner, DateTime atvetelIdeje, DateTime varhatoAtadasIdeje, string megnevezes, string cikkszam,
            string gyariszam, bool garancias, bool haromnapostermek, string hibaLeirasa, Felhasznalo felhasznalo)
            : this(-1, partner, atvetelIdeje, varhatoAtadasIdeje, megnevezes, cikkszam, gyariszam, garancias, haromnapostermek,
                  hibaLeirasa, felhasznalo, false, string.Empty, false, false, false, false, 0)
        {
        }

        public Szerviz(int azon, Partner partner, DateTime atvetelIdeje, DateTime varhatoAtadasIdeje, string megnevezes, string cikkszam,
            string gyariszam, bool garancias, bool haromnapostermek, string hibaLeirasa, Felhasznalo felhasznalo, bool lerendezve,
            string szervizfeljegyzesek, bool garanciasHibaVolt, bool termekJavitvaVolt, bool termekCserelveVolt, bool nemJavithatoVolt,
            double javitasiDij)
        {
            Azon = azon;
            Partner = partner;
            // Partnezazon is copied only when a partner is given, so with null it stays 0, and
            // setting Partner later does not update it.
            if (partner != null) Partnezazon = partner.Azonosito;
            AtvetelIdeje = atvetelIdeje;
            VarhatoAtadasIdeje = varhatoAtadasIdeje;
            Megnevezes = megnevezes;
            Cikkszam = cikkszam;
            Gyariszam = gyariszam;
            Garancias = garancias;
            Haromnapostermek = haromnapostermek;
            HibaLeirasa = hibaLeirasa;
            Felhasznalo = felhasznalo;
            Lerendezve = lerendezve;
            Szervizfeljegyzesek = szervizfeljegyzesek;
            GaranciasHibaVolt = garanciasHibaVolt;
            TermekJavitvaVolt = termekJavitvaVolt;
            TermekCserelveVolt = termekCserelveVolt;
            NemJavithatoVolt = nemJavithatoVolt;
            JavitasiDij = javitasiDij;
        }

        public int Azon { get; set; }
        public Partner Partner { get; set; }

        [Browsable(false)]
        public int Partnezazon { get; set; }

        public DateTime AtvetelIdeje { get; set; }
        public DateTime VarhatoAtadasIdeje { get; set; }
        public string Megnevezes { get; set; }
        public string Cikkszam { get; set; }
        public string Gyariszam { get; set; }
        public bool Garancias { get; set; }
        public bool Haromnapostermek { get; set; }
        public string HibaLeirasa { get; set; }
        public Felhasznalo Felhasznalo { get; set; }
        public bool Lerendezve { get; set; }
        public string Szervizfeljegyzesek { get; set; }
        public bool GaranciasHibaVolt { get; set; }
        public bool TermekJavitvaVolt { get; set; }
        public bool TermekCserelveVolt { get; set; }
        public bool NemJavithatoVolt { get; set; }
        public double JavitasiDij { get; set; }

        /// <summary>
        /// A számla, amelyen a termék szerepelt (0, ha nincs).
        /// </summary>
        [Browsable(false)]
        public int Szamlaazon { get; set; }

        [Browsable(false)]
        public int SzamlaTetelazon { get; set; }

        /// <summary>
        /// No constructor sets the invoice links, so Szamla stays null and Szamlaazon and
        /// SzamlaTetelazon stay 0 until they are assigned.
        /// </summary>
        [Browsable(false)]
        public Szamlak.Szamla Szamla { get; set; }

        /// <summary>
        /// Kinyomtatja a szervizlapot a számlanyomtatóra.
        /// </summary>
        public void Nyomtat()
        {
            // Printing reads the current property values of this instance.
            SzervizNyomtatasa.SzerviztNyomtat(this);
        }
    }
}
