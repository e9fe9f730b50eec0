/*
 * Holds the shared state and the discount engine of every invoice-like document: items, partner,
 * currency, dates, totals, numbering and printing hooks. KedvezmenySzabalyokatAlkalmaz is the main
 * pipeline. It clones the items, takes out partner-specific prices, matches product sets one at a
 * time, and rewrites the prices of set members. It then gives the remaining items per-product
 * quantity or group percentages, and finally spreads the invoice-wide percentage over every item
 * and resets it to zero. Totals prefer a stored value and otherwise sum the items, with forint
 * rounding chosen by payment method. Items are loaded lazily from Adattar, and document numbers
 * combine a type prefix with the serial.
 */
using BelsaVia.Nyomtatas;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;
using System.Linq;
using System.Text.RegularExpressions;

namespace BelsaVia.Szamlak
{
    public abstract class AbsztraktSzamla : IEquatable<AbsztraktSzamla>
    {
        public UzletAdatok Uzletadatok { get; internal set; }

        internal BelsaVia.Alaposztalyok.Zaras Zaras { get; set; }

        public NyomtatasTipus NyomtatasTipus { get; set; }

        public bool blokknyomtatas { get; set; }

        /// <summary>
        /// Reads the order id from the free-text note by regex after removing line breaks, so an id
        /// split across lines still matches. Example: a note containing "Rendelésazonosító:
        /// 12345678" gives 9999999 because of the cap. A value too large for int makes int.Parse
        /// throw, and the catch returns 0. A note with no match also gives 0; the regex requires a
        /// first digit of 1-9, so leading zeros never match.
        /// </summary>
        public int Rendelesazonosito
        {
            get
            {
                string rendelAzonSearch = "Rendelésazonosító: ([1-9][0-9]*)";
                var regMatch = Regex.Match(ExtraMegjegyzes.Replace(Environment.NewLine, ""), rendelAzonSearch);
                try
                {
                    if (regMatch.Success)
                        return Math.Min(int.Parse(regMatch.Groups[1].Value), 9999999);
                }
                catch (Exception)
                {
                    return 0;
                }
                return 0;
            }
        }

        public string ExtraMegjegyzes { get; set; }

        public bool EgysegarasKerekites { get; set; }

        public bool KerekitesOtosrolFelfele { get; set; }

        public bool NettoAlapuSzamolas { get; set; }

        public virtual Szamlatipus Tipus { get { return Szamlatipus.nullTipus; } }

        /// <summary>
        /// One comparer instance shared by all invoices, used to sort the item list in place on
        /// every read of Tetelek.
        /// </summary>
        private static readonly SzamlaTetelComparer szl;

        private int _azon;
        private double _kedvezmeny;

        /// <summary>
        /// Stored gross total; TeljesOsszeg treats 0 as "not stored" and recomputes from the items
        /// instead.
        /// </summary>
        internal double teljesosszeg;
        /// <summary>
        /// Stored net total after discount; like teljesosszeg, 0 makes TeljesNettoKedvezmennyel
        /// recompute from the items.
        /// </summary>
        internal double teljesosszegnettokedvezmennyel;

        private DateTime _kelt;
        private BelsaVia.Alaposztalyok.Penznem _penznem;
        private int _sorszam;
        private List<SzamlaTetel> _tetelek;
        internal List<SzamlaTulajdonsag> Tulajdonsagok { get; set; }

        /// <summary>
        /// Builds the shared comparer once, before any instance or static member of the class is
        /// used.
        /// </summary>
        static AbsztraktSzamla()
        {
            szl = new SzamlaTetelComparer();
        }

        /// <summary>
        /// Each invoice gets its own clone of every property object returned by Adattar, so editing
        /// one invoice's properties leaves other invoices' lists untouched.
        /// </summary>
        protected AbsztraktSzamla(List<SzamlaTetel> tetelek = null)
        {
            _tetelek = tetelek;

            Tulajdonsagok = Adattar.GetSzamlaTulajdonsagok().Select(s => (SzamlaTulajdonsag)s.Clone()).ToList();
        }

        /// <summary>
        /// Sets defaults in addition to the arguments: unpaid, zero original printouts, rounding of
        /// halves upward, A4 printing and the default currency. A null note becomes empty so
        /// Rendelesazonosito can run Replace on it. Raktar is only assigned when
        /// MainWindow.CurrentApp exists; otherwise it stays null.
        /// </summary>
        protected AbsztraktSzamla(List<SzamlaTetel> tetelek, DateTime kelt, Felhasznalo user, BelsaVia.Alaposztalyok.Partner partner, double kedvezmeny, string extraMegjegyzes, UzletAdatok uzletadatok, BelsaVia.Alaposztalyok.Raktar raktar)
            : this(tetelek)
        {
            _kelt = kelt;
            EddigKinyomtatvaEredeti = 0;
            ExtraMegjegyzes = extraMegjegyzes ?? string.Empty;
            Vevo = partner;
            Felhasznalo = user;
            _tetelek = tetelek;
            Kiegyenlitett = false;
            KerekitesOtosrolFelfele = true;
            Uzletadatok = uzletadatok;
            Kedvezmeny = kedvezmeny;

            if (MainWindow.CurrentApp != null)
            {
                Raktar = raktar;
            }
            Penznem = Adattar.getDefaultPenznem();
            NyomtatasTipus = NyomtatasTipus.A4es;
        }


