/*
 * Prints invoices through System.Drawing.Printing. Nyomtat resets the static per-job state, then
 * attaches one of two PrintPage handlers to the PrintDocument. The handlers read a
 * NyomtatottSzamla snapshot built by NyomtatottSzamlatElkeszit, which holds the header, the
 * display items, the totals and the remark text. For a non-sample invoice, Nyomtat reads that
 * snapshot at once, so the invoice's NyomtatottSzamla must already be set. Every field is static
 * and shared by all calls. The framework calls the handler once per page, and each call moves
 * _oldalszam and _kinyomtatottTetelek forward so the next page carries on where the last one
 * stopped. The traditional layout hands most of its drawing to Nyomtato; the layout used for
 * Termekminta draws its header, items and summary in this class.
 */
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using BelsaVia.Alaposztalyok;

namespace BelsaVia.Nyomtatas
{
    /// <summary>
    /// Static printing helper: a job is set up with Nyomtat, and the framework then drives it page
    /// by page through the private handlers, which communicate only through the static fields
    /// below.
    /// </summary>
    class SzamlaNyomtatasa
    {
        /// <summary>
        /// Composite format string for money values, taken from the currency's decimal count; it is
        /// set in Nyomtat and set again at the start of each page.
        /// </summary>
        static string _penzFormat;
        /// <summary>
        /// One-based number of the page being drawn; Nyomtat resets it to 1, and it goes up by one
        /// after each page (in the traditional handler, or in PageUjszeruTorzsLanguage for the
        /// other layout).
        /// </summary>
        static int _oldalszam;
        /// <summary>
        /// Total page count, reread from Osszegzes.Oldalszam on every page and compared with
        /// _oldalszam to decide HasMorePages.
        /// </summary>
        static Int32 _osszOldalszam;
        /// <summary>
        /// Framed or unframed look, chosen in Nyomtat; framed draws boxes and per-cell borders,
        /// unframed draws only horizontal rules in the footer.
        /// </summary>
        static SzamlaKinezet szamlakinezet = SzamlaKinezet.keretes;
        /// <summary>
        /// Scratch dictionary handed to HosszuMegjegyzesekkelElokeszit; a new one is created for
        /// each job and for each snapshot build.
        /// </summary>
        static Dictionary<Double, List<SzamlaTetel>> _afaOsszesites;
        static Szamla _nyomtatandoSzamla;
        /// <summary>
        /// When set on the last traditional page, the summary is held back, the flag is cleared and
        /// one more page is requested, so the summary lands on that following page.
        /// </summary>
        static bool _megjegyzestUjOldalra;
        /// <summary>
        /// Sequence number of the copy being printed in this job; it is compared with
        /// EddigKinyomtatvaEredeti to pick the original/copy label.
        /// </summary>
        static int _peldany;
        /// <summary>
        /// True only when the invoice is a Termekminta; it selects the newer layout and the
        /// TERMÉKMINTA title.
        /// </summary>
        static bool _termekminta;
        /// <summary>
        /// Lines used by items on the current page of the newer layout, counted so the summary can
        /// start just below them.
        /// </summary>
        static int _sorokSzamolasaUj;
        static NyomtatottSzamla _nyomtatottSzamla;
        /// <summary>
        /// Number of items already printed across earlier pages of this job; items whose index is
        /// below it are skipped. It is reset to 0 per job and advanced by ref in the traditional
        /// layout.
        /// </summary>
        static int _kinyomtatottTetelek;
        /// <summary>
        /// Forces the traditional footer to say "original" whatever the earlier print count is.
        /// </summary>
        static bool _legyenEredeti;
        /// <summary>
        /// Counts traditional pages that are followed by another page; it is reset to 0 per job.
        /// </summary>
        static int _sorokSzamozasa;
        /// <summary>
        /// Item print mode copied from the snapshot; it is only refreshed when the invoice has a
        /// snapshot.
        /// </summary>
        static SzamlaTetelNyomtatasiTipus _szamlatetelNyomtatasiTipus;

