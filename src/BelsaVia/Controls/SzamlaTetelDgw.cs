/*
 * Shows invoice lines in a grid where some columns are bound to SzamlaTetel properties and others,
 * named with a "TERMEK" prefix or as e1..e12, are filled on demand from the line's product.
 * ElokeszitSzamlaKesziteshez must run with the binding list first. It switches on virtual mode,
 * binds the list, adds every missing ColNames column as an unbound read-only column, and hides
 * columns outside ColNames. It then applies the user's visibility, widths and order. The
 * CellValueNeeded handler, wired in the constructor, maps a column name back to its property
 * through ColNames and reads the product. ColNames is the shared key for all of these steps,
 * including the static SetColDisplayIndexes, which accepts any DataGridView.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Ablakok.Beallitas;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Controls
{
    /// <summary>
    /// Számlatételeket megjelenítő táblázat. A SzamlaTetel tulajdonságai kötött oszlopok (pl.
    /// Mennyiseg, BruttoErtekOsszesen), a termék adatai "TERMEK" kezdetű, nem kötött oszlopok,
    /// amelyeket a CellValueNeeded tölt ki. Az oszlopok sorrendje és szélessége a felhasználó
    /// beállításaiból (FelhasznaloiBeallitasok.SzamlatetelTulajdonsagok*) jön.
    /// </summary>
    public class SzamlaTetelDgw : DataGridView
    {
        /// <summary>
        /// Az egyes számlatétel-tulajdonságok oszlopainak neve.
        /// </summary>
        public static readonly Dictionary<szamlatetelTulajdonsagok, string> ColNames = new Dictionary<szamlatetelTulajdonsagok, string>
        {
            { szamlatetelTulajdonsagok.cikkszam, "TERMEKcikkszam" },
            { szamlatetelTulajdonsagok.megnevezes, "TERMEKmegnevezes" },
            { szamlatetelTulajdonsagok.mennyiseg, "Mennyiseg" },
            { szamlatetelTulajdonsagok.mennyisegiegyseg, "TERMEKmennyisegiegyseg" },
            { szamlatetelTulajdonsagok.nettoar, "NettoAr" },
            { szamlatetelTulajdonsagok.nettoertekosszesen, "NettoErtekOsszesen" },
            { szamlatetelTulajdonsagok.afaszazalek, "AfaSzazalek" },
            { szamlatetelTulajdonsagok.afaertekosszesen, "AfaErtekOsszesen" },
            { szamlatetelTulajdonsagok.bruttoertekosszesen, "BruttoErtekOsszesen" },
            { szamlatetelTulajdonsagok.penznem, "Penznem" },
            { szamlatetelTulajdonsagok.afabesorolas, "TERMEKafabesorolas" },
            { szamlatetelTulajdonsagok.listaar, "TERMEKlistaar" },
            { szamlatetelTulajdonsagok.kedvezmenyesar, "BruttoErtek" },
            { szamlatetelTulajdonsagok.vonalkod, "TERMEKvonalkod" },
            { szamlatetelTulajdonsagok.gyarikod, "TERMEKgyarikod" },
            { szamlatetelTulajdonsagok.garancia, "Garancia" },
            { szamlatetelTulajdonsagok.fenykep, "TERMEKfenykep" },
            { szamlatetelTulajdonsagok.fenykep2, "TERMEKfenykep2" },
            { szamlatetelTulajdonsagok.termekdij, "Termekdij" },
            { szamlatetelTulajdonsagok.internetesAr, "TERMEKinternetesar" },
            { szamlatetelTulajdonsagok.akciosar, "TERMEKakciosar" },
            { szamlatetelTulajdonsagok.akcios, "TERMEKakcios" },
            { szamlatetelTulajdonsagok.kedvezmenykategoria, "TERMEKkedvezmenykategoria" },
            { szamlatetelTulajdonsagok.vtszszj, "TERMEKvtszszj" },
            { szamlatetelTulajdonsagok.minkeszlet, "TERMEKminkeszlet" },
            { szamlatetelTulajdonsagok.maxkeszlet, "TERMEKmaxkeszlet" },
            { szamlatetelTulajdonsagok.nettoeredetiar, "NettoEredetiAr" },
            { szamlatetelTulajdonsagok.e1, "TERMEKe1" },
            { szamlatetelTulajdonsagok.e2, "TERMEKe2" },
            { szamlatetelTulajdonsagok.e3, "TERMEKe3" },
            { szamlatetelTulajdonsagok.e4, "TERMEKe4" },
            { szamlatetelTulajdonsagok.e5, "TERMEKe5" },
            { szamlatetelTulajdonsagok.e6, "TERMEKe6" },
            { szamlatetelTulajdonsagok.e7, "TERMEKe7" },
            { szamlatetelTulajdonsagok.e8, "TERMEKe8" },
            { szamlatetelTulajdonsagok.e9, "TERMEKe9" },
            { szamlatetelTulajdonsagok.e10, "TERMEKe10" },
            { szamlatetelTulajdonsagok.e11, "TERMEKe11" },
            { szamlatetelTulajdonsagok.e12, "TERMEKe12" },
            { szamlatetelTulajdonsagok.kedvezmenyszazalek, "KedvezmenySzazalek" },
            { szamlatetelTulajdonsagok.termekdijrakedvezmeny, "KedvezmenyTermekDijraIs" },
            { szamlatetelTulajdonsagok.gyariszamok, "GyariSzamok" },
            { szamlatetelTulajdonsagok.webaruhazbamehet, "TERMEKwebaruhazbamehet" },
        };

        /// <summary>
        /// Header texts per property. e1..e12 have no entry here, so Fejlec builds their header
        /// from the enum name instead.
        /// </summary>
        private static readonly Dictionary<szamlatetelTulajdonsagok, string> Fejlecek = new Dictionary<szamlatetelTulajdonsagok, string>
        {
            { szamlatetelTulajdonsagok.cikkszam, "Cikkszám" },
            { szamlatetelTulajdonsagok.megnevezes, "Megnevezés" },
            { szamlatetelTulajdonsagok.mennyiseg, "Mennyiség" },
            { szamlatetelTulajdonsagok.mennyisegiegyseg, "Me.e." },
            { szamlatetelTulajdonsagok.nettoar, "Nettó ár" },
            { szamlatetelTulajdonsagok.nettoertekosszesen, "Nettó érték" },
            { szamlatetelTulajdonsagok.afaszazalek, "ÁFA %" },
            { szamlatetelTulajdonsagok.afaertekosszesen, "ÁFA érték" },
            { szamlatetelTulajdonsagok.bruttoertekosszesen, "Bruttó érték" },
            { szamlatetelTulajdonsagok.penznem, "Pénznem" },
            { szamlatetelTulajdonsagok.afabesorolas, "ÁFA besorolás" },
            { szamlatetelTulajdonsagok.listaar, "Listaár" },
            { szamlatetelTulajdonsagok.kedvezmenyesar, "Kedvezményes ár" },
            { szamlatetelTulajdonsagok.vonalkod, "Vonalkód" },
            { szamlatetelTulajdonsagok.gyarikod, "Gyári kód" },
            { szamlatetelTulajdonsagok.garancia, "Garancia" },
            { szamlatetelTulajdonsagok.fenykep, "Fénykép" },
            { szamlatetelTulajdonsagok.fenykep2, "Fénykép 2" },
            { szamlatetelTulajdonsagok.termekdij, "Termékdíj" },
            { szamlatetelTulajdonsagok.internetesAr, "Internetes ár" },
            { szamlatetelTulajdonsagok.akciosar, "Akciós ár" },
            { szamlatetelTulajdonsagok.akcios, "Akciós" },
            { szamlatetelTulajdonsagok.kedvezmenykategoria, "Kedvezménykategória" },
            { szamlatetelTulajdonsagok.vtszszj, "VTSZ/SZJ" },
            { szamlatetelTulajdonsagok.minkeszlet, "Min. készlet" },
            { szamlatetelTulajdonsagok.maxkeszlet, "Max. készlet" },
            { szamlatetelTulajdonsagok.nettoeredetiar, "Nettó eredeti ár" },
            { szamlatetelTulajdonsagok.kedvezmenyszazalek, "Kedvezmény %" },
            { szamlatetelTulajdonsagok.termekdijrakedvezmeny, "Termékdíjra is kedvezmény" },
            { szamlatetelTulajdonsagok.gyariszamok, "Gyári számok" },
            { szamlatetelTulajdonsagok.webaruhazbamehet, "Webáruházba mehet" },
        };

        public SzamlaTetelDgw()
        {
            DoubleBuffered = true;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            // tételt nem a táblázat üres sorába írnak: a hívók minden sort számlatételként olvasnak
            AllowUserToAddRows = false;
            // Attached once for the grid's lifetime. In virtual mode this event is raised for
            // unbound cells, so it feeds the TERMEK and e1..e12 columns.
            CellValueNeeded += SzamlaTetelDgwCellValueNeeded;
        }

        /// <summary>
        /// A tételek megjelenítése: a kötött oszlopok a tételek tulajdonságaiból jönnek létre, a
        /// termékoszlopok nem kötöttek. Látható az az oszlop, amelynek a felhasználó beállításában
        /// van helye (sorrend > -1), a többi rejtett.
        /// </summary>
        public void ElokeszitSzamlaKesziteshez(BindingList<SzamlaTetel> tetelek)
        {
            // Virtual mode is switched on before binding, so the unbound columns added below ask
            // CellValueNeeded for their values instead of storing them.
            VirtualMode = true;
            // Binding auto-generates one column per public SzamlaTetel property, named after that
            // property. A ColNames value that matches such a name, e.g. Mennyiseg, is reused by
            // the loop below instead of being added again.
            AutoGenerateColumns = true;
            DataSource = tetelek;
            foreach (KeyValuePair<szamlatetelTulajdonsagok, string> par in ColNames)
            {
                if (!Columns.Contains(par.Value))
                {
                    // Only names without a bound property reach here, e.g. TERMEKcikkszam. They
                    // become unbound columns whose values come from the product on every request,
                    // so they are read-only.
                    Columns.Add(par.Value, Fejlec(par.Key));
                    Columns[par.Value].ReadOnly = true;
                }
                else
                {
                    // A bound column keeps the property name as its Name and only takes the
                    // Hungarian header, e.g. Mennyiseg shows as "Mennyiség".
                    Columns[par.Value].HeaderText = Fejlec(par.Key);
                }
            }

            // Without a running app or loaded settings both stay null. Only the non-property
            // columns are then hidden, and every ColNames column stays visible in its current
            // order.
            Dictionary<szamlatetelTulajdonsagok, int> sorrend = null;
            Dictionary<szamlatetelTulajdonsagok, int> szelesseg = null;
            if (MainWindow.CurrentApp != null && MainWindow.CurrentApp.FelhasznaloiBeallitasok != null)
            {
                sorrend = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlatetelTulajdonsagokSorrend;
                szelesseg = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlatetelTulajdonsagokSzelesseg;
            }
            // Ami nem számlatétel-tulajdonság (pl. Tetel, Ar), az rejtett.
            HashSet<string> tulajdonsagOszlopok = new HashSet<string>(ColNames.Values, StringComparer.OrdinalIgnoreCase);
            foreach (DataGridViewColumn col in Columns)
            {
                // The set ignores case, so a column whose name differs from a ColNames value only
                // in letter case is not hidden here.
                if (!tulajdonsagOszlopok.Contains(col.Name))
                    col.Visible = false;
            }
            // Past this point every ColNames value exists as a column, because of the first loop,
            // so the Columns[...] lookups below cannot miss.
            if (sorrend == null)
                return;
            foreach (KeyValuePair<szamlatetelTulajdonsagok, string> par in ColNames)
            {
                int hely;
                // A property absent from the settings is hidden as well. Example: sorrend
                // {cikkszam: 0, mennyiseg: -1} leaves TERMEKcikkszam visible and hides Mennyiseg
                // along with every unlisted property.
                Columns[par.Value].Visible = sorrend.TryGetValue(par.Key, out hely) && hely > -1;
                int szel;
                // A width is applied only when it is positive; 0 or a missing entry keeps the
                // column's current width.
                if (szelesseg != null && szelesseg.TryGetValue(par.Key, out szel) && szel > 0)
                    Columns[par.Value].Width = szel;
            }
            // Order is applied last, after visibility and widths, and only to the positioned
            // columns.
            SetColDisplayIndexes(sorrend, this);
        }

        /// <summary>
        /// A táblázatban meglévő tulajdonság-oszlopokat a sorrend szerint rendezi (a -1-esek és a
        /// hiányzók kimaradnak).
        /// </summary>
        public static void SetColDisplayIndexes(Dictionary<szamlatetelTulajdonsagok, int> sorrend, DataGridView dgw)
        {
            // i counts only the columns actually placed, so gaps in the stored positions collapse.
            // Example: {megnevezes: 5, cikkszam: 2} gives TERMEKcikkszam display index 0 and
            // TERMEKmegnevezes index 1.
            int i = 0;
            // OrderBy is stable, so entries with equal positions keep the dictionary's enumeration
            // order.
            foreach (KeyValuePair<szamlatetelTulajdonsagok, int> par in sorrend.Where(p => p.Value > -1).OrderBy(p => p.Value))
            {
                string nev;
                // A key without a ColNames entry, or whose column is not in this grid, is skipped
                // without using up an index.
                if (ColNames.TryGetValue(par.Key, out nev) && dgw.Columns.Contains(nev))
                {
                    // Math.Min keeps the index below the column count, the largest value
                    // DisplayIndex accepts.
                    dgw.Columns[nev].DisplayIndex = Math.Min(i++, dgw.Columns.Count - 1);
                }
            }
        }

        /// <summary>
        /// Any member without a Fejlecek entry falls through to the generated header. Example: e3
        /// loses its first character and becomes "Egyéni 3".
        /// </summary>
        private static string Fejlec(szamlatetelTulajdonsagok t)
        {
            string s;
            if (Fejlecek.TryGetValue(t, out s))
                return s;
            // e1..e12: egyéni terméktulajdonságok.
            return "Egyéni " + t.ToString().Substring(1);
        }

        /// <summary>
        /// A nem kötött termékoszlopok értéke a sorhoz kötött tétel termékéből.
        /// </summary>
        private void SzamlaTetelDgwCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Guards against header cells (index -1) and indexes past the current rows, which can
            // occur while the list is changing.
            if (e.RowIndex < 0 || e.RowIndex >= Rows.Count || e.ColumnIndex < 0)
                return;
            // The cast yields null for a row with no SzamlaTetel behind it. A line without a
            // product also leaves the cell empty.
            SzamlaTetel tetel = Rows[e.RowIndex].DataBoundItem as SzamlaTetel;
            if (tetel == null || tetel.Tetel == null)
                return;
            string nev = Columns[e.ColumnIndex].Name;
            szamlatetelTulajdonsagok? tipus = null;
            // Linear search with an exact, case-sensitive comparison against the column's Name. An
            // unbound column added by another caller gets no match and stays empty.
            foreach (KeyValuePair<szamlatetelTulajdonsagok, string> par in ColNames)
            {
                if (par.Value == nev)
                {
                    tipus = par.Key;
                    break;
                }
            }
            if (tipus == null)
                return;
            Termek t = tetel.Tetel;
            // Property-backed kinds such as Mennyiseg or NettoAr have no case here. They reach
            // default, fail the "e" plus number test and leave e.Value unset.
            switch (tipus.Value)
            {
                case szamlatetelTulajdonsagok.cikkszam: e.Value = t.Cikkszam; break;
                case szamlatetelTulajdonsagok.megnevezes: e.Value = t.Megnevezes; break;
                // Object-valued product fields are turned to an empty string when null, rather
                // than calling ToString on null.
                case szamlatetelTulajdonsagok.mennyisegiegyseg: e.Value = t.MennyisegiEgyseg == null ? string.Empty : t.MennyisegiEgyseg.ToString(); break;
                case szamlatetelTulajdonsagok.afabesorolas: e.Value = t.AfaBesorolas == null ? string.Empty : t.AfaBesorolas.ToString(); break;
                case szamlatetelTulajdonsagok.listaar: e.Value = t.NettoListaar; break;
                case szamlatetelTulajdonsagok.vonalkod: e.Value = t.Vonalkod; break;
                case szamlatetelTulajdonsagok.gyarikod: e.Value = t.GyariKod; break;
                case szamlatetelTulajdonsagok.fenykep: e.Value = t.Fenykep; break;
                case szamlatetelTulajdonsagok.fenykep2: e.Value = t.Fenykep2; break;
                case szamlatetelTulajdonsagok.internetesAr: e.Value = t.InternetesAr; break;
                case szamlatetelTulajdonsagok.akciosar: e.Value = t.AkciosAr; break;
                case szamlatetelTulajdonsagok.akcios: e.Value = t.Akcios; break;
                case szamlatetelTulajdonsagok.kedvezmenykategoria: e.Value = t.KedvezmenyKategoria == null ? string.Empty : t.KedvezmenyKategoria.ToString(); break;
                case szamlatetelTulajdonsagok.vtszszj: e.Value = t.Vtszszj; break;
                case szamlatetelTulajdonsagok.minkeszlet: e.Value = t.MinKeszlet; break;
                case szamlatetelTulajdonsagok.maxkeszlet: e.Value = t.MaxKeszlet; break;
                case szamlatetelTulajdonsagok.webaruhazbamehet: e.Value = t.WebaruhazbaMehet; break;
                default:
                    string tn = tipus.Value.ToString();
                    int sorszam;
                    // Only names made of "e" followed by digits pass, i.e. e1..e12. Example: e7
                    // gives sorszam 7 and array index 6. A null array, or one with 6 or fewer
                    // elements, yields an empty string.
                    if (tn.StartsWith("e") && int.TryParse(tn.Substring(1), out sorszam))
                    {
                        string[] egyeni = t.EgyeniTulajdonsagok;
                        e.Value = egyeni != null && sorszam - 1 < egyeni.Length ? egyeni[sorszam - 1] : string.Empty;
                    }
                    break;
            }
        }
    }
}