        internal void KedvezmenySzabalyokatAlkalmaz()
        {
            List<SzamlaTetel> temp = _tetelek.Select(t => (SzamlaTetel)t.Clone()).ToList();

            List<SzamlaTetel> kedvezmenyesTetelek = EgyediArasPartnerKedvezmenyKezelese(Vevo, temp);


            List<SzamlaTetel> szettTetelek;
            List<SzamlaTetel> szettKedvezmenyNelkuliTetelek;
            SzettKedvezmenyesTetelekSzetvalasztasaATobbiTeteltol(out szettTetelek, out szettKedvezmenyNelkuliTetelek, temp, _penznem);
            // temp has served its purpose here; the partner items were already taken out of it,
            // and the set split worked on its own copy of the remaining items.
            temp.Clear();
            _tetelek.Clear();
            // This adds the member items of each matched set to the emptied _tetelek and spreads
            // the set's value over them; the three lists below are added after them.
            SzettKedvezmenyesTetelekreKedvezmenyAlkalmazasaEsaTeljesListahozEzekeHozzaadasa(szettTetelek);

            List<SzamlaTetel> darabszamVagyCsoportKedvezmenyesTetelek;
            List<SzamlaTetel> semmilyenKedvezmenytNemKaptak;
            darabszamEsCsoportKedvezmenyesTeteleketKigyujt(szettKedvezmenyNelkuliTetelek, out darabszamVagyCsoportKedvezmenyesTetelek, out semmilyenKedvezmenytNemKaptak);

            SzamlaTetel.AddSztListToList(_tetelek, semmilyenKedvezmenytNemKaptak);
            SzamlaTetel.AddSztListToList(_tetelek, darabszamVagyCsoportKedvezmenyesTetelek);
            SzamlaTetel.AddSztListToList(_tetelek, kedvezmenyesTetelek);
            TeljesSzamlakedvezmenyAlkalmazasa();
        }

        /// <summary>
        /// A partner egyedi termékkedvezményeit alkalmazza; a kedvezményes tételeket kiveszi a listából és visszaadja.
        /// </summary>
        /// <param name="partner"></param>
        /// <param name="tetelek"></param>
        private static List<SzamlaTetel> EgyediArasPartnerKedvezmenyKezelese(BelsaVia.Alaposztalyok.Partner partner, ICollection<SzamlaTetel> tetelek)
        {
            List<BelsaVia.Alaposztalyok.PartnerEgyediTermekKedvezmeny> kedv = Adattar.GetPartnerTermekKedvezmeny(partner);
            var retlist = new List<SzamlaTetel>();
            foreach (var szamlaTetel in tetelek)
            {
                var kedvTech = BelsaVia.Alaposztalyok.PartnerEgyediTermekKedvezmeny.GetKedvezmeny(kedv, szamlaTetel.Tetel);
                if (kedvTech != null)
                {
                    if (kedvTech.Szazalek)
                    {
                        szamlaTetel.KedvezmenySzazalek = kedvTech.Ar;
                    }
                    else
                    {
                        szamlaTetel.SetBruttoAr(kedvTech.Ar);
                    }
                    retlist.Add(szamlaTetel);
                }
            }
            retlist.ForEach(t => tetelek.Remove(t));
            return retlist;
        }

        /// <summary>
        /// A szettek tagjait a tételekhez adja, a szett értékét a tételekre számolja, és ezt a tételek megjegyzésében rögzíti.
        /// </summary>
        /// <param name="szettTetelek"></param>
        private void SzettKedvezmenyesTetelekreKedvezmenyAlkalmazasaEsaTeljesListahozEzekeHozzaadasa(IEnumerable<SzamlaTetel> szettTetelek)
        {
            foreach (var szettTetel in szettTetelek)
            {
                var vegsoKedvezmenyes = new Dictionary<SzamlaTetel, double>();
                foreach (var st in ((BelsaVia.Alaposztalyok.SzettTermek)szettTetel.Tetel).Tetelek)
                {
                    var szt = (SzamlaTetel)st.Clone();
                    szt.Mennyiseg = st.Mennyiseg * szettTetel.Mennyiseg;
                    SzamlaTetel.AddSztToList(_tetelek, szt, true);
                }
                kedvezmenytTetelekbeSzamol(_tetelek, -szettTetel.BruttoErtekOsszesen, false, out vegsoKedvezmenyes);
                foreach (var item in vegsoKedvezmenyes)
                {
                    var elem = item.Key;
                    elem.TetelMegjegyzes += " Ezen a tételen " + ((BelsaVia.Alaposztalyok.SzettTermek)szettTetel.Tetel).Szett.Nev + " szett része, " + szettTetel.Mennyiseg.ToString() + " db-ra engedmény: " + item.Value.ToString() + "; ";
                }
            }
        }

        /// <summary>
        /// Sums quantities per product across all lines, so a product spread over several lines
        /// (for example 2 + 3) gives one entry with 5.
        /// </summary>
        private static Dictionary<BelsaVia.Alaposztalyok.Termek, double> szamlatetelekbolTermekMennyisegeketEloallit(List<SzamlaTetel> temp)
        {
            var termekMennyisegek = new Dictionary<BelsaVia.Alaposztalyok.Termek, double>();
            foreach (var szt in temp)
            {
                if (!termekMennyisegek.ContainsKey(szt.Tetel))
                {
                    termekMennyisegek.Add(szt.Tetel, 0d);
                }
                termekMennyisegek[szt.Tetel] += szt.Mennyiseg;
            }
            return termekMennyisegek;
        }

        /// <summary>
        /// Turns a discount into a per-unit ratio. A percentage gives value/100, a fixed amount
        /// gives amount/total gross without warranty, and a zero total gives 0. Example: a fixed
        /// 300 on a 3000 total gives 0.1, and a unit with base price 1000 becomes 900. Each item's
        /// price is rewritten on its net or gross basis depending on NettoRogzitett. The change per
        /// item is recorded as (gross before − new gross) × quantity. The method returns the sum of
        /// net totals without warranty after the change.
        /// </summary>
        private static double kedvezmenytTetelekbeSzamol(List<SzamlaTetel> tetelek, double adottKedvezmeny, bool szazalek, out Dictionary<SzamlaTetel, double> beleszamoltKedvezmeny)
        {
            double ret = 0.0;
            double osszesenBruttoGaranciaNelkul = 0.0;
            tetelek.ForEach(t => osszesenBruttoGaranciaNelkul += t.BruttoErtekOsszesenGaranciaNelkul);
            double usedKedv;
            if (osszesenBruttoGaranciaNelkul == 0)
            {
                usedKedv = 0;
            }
            else if (szazalek)
            {
                usedKedv = adottKedvezmeny / 100;
            }
            else
            {
                usedKedv = adottKedvezmeny / osszesenBruttoGaranciaNelkul;
            }

            beleszamoltKedvezmeny = new Dictionary<SzamlaTetel, double>();
            foreach (var t in tetelek)
            {
                double adottKedvonatBruttoErtekeAHozzaIllo = 0.0;
                if (t.Ar.SzamlaTetelAr.NettoRogzitett)
                {
                    adottKedvonatBruttoErtekeAHozzaIllo = SetKedvezmenyNettoAlapjan(t, usedKedv);
                }
                else
                {
                    adottKedvonatBruttoErtekeAHozzaIllo = SetKedvezmenyBruttoAlapjan(t, usedKedv);
                }
                beleszamoltKedvezmeny.Add(t, (adottKedvonatBruttoErtekeAHozzaIllo - t.BruttoErtek) * t.Mennyiseg);
                ret += t.NettoErtekOsszesenGaranciaNelkul;
            }

            return ret;
        }

