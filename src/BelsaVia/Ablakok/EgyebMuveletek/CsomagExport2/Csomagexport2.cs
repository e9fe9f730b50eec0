/*
 * Shipping window: the user scans invoice numbers or order barcodes into a list, then registers
 * parcels for the entries through one chosen carrier's API. Every returned parcel is recorded and
 * its label printed. _elemek backs the grid, and _rendelesek remembers which entries came from an
 * order so that the order's invoice is used at dispatch. _feladottCsomagok collects every
 * dispatched parcel for the handover receipt. Entries that dispatch successfully leave the list,
 * while failed ones stay for another attempt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Alaposztalyok.Csomagexport2;
using BelsaVia.Nyomtatas.CsomagkuldoAPI;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.EgyebMuveletek.CsomagExport2
{
    /// <summary>
    /// Csomagok feladása a szállítók API-ján. A bizonylatokat sorszámuk, a webáruházi rendeléseket
    /// a rendelés vonalkódja ("MGR azon kód") alapján lehet beolvasni; rendelésnél a rendelésből
    /// készült számla adja a csomag adatait. A feladott csomagok a csomagkövetés táblájába
    /// (webaruhaz.csomaginfo) kerülnek, a címkék a csomagnyomtatóra mennek.
    /// </summary>
    partial class Csomagexport2 : Form
    {
        /// <summary>
        /// Carrier names offered in the selection dialog; each one needs a matching case in GetAPI.
        /// </summary>
        private static readonly List<string> Szallitok = new List<string> { "GLS", "DPD", "MPL", "FoxPost", "Sprinter" };

        private readonly BindingList<BeolvasottElem> _elemek = new BindingList<BeolvasottElem>();
        private readonly Dictionary<BeolvasottElem, WebaruhazRendeles> _rendelesek = new Dictionary<BeolvasottElem, WebaruhazRendeles>();
        /// <summary>
        /// Az ablak megnyitása óta feladott csomagok, az átvételi elismervényhez.
        /// </summary>
        private readonly List<AbsztraktCsomag> _feladottCsomagok = new List<AbsztraktCsomag>();

        public Csomagexport2()
        {
            InitializeComponent();
            // Columns are generated from BeolvasottElem's properties, so the header renames below
            // rely on those property names existing.
            _dgwElemek.AutoGenerateColumns = true;
            _dgwElemek.DataSource = _elemek;
            _dgwElemek.Columns["Tipus"].HeaderText = "Típus";
            _dgwElemek.Columns["Sorszam"].HeaderText = "Sorszám";
            _dgwElemek.Columns["Osszeg"].HeaderText = "Összeg";
            _dgwElemek.Columns["Fizetesimod"].HeaderText = "Fizetési mód";
            _dgwElemek.Columns["Datum"].HeaderText = "Dátum";
        }

        private void TxbBeolvasasKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter from a barcode scanner adds the entry without the key press also reaching
                // the text box.
                e.SuppressKeyPress = true;
                BtnHozzaadasClick(sender, e);
            }
        }

        private void BtnHozzaadasClick(object sender, EventArgs e)
        {
            string q = _txbBeolvasas.Text.Trim();
            if (q == "") return;
            try
            {
                BeolvasottElem elem;
                int azon;
                // A rendelés vonalkódja "MGR azon kód" alakú, ahogy a gyorskereső is olvassa.
                if (q.StartsWith("MGR") && q.Length > 8 && int.TryParse(q.Substring(4, q.Length - 8), out azon))
                {
                    WebaruhazRendeles rendeles = Adattar.getRendelesMindennel(azon);
                    if (rendeles == null)
                    {
                        MainWindow.HibaUzenet("Nem található ilyen rendelés: " + azon);
                        return;
                    }
                    elem = new BeolvasottElem(rendeles);
                    // Only order entries get a dictionary entry; dispatch looks here to switch to
                    // the order's invoice.
                    _rendelesek[elem] = rendeles;
                }
                else
                {
                    // Any text that is not an order barcode is looked up as an invoice number. An
                    // exception from the lookup is shown by the catch below and the text is kept.
                    elem = new BeolvasottElem(Adattar.GetBizonylatBySorszam(q));
                }
                // Ugyanaz a bizonylat vagy rendelés csak egyszer szerepelhet a listában.
                if (_elemek.Any(x => x.Tipus == elem.Tipus && x.Sorszam == elem.Sorszam))
                {
                    MainWindow.HibaUzenet("Ez már szerepel a listában: " + elem.Sorszam);
                }
                else
                {
                    _elemek.Add(elem);
                }
                // The input is cleared even for a duplicate, but not after an exception, so a
                // failed code stays for correction.
                _txbBeolvasas.Text = "";
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
            // Focus returns to the input so the next code can be scanned straight away.
            _txbBeolvasas.Focus();
        }

        private void BtnTorlesClick(object sender, EventArgs e)
        {
            int sorIndex = MainWindow.GetSelectedRowId(_dgwElemek);
            if (sorIndex >= 0)
            {
                // Removing from both collections keeps _rendelesek limited to entries still in the
                // grid. Nothing is removed for a negative index.
                BeolvasottElem elem = _elemek[sorIndex];
                _elemek.Remove(elem);
                _rendelesek.Remove(elem);
            }
        }

        /// <summary>
        /// A választott szállító API-ja. A DPD kliens a bizonylat üzletének DPD adataival készül.
        /// </summary>
        private static CsomagkuldoAPI GetAPI(string szallito, AbsztraktSzamla szamla)
        {
            switch (szallito)
            {
                case "GLS": return new GLSAPI();
                // Each call builds a new client. For DPD, the credentials come from each invoice's
                // own store data. An unknown name throws, and the dispatch loop records that as
                // the entry's error.
                case "DPD": return new DPDApi(szamla.Uzletadatok.DPDazonosito, szamla.Uzletadatok.DPDjelszo, szamla.Uzletadatok.DPDtoken, szamla.Uzletadatok.DPDURL);
                case "MPL": return new MPLAPI();
                case "FoxPost": return new FoxPostAPI();
                case "Sprinter": return new SprinterAPI();
            }
            throw new ArgumentException("Ismeretlen szállító: " + szallito);
        }

        private async void BtnFeladasClick(object sender, EventArgs e)
        {
            if (_elemek.Count == 0)
            {
                MainWindow.HibaUzenet("Nincs feladandó bizonylat a listában!");
                return;
            }
            // On a null result nothing is sent.
            string szallito = CurierSelector.ShowDialog(Szallitok, "Melyik szállítóval adja fel a csomagokat?");
            if (szallito == null) return;

            // The button stays disabled while the awaited API calls run, so a second click cannot
            // start another batch; the finally block re-enables it.
            _btnFeladas.Enabled = false;
            var hibak = new List<string>();
            var rajzoltCimkek = new List<AbsztraktCsomag>();
            var pdfCimkek = new List<string>();
            try
            {
                // The loop runs over a copy because successful entries are removed from _elemek
                // inside it. Each entry has its own try, so one failure is recorded in hibak and
                // the remaining entries still go out.
                foreach (BeolvasottElem elem in _elemek.ToList())
                {
                    try
                    {
                        // rendelés nélkül 0: a számla csomagkövetése (rendelésazon -1 VAGY számlaazon) a -1-gyel
                        // rögzített csomagokat mind a sajátjának látná
                        int rendelesazon = 0;
                        AbsztraktSzamla szamla = elem.getSzamla();
                        WebaruhazRendeles rendeles;
                        if (_rendelesek.TryGetValue(elem, out rendeles))
                        {
                            rendelesazon = rendeles.Azon;
                            // A rendelésből készült számla adja a címzettet és az összeget.
                            if (rendeles.Szamlaazon == 0)
                            {
                                throw new Exception("a rendelésből még nem készült számla");
                            }
                            // For an order entry, this lookup replaces the invoice that getSzamla
                            // returned.
                            szamla = Adattar.GetBizonylatByAzon(rendeles.Szamlaazon);
                        }

                        _lblAllapot.Text = elem.Sorszam + " feladása...";
                        List<AbsztraktCsomag> csomagok = await GetAPI(szallito, szamla).registerParcell(szamla);
                        // A null or empty parcel list counts as a failure, so the entry stays in
                        // the list.
                        if (csomagok == null || csomagok.Count == 0)
                        {
                            throw new Exception("a szállító nem adott vissza csomagot");
                        }

                        foreach (AbsztraktCsomag csomag in csomagok)
                        {
                            // Each parcel is stored with the invoice id, the order id or 0, its
                            // barcode and the carrier. Labels returned as PDF are printed
                            // separately from the ones the program draws.
                            Adattar.addCsomaginfo(szamla.Azonosito, rendelesazon, csomag.Vonalkod, szallito);
                            if (!string.IsNullOrEmpty(csomag.pdfCimke))
                            {
                                pdfCimkek.Add(csomag.pdfCimke);
                            }
                            else
                            {
                                rajzoltCimkek.Add(csomag);
                            }
                            _feladottCsomagok.Add(csomag);
                        }
                        // Removal happens only after all of the entry's parcels were handled.
                        _elemek.Remove(elem);
                        _rendelesek.Remove(elem);
                    }
                    catch (Exception ex)
                    {
                        hibak.Add(elem.Sorszam + ": " + ex.Message);
                    }
                }

                // Labels are printed after all entries are processed, even when some failed. Drawn
                // labels go in one batch and PDF labels one at a time, with or without preview
                // according to the checkbox.
                CsomagcimkeNyomtato.csomagcimkeNyomtatas(rajzoltCimkek, _ckbElonezet.Checked);
                foreach (string pdf in pdfCimkek)
                {
                    await CsomagcimkeNyomtato.pdfCsomagCimkeNyomtatas(pdf, _ckbElonezet.Checked);
                }
            }
            finally
            {
                _btnFeladas.Enabled = true;
                _lblAllapot.Text = "";
            }

            // Errors are reported after the button is re-enabled, one line per failed entry.
            if (hibak.Count > 0)
            {
                MainWindow.HibaUzenet("Nem sikerült feladni:\n" + string.Join("\n", hibak));
            }
            else
            {
                MainWindow.Sikerult("A csomagokat feladtuk!");
            }
        }

        private void BtnAtveteliClick(object sender, EventArgs e)
        {
            if (_feladottCsomagok.Count == 0)
            {
                MainWindow.HibaUzenet("Ebben az ablakban még nem adott fel csomagot!");
                return;
            }
            // Prints the receipt for every parcel dispatched since the window opened, including
            // earlier batches, because this list is only ever added to.
            CsomagcimkeNyomtato.csomagAtveteliNyomtatas(_feladottCsomagok, _ckbElonezet.Checked);
        }
    }
}