        /// <summary>
        /// Call this before pd.Print(). Handlers are attached with += and are never detached here,
        /// so every call adds one more subscriber to pd.
        /// </summary>
        public static void Nyomtat(Szamla szamlaI, PrintDocument pd, int peldanyI, Szamlatipus szamlatipusi, bool legyenEredeti)
        {
            _legyenEredeti = legyenEredeti;
            // Only the product-sample branch uses this text, passing it by ref to
            // HosszuMegjegyzesekkelElokeszit.
            string megjegyzesBeleirando = szamlaI.ExtraMegjegyzes + "\n" + "\n" + szamlaI.Uzletadatok.SzamlaMegjegyzes;
            // StandardPrintController spools the pages without the framework's default
            // printing-progress dialog.
            pd.PrintController = new StandardPrintController();
            pd.DocumentName = szamlaI.SorszamTeljes;
            // Per-job counters go back to their start so that a new job begins at page 1 with no
            // items counted as printed; the handlers depend on these starting values.
            _kinyomtatottTetelek = 0;
            _oldalszam = 1;
            _afaOsszesites = new Dictionary<Double, List<SzamlaTetel>>();
            _peldany = peldanyI;
            _sorokSzamozasa = 0;
            _nyomtatandoSzamla = szamlaI;

            // The decimal count comes from the invoice's own currency here; the page handlers
            // later recompute the format from the snapshot's Tizedesjegyek.
            _penzFormat = FormazasiBeallitasok.GetPenzformat(szamlaI.Penznem.Tizedesjegy);

            // A product sample may have no snapshot. In that case _nyomtatottSzamla and the item
            // print mode keep whatever the previous job left.
            if (_nyomtatandoSzamla.NyomtatottSzamla != null)
            {
                _nyomtatottSzamla = _nyomtatandoSzamla.NyomtatottSzamla;
                _szamlatetelNyomtatasiTipus = _nyomtatottSzamla.SzamlaTetelNyomtatasiTipus;
            }

            // These StringFormat objects are shared, so setting their alignment here affects every
            // later DrawString that passes them.
            FormazasiBeallitasok.RightAlign.Alignment = StringAlignment.Far;
            FormazasiBeallitasok.CenterAlign.Alignment = StringAlignment.Center;
            
            if (szamlaI is Termekminta)
            {
                _termekminta = true;
            }
            else
            {
                _termekminta = false;
            }

            // The sample path works out its page count with arguments 44 and 8, attaches the
            // newer-layout handler, and returns before the layout switch, so it never reads
            // Szamlakinezet.
            if (_termekminta)
            {
                _osszOldalszam = FormazasiBeallitasok.HosszuMegjegyzesekkelElokeszit(44, 8,
                    _afaOsszesites, _osszOldalszam, _nyomtatandoSzamla.Tetelek, ref megjegyzesBeleirando);

                pd.PrintPage += new PrintPageEventHandler(PdPrintPageUjszeruLanguage);
                return;
            }

            // Read without a null check: for non-sample invoices NyomtatottSzamlatElkeszit must
            // have run first, or this dereference throws.
            _nyomtatottSzamla = _nyomtatandoSzamla.NyomtatottSzamla;
            // Values 1 and 3 both give the framed traditional layout and 2 gives the unframed one.
            // Any other value attaches no handler, so the pages get no drawn content.
            switch (_nyomtatottSzamla.Szamlakinezet)
            {
                case 1:
                    szamlakinezet = SzamlaKinezet.keretes;
                    pd.PrintPage += new PrintPageEventHandler(PdPrintPageHagyomanyosLanguage);
                    break;
                case 2:
                    szamlakinezet = SzamlaKinezet.keretnelkuli;
                    pd.PrintPage += new PrintPageEventHandler(PdPrintPageHagyomanyosLanguage);
                    break;
                case 3:
                    szamlakinezet = SzamlaKinezet.keretes;
                    pd.PrintPage += new PrintPageEventHandler(PdPrintPageHagyomanyosLanguage);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the print snapshot from a live invoice and stores it on both
        /// szamla.NyomtatottSzamla and _nyomtatottSzamla. Nyomtat and the page handlers then read
        /// only this snapshot plus a few invoice fields.
        /// </summary>
        public static void NyomtatottSzamlatElkeszit(Szamla szamla)
        {
            int osszOldalszam = 0;
            UzletAdatok uzletAdatok = szamla.Uzletadatok;
            // Remark text is put together in this order: an exchange-rate line for non-forint
            // currencies (rate 400 with symbol "EUR" gives "A számla 400 EUR árfolyamon készült"),
            // then the reverse-charge notice if Forditottafa is set, then ExtraMegjegyzes, then
            // the shop's remark with no separator between them.
            string megjegyzesBeleirando = (szamla.Penznem.IsForint ? "" : "A számla " + szamla.Penznem.Arfolyam + " " +
                szamla.Penznem.Jel + " árfolyamon készült\n") + (szamla.Forditottafa ? "FAD - Fordított adózás: " +
                "FIGYELEM!   A termék beszerzője, a szolgáltatás igénybevevője az adófizetésre kötelezett\n\n" : "") +
                szamla.ExtraMegjegyzes + uzletAdatok.SzamlaMegjegyzes;
            
            // When buyer data is returned, element 0 goes after "Vevő:" and element 1 after "Vevő
            // azonosító:", in front of the rest, so the array needs at least two entries.
            string[] vevoAdatok = szamla.GetNAVVevoMegjegyzes();
            if (vevoAdatok != null)
            {
                megjegyzesBeleirando = "Vevő: " + vevoAdatok[0] + "\n" + "Vevő azonosító: " + vevoAdatok[1] + "\n" + megjegyzesBeleirando;
            }
            _afaOsszesites = new Dictionary<Double, List<SzamlaTetel>>();
            // The page count is computed here with arguments 44 and 10 (the sample path uses 8).
            // It is passed to OsszegzestSzamol, and the page handlers later read their total from
            // Osszegzes.Oldalszam.
            osszOldalszam = FormazasiBeallitasok.HosszuMegjegyzesekkelElokeszit(44, 10, _afaOsszesites, osszOldalszam, szamla.Tetelek, ref megjegyzesBeleirando);
            SzamlaKiallito vevoadatok ;
            // Forint invoices use the shop's normal issuer record and foreign-currency invoices
            // use the separate currency issuer record.
            if (szamla.Penznem.IsForint)
            {
                vevoadatok = uzletAdatok.SzamlaKiallito;
            }
            else
            {
                vevoadatok = uzletAdatok.SzamlaKiallitoValutas;
            }
           Vevo vevo = szamla.Vevo.Vevo;
            // The serial number is the shop prefix plus the number, for example prefix "SZ-" and
            // number 15 give "SZ-15". The checks below can override it, and the last matching
            // check wins.
            String sorszam = uzletAdatok.SzamlaSorszamElotag + szamla.Sorszam;
            if (szamla is SzamlatombosEladas || szamla is SzamlatombosEladasSztorno || szamla is SzamlatombosEladasVisszaru)
            {
                // Cash-register sale types, including their storno and return variants, replace
                // the shop prefix with "PG ".
                sorszam = ("PG " + szamla.Sorszam);
            }

            if (szamla is GyartoiGaranciaUj)
            {
                // New-style warranty documents print their full serial number unchanged.
                sorszam = szamla.SorszamTeljes;

            }
            

            // A '#' in the serial number stands for the year of the invoice date.
            sorszam = sorszam.Replace("#", szamla.Kelt.Year.ToString());
            // The payment method is passed as text. The newer layout's GetFizetesiModNyelv turns
            // the snapshot's payment-method text into a label only for four exact spellings.
            SorszamFmTdFhK fejlec = new SorszamFmTdFhK(szamla.FizetesiMod.ToString(), szamla.TeljesitesDatuma, szamla.Kelt, szamla.FizetesiHatarido,
                sorszam,szamla.Sorszam);
            // Items are converted to their printable form using the invoice's currency and type.
            List<MegjelenitettSzamlaTetel> megjelenitettSzamlaTetelek = Nyomtato.SzamlatetelekbolMegjelenietettSzamlateteltKeszit(szamla.Tetelek, szamla.Penznem, szamla.Tipus);
            // The totals take the full amount, the discount and the page count worked out above,
            // so the page handlers read the page total from this result.
            Osszegzes osszegzes = Nyomtato.OsszegzestSzamol(szamla.TeljesOsszeg, szamla.Kedvezmeny, osszOldalszam, szamla.Tetelek, szamla.Penznem);
            // The closing-remark styling comes from shop settings and the item print mode from the
            // invoice, set after construction in the object initializer.
            NyomtatottSzamla megjelenitendoDok = new NyomtatottSzamla
            (              
              uzletAdatok.SzamlaFormatum,
              vevoadatok,
              vevo,
              fejlec,
              megjelenitettSzamlaTetelek,
              osszegzes,
              megjegyzesBeleirando, 
              szamla.ExtraMegjegyzes, 
              szamla.Penznem.Tizedesjegy,
              szamla.Penznem,
              szamla.Nyelv,
              szamla.Peldanyszam,
              szamla.NyomtatasTipus, szamla.maspenznem,szamla.maspenznemErtek
              )
            {
                SzamlaVegiMegjegyzesKoversege = uzletAdatok.SzamlaVegiMegjegyzesKoversege,
                SzamlaVegiMegjegyzesNagysaga = uzletAdatok.SzamlaVegiMegjegyzesNagysaga,
                SzamlaVegiMegjegyzesSorHossza = uzletAdatok.SzamlaVegiMegjegyzesSorHossza,
                SzamlaTetelNyomtatasiTipus = szamla.SzamlatetelNyotmatasiTipus
            };
            // Storing the snapshot on the invoice is what lets Nyomtat and the handlers find it
            // later.
            szamla.NyomtatottSzamla = megjelenitendoDok;
            _nyomtatottSzamla = megjelenitendoDok;
        }

        /// <summary>
        /// Traditional-layout page handler, run once per page. It draws the background, the header
        /// and the item column headers, then the next run of items from _kinyomtatottTetelek
        /// onwards. On the last page it also draws the totals. It always draws the footer and then
        /// advances the page number.
        /// </summary>
        private static void PdPrintPageHagyomanyosLanguage(object sender, PrintPageEventArgs ev)
        {
            // Any language other than "magyar" makes labels bilingual, printed as Hungarian text,
            // a slash, then the foreign text.
            bool ketnyelvu = _nyomtatandoSzamla.NyomtatottSzamla.Nyelv.NyelvNeve != "magyar";
            _osszOldalszam = _nyomtatottSzamla.Osszegzes.Oldalszam;
            _penzFormat = FormazasiBeallitasok.GetPenzformat(_nyomtatottSzamla.Tizedesjegyek);
            int leftMargin = FormazasiBeallitasok.Margin;
            // The item body starts at y = 250, just below the fixed-height header.
            Point startTorzs = new Point(leftMargin, 250);
            Nyomtato.HatterNyomtatasa(ev, _nyomtatandoSzamla.Uzletadatok.Hatter);
            PageHagyomanyosHeaderLanguage(ev, ketnyelvu);
            var topMarginP = FormazasiBeallitasok.TopMargin;
            var endmargin = FormazasiBeallitasok.EndMargin;
            // Framed invoices get borders on every cell; unframed ones get only the first-cell
            // framing mode.
            Nyomtato.TetelekFejlecSoratNyomtat(ev, _nyomtatottSzamla.Nyelv, _szamlatetelNyomtatasiTipus, ketnyelvu, endmargin.X, startTorzs, (FormazasiBeallitasok.EndMargin.X - FormazasiBeallitasok.TopMargin.X), FormazasiBeallitasok.FizetesiModHeight, szamlakinezet == SzamlaKinezet.keretes ? keretezesModja.minden_cellara_elore : keretezesModja.elsocella_elore);
            // The item list is sorted in place with its own comparison on every page, so the
            // positions counted by _kinyomtatottTetelek always refer to the sorted order.
            _nyomtatottSzamla.Szamlatetelek.Sort();
            int termekSorHeight;
            int line;
            Point termekStart ;
            // Draws items starting at index _kinyomtatottTetelek, with 44 passed as a limit, and
            // advances the counter by ref. The out values (last line, row height, start point)
            // tell OsszesitestNyomtat where the totals go.
            Nyomtato.TetelekNyomtatasaHagyomanyos(ev, _nyomtatottSzamla.Nyelv,_szamlatetelNyomtatasiTipus, _nyomtatottSzamla.Szamlatetelek, _nyomtatottSzamla.Penznem.Tizedesjegy, ref _kinyomtatottTetelek, _oldalszam,
             leftMargin, FormazasiBeallitasok.FizetesiModHeight, endmargin.X, startTorzs, 44, out line, out termekSorHeight, out termekStart, _nyomtatandoSzamla.Forditottafa);
            // With a total of 3 pages, pages 1 and 2 get HasMorePages = true and page 3 gets
            // false.
            if (_osszOldalszam > _oldalszam)
            {
                ev.HasMorePages = true;
             _sorokSzamozasa++;
            }
            else
            {
                ev.HasMorePages = false;
            }
            // Totals go only on the final page, and only when they are not being pushed to an
            // extra page.
            if (!ev.HasMorePages && !_megjegyzestUjOldalra)
            {
                Nyomtato.OsszesitestNyomtat(ev, ketnyelvu, leftMargin, termekStart, endmargin.X, 
                    termekSorHeight, line,
                    topMarginP, _nyomtatottSzamla.Osszegzes, _nyomtatottSzamla.Nyelv,
                    _nyomtatottSzamla.Megjegyzes, _nyomtatottSzamla.Penznem, _nyomtatandoSzamla.Penznem.Arfolyam,
                    _nyomtatottSzamla.SzamlaVegiMegjegyzesKoversege, _nyomtatottSzamla.SzamlaVegiMegjegyzesNagysaga,_nyomtatottSzamla.Vevo.alanyiAdoMentes,_nyomtatandoSzamla.Forditottafa  );
            }
            else
            {
                // On a non-final page this just repeats true. On the final page with the flag set
                // it adds one extra page. That page then has _oldalszam above the total, so
                // HasMorePages goes false and the totals are drawn there.
                _megjegyzestUjOldalra = false;
                ev.HasMorePages = true;  
            }
            // The footer is drawn on every page, after the body, so it cannot be skipped by the
            // branches above.
            PageHagyomanyosFooterLanguage(ev, ketnyelvu, topMarginP, endmargin, szamlakinezet == SzamlaKinezet.keretes);
            // The increment comes last, so the header and the item printer see the number of the
            // page being drawn.
            _oldalszam++;
        }

        /// <summary>
        /// Draws the title, the issuer and buyer blocks, the serial-number row, a barcode, the
        /// logo, the page counter and, unless suppressed, the copy counter.
        /// </summary>
        private static void PageHagyomanyosHeaderLanguage(PrintPageEventArgs ev, bool ketnyelvu)
        {
            string fejlec = GetFejlec(_nyomtatandoSzamla, ketnyelvu);
            Nyomtato.KeretesNyomtatasFejlec(ev, ketnyelvu, _nyomtatottSzamla.SzamlaKiallito,
                fejlec, true, _nyomtatottSzamla.Vevo, _nyomtatottSzamla.Nyelv,szamlakinezet == SzamlaKinezet.keretes);
            // The serial-number row comes from the invoice's Header rather than the snapshot's
            // Cimsor.
            var sorszamFmTdFhK = _nyomtatandoSzamla.Header;
            Nyomtato.SorszamSortNyomtat(ev, ketnyelvu,
                sorszamFmTdFhK, _nyomtatandoSzamla.Nyelv,
                FormazasiBeallitasok.EndMargin.X,
                FormazasiBeallitasok.TopMargin,
                FormazasiBeallitasok.EndOfHeader, _nyomtatandoSzamla.Tipus, szamlakinezet == SzamlaKinezet.keretes);
            
            // The barcode is placed 190 units left of the right margin and 25 above the end of the
            // header.
            Barcode.PrintBarcode(sorszamFmTdFhK.Sorszam, _nyomtatandoSzamla.Tipus, Convert.ToInt32(FormazasiBeallitasok.EndMargin.X) - 190, Convert.ToInt32(FormazasiBeallitasok.EndOfHeader.Y) - 25, ev);
             Point topMargin = FormazasiBeallitasok.TopMargin;

            Nyomtato.LogoNyomtatasa(ev, topMargin.Y, 390, _nyomtatandoSzamla.Uzletadatok.Logo);
            // With 3 pages in total while page 2 is drawn, this prints "3/ 2. " followed by the
            // page label, with the Hungarian label in front when bilingual.
            ev.Graphics.DrawString(_nyomtatottSzamla.Osszegzes.Oldalszam + "/" + " " + _oldalszam + ". " +
                (ketnyelvu ? SzamlaNyelv.Magyar.Oldal + "/" : "") + _nyomtatottSzamla.Nyelv.Oldal,
                FormazasiBeallitasok.Normal8, Brushes.Black, FormazasiBeallitasok.EndMargin.X, topMargin.Y - 15, FormazasiBeallitasok.RightAlign);
            // If the shop chose to omit copy information and the invoice date is on or after the
            // date in this check, the copy counter is skipped.
            if (_nyomtatandoSzamla.Uzletadatok.peldanyinfoelhagyasa && _nyomtatandoSzamla.Kelt>=new DateTime(2015,2,16))
            {
                return;
            }
            // Prints the total copies to print and this job's copy number, e.g. "2 / 1. " plus the
            // copy label.
            ev.Graphics.DrawString(_nyomtatottSzamla.NyomtatandoOsszPeldany + " / " + _peldany + ". " +
                (ketnyelvu ? SzamlaNyelv.Magyar.Peldany + "/" : "") + _nyomtatottSzamla.Nyelv.Peldany,
                FormazasiBeallitasok.Normal8, Brushes.Black, topMargin.X, topMargin.Y - 15);
       
        }

        /// <summary>
        /// Returns the title text: a type word, with a suffix added for storno, return, correcting
        /// or advance invoices. The type checks run in order and only the first match adds a
        /// suffix.
        /// </summary>
        private static string GetFejlec(AbsztraktSzamla szamla, bool ketnyelvu)
        {
            string fejlecMegjelenites = String.Empty;
            // Nyomtatottan megjelenő sablon írásmódja.
            if (_nyomtatandoSzamla is Sztornoszamla)
            {
                fejlecMegjelenites += "(SZTORNO)";
            }
            else if (_nyomtatandoSzamla is SzamlatombosEladasSztorno)
            {
                fejlecMegjelenites += "(SZTORNO)";
            }
            else if (_nyomtatandoSzamla is SzamlatombosEladasVisszaru)
            {
                fejlecMegjelenites += "(VISZÁRU)";
            }
            else if (_nyomtatandoSzamla is Visszaru)
            {
                fejlecMegjelenites += "(VISSZÁRU)";
            }
            else if (_nyomtatandoSzamla is HelyesbitoSzamla)
            {
                fejlecMegjelenites += "(HELYESBíTŐ)";
            }
            else if (_nyomtatandoSzamla is ElolegSzamla)
            {
                fejlecMegjelenites += "(ELŐLEG)";
            }
            
            // Cash-register sales get a fixed title and no suffix. Samples get TERMÉKMINTA plus
            // the suffix. Everything else gets the invoice or proforma word, shown bilingually
            // when needed.
            string fejlec;
            if (_nyomtatandoSzamla is SzamlatombosEladas || _nyomtatandoSzamla is SzamlatombosEladasSztorno || _nyomtatandoSzamla is SzamlatombosEladasVisszaru)
            {
                fejlec = "PÉNZTÁRGÉPES ELADÁS";
            }
            else if (!_termekminta)
            {
                // For a bilingual proforma the result is the Hungarian proforma label, "/", the
                // foreign proforma label, then any suffix.
                fejlec = (ketnyelvu ? ((szamla is Proforma) ? SzamlaNyelv.Magyar.Proforma : SzamlaNyelv.Magyar.Szamla) + "/" : "") + ((szamla is Proforma) ? _nyomtatottSzamla.Nyelv.Proforma :
                    _nyomtatottSzamla.Nyelv.Szamla) + fejlecMegjelenites;
            }
            else
            {
                fejlec = "TERMÉKMINTA" + fejlecMegjelenites;
            }
            return fejlec;
        }

        /// <summary>
        /// Footer: three acceptance boxes, the program line, a barcode for plain, storno and return
        /// invoices only, then a validity note or an original/copy label.
        /// </summary>
        private static void PageHagyomanyosFooterLanguage(PrintPageEventArgs ev, bool ketnyelvu, Point topMarginP, Point endMargin, bool keretekkel = true)
        {
            // The returned value is the top y of the acceptance boxes, which are 60 high, so
            // atvetelalj + 65 lands 5 units below them.
            int atvetelalj = AtveteliFeljegyzesek(ev, _nyomtatottSzamla.Nyelv, _nyomtatandoSzamla.Felhasznalo, _nyomtatandoSzamla.Raktar, ketnyelvu,  ref topMarginP,ref endMargin, keretekkel);
            Nyomtato.BelsaviaSzamlazoProgramSzovegetNyomtat(ev, endMargin.X, atvetelalj + 65, FormazasiBeallitasok.RightAlign);
            if (_nyomtatandoSzamla.Tipus == Szamlatipus.szamla || _nyomtatandoSzamla.Tipus == Szamlatipus.sztornoszamla || _nyomtatandoSzamla.Tipus == Szamlatipus.visszaru)
            {
                // The barcode and the serial-number text sit near the horizontal centre, at half
                // the right margin minus about 90, just above the bottom margin.
                Barcode.PrintBarcode(_nyomtatandoSzamla.SorszamTeljes, _nyomtatandoSzamla.Tipus,
                    Convert.ToInt32(FormazasiBeallitasok.EndMargin.X) / 2 - 89,
                    Convert.ToInt32(FormazasiBeallitasok.EndMargin.Y + 3 - 25), ev, 120, 15);
                ev.Graphics.DrawString(_nyomtatandoSzamla.SorszamTeljes, FormazasiBeallitasok.Bold8, Brushes.Black,
                    new Point(Convert.ToInt32(FormazasiBeallitasok.EndMargin.X) / 2 - 90,
                    Convert.ToInt32(FormazasiBeallitasok.EndMargin.Y) + 5-40), FormazasiBeallitasok.LeftAlign);
            }
            // This is the same omit-copy-info check as in the header; it prints a validity note in
            // place of the copy label and stops.
            if (_nyomtatandoSzamla.Uzletadatok.peldanyinfoelhagyasa && _nyomtatandoSzamla.Kelt >= new DateTime(2015, 2, 16))
            {
                ev.Graphics.DrawString("A számla aláírás és pecsét nélkül is hiteles.", FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 3, atvetelalj + 65);
                return;
            }
            // Label choice: never printed as original before, or forced, gives "original". Fewer
            // originals than _peldany gives "copy". Otherwise it is the certified copy. For
            // example, 1 earlier print with _peldany 2 gives "copy", and with _peldany 1 gives the
            // certified copy.
            if (_nyomtatandoSzamla.EddigKinyomtatvaEredeti < 1 || _legyenEredeti)
            {
                ev.Graphics.DrawString((ketnyelvu ? SzamlaNyelv.Magyar.EredetiPeldany + "/" : "") + _nyomtatottSzamla.Nyelv.EredetiPeldany, FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 3, atvetelalj + 65);
            }
            else if (_nyomtatandoSzamla.EddigKinyomtatvaEredeti < _peldany)
            {
                ev.Graphics.DrawString((ketnyelvu ? SzamlaNyelv.Magyar.Masolat + "/" : "") + _nyomtatottSzamla.Nyelv.Masolat, FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 3, atvetelalj + 65);
            }
            else
            {
                ev.Graphics.DrawString((ketnyelvu ? SzamlaNyelv.Magyar.EredetivelMegegyezoMasolat + "/" : "") + _nyomtatottSzamla.Nyelv.EredetivelMegegyezoMasolat,
                  FormazasiBeallitasok.Normal8, Brushes.Black, topMarginP.X + 3, atvetelalj + 65);
            }
        }

        /// <summary>
        /// Draws the issuer/receiver area 60 units above endMargin.Y across three equal columns and
        /// returns its top y. The ref points are only read, never changed.
        /// </summary>
        public static int AtveteliFeljegyzesek(PrintPageEventArgs ev,SzamlaNyelv nyelv,
            Felhasznalo felhasznalo,Raktar raktar,bool ketnyelvu,
            ref Point topMarginP ,ref Point endMargin,bool keretekkel = true)
        {
            // Integer division sets the column width, so from x 30 to x 800 each column is 770 / 3
            // = 256 wide.
            var oneBoxWidth = (endMargin.X - topMarginP.X) / 3;
            var startY = endMargin.Y -60;

            if (keretekkel)
            {
                ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMarginP.X, startY, oneBoxWidth, 60);
                ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMarginP.X+ oneBoxWidth, startY, oneBoxWidth, 60);
                // The third box is drawn one unit wider than the other two.
                ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMarginP.X + oneBoxWidth*2, startY, oneBoxWidth+1, 60);
            }
            else
            {
                // The unframed look replaces the boxes with a rule along the top and one along the
                // bottom of the same 60-high band.
                ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, topMarginP.X, startY,
                    endMargin.X, startY);
                ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, topMarginP.X, startY+60,
                  endMargin.X, startY + 60);
            }
            
            ev.Graphics.DrawString((ketnyelvu ? SzamlaNyelv.Magyar.Kiallito + "/\n" : "") + nyelv.Kiallito, FormazasiBeallitasok.Bold7, Brushes.Black, topMarginP.X + 3, startY + 5);
            // The user's full name and at most the first 24 characters of the warehouse name are
            // printed 273 units right of the area's left edge; Math.Min keeps Substring in range
            // for shorter names.
            ev.Graphics.DrawString(felhasznalo.TeljesNev+", "+raktar.Nev.Substring(0, Math.Min(24, raktar.Nev.Length)) + Environment.NewLine, FormazasiBeallitasok.Bold7, Brushes.Black, topMarginP.X + 273, startY + 5);
            ev.Graphics.DrawString((ketnyelvu ? SzamlaNyelv.Magyar.Atvevo + "/\n" : "") + nyelv.Atvevo, FormazasiBeallitasok.Bold7, Brushes.Black, topMarginP.X + oneBoxWidth * 2 + 3, startY + 5);
       
            return startY;
        }

        /// <summary>
        /// Page handler for the newer layout (product samples). The header returns the y where the
        /// body starts and the body returns the y where the totals start. The body also sets
        /// HasMorePages and advances _oldalszam.
        /// </summary>
        private static void PdPrintPageUjszeruLanguage(object sender, PrintPageEventArgs ev)
        {

            
            _osszOldalszam = _nyomtatottSzamla.Osszegzes.Oldalszam;
            _penzFormat = FormazasiBeallitasok.GetPenzformat(_nyomtatottSzamla.Tizedesjegyek);
            Point startHeader = new Point(15, 0);
            // The right margin is the page's right edge less 45 units.
            float rightMargin = ev.PageBounds.Right - 15 - 30;
            Point szlaSzel1 = new Point(15, 80);
            Point szlaSzel2 = new Point(815, 80);
            int startTorzs = PageUjszeruHeaderLanguage(ev, szlaSzel1, szlaSzel2, 20, startHeader);
            int startOsszesites = PageUjszeruTorzsLanguage(ev, startTorzs, 15);

            // The framework supplies a fresh PrintPageEventArgs with HasMorePages false for each
            // page, so it is true here only if the body set it. The totals are therefore drawn
            // only on the last page.
            if (!ev.HasMorePages)
            {
                PageUjszeruOsszesitesLanguage(ev, startOsszesites, Convert.ToInt32(rightMargin), 15);
            }
            // The bottom rule and the program line are at fixed positions on every page.
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, 15, 1110, 800, 1110);
            Nyomtato.BelsaviaSzamlazoProgramSzovegetNyomtat(ev, 410, 1115);
        }

        /// <summary>
        /// Draws the fixed-position header and returns the body's start y. With lineHeight 20 and
        /// start y 0 this is 200 + 18 × 12 = 416.
        /// </summary>
        private static int PageUjszeruHeaderLanguage(PrintPageEventArgs ev, Point szlaSzel1, Point szlaSzel2, int lineHeight, Point start)
        {
            lineHeight -= 2;
            int cimSorLepes = lineHeight - 4;

            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, szlaSzel1.X, szlaSzel1.Y - lineHeight, szlaSzel2.X, szlaSzel2.Y - lineHeight);
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, szlaSzel1.X, szlaSzel1.Y + 40 - lineHeight, szlaSzel2.X, szlaSzel2.Y + 40 - lineHeight);
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.Szamla, FormazasiBeallitasok.Bold20, Brushes.Black, (szlaSzel1.X + 380), (szlaSzel1.Y + 10 - lineHeight), FormazasiBeallitasok.CenterAlign);
            // This is the same original/copy choice as the traditional footer, but with no
            // forced-original override.
            if (_nyomtatandoSzamla.EddigKinyomtatvaEredeti < 1)
            {
                ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.Peldany + ": " + _nyomtatottSzamla.NyomtatandoOsszPeldany + "/" + _peldany + " " + _nyomtatottSzamla.Nyelv.EredetiPeldany + "  " + _nyomtatottSzamla.Osszegzes.Oldalszam + "/" + " " + _oldalszam + ". " + _nyomtatottSzamla.Nyelv.Oldal + ")", FormazasiBeallitasok.Normal10, Brushes.Black, (szlaSzel1.X + 380), (szlaSzel1.Y + 27), FormazasiBeallitasok.CenterAlign);
            }
            else if (_nyomtatandoSzamla.EddigKinyomtatvaEredeti < _peldany)
            {
                ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.Peldany + ": " + _nyomtatottSzamla.NyomtatandoOsszPeldany + "/" + _peldany + " " + _nyomtatottSzamla.Nyelv.Masolat + "  " + _nyomtatottSzamla.Osszegzes.Oldalszam + "/" + " " + _oldalszam + ". " + _nyomtatottSzamla.Nyelv.Oldal + ")", FormazasiBeallitasok.Normal10, Brushes.Black, (szlaSzel1.X + 380), (szlaSzel1.Y + 27), FormazasiBeallitasok.CenterAlign);
            }
            else
            {
                ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.Peldany + ": " + _nyomtatottSzamla.NyomtatandoOsszPeldany + "/" + _peldany + " " + _nyomtatottSzamla.Nyelv.EredetivelMegegyezoMasolat + " (" + " " + _nyomtatottSzamla.Osszegzes.Oldalszam + "/" + " " + _oldalszam + ". " + _nyomtatottSzamla.Nyelv.Oldal + ")", FormazasiBeallitasok.Normal10, Brushes.Black, (szlaSzel1.X + 380), (szlaSzel1.Y + 27), FormazasiBeallitasok.CenterAlign);
            }
            float rightMargin = ev.PageBounds.Right - 35;
            // The issuer block is at the left margin and the buyer block 420 units to the right,
            // both 155 below the start.
            Point kiallitoPont = new Point(start.X, start.Y + 155);
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.SzamlakibocsatoNeveCime, FormazasiBeallitasok.Normal10, Brushes.Black, kiallitoPont);
            ev.Graphics.DrawString(_nyomtatottSzamla.SzamlaKiallito.Nev, FormazasiBeallitasok.Bold10, Brushes.Black, (kiallitoPont.X + 20), (kiallitoPont.Y + lineHeight));
            ev.Graphics.DrawString(_nyomtatottSzamla.SzamlaKiallito.Irszam, FormazasiBeallitasok.Normal8, Brushes.Black, (kiallitoPont.X + 20), (kiallitoPont.Y + (lineHeight * 2)));
            ev.Graphics.DrawString(_nyomtatottSzamla.SzamlaKiallito.Varos, FormazasiBeallitasok.Normal8, Brushes.Black, (kiallitoPont.X + 95), (kiallitoPont.Y + (lineHeight * 2)));
            ev.Graphics.DrawString(_nyomtatottSzamla.SzamlaKiallito.UtcaHazszam, FormazasiBeallitasok.Normal8, Brushes.Black, (kiallitoPont.X + 20), (kiallitoPont.Y + (lineHeight * 3)));
            // Tax numbers and bank details are listed at rows 7 to 10 under the issuer, with the
            // value at an offset of 170.
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.SzamlakibocsatoAdoszam, FormazasiBeallitasok.Normal8, Brushes.Black, (kiallitoPont.X), (kiallitoPont.Y + lineHeight * 7));
            ev.Graphics.DrawString(_nyomtatottSzamla.SzamlaKiallito.Adoszam, FormazasiBeallitasok.Normal8, Brushes.Black, (kiallitoPont.X + 170), (kiallitoPont.Y + lineHeight * 7));
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.SzamlakibocsatoAdoszam + "(EU)", FormazasiBeallitasok.Normal8, Brushes.Black, (kiallitoPont.X), (kiallitoPont.Y + lineHeight * 8));
            ev.Graphics.DrawString(_nyomtatottSzamla.SzamlaKiallito.AdoszamEU, FormazasiBeallitasok.Normal8, Brushes.Black, (kiallitoPont.X + 170), (kiallitoPont.Y + lineHeight * 8));
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.SzamlakibocsatoSzamlavezeto, FormazasiBeallitasok.Normal8, Brushes.Black, (kiallitoPont.X), (kiallitoPont.Y + lineHeight * 9));
            ev.Graphics.DrawString(_nyomtatottSzamla.SzamlaKiallito.Szamlavezeto, FormazasiBeallitasok.Normal8, Brushes.Black, (kiallitoPont.X + 170), (kiallitoPont.Y + lineHeight * 9));

            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.SzamlakibocsatoSzamalszam, FormazasiBeallitasok.Normal8, Brushes.Black, (kiallitoPont.X), (kiallitoPont.Y + lineHeight * 10));
            ev.Graphics.DrawString(_nyomtatottSzamla.SzamlaKiallito.Szamlaszam, FormazasiBeallitasok.Normal8, Brushes.Black, (kiallitoPont.X + 170), (kiallitoPont.Y + lineHeight * 10));

            Point vevoPont = new Point(start.X + 420, start.Y + 155);
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.VasarloNeveCime, FormazasiBeallitasok.Normal10, Brushes.Black, vevoPont);
            ev.Graphics.DrawString(_nyomtatottSzamla.Vevo.Nev, FormazasiBeallitasok.Bold10, Brushes.Black, (vevoPont.X + 20), (vevoPont.Y + lineHeight));
            ev.Graphics.DrawString(_nyomtatottSzamla.Vevo.Irszam + ", " + _nyomtatottSzamla.Vevo.Varos, FormazasiBeallitasok.Normal8, Brushes.Black, (vevoPont.X + 20), (vevoPont.Y + cimSorLepes + lineHeight));
            ev.Graphics.DrawString(_nyomtatottSzamla.Vevo.UtcaHazszam, FormazasiBeallitasok.Normal8, Brushes.Black, (vevoPont.X + 20), (vevoPont.Y + (cimSorLepes * 2) + lineHeight));
            // A shipping block is printed only when both the shipping city and the shipping
            // company name are non-empty.
            if (!string.IsNullOrEmpty(_nyomtatottSzamla.Vevo.SzallitasiVaros) && !string.IsNullOrEmpty(_nyomtatottSzamla.Vevo.SzallitasiCegnev))
            {
                ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.VasarloSzallitasiNeveCime, FormazasiBeallitasok.Normal10, Brushes.Black, vevoPont.X, (vevoPont.Y + (cimSorLepes * 3) + lineHeight));
                ev.Graphics.DrawString(_nyomtatottSzamla.Vevo.SzallitasiCegnev + ", " + _nyomtatottSzamla.Vevo.SzallitasiNev, FormazasiBeallitasok.Normal8, Brushes.Black, (vevoPont.X + 20), (vevoPont.Y + (cimSorLepes * 4) + lineHeight));
                ev.Graphics.DrawString(_nyomtatottSzamla.Vevo.SzallitasiIszam + ", " + _nyomtatottSzamla.Vevo.SzallitasiVaros, FormazasiBeallitasok.Normal8, Brushes.Black, (vevoPont.X + 20), (vevoPont.Y + (cimSorLepes * 5) + lineHeight));
                ev.Graphics.DrawString(_nyomtatottSzamla.Vevo.SzallitasiUtca, FormazasiBeallitasok.Normal8, Brushes.Black, (vevoPont.X + 20), (vevoPont.Y + (cimSorLepes * 6) + lineHeight));
            }
            Nyomtato.LogoNyomtatasa(ev, kiallitoPont.Y - 10, 420, _nyomtatandoSzamla.Uzletadatok.Logo);
            // The lower rows are measured from a point 200 below the start instead of 155.
            kiallitoPont = new Point(start.X, start.Y + 200);
            vevoPont = new Point(start.X + 420, start.Y + 200);
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.SzamlakibocsatoAdoszam, FormazasiBeallitasok.Normal8, Brushes.Black, (vevoPont.X), (kiallitoPont.Y + lineHeight * 5 + 3));
            ev.Graphics.DrawString(_nyomtatottSzamla.Vevo.Adoszam, FormazasiBeallitasok.Normal8, Brushes.Black, (vevoPont.X + 170), (kiallitoPont.Y + lineHeight * 5 + 3));
            // The rules at 8.5 and 11 row heights enclose the payment and date row; with rows of
            // 18 the first is 153 units below the anchor.
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, szlaSzel1.X, Convert.ToInt32(kiallitoPont.Y + lineHeight * 8.5), szlaSzel2.X, Convert.ToInt32(kiallitoPont.Y + lineHeight * 8.5));
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, szlaSzel1.X, Convert.ToInt32(kiallitoPont.Y + lineHeight * 11), szlaSzel2.X, Convert.ToInt32(kiallitoPont.Y + lineHeight * 11));
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.FizetesiModP, FormazasiBeallitasok.Bold8, Brushes.Black, (kiallitoPont.X), (kiallitoPont.Y + lineHeight * 9));
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.TeljesitesIdopontja, FormazasiBeallitasok.Bold8, Brushes.Black, (kiallitoPont.X + 170), (kiallitoPont.Y + lineHeight * 9));
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.SzamlaKelte, FormazasiBeallitasok.Bold8, Brushes.Black, (kiallitoPont.X + 340), (kiallitoPont.Y + lineHeight * 9));
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.FizetesiHatarido, FormazasiBeallitasok.Bold8, Brushes.Black, (kiallitoPont.X + 510), (kiallitoPont.Y + lineHeight * 9));
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.SzamlaSorszama, FormazasiBeallitasok.Bold8, Brushes.Black, rightMargin, (kiallitoPont.Y + lineHeight * 9), FormazasiBeallitasok.RightAlign);
            // The barcode here is always drawn with the plain-invoice type, whatever the document
            // is.
            Barcode.PrintBarcode(_nyomtatottSzamla.Cimsor.Sorszam, Szamlatipus.szamla, Convert.ToInt32(rightMargin) - 200, kiallitoPont.Y + lineHeight * 6, ev);
            string fizMod = GetFizetesiModNyelv();
            // Payment methods that GetFizetesiModNyelv does not recognise print as an empty
            // string.
            ev.Graphics.DrawString(fizMod, FormazasiBeallitasok.Normal10, Brushes.Black, (kiallitoPont.X), (kiallitoPont.Y + lineHeight * 10));
            // The dates are printed in the culture's short date format.
            ev.Graphics.DrawString(_nyomtatottSzamla.Cimsor.Teljesites.ToShortDateString(), FormazasiBeallitasok.Normal10, Brushes.Black, (kiallitoPont.X + 170), (kiallitoPont.Y + lineHeight * 10));
            ev.Graphics.DrawString(_nyomtatottSzamla.Cimsor.Kelt.ToShortDateString(), FormazasiBeallitasok.Normal10, Brushes.Black, (kiallitoPont.X + 340), (kiallitoPont.Y + lineHeight * 10));
            ev.Graphics.DrawString(_nyomtatottSzamla.Cimsor.FizHat.ToShortDateString(), FormazasiBeallitasok.Normal10, Brushes.Black, (kiallitoPont.X + 510), (kiallitoPont.Y + lineHeight * 10));
            ev.Graphics.DrawString(_nyomtatottSzamla.Cimsor.Sorszam, FormazasiBeallitasok.Normal10, Brushes.Black, rightMargin, (kiallitoPont.Y + lineHeight * 10), FormazasiBeallitasok.RightAlign);
            // Column headings are placed to line up with the right-aligned item values drawn in
            // PageUjszeruTorzsLanguage at offsets 360, 520, 650 and 770.
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.Mennyiseg, FormazasiBeallitasok.Normal8, Brushes.Black, (kiallitoPont.X + 360 - 25), (kiallitoPont.Y + lineHeight * 11 + 3));
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.Afakulcs, FormazasiBeallitasok.Normal8, Brushes.Black, (kiallitoPont.X + 480 - 10), (kiallitoPont.Y + lineHeight * 11 + 3));
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.NettoAr, FormazasiBeallitasok.Normal8, Brushes.Black, (kiallitoPont.X + 600 - 20), (kiallitoPont.Y + lineHeight * 11 + 3));
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.NettoOsszesen, FormazasiBeallitasok.Normal8, Brushes.Black, (kiallitoPont.X + 720 - 25), (kiallitoPont.Y + lineHeight * 11 + 3));
          
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, szlaSzel1.X, kiallitoPont.Y + lineHeight * 12 + 2, szlaSzel2.X, kiallitoPont.Y + lineHeight * 12 + 2);
            return kiallitoPont.Y + lineHeight * 12;
        }

        /// <summary>
        /// Draws items for one page and returns the totals' start y. Each item takes one main line,
        /// one remark line and any extra wrapped remark lines, each 16 units high, within a 43-line
        /// budget.
        /// </summary>
        private static int PageUjszeruTorzsLanguage(PrintPageEventArgs ev, int startTorzs, int leftMargin)
        {
            _sorokSzamolasaUj = 0;
            int sorokSzamolasa = 0;
            foreach (MegjelenitettSzamlaTetel szamlatetel in _nyomtatottSzamla.Szamlatetelek)
            {
                string megjegyzes = szamlatetel.Megjegyzes;
                // The remark is wrapped at 90 characters. sortordb is one more than the count
                // returned by SortorestSzamol, and the item then uses sortordb + 1 lines in total.
                megjegyzes = FormazasiBeallitasok.SzovegetDarabol(megjegyzes, 90);
                int sortordb = 1 + Nyomtato.SortorestSzamol(megjegyzes);
                // An item is drawn only if it was not printed on an earlier page and it still fits
                // the page's 43 lines; the first item that does not fit ends the page, and the next
                // page starts with it.
                if (!(_kinyomtatottTetelek > _nyomtatottSzamla.Szamlatetelek.IndexOf(szamlatetel)) &&
                    !(sorokSzamolasa + sortordb + 1 >= 43))
                {
                    // For example, with 40 lines already used, an item with sortordb 2 gives 40 +
                    // 2 + 1 = 43, which reaches the limit. That item is left for the next page.
                    sorokSzamolasa += 1;
                    ev.Graphics.DrawString(szamlatetel.Sorszam + ". ", FormazasiBeallitasok.Bold10, Brushes.Black,
                        leftMargin, startTorzs + 5 + sorokSzamolasa * 16);
                    ev.Graphics.DrawString(szamlatetel.Mennyiseg.ToString(),
                        FormazasiBeallitasok.Normal10, Brushes.Black, (leftMargin + 360),
                        (startTorzs + 5 + sorokSzamolasa * 16),
                        FormazasiBeallitasok.RightAlign);
                    ev.Graphics.DrawString(szamlatetel.MennyEgyseg, FormazasiBeallitasok.Normal10, Brushes.Black,
                        (leftMargin + 370), (startTorzs + 5 + sorokSzamolasa * 16));
                    ev.Graphics.DrawString(string.Format(_penzFormat, szamlatetel.Afa) + " %",
                        FormazasiBeallitasok.Normal10, Brushes.Black, (leftMargin + 520),
                        (startTorzs + 5 + sorokSzamolasa * 16), FormazasiBeallitasok.RightAlign);
                    ev.Graphics.DrawString(
                        string.Format(_penzFormat, szamlatetel.NettoEgysegar) + " " +
                        _nyomtatottSzamla.Penznem.Nev, FormazasiBeallitasok.Normal10, Brushes.Black,
                        (leftMargin + 650), (startTorzs + 5 + sorokSzamolasa * 16),
                        FormazasiBeallitasok.RightAlign);
                    ev.Graphics.DrawString(
                        string.Format(_penzFormat, szamlatetel.NettoErtek) + " " +
                        _nyomtatottSzamla.Penznem.Nev, FormazasiBeallitasok.Normal10, Brushes.Black,
                        (leftMargin + 770), (startTorzs + 5 + sorokSzamolasa * 16), FormazasiBeallitasok.RightAlign);

                    sorokSzamolasa += 1;
                    ev.Graphics.DrawString(megjegyzes, FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin,
                        startTorzs + 5 + sorokSzamolasa * 16);
                    // With the two increments above, this makes the item advance the line counter
                    // by sortordb + 1 in total, matching _sorokSzamolasaUj.
                    sorokSzamolasa += sortordb - 1;
                    _sorokSzamolasaUj += sortordb + 1;
                    _kinyomtatottTetelek++;
                }
                else if (!(_kinyomtatottTetelek > _nyomtatottSzamla.Szamlatetelek.IndexOf(szamlatetel)))
                {
                    break;
                }
            }
            // Whether more pages follow depends on the precomputed page total, not on whether
            // items remain.
            if (_oldalszam < _osszOldalszam)
            {
                ev.HasMorePages = true;
            }
            // The page number advances here rather than in the handler, after the header has
            // already drawn it.
            _oldalszam++;
            // On the last page the totals start below the items: startTorzs 416 with 5 used lines
            // gives 416 + 6 × 16 = 512.
            return ev.HasMorePages ? startTorzs : startTorzs + (_sorokSzamolasaUj + 1) * 16;
        }

        /// <summary>
        /// Draws the VAT breakdown and the totals. Breakdown rows step 16 units from row 2. After
        /// two skipped steps the total rows step 19 units on the same counter. For example, with
        /// two VAT rates the rows fall at 32 and 48, and the first total at 5 × 19 = 95.
        /// </summary>
        private static void PageUjszeruOsszesitesLanguage(PrintPageEventArgs ev, int startOsszesites, int rightMargin, int leftMargin)
        {
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, leftMargin, startOsszesites + 8, rightMargin + 35, startOsszesites + 8);
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.AfaReszletezese, FormazasiBeallitasok.Normal10, Brushes.Black, leftMargin, startOsszesites + 11);
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.Afakulcs, FormazasiBeallitasok.Normal10, Brushes.Black, (leftMargin + 280), (startOsszesites + 11), FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.Adoalap, FormazasiBeallitasok.Normal10, Brushes.Black, (leftMargin + 450), (startOsszesites + 11), FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.AfaTartalom, FormazasiBeallitasok.Normal10, Brushes.Black, (leftMargin + 590), (startOsszesites + 11), FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.BruttoOsszes, FormazasiBeallitasok.Normal10, Brushes.Black, (leftMargin + 760), (startOsszesites + 11), FormazasiBeallitasok.RightAlign);
            int soracska = 1;
            foreach (OsszegzesTetel osszegzesTetel in _nyomtatottSzamla.Osszegzes.OsszegzesLista)
            {
                soracska++;
                // The VAT rate always shows two decimals, regardless of the currency's decimal
                // setting.
                ev.Graphics.DrawString(string.Format("{0:0.00}", osszegzesTetel.Afakulcs) + " %", FormazasiBeallitasok.Normal10, Brushes.Black, (leftMargin + 280), (startOsszesites + soracska * 16), FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(string.Format(_penzFormat, osszegzesTetel.NettoOsszesen) + " " + _nyomtatottSzamla.Penznem.Nev, FormazasiBeallitasok.Normal10, Brushes.Black, (leftMargin + 430), (startOsszesites + soracska * 16), FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(string.Format(_penzFormat, osszegzesTetel.AfaOsszesen) + " " + _nyomtatottSzamla.Penznem.Nev, FormazasiBeallitasok.Normal10, Brushes.Black, (leftMargin + 590), (startOsszesites + soracska * 16), FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(string.Format(_penzFormat, osszegzesTetel.BruttoErtek) + " " + _nyomtatottSzamla.Penznem.Nev, FormazasiBeallitasok.Normal10, Brushes.Black, (leftMargin + 765), (startOsszesites + soracska * 16), FormazasiBeallitasok.RightAlign);
            }
            soracska++;
            soracska++;
            string devizaft = string.Empty;
            int forintEltolas = 0;
            // For a foreign currency each total gets its forint equivalent appended, and the
            // labels move 100 units left to make room.
            if (!_nyomtatottSzamla.Penznem.IsForint)
            {
                devizaft = ", " + Convert.ToString(string.Format(_penzFormat, Alaposztalyok.Penznem.PenztAtvalt(_nyomtatottSzamla.Osszegzes.NettoErtekOsszesen, _nyomtatottSzamla.Penznem, false))) + " Ft";
                forintEltolas = 100;
            }
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.AdoalapOsszesen, FormazasiBeallitasok.Normal10, Brushes.Black, (leftMargin + 440 - forintEltolas), (startOsszesites + soracska * 19 + 1));
            ev.Graphics.DrawString(Convert.ToString(string.Format(_penzFormat, _nyomtatottSzamla.Osszegzes.NettoErtekOsszesen)) + " " + _nyomtatottSzamla.Penznem.Nev + devizaft, FormazasiBeallitasok.Normal13, Brushes.Black, (leftMargin + 770), (startOsszesites + soracska * 19), FormazasiBeallitasok.RightAlign);
            soracska++;
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.AfaOsszesen, FormazasiBeallitasok.Normal10, Brushes.Black, (leftMargin + 440 - forintEltolas), (startOsszesites + soracska * 19 + 1));
            if (!_nyomtatottSzamla.Penznem.IsForint)
            {
                // devizaft is recomputed before each total so each line shows its own forint
                // amount, not the one from the line above.
                devizaft = ", " + Convert.ToString(string.Format(_penzFormat, Alaposztalyok.Penznem.PenztAtvalt(_nyomtatottSzamla.Osszegzes.AfaOsszesen, _nyomtatottSzamla.Penznem, false))) + " Ft";
            }
            ev.Graphics.DrawString(Convert.ToString(string.Format(_penzFormat, _nyomtatottSzamla.Osszegzes.AfaOsszesen)) + " " + _nyomtatottSzamla.Penznem.Nev + devizaft, FormazasiBeallitasok.Normal13, Brushes.Black, (leftMargin + 770), (startOsszesites + soracska * 19), FormazasiBeallitasok.RightAlign);
            soracska++;
            ev.Graphics.DrawString(_nyomtatottSzamla.Nyelv.Fizetendo, FormazasiBeallitasok.Bold10, Brushes.Black, (leftMargin + 440 - forintEltolas), (startOsszesites + soracska * 19 + 1));
            if (!_nyomtatottSzamla.Penznem.IsForint)
            {
                devizaft = ", " + Convert.ToString(string.Format(_penzFormat, Alaposztalyok.Penznem.PenztAtvalt(_nyomtatottSzamla.Osszegzes.Fizetendo, _nyomtatottSzamla.Penznem, false))) + " Ft";
            }
            ev.Graphics.DrawString(Convert.ToString(string.Format(_penzFormat, _nyomtatottSzamla.Osszegzes.Fizetendo)) + " " + _nyomtatottSzamla.Penznem.Nev + devizaft, FormazasiBeallitasok.Bold13, Brushes.Black, (leftMargin + 770), (startOsszesites + soracska * 19), FormazasiBeallitasok.RightAlign);
            soracska++;
            // The amount in words is printed only for Hungarian; Convert.ToInt64 leaves it with no
            // fractional part.
            if (_nyomtatottSzamla.Nyelv.NyelvNeve == "magyar")
            {
                ev.Graphics.DrawString(NTSConverter.MoneyToString(Convert.ToInt64(_nyomtatottSzamla.Osszegzes.Fizetendo)) + " " + _nyomtatottSzamla.Penznem.Nev, FormazasiBeallitasok.Bold13, Brushes.Black, (leftMargin + 770), (startOsszesites + soracska * 19), FormazasiBeallitasok.RightAlign);
            }
            soracska++;
            // The snapshot's full remark text is printed last, below the totals.
            ev.Graphics.DrawString(_nyomtatottSzamla.Megjegyzes, FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin, (startOsszesites + soracska * 19));
        }

        /// <summary>
        /// Maps the stored payment-method text to the language's label. Only "Atutalas",
        /// "Bankkartya", "Keszpenz" and "Utanvet" are matched (bank card shows the credit-card
        /// label), and any other value gives "".
        /// </summary>
        private static string GetFizetesiModNyelv()
        {
            String fizMod = "";
            switch (_nyomtatottSzamla.Cimsor.FizetesiMod)
            {
                case "Atutalas":
                    fizMod = _nyomtatottSzamla.Nyelv.Atutalas; break;
                case "Bankkartya":
                    fizMod = _nyomtatottSzamla.Nyelv.Hitelkartya; break;
                case "Keszpenz":
                    fizMod = _nyomtatottSzamla.Nyelv.Keszpenz; break;
                case "Utanvet":
                    fizMod = _nyomtatottSzamla.Nyelv.Utanvet; break;

            }
            return fizMod;
        }
    }
}