        /// <summary>
        /// Starts from the unrounded base price, not the current price, so calling it again
        /// recalculates from the base instead of compounding. For example, base 1000 with ratio 0.1
        /// sets net 900. The gross unit value before the change is returned for the caller's
        /// difference.
        /// </summary>
        private static double SetKedvezmenyNettoAlapjan(SzamlaTetel szt, double egyArraJutoKedvezmeny)
        {
            double kedvezmenyOsszeg = szt.Ar.SzamlaTetelAr.KerekitetlenAlapar * egyArraJutoKedvezmeny;
            var bruttoKedvezmenyElott = szt.BruttoErtekGaranciaNelkul;
            szt.SetNettoAr(szt.Ar.SzamlaTetelAr.KerekitetlenAlapar - kedvezmenyOsszeg);
            return bruttoKedvezmenyElott;
        }

        /// <summary>
        /// Same as the net variant, but writes the reduced base as the gross unit price; for
        /// example, base 1000 with ratio −0.2 gives 1200.
        /// </summary>
        private static double SetKedvezmenyBruttoAlapjan(SzamlaTetel szt, double egyArraJutoKedvezmeny)
        {
            double kedvezmenyOsszeg = szt.Ar.SzamlaTetelAr.KerekitetlenAlapar * egyArraJutoKedvezmeny;
            var bruttoKedvezmenyElott = szt.BruttoErtekGaranciaNelkul;
            szt.SetBruttoAr(szt.Ar.SzamlaTetelAr.KerekitetlenAlapar - kedvezmenyOsszeg);
            return bruttoKedvezmenyElott;
        }

        /// <summary>
        /// Groups the remaining items by product and asks darabszamKedvezmenyeketAlkalmaz which
        /// lines got a better discount. Each line ends up in exactly one of the two output lists,
        /// according to the flag returned for it.
        /// </summary>
        private void darabszamEsCsoportKedvezmenyesTeteleketKigyujt(List<SzamlaTetel> szettKedvezmenyNelkuliTetelek, out List<SzamlaTetel> darabszamVagyCsoportKedvezmenyesTetelek, out List<SzamlaTetel> semmilyenKedvezmenytNemKaptak)
        {
            darabszamVagyCsoportKedvezmenyesTetelek = new List<SzamlaTetel>();
            semmilyenKedvezmenytNemKaptak = new List<SzamlaTetel>();
            var szamlanLeVokTermekMennyisegi = szamlatetelekbolTermekMennyisegeketEloallit(szettKedvezmenyNelkuliTetelek);
            foreach (var szamlanLeVok in szamlanLeVokTermekMennyisegi)
            {
                var adottTermekDarabszamVagyCsoportKedvezmenyeviAlkalmazandoUjKedvezmeny = darabszamKedvezmenyeketAlkalmaz(szamlanLeVok, szettKedvezmenyNelkuliTetelek);
                foreach (var item in adottTermekDarabszamVagyCsoportKedvezmenyeviAlkalmazandoUjKedvezmeny)
                {
                    if (item.Value)
                        darabszamVagyCsoportKedvezmenyesTetelek.Add(item.Key);
                    else
                    {
                        semmilyenKedvezmenytNemKaptak.Add(item.Key);
                    }
                }
            }
        }

        /// <summary>
        /// Compares three candidates for a product: its current effective discount, the best
        /// quantity tier and the best plain group discount across all its groups. A tier counts
        /// when the total quantity exceeds the previous tier's key. Example: with tiers {10:5,
        /// 20:8}, a quantity of 5 gets 5 and a quantity of 15 gets 8. The winner must be strictly
        /// larger than both other candidates, so a tie leaves −1, which means no change.
        /// </summary>
        private static Dictionary<SzamlaTetel, bool> darabszamKedvezmenyeketAlkalmaz(KeyValuePair<BelsaVia.Alaposztalyok.Termek, double> szamlanLevok, List<SzamlaTetel> szettKedvezmenyNelkuliTetelek)
        {
            double aktKedvezmeny = getActKedvezmeny(szamlanLevok.Key, szettKedvezmenyNelkuliTetelek);
            var bestCsoportKedvezmenyDarabType = 0d;
            double bestCsoportKedvezmeny = 0;
            // bestCsoportKedvezmenyDarabType carries over from group to group, so a group's plain
            // discount must also beat tiers found in earlier groups.
            foreach (var csop in szamlanLevok.Key.Csoportok)
            {
                if (csop.DarabszamKedvezmeny != null)
                {
                    var elozoDarabszam = 0d;
                    foreach (var item in csop.DarabszamKedvezmeny)
                    {
                        if (szamlanLevok.Value > elozoDarabszam && bestCsoportKedvezmenyDarabType < item.Value)
                            bestCsoportKedvezmenyDarabType = item.Value;
                        elozoDarabszam = item.Key;
                    }
                }
                if (csop.Kedvezmeny > aktKedvezmeny && csop.Kedvezmeny > bestCsoportKedvezmenyDarabType && csop.Kedvezmeny > bestCsoportKedvezmeny)
                    bestCsoportKedvezmeny = csop.Kedvezmeny;
            }

            double maxNewKedvezmeny = -1;
            if (bestCsoportKedvezmeny > bestCsoportKedvezmenyDarabType && bestCsoportKedvezmeny > aktKedvezmeny)
                maxNewKedvezmeny = bestCsoportKedvezmeny;
            else if (bestCsoportKedvezmenyDarabType > bestCsoportKedvezmeny && bestCsoportKedvezmenyDarabType > aktKedvezmeny)
                maxNewKedvezmeny = bestCsoportKedvezmenyDarabType;
            return ujKedvezmenytAlkalmazReturnHozzaadottSzamlateteleke(szamlanLevok.Key, szettKedvezmenyNelkuliTetelek, maxNewKedvezmeny);
        }

        /// <summary>
        /// Sets the new percent only on lines of this product whose own percent is lower. Every
        /// line of the product gets an entry: true when it was raised, false when it was left as
        /// is.
        /// </summary>
        private static Dictionary<SzamlaTetel, bool> ujKedvezmenytAlkalmazReturnHozzaadottSzamlateteleke(BelsaVia.Alaposztalyok.Termek termek, List<SzamlaTetel> szettKedvezmenyNelkuliTetelek, double maxNewKedvezmeny)
        {
            var retDict = new Dictionary<SzamlaTetel, bool>();
            foreach (SzamlaTetel szt in szettKedvezmenyNelkuliTetelek)
            {
                if (termek.Azonosito == szt.Tetel.Azonosito)
                {
                    if (maxNewKedvezmeny > -1 && maxNewKedvezmeny > szt.KedvezmenySzazalek)
                    {
                        szt.KedvezmenySzazalek = maxNewKedvezmeny;
                        retDict.Add(szt, true);
                    }
                    else
                    {
                        retDict.Add(szt, false);
                    }
                }
            }
            return retDict;
        }

        /// <summary>
        /// Derives the discount already present from prices, relative to the rounded list price.
        /// Example: list price 1000 and two units totalling 1800 gross give 100 − 1800/2000 × 100 =
        /// 10.
        /// </summary>
        private static double getActKedvezmeny(BelsaVia.Alaposztalyok.Termek termek, IEnumerable<SzamlaTetel> temp)
        {
            double kerekitettListaar = termek.Listaar.Kerekitett;
            double db = 0d;
            double brutto = 0d;
            double netto = 0d;
            foreach (SzamlaTetel szt in temp)
            {
                if (termek.Azonosito == szt.Tetel.Azonosito)
                {
                    db += szt.Mennyiseg;
                    brutto += szt.BruttoErtekOsszesen;
                    netto += szt.NettoErtekOsszesen;
                }
            }
            return 100 - (brutto / (db * kerekitettListaar)) * 100;
        }

        /// <summary>
        /// Copies the items into the leftover list, then repeatedly asks SzettKedvezmenyekMain for
        /// the best applicable set until none is found. The outer loop runs at most once per
        /// original line and stops early if the leftover list empties. Set lines go to
        /// szettTetelek, and members consumed by sets are removed from the leftovers.
        /// </summary>
        private static void SzettKedvezmenyesTetelekSzetvalasztasaATobbiTeteltol(out List<SzamlaTetel> szettTetelek, out List<SzamlaTetel> szettKedvezmenyNelkuliTetelek, List<SzamlaTetel> list, BelsaVia.Alaposztalyok.Penznem penznem)
        {
            szettKedvezmenyNelkuliTetelek = new List<SzamlaTetel>();
            szettTetelek = new List<SzamlaTetel>();
            SzamlaTetel.AddSztListToList(szettKedvezmenyNelkuliTetelek, list);
            int tetelekItemCountInit = szettKedvezmenyNelkuliTetelek.Count;
            int tetelIndex = 0;
            int removedNonSettSzamlaItems = 0;
            for (; tetelekItemCountInit > tetelIndex && szettKedvezmenyNelkuliTetelek.Count > 0; tetelIndex++)
            {
                var recursion = true;
                var sel = szettKedvezmenyNelkuliTetelek[tetelIndex - removedNonSettSzamlaItems >= 0 ? tetelIndex - removedNonSettSzamlaItems : 0];
                while (recursion)
                {
                    var removedSett = SzettKedvezmenyekMain(szettTetelek, szettKedvezmenyNelkuliTetelek, out recursion, list, penznem);
                    removedNonSettSzamlaItems += removedSett;
                }
            }
        }

        /// <summary>
        /// Reloads and sorts all sets on each call, because the leftover items shrink between
        /// calls. Every active set is evaluated, and alkalmazando/sporoltOsszeg are passed by ref,
        /// so a later set can replace an earlier choice. If one was chosen, the members of one set
        /// instance are removed from temp and a set line is added. The method returns how many
        /// whole lines were removed.
        /// </summary>
        private static int SzettKedvezmenyekMain(List<SzamlaTetel> szettTetelek, List<SzamlaTetel> temp, out bool talaltAlkalmazhatoSzettet, List<SzamlaTetel> tetelek, BelsaVia.Alaposztalyok.Penznem penznem)
        {
            talaltAlkalmazhatoSzettet = false;
            int eltavolitottTetelek = 0;
            List<BelsaVia.Alaposztalyok.TermekSzett> szettek = Adattar.GetTermekSzettek(null);
            szettek.Sort();
            BelsaVia.Alaposztalyok.TermekSzett alkalmazando = null;
            double sporoltOsszeg = 0d;
            int szettekSzama = 0;
            foreach (var szett in szettek)
            {
                if (szett.Aktiv)
                {
                    int letrehozhato = teljesSzettEsMegeriAlkalmazniMertOlcsobb(szett, temp, ref alkalmazando, ref sporoltOsszeg);
                    szettekSzama = letrehozhato > 0 ? letrehozhato : szettekSzama;
                }
            }
            if (szettekSzama > 0)
            {
                List<SzamlaTetel> felhasznaltMennyisegek;
                eltavolitottTetelek = EltavolitSzettTagokatTempbolMegfeleloMennyisegben(alkalmazando, temp, out felhasznaltMennyisegek);
                SzettKedvezmenytAlkalmaz(alkalmazando, felhasznaltMennyisegek, szettTetelek, tetelek, penznem);
                talaltAlkalmazhatoSzettet = true;
            }
            return eltavolitottTetelek;
        }

        /// <summary>
        /// Returns 0 unless the leftovers hold at least one complete set. It sums the current and
        /// the original gross value of one set's member quantities. It builds a trial set product
        /// from a cloned list, so temp is not changed during evaluation. The set is chosen only if
        /// the current gross exceeds the set's rounded list price plus the original gross, and the
        /// ref sporoltOsszeg exceeds list price × count. When chosen, it records the set and
        /// updates sporoltOsszeg to that product.
        /// </summary>
        private static int teljesSzettEsMegeriAlkalmazniMertOlcsobb(BelsaVia.Alaposztalyok.TermekSzett szett, List<SzamlaTetel> temp, ref BelsaVia.Alaposztalyok.TermekSzett alkalmazando, ref double sporoltOsszeg)
        {
            var szamlanLevoMennyisegek = szamlatetelekbolTermekMennyisegeketEloallit(temp);
            double bruttoErtek = 0d;
            double bruttoEredetiAr = 0d;
            int letrehozhato = letrehozhatoSzettekMennyisege(szett, szamlanLevoMennyisegek);
            if (letrehozhato == 0)
            {
                return 0;
            }
            foreach (var termekMennyiseg in szett.Termekek)
            {
                var ertekek = GetBruttoErtek(temp, termekMennyiseg.Key, termekMennyiseg.Value);
                bruttoErtek += ertekek.Value;
                bruttoEredetiAr += ertekek.Key;
            }
            List<SzamlaTetel> felhasznaltMennyisegek;
            EltavolitSzettTagokatTempbolMegfeleloMennyisegben(szett, SajatListatKeszitAmitElront(temp), out felhasznaltMennyisegek);
            // felhasznaltMennyisegek[0] exists here because letrehozhato > 0 guarantees each
            // member product was found; the set's VAT class comes from the first used member.
            var szettTermek = new BelsaVia.Alaposztalyok.SzettTermek(szett, felhasznaltMennyisegek, felhasznaltMennyisegek[0].Tetel.AfaBesorolas, double.MinValue);
            if (bruttoErtek > szettTermek.Listaar.Kerekitett + bruttoEredetiAr && sporoltOsszeg > szettTermek.Listaar.Kerekitett * letrehozhato)
            {
                alkalmazando = szett;
                sporoltOsszeg = szettTermek.Listaar.Kerekitett * letrehozhato;
                return letrehozhato;
            }
            return 0;
        }

        /// <summary>
        /// Counts how many full sets the invoice covers: the minimum over members of
        /// floor(available / required). Example: a set needing 2 A and 1 B, with 5 A and 1 B on the
        /// invoice, gives min(2, 1) = 1. A missing member gives 0.
        /// </summary>
        private static int letrehozhatoSzettekMennyisege(BelsaVia.Alaposztalyok.TermekSzett szett, Dictionary<BelsaVia.Alaposztalyok.Termek, double> szamlanLevoOsszMennyisegek)
        {
            int minimum = int.MaxValue;
            var hanyVanBelole = new Dictionary<BelsaVia.Alaposztalyok.Termek, double>();
            foreach (var par in szett.Termekek)
            {
                hanyVanBelole.Add(par.Key, HanyVanBenne(szamlanLevoOsszMennyisegek, par));
            }
            foreach (var item in hanyVanBelole)
            {
                if (minimum > item.Value)
                {
                    minimum = Convert.ToInt32(item.Value);
                }
            }
            return minimum;
        }

        /// <summary>
        /// Returns clones so that EltavolitSzettTagokatTempbolMegfeleloMennyisegben can remove and
        /// split lines during a trial without touching the caller's list.
        /// </summary>
        private static List<SzamlaTetel> SajatListatKeszitAmitElront(IEnumerable<SzamlaTetel> temp)
        {
            var sajatLista = new List<SzamlaTetel>();
            foreach (var szt in temp)
            {
                sajatLista.Add((SzamlaTetel)szt.Clone());
            }
            return sajatLista;
        }

        /// <summary>
        /// Takes p units of the product from its lines in list order and sums original and current
        /// gross for exactly those units. Example: p = 3 with lines of 2 and 4 units takes 2, then
        /// 1. The key is the original value and the Value is the current one.
        /// </summary>
        private static KeyValuePair<double, double> GetBruttoErtek(IEnumerable<SzamlaTetel> temp, BelsaVia.Alaposztalyok.Termek termek, double p)
        {
            double bruttoEredeti = 0d;
            double brutto = 0d;
            foreach (var szt in temp)
            {
                if (szt.Tetel.Azonosito == termek.Azonosito)
                {
                    bruttoEredeti += szt.BruttoEredetiAr * Math.Min(p, szt.Mennyiseg);
                    brutto += szt.BruttoErtek * Math.Min(p, szt.Mennyiseg);
                    p -= szt.Mennyiseg;
                    if (p <= 0d)
                    {
                        break;
                    }
                }
            }
            return new KeyValuePair<double, double>(bruttoEredeti, brutto);
        }

        /// <summary>
        /// Uses the first entry with the same Azonosito and enough quantity. Example: 5 available
        /// with 2 required gives floor(2.5) = 2. Less than required gives 0.
        /// </summary>
        private static int HanyVanBenne(Dictionary<BelsaVia.Alaposztalyok.Termek, double> szamlanLevoOsszMennyiseg, KeyValuePair<BelsaVia.Alaposztalyok.Termek, double> par)
        {
            foreach (var item in szamlanLevoOsszMennyiseg)
            {
                if (item.Key.Azonosito == par.Key.Azonosito && item.Value >= par.Value)
                {
                    return Convert.ToInt32(Math.Floor(item.Value / par.Value));
                }
            }
            return 0;
        }

        /// <summary>
        /// Consumes one set's worth of each member, always from the line with the highest gross
        /// unit value first. A line that fits completely is removed and counted. Otherwise the line
        /// is split: its quantity drops by the remainder, and a clone with that remainder is
        /// recorded as used. Example: 3 needed from lines of 2 and 5 removes the first line and
        /// leaves 4 on the second. Callers must ensure enough quantity exists, or the search
        /// returns null.
        /// </summary>
        private static int EltavolitSzettTagokatTempbolMegfeleloMennyisegben(BelsaVia.Alaposztalyok.TermekSzett szett, List<SzamlaTetel> temp, out List<SzamlaTetel> felhasznaltMennyisegek)
        {
            felhasznaltMennyisegek = new List<SzamlaTetel>();
            int eltavolitott = 0;
            foreach (var par in szett.Termekek)
            {
                double hatralevo = par.Value;
                while (hatralevo > 0d)
                {
                    SzamlaTetel legdragabb = getLegDragabbSzamlateteluTermek(temp, par.Key);
                    SzamlaTetel felhasznalt = (SzamlaTetel)legdragabb.Clone();
                    if (hatralevo >= legdragabb.Mennyiseg)
                    {
                        temp.Remove(legdragabb);
                        hatralevo -= legdragabb.Mennyiseg;
                        eltavolitott++;
                    }
                    else
                    {
                        felhasznalt.Mennyiseg = hatralevo;
                        legdragabb.Mennyiseg -= hatralevo;
                        hatralevo = 0d;
                    }
                    felhasznaltMennyisegek.Add(felhasznalt);
                }
            }
            return eltavolitott;
        }

        /// <summary>
        /// Compares by unit gross value; on ties the earliest line wins, and null is returned when
        /// no line has the product.
        /// </summary>
        private static SzamlaTetel getLegDragabbSzamlateteluTermek(List<SzamlaTetel> temp, BelsaVia.Alaposztalyok.Termek termek)
        {
            SzamlaTetel legdragabb = null;
            foreach (var szt in temp)
            {
                if (szt.Tetel.Azonosito == termek.Azonosito)
                {
                    if (legdragabb == null || legdragabb.BruttoErtek < szt.BruttoErtek)
                    {
                        legdragabb = szt;
                    }
                }
            }
            return legdragabb;
        }

        /// <summary>
        /// The set product is built from the quantities actually used. An existing line in tetelek
        /// with the same Azonosito is incremented by one instead of adding a new line; every such
        /// line is incremented. Otherwise a new set line of quantity 1 in the given currency goes
        /// to szettTetelek.
        /// </summary>
        private static void SzettKedvezmenytAlkalmaz(BelsaVia.Alaposztalyok.TermekSzett szett, List<SzamlaTetel> felhasznaltMennyisegek, ICollection<SzamlaTetel> szettTetelek, IEnumerable<SzamlaTetel> tetelek, BelsaVia.Alaposztalyok.Penznem penznem)
        {
            var szettTermek = new BelsaVia.Alaposztalyok.SzettTermek(szett, felhasznaltMennyisegek, felhasznaltMennyisegek[0].Tetel.AfaBesorolas, double.MinValue);
            SzamlaTetel meglevo = null;
            foreach (var szt in tetelek)
            {
                if (szt.Tetel.Azonosito == szettTermek.Azonosito)
                {
                    szt.Mennyiseg += 1d;
                    meglevo = szt;
                }
            }
            if (meglevo == null)
            {
                SzamlaTetel.AddSztToList(szettTetelek, new SzamlaTetel(szettTermek, 1d, penznem), true);
            }
        }


        /// <summary>
        /// Uses the stored net total when non-zero; otherwise it sums item net totals reduced by
        /// Kedvezmeny percent. Example: Kedvezmeny 10 over a net total of 1000 gives 900. The
        /// result is rounded to the currency's decimals.
        /// </summary>
        public double TeljesNettoKedvezmennyel
        {
            get
            {
                double retOsszeg = teljesosszegnettokedvezmennyel;
                if (retOsszeg == 0)
                {
                    foreach (var item in Tetelek)
                    {
                        retOsszeg += item.NettoErtekOsszesen * (100 - Kedvezmeny) / 100;
                    }
                }
                return Math.Round(retOsszeg, Penznem.Tizedesjegy);
            }
            set { teljesosszegnettokedvezmennyel = value; }
        }

        /// <summary>
        /// Like the net total, but gross. For forint invoices of type Szamla, cash and
        /// cash-on-delivery payments round to the nearest 5, and bank transfer rounds to a whole
        /// forint. Example: 1238 paid in cash becomes 1240. The final rounding to the currency's
        /// decimals is applied in every case.
        /// </summary>
        public double TeljesOsszeg
        {
            get
            {
                double retOsszeg = teljesosszeg;
                if (retOsszeg == 0)
                {
                    foreach (var item in Tetelek)
                    {
                        retOsszeg += item.BruttoErtekOsszesen * (100 - Kedvezmeny) / 100;
                    }
                }

                if (_penznem != null && _penznem.IsForint)
                {
                    if (this is Szamla)
                    {
                        if (((Szamla)this).FizetesiMod == FizetesiMod.Keszpenz || ((Szamla)this).FizetesiMod == FizetesiMod.Keszpenz_utanvet || ((Szamla)this).FizetesiMod == FizetesiMod.Utanvet)
                        {
                            retOsszeg = OtosreKerekit(retOsszeg);
                        }
                        else if (((Szamla)this).FizetesiMod == FizetesiMod.Atutalas)
                        {
                            retOsszeg = Math.Round(retOsszeg);
                        }
                    }
                }

                return Math.Round(retOsszeg, Penznem.Tizedesjegy);
            }
            set
            {
                teljesosszeg = value;
            }
        }

        public BelsaVia.Alaposztalyok.Penznem Penznem
        {
            get { return _penznem; }
            set
            {
                _penznem = value;
            }
        }

        /// <summary>
        /// Copy count comes from the store data configured for this document type, and is 3 when
        /// the type has no entry.
        /// </summary>
        internal virtual int Peldanyszam
        {
            get
            {
                if (Uzletadatok.Peldanyszamok.ContainsKey(Tipus))
                    return Uzletadatok.Peldanyszamok[Tipus].Osszpeldanyszam;
                return 3;
            }
            set
            {

            }
        }

        /// <summary>
        /// Assigning a currency name converts the current TeljesOsszeg into that currency and
        /// stores it in maspenznemErtek, rounded to that currency's decimals. Example: 39000 at
        /// rate 390 with 2 decimals gives 100. The value is computed only at assignment, so set it
        /// after the items and discounts are final. If the lookup or division throws, the previous
        /// value stays. An empty or null name stores "" and leaves maspenznemErtek unchanged.
        /// </summary>
        public string maspenznem
        {
            get
            {
                return _maspenznem;
            }
            set
            {
                if (value == null || value == "")
                {
                    _maspenznem = "";
                }
                else
                {
                    _maspenznem = value;
                    BelsaVia.Alaposztalyok.Penznem fmp = Adattar.GetPenznemByName(_maspenznem);
                    try
                    {
                        maspenznemErtek = Math.Round(TeljesOsszeg / fmp.Arfolyam, fmp.Tizedesjegy);
                    }
                    catch (Exception)
                    { }
                }
            }
        }
        protected string _maspenznem;
        public double maspenznemErtek { get; set; }

        public double Kedvezmeny
        {
            get
            {
                return _kedvezmeny;
            }
            set { _kedvezmeny = value; }
        }

        public BelsaVia.Alaposztalyok.Raktar Raktar { get; set; }

        public int Azonosito
        {
            get { return _azon; }
            set { _azon = value; }
        }

        public Felhasznalo Felhasznalo { get; set; }

        public DateTime Kelt
        {
            get { return _kelt; }
            set { _kelt = value; }
        }

        /// <summary>
        /// Each read loads the items when needed and sorts the internal list in place with the
        /// shared comparer. It returns that same list, so changes made through it affect the
        /// invoice directly.
        /// </summary>
        public List<SzamlaTetel> Tetelek
        {
            get
            {
                TetelekSortNelkul();
                _tetelek.Sort(szl);
                return _tetelek;
            }
            set
            {
                _tetelek = value;
            }
        }

        /// <summary>
        /// Loads the items from Adattar when the list is null or empty, so an invoice emptied in
        /// memory reloads its stored items on the next read.
        /// </summary>
        public List<SzamlaTetel> TetelekSortNelkul()
        {
            if (_tetelek == null || _tetelek.Count == 0)
                _tetelek = Adattar.GetSzamlaTetelek(this);
            return _tetelek;
        }
        

        /// <summary>
        /// Sums net totals without Kedvezmeny. For forint it rounds to a whole unit before the
        /// decimal rounding.
        /// </summary>
        public double TeljesNettoOsszegKedvezmenyNelkul
        {
            get
            {
                double retOsszeg = 0;
                foreach (var item in TetelekSortNelkul())
                {
                    retOsszeg += item.NettoErtekOsszesen;
                }
                if (_penznem != null && _penznem.IsForint)
                    retOsszeg = Math.Round(retOsszeg);
                return Math.Round(retOsszeg, Penznem.Tizedesjegy);
            }
        }

        public int Sorszam
        {
            set { _sorszam = value; }
            get
            {
                return _sorszam;
            }
        }

        /// <summary>
        /// Accepts either a bare number or a full document number. On a failed parse it drops the
        /// first three characters, and if a space remains after the first position it parses from
        /// the last space. Example: "BK 57" fails as a whole, becomes "57" and gives 57. "ABC/A 42"
        /// becomes "/A 42" and gives 42 (int.Parse accepts the leading space). Text with no
        /// trailing number throws.
        /// </summary>
        public static int getSzamFromSorszam(string azonosito)
        {
            try
            {
                return int.Parse(azonosito);
            }
            catch (Exception)
            {

            }
            string sorszamResz = azonosito.Substring(3);
            if (sorszamResz.IndexOf(' ') > 0)
                return int.Parse(sorszamResz.Substring(sorszamResz.LastIndexOf(' ')));
            return int.Parse(sorszamResz);
        }

        /// <summary>
        /// Prefixes the serial by document type. Example: a proforma with serial 15 gives "PF 15".
        /// nullTipus gets no prefix, and every other type uses the store's prefix with "#" replaced
        /// by the year of kelt. An exception, for example a missing Uzletadatok, is written to the
        /// console and the bare serial with any prefix set so far is returned.
        /// </summary>
        public static string getSorszamTeljes(AbsztraktSzamla szamla, int sorszam, DateTime kelt)
        {
            string t = string.Empty;
            try
            {
                switch (szamla.Tipus)
                {
                    case Szamlatipus.bizomanyikihelyezes:
                    case Szamlatipus.bizomanyikihelyezes_torolt:
                        t = "BK ";
                        break;
                    case Szamlatipus.gyartoigarancia:
                        t = "RMA ";
                        break;
                    case Szamlatipus.foglalas:
                        t = "FG ";
                        break;
                    case Szamlatipus.gyujtoszamla:
                    case Szamlatipus.gyujtoszamla_torolt:
                        t = "GY ";
                        break;
                    case Szamlatipus.proforma:
                        t = "PF ";
                        break;
                    case Szamlatipus.szallitolevel:
                    case Szamlatipus.szallitolevel_kezelt:
                        t = "SL ";
                        break;
                    case Szamlatipus.szamlatomboseladas:
                    case Szamlatipus.szamlatomboseladassztorno:
                    case Szamlatipus.szamlatomboseladasvisszaru:
                        t = "PG ";
                        break;
                    case Szamlatipus.arajanlat:
                        t = "AA ";
                        break;
                    case Szamlatipus.nullTipus:
                        break;
                    case Szamlatipus.bizomanyivisszahelyezes:
                    case Szamlatipus.foglalas_torolve:
                    case Szamlatipus.selejtezes:
                    case Szamlatipus.arajanlatvisszaigazolasa:
                    case Szamlatipus.pozitivsztornoszamla:
                    case Szamlatipus.szamlamentes:
                    default:
                        t = szamla.Uzletadatok.SzamlaSorszamElotag;
                        t = t.Replace("#", kelt.Year.ToString());
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return t + sorszam;
        }

        public string SorszamTeljes
        {
            get 
            {
                return getSorszamTeljes(this, _sorszam, _kelt);
            }
        }

        /// <summary>
        /// For returns and the two storno types, gives the full number of the document they refer
        /// to; for any other type it gives an empty string.
        /// </summary>
        public string ElozoSzamlaSorszama
        {
            get 
            {
                if (this is Visszaru)
                {
                    Visszaru v = (Visszaru)this;
                    return v.AmibolVisszaruzott.SorszamTeljes;
                }
                else if (this is TermekmintaSztorno)
                {
                    TermekmintaSztorno ts = (TermekmintaSztorno)this;
                    return ts.AmitLezart.SorszamTeljes;
                }
                else if (this is Sztornoszamla) 
                {
                    Sztornoszamla ss = (Sztornoszamla)this;
                    return ss.AmitLezart.SorszamTeljes;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds a "previous - current" label for returns and stornos. A Szamla that holds a
        /// storno number gets its own number followed by that storno number. Any other document
        /// gets an empty string.
        /// </summary>
        public string ElozoSzamlaSorszamaToString
        {
            get 
            {
                if (this is Visszaru)
                {
                    Visszaru v = (Visszaru)this;
                    return "viszárúzott: " + v.AmibolVisszaruzott.SorszamTeljes + " - " + v.SorszamTeljes;
                }
                else if (this is TermekmintaSztorno)
                {
                    TermekmintaSztorno ts = (TermekmintaSztorno)this;
                    return "sztornózott: " + ts.AmitLezart.SorszamTeljes + " - " + ts.SorszamTeljes;
                }
                else if (this is Sztornoszamla)
                {
                    Sztornoszamla ss = (Sztornoszamla)this;
                    return "sztornózott: " + ss.AmitLezart.SorszamTeljes + " - " + ss.SorszamTeljes;
                }
                if (this is Szamla)
                {
                    Szamla s = (Szamla)this;
                    if (!string.IsNullOrEmpty(s.SztornoSorszam))
                    {
                        return "sztornózott: " + SorszamTeljes + " - " + s.SztornoSorszam;
                    }
                }
                return string.Empty; 
            }
        }

        public int EddigKinyomtatvaEredeti { get; set; }

        public BelsaVia.Alaposztalyok.Partner Vevo { get; set; }

        public bool Kiegyenlitett { get; set; }

        public override string ToString()
        {
            return SorszamTeljes;
        }

        /// <summary>
        /// Rebuilds the item with this invoice's currency and rounding settings, then copies the
        /// price over from the source item.
        /// </summary>
        public SzamlaTetel CreateSzamlaTetel(SzamlaTetel szt)
        {
            var created = CreateSzamlaTetel(szt.Tetel, szt.Afa, szt.Mennyiseg, szt.KedvezmenyTermekDijraIs);
            created.SetArFrom(szt);
            return created;
        }

        /// <summary>
        /// The price object depends on Penznem, EgysegarasKerekites and KerekitesOtosrolFelfele at
        /// call time, so set these before creating items.
        /// </summary>
        public SzamlaTetel CreateSzamlaTetel(BelsaVia.Alaposztalyok.Termek termek, BelsaVia.Alaposztalyok.Afakulcs afa, double mennyiseg, bool kedvezmenyTermekdijra = false)
        {
            BelsaVia.Szamlak.SzamlaTetelAr.ISzamlaTetelArGaranciaval ar = BelsaVia.Szamlak.SzamlaTetelAr.SzamlaTetelFactory.CreateSzamlaTetelAr(Penznem, termek, mennyiseg, EgysegarasKerekites, KerekitesOtosrolFelfele);
            return new SzamlaTetel(termek, ar, Penznem, kedvezmenyTermekdijra, -1, false);
        }

        /// <summary>
        /// Spreads Kedvezmeny as a percentage over all items, then zeroes it so TeljesOsszeg and
        /// TeljesNettoKedvezmennyel don't reduce the total again.
        /// </summary>
        internal void TeljesSzamlakedvezmenyAlkalmazasa()
        {
            var dummy = new Dictionary<SzamlaTetel, double>();
            var dummyDbl = kedvezmenytTetelekbeSzamol(_tetelek, _kedvezmeny, true, out dummy);
            _kedvezmeny = 0;
        }

        internal virtual BelsaVia.Nyomtatas.SorszamFmTdFhK Header { get { return null; } }

        public virtual void Nyomtat(PrintDocument pd, int peldanySzam, bool arakkal) { }

        public virtual void Nyomtat(PrintDocument pd, int peldanySzam, bool arakkal, bool legyenEredeti) { }

        public void levelSablontNyomtat(PrintDocument pd)
        {
            BelsaVia.Nyomtatas.levelSablonNyomtatasa.Nyomtat(pd, this);
        }

        public void NyomtatGarancialevelet(PrintDocument pd)
        {
            BelsaVia.Nyomtatas.GarancialevelNyomtatasa.nyomtat(this, pd, true);
        }

        public virtual string TipusNev()
        {
            return MainWindow.GetDescription(Tipus);
        }

        /// <summary>
        /// Equality is by Azonosito alone, so two invoices that both still have the default 0 are
        /// equal. A null argument throws inside the try and gives false.
        /// </summary>
        public bool Equals(AbsztraktSzamla other)
        {
            try
            {
                if (_azon == other._azon) return true;
                return false;
            }
            catch
            {
                return false;
            }
        }

        internal static char KorlatlanChar10()
        {
            return Convert.ToChar(53);
        }

        /// <summary>
        /// Rounds to the nearest multiple of 5, with halves going away from zero. Example: 1237 →
        /// 1235, 1238 → 1240, 1232.5 → 1235. For negatives % keeps the sign: −1237 → −1235 and
        /// −1238 → −1240.
        /// </summary>
        public static double OtosreKerekit(double teljesOsszeg)
        {
            if (teljesOsszeg == 0)
                return 0;
            if (teljesOsszeg > 0)
            {
                if (teljesOsszeg % 5 < 2.5)
                    teljesOsszeg -= teljesOsszeg % 5;
                else
                    teljesOsszeg += 5 - teljesOsszeg % 5;
            }
            else
            {
                if (teljesOsszeg % 5 > -2.5)
                    teljesOsszeg -= teljesOsszeg % 5;
                else
                    teljesOsszeg -= 5 + teljesOsszeg % 5;
            }
            return teljesOsszeg;
        }
    }
}
