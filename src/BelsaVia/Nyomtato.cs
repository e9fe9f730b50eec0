/*
 * Static helpers that send invoices, warranty letters, warehouse tickets, web orders and letter
 * templates to a printer or a preview, and that draw the shared parts of those pages. Each entry
 * point creates a PrintDocument, routes it to a printer from
 * MainWindow.CurrentApp.FelhasznaloiBeallitasok, hands it to the document object so that object
 * attaches its own drawing, then calls Print or opens a preview. The drawing helpers run inside
 * those documents' PrintPage handlers and draw onto PrintPageEventArgs.Graphics: issuer and
 * customer header boxes, the number row, the item table, the VAT summary, logos and notes. Layout
 * state is shared through the static margins on FormazasiBeallitasok and the static
 * _minuszLineAtvitele, so the header helpers must run before helpers that read those margins on
 * the same page.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Nyomtatas;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BelsaVia
{
    /// <summary>
    /// Has only a private constructor and static members, so it is used purely as a static helper
    /// class.
    /// </summary>
    class Nyomtato
    {
        /// <summary>
        /// Footer credit text drawn by BelsaviaSzamlazoProgramSzovegetNyomtat in 8-point regular
        /// type.
        /// </summary>
        public const string BELSAVIA_WEBLAP = "Készült az BelsaVia számlázóval.  www.szamlazo.example";

        private Nyomtato()
        {

        }

        /// <summary>
        /// Holds the most recently prepared print document. Every entry point that uses it assigns
        /// a new PrintDocument before configuring and printing it, so no call depends on what an
        /// earlier call left here.
        /// </summary>
        private static PrintDocument _pd;

        /// <summary>
        /// Row offset used by TetelekNyomtatasaHagyomanyos, which resets it to 0 at the start of
        /// each call. If an item's page-relative row comes out negative, the offset becomes 1 -
        /// line. For example, -1 gives 2, which moves that row to 1. The same offset is then added
        /// to every later item drawn during that call.
        /// </summary>
        private static int _minuszLineAtvitele = 0;


        /// <summary>
        /// Prepares a warranty letter document on the printer named in the GarancialevelNyomtato
        /// setting and passes it to the document's own NyomtatGarancialevelet. This method does not
        /// call Print itself.
        /// </summary>
        public static void GaranciatNyomtat(AbsztraktSzamla szamla)
        {

            // The Mono position handler is attached here, before NyomtatGarancialevelet can
            // subscribe its own PrintPage handler, so the graphics reset runs first on each page.
            _pd = MonoSzoveghelyJavitas(new PrintDocument());
            // The printer name is assigned without an emptiness check or an IsValid check, unlike
            // SzamlatNyomtat.
            _pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.GarancialevelNyomtato;
            szamla.NyomtatGarancialevelet(_pd);



        }


        /// <summary>
        /// Convenience overload: not forced as original, no PDF, printing recorded in Adattar, no
        /// automatic PDF file.
        /// </summary>
        public static void SzamlatNyomtat(AbsztraktSzamla szamla, int peldanyszam, bool arakkal, bool sorszam)
        {
            SzamlatNyomtat(szamla, peldanyszam, arakkal, sorszam, false, false);
        }

        /// <summary>
        /// Same as the full overload, with printing recorded in Adattar and automatic PDF file
        /// output off.
        /// </summary>
        public static void SzamlatNyomtat(AbsztraktSzamla szamla, int peldanyszam, bool arakkal, bool sorszam, bool LegyenEredeti, bool pdf)
        {
            SzamlatNyomtat(szamla, peldanyszam, arakkal, sorszam, LegyenEredeti, pdf, true, false);
        }

        /// <summary>
        /// Prints an invoice-like document. If sorszam is true, one print job carries all
        /// peldanyszam copies. Otherwise each copy is a separate job that receives its own 1-based
        /// copy index. Every job updates EddigKinyomtatvaEredeti and, when
        /// nyomtatastAdattarbanRegisztral is set, records the printing through Adattar.nyomtatva.
        /// If the chosen printer settings are not valid, nothing is printed and an Exception is
        /// thrown.
        /// </summary>
        public static void SzamlatNyomtat(AbsztraktSzamla szamla, int peldanyszam, bool arakkal, bool sorszam, bool LegyenEredeti, bool pdf, bool nyomtatastAdattarbanRegisztral, bool automatikuspdf = false)
        {




            // A new document is created for each call, so handlers attached by earlier prints are
            // not carried over.
            _pd = new PrintDocument();
            // Printer selection must come before the IsValid check, because validity depends on
            // the PrinterName set here and on the print-to-file settings.
            NyomtatotBeallit(_pd, szamla, pdf, automatikuspdf);


            if (_pd.PrinterSettings.IsValid)
            {
                // Single-job branch: the document's Nyomtat receives the total copy count rather
                // than a copy index.
                if (sorszam)
                {
                    // Uses exact GetType comparisons, so subclasses of these five types do not
                    // match here. Only these exact types receive the LegyenEredeti flag.
                    if (szamla.GetType() == typeof(Szamla) || szamla.GetType() == typeof(Termekminta) || szamla.GetType() == typeof(Visszaru) || szamla.GetType() == typeof(Sztornoszamla) || szamla.GetType() == typeof(TermekmintaSztorno))
                    {
                        szamla.Nyomtat(_pd, peldanyszam, arakkal, LegyenEredeti);
                    }
                    else if (szamla is SzamlatombosEladas || szamla is SzamlatombosEladasVisszaru || szamla is SzamlatombosEladasSztorno)
                    {
                        szamla.Nyomtat(_pd, peldanyszam, arakkal);
                    }
                    else
                    {
                        szamla.Nyomtat(_pd, peldanyszam, arakkal);
                    }
                    // Print runs the PrintPage handlers that Nyomtat attached to _pd.
                    _pd.Print();
                    // The counter only grows. For example, a stored 3 with peldanyszam 2 stays 3,
                    // and a stored 1 with peldanyszam 4 becomes 4.
                    if (szamla.EddigKinyomtatvaEredeti < peldanyszam)
                        szamla.EddigKinyomtatvaEredeti = peldanyszam;

                    // Recorded once for the whole multi-copy job.
                    if (nyomtatastAdattarbanRegisztral)
                    {
                        Adattar.nyomtatva(szamla);
                    }


                }
                else
                {
                    // One print job per copy, with i running from 1 to peldanyszam. Zero or a
                    // negative count prints nothing.
                    for (int i = 1; i <= peldanyszam; i++)
                    {
                        // Each copy gets a fresh document with the same printer setup, so each job
                        // carries only the handlers attached for that copy index.
                        _pd = new PrintDocument();
                        NyomtatotBeallit(_pd, szamla, pdf, automatikuspdf);
                        if (szamla.GetType() == typeof(Szamla) || szamla.GetType() == typeof(Termekminta) || szamla.GetType() == typeof(Visszaru) || szamla.GetType() == typeof(Sztornoszamla) || szamla.GetType() == typeof(TermekmintaSztorno))
                        {
                            // The copy index i is passed, not the total, so the document can tell
                            // which copy it is drawing.
                            szamla.Nyomtat(_pd, i, arakkal);
                        }
                        else
                        {
                            szamla.Nyomtat(_pd, i, arakkal);
                        }
                        _pd.Print();
                        // Increments once per copy while below peldanyszam. Starting from 0 with 3
                        // copies gives 1, 2, 3. Starting from 2 with 3 copies gives 3 after the
                        // first copy and then stays at 3.
                        if (szamla.EddigKinyomtatvaEredeti < peldanyszam)
                            szamla.EddigKinyomtatvaEredeti++;

                        // Recorded once per copy, so three copies produce three registrations.
                        if (nyomtatastAdattarbanRegisztral)
                        {
                            Adattar.nyomtatva(szamla);
                        }
                    }
                }
            }
            else
            {
                // Raised when the chosen printer is not valid, such as a configured name that is
                // not installed.
                throw new Exception("Érvénytelen nyomtatóbeállítások!");
            }
        }

        /// <summary>
        /// Preview with prices shown.
        /// </summary>
        public static void ShowPrintPreviewSzamla(AbsztraktSzamla aszamla)
        {
            ShowPrintPreviewSzamla(aszamla, true);
        }

        /// <summary>
        /// Opens a preview of a document using the same printer selection as printing. Because pdf
        /// is false, the automatic PDF file branch in NyomtatotBeallit is never reached, even
        /// though automatikuspdf is true.
        /// </summary>
        public static void ShowPrintPreviewSzamla(AbsztraktSzamla aszamla, bool arakkal)
        {
            PrintDocument pd = new PrintDocument();
            NyomtatotBeallit(pd, aszamla, false, true);
            // Passes 0 as the copy argument for the preview.
            aszamla.Nyomtat(pd, 0, arakkal);
            ShowPrintPreview(pd);

        }

        /// <summary>
        /// Previews a web order on the invoice printer. The printer is set directly, without
        /// NyomtatotBeallit or the Mono position handler, and one copy is passed.
        /// </summary>
        public static void ShowPrintPreviewRendeles(WebaruhazRendeles rendeles)
        {
            PrintDocument pd = new PrintDocument();
            pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
            rendeles.Nyomtat(pd, 1);
            ShowPrintPreview(pd);

        }

        /// <summary>
        /// Shows a maximized, screen-centred modal preview of an already prepared document at 125%
        /// zoom, with the first toolbar item hidden.
        /// </summary>
        public static void ShowPrintPreview(PrintDocument pd)
        {
            PrintPreviewDialog dlg = new PrintPreviewDialog();
            dlg.PrintPreviewControl.Zoom = 1.25;
            // The form found here is the one whose position and window state are set before
            // showing.
            Form f = dlg.FindForm();
            f.StartPosition = FormStartPosition.CenterScreen;
            f.WindowState = FormWindowState.Maximized;
            dlg.Document = pd;

            // Looks up the preview toolbar by its control name among the dialog's direct children
            // only (the false argument), then hides the toolbar's first item.
            var toolstrip = (ToolStrip)dlg.Controls.Find("toolStrip1", false)[0];
            toolstrip.Items[0].Visible = false;


            // Blocks until the preview is closed. While it is open, the document's PrintPage
            // handlers render the pages.
            dlg.ShowDialog();

        }

        /// <summary>
        /// Returns true only when an installed printer name matches exactly, as an ordinal,
        /// case-sensitive string comparison. The default name is the built-in Windows PDF printer.
        /// </summary>
        public static bool isPrinterExists(string printerName = "Microsoft Print to PDF")
        {
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                if (printer == printerName)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Minden nyomtatónak szánt PrintDocument-re, mielőtt a saját PrintPage kezelője rákerül
        /// (a kezelők feliratkozási sorrendben futnak); a dokumentumot adja vissza.
        /// </summary>
        internal static PrintDocument MonoSzoveghelyJavitas(PrintDocument pd)
        {
            // Mono (libgdiplus) a nyomtató PostScript felületén a szöveg helyét az egységváltás nélkül,
            // pontban (1/72 hüvelyk) veszi; pont egységgel és 72/100-as nagyítással a szöveg, a vonalak
            // és a képek is az 1/100 hüvelykes helyükre kerülnek (a betűk 72/100-as méretben; előnézetben nem).
            // Mono egy Graphics-ot ad az egész nyomtatásra, ezért minden oldal az alaphelyzetből indul.
            if (Type.GetType("Mono.Runtime") != null)
                pd.PrintPage += (s, e) => { if (!pd.PrintController.IsPreview) { e.Graphics.ResetTransform(); e.Graphics.PageUnit = GraphicsUnit.Point; e.Graphics.ScaleTransform(0.72f, 0.72f); } };
            // Returns the same instance so callers can wrap new PrintDocument() in one expression.
            // Outside Mono the document is returned unchanged.
            return pd;
        }

        /// <summary>
        /// Chooses the printer for a document, and possibly file output, in steps where later steps
        /// can replace earlier choices. First, the Szamla printing type selects the receipt or
        /// invoice printer. Then the first matching rule wins: block-printing delivery notes and
        /// collective invoices go to the receipt printer; PDF requests go to the PDF printer; any
        /// other document not of block-printing type goes to the invoice printer. An empty setting
        /// skips its assignment, leaving the earlier or default printer.
        /// </summary>
        internal static void NyomtatotBeallit(PrintDocument pd, AbsztraktSzamla szamla, bool pdf, bool automatikuspdf = true)
        {
            // The full serial becomes the job name and, in the automatic PDF case, also the file
            // name.
            pd.DocumentName = szamla.SorszamTeljes;
            // Attached before the document adds its own PrintPage handler, so every path through
            // this method gets the graphics reset first.
            MonoSzoveghelyJavitas(pd);
            // Uses is, so types derived from Szamla also take this switch.
            if (szamla is Szamla)
            {
                // Block printing and simplified invoices use the receipt printer, and every other
                // printing type uses the invoice printer, each only when that setting is
                // non-empty.
                switch (szamla.NyomtatasTipus)
                {
                    case NyomtatasTipus.BlokkNyomtatas:
                        if (!string.IsNullOrEmpty(MainWindow.CurrentApp.FelhasznaloiBeallitasok.BlokkNyomtato))
                        {
                            pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.BlokkNyomtato;
                        }
                        break;
                    case NyomtatasTipus.Egyszerusitett:
                        if (!string.IsNullOrEmpty(MainWindow.CurrentApp.FelhasznaloiBeallitasok.BlokkNyomtato))
                        {
                            pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.BlokkNyomtato;
                        }
                        break;
                    default:
                        if (!string.IsNullOrEmpty(MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato))
                        {
                            pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
                        }
                        break;
                }
            }
            // This chain is evaluated after the switch. For a Szamla of block-printing type with
            // no PDF request, the final branch is excluded, so the receipt printer chosen above
            // stays.
            if (BlokkNyomtatasAsz(szamla) && !string.IsNullOrEmpty(MainWindow.CurrentApp.FelhasznaloiBeallitasok.BlokkNyomtato))
            {
                pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.BlokkNyomtato;
            }
            else if (pdf && !string.IsNullOrEmpty(MainWindow.CurrentApp.FelhasznaloiBeallitasok.PDFNyomtato))
            {
                // The configured PDF printer is set first. It stays in use when automatic output
                // is off or the Windows PDF printer is not installed.
                pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.PDFNyomtato;
                // Automatic file output needs both the flag and the exact Windows PDF printer name
                // among installed printers.
                if (automatikuspdf && isPrinterExists(("Microsoft Print to PDF")))
                {
                    pd.PrinterSettings.PrinterName = "Microsoft Print to PDF";
                    // With PrintToFile set, the output goes to PrintFileName.
                    pd.PrinterSettings.PrintToFile = true;
                    // The PDF folder under the application start-up directory is created on first
                    // use.
                    bool folderExists = Directory.Exists(Application.StartupPath + "\\PDF\\");
                    if (!folderExists)
                    {

                        Directory.CreateDirectory(Application.StartupPath + "\\PDF\\");
                    }
                    // For a serial such as A-15, the file is StartupPath\PDF\A-15.pdf.
                    // Path.Combine accepts the trailing separator already on the folder part.
                    pd.PrinterSettings.PrintFileName = Path.Combine(Application.StartupPath + "\\PDF\\", szamla.SorszamTeljes + ".pdf");

                }

            }
            else if (szamla.NyomtatasTipus != NyomtatasTipus.BlokkNyomtatas && !string.IsNullOrEmpty(MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato))
            {
                // Also reached for non-Szamla documents when neither earlier rule matched.
                pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
            }
        }

        /// <summary>
        /// Returns the BlokkNyomtatas flag of a delivery note or collective invoice. Any other
        /// document type, including null, gives false. The delivery-note check comes first, so an
        /// object matching both uses that flag.
        /// </summary>
        public static bool BlokkNyomtatasAsz(AbsztraktSzamla bizonylat)
        {
            if (bizonylat is Szallitolevel)
            {
                return (bizonylat as Szallitolevel).BlokkNyomtatas;
            }
            else if (bizonylat is Gyujtoszamla)
            {
                return (bizonylat as Gyujtoszamla).BlokkNyomtatas;
            }
            return false;
        }

        /// <summary>
        /// Prints a warehouse ticket on the warranty printer. Any exception is caught and reported
        /// through MainWindow.HibaUzenet with its message, so the caller continues as if printing
        /// had finished.
        /// </summary>
        public static void RaktarjegyNyomtatasa(AbsztraktSzamla szamla1)
        {
            try
            {
                _pd = MonoSzoveghelyJavitas(new PrintDocument());
                _pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.GarancialevelNyomtato;
                // Fully qualified because this class has a method with the same name. The call
                // goes to the class in the Nyomtatas namespace.
                Nyomtatas.RaktarjegyNyomtatasa.nyomtat(szamla1, _pd);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A raktárjegy nyomtatása sikertelen, a számla elmentésre került, a számla adatainak megtekintésénél próbálja újra a nyomtatást!\n" + ex.Message);
            }

        }

        /// <summary>
        /// Counts newline characters, not lines. "a\nb" gives 1 and an empty string gives 0. A text
        /// without a trailing newline therefore has one more line than the result.
        /// </summary>
        public static int SortorestSzamol(string szoveg)
        {
            // Running count of '\n' characters seen so far.
            int lines = 0;
            for (int i = 0; i < szoveg.Length; i++)
            {
                if (szoveg[i] == '\n')
                    lines++;
            }

            return lines;
        }

        /// <summary>
        /// Draws the item rows that belong on page oldalszam. _line is a running row counter over
        /// the whole item list. Each item takes one row for its columns plus as many rows as its
        /// wrapped note has, with at least one row even when the note is empty. An item is drawn
        /// only when all its rows fit inside this page's window of sorokSzamaPerOldal rows.
        /// kinyomtatottTetelek is kept by the caller across pages, and each drawn item increments
        /// it. The out line gives the rows used relative to this page, for OsszesitestNyomtat.
        /// endOfHeader is returned unchanged.
        /// </summary>
        public static Point TetelekNyomtatasaHagyomanyos(PrintPageEventArgs ev, SzamlaNyelv nyelv, SzamlaTetelNyomtatasiTipus bizonylatTipus, List<MegjelenitettSzamlaTetel> szamlatetelek, int tizedesjegyek, ref int kinyomtatottTetelek, int oldalszam, int leftMargin, int fizetesiModHeight, float rightMargin, Point endOfHeader, int sorokSzamaPerOldal, out int line, out int termekSorHeight, out Point termekStart, bool forditottAfa = false)
        {
            int i = 0;
            int _line = 0;
            // Cleared on every call so that an offset from an earlier page does not shift this
            // page.
            _minuszLineAtvitele = 0;
            // Fixed row height. termekSorHeight is an out parameter, so the caller receives the
            // value used for row positions.
            termekSorHeight = 15;
            // Rows start 10 right of the left margin and 35 below the header bottom plus the
            // payment-method row height.
            termekStart = new System.Drawing.Point(leftMargin + 10, endOfHeader.Y + fizetesiModHeight + 35);
            // True until the first item is drawn on this page. It suppresses the separator rule
            // above that first row only.
            bool paratlan = true;

            // Column definitions for this document type, read in order. Pozicio 0 marks a hidden
            // column.
            List<SzamlatetelNyomtatasiMezo> szamlatetelnyomtatasimezok = Adattar.GetSzamlatetelNyomtatasa(bizonylatTipus);
            bool kell = true;
            foreach (var item in szamlatetelek)
            {
                i++;

                // On later pages, the counter jumps to the start of this page's window when the
                // first not-yet-printed item is reached. With 40 rows per page on page 2, it
                // becomes 40 and then 41, which is page row 1. kell makes the jump happen only
                // once.
                if (i == kinyomtatottTetelek + 1 && oldalszam > 1 && kell)
                {
                    kell = false;
                    _line = (oldalszam - 1) * sorokSzamaPerOldal;
                }

                _line++;

                string szoveg = "";
                szoveg = item.Megjegyzes;
                // The note is wrapped at 90 characters before counting, so the reserved rows match
                // the drawn text.
                szoveg = FormazasiBeallitasok.SzovegetDarabol(szoveg, 90);

                // Starts at 1, so an empty note still reserves one row. Each item therefore takes
                // at least two rows.
                int sorokSzama = 1;
                for (int k = 0; k < szoveg.Length; k++)
                {
                    if (szoveg[k] == '\n')
                    {
                        sorokSzama++;
                    }
                }
                // Replaced after counting rows, so the inserted value does not change the reserved
                // height. Math.Round rounds halves to even: 12.5 × 3 = 37.5 becomes 38, and 2.5 ×
                // 5 = 12.5 becomes 12.
                szoveg = szoveg.Replace("%TERMEKDIJ", Math.Round(item.TermekdijEredeti * item.Mennyiseg, 0).ToString());


                // Both the item row and its note rows must end within this page, and the item must
                // start no earlier than one row before the window. With 40 rows on page 1: an item
                // at 37 with a 2-row note gives 37 + 2 + 1 = 40 and is drawn. At 38 it gives 41
                // and is skipped.
                if (_line + sorokSzama + 1 <= oldalszam * sorokSzamaPerOldal && _line + 1 >= (oldalszam - 1) * sorokSzamaPerOldal)
                {
                    kinyomtatottTetelek++;
                    // Converts the running row to a page-relative row, so page 2 running row 41
                    // becomes row 1.
                    line = _line - sorokSzamaPerOldal * (oldalszam - 1);
                    if (line < 0)
                    {
                        _minuszLineAtvitele = 1 - line;
                    }
                    line += _minuszLineAtvitele;
                    // x cursor for the columns, starting 5 left of termekStart.X and advanced by
                    // each visible column's width.
                    int temp_line = termekStart.X - 5;



                    if (!paratlan)
                    {
                        // A thin rule 1 unit above every drawn row except the first on the page,
                        // spanning 731 units from termekStart.X.
                        ev.Graphics.DrawLine(new Pen(Brushes.Black, 0.25f), new Point(termekStart.X, termekStart.Y - 1 + line * termekSorHeight), new Point(termekStart.X - 13 + 744, termekStart.Y - 1 + line * termekSorHeight));
                    }
                    else
                    {
                        paratlan = !paratlan;
                    }
                    foreach (var sztny in szamlatetelnyomtatasimezok)
                    {
                        // Hidden columns are neither drawn nor given width.
                        if (sztny.Pozicio != 0)
                        {
                            // The value is read by reflection through the property name in
                            // Tulajdonsag. The item's type must have a property with that exact
                            // name.
                            System.Reflection.PropertyInfo prop = item.GetType().GetProperty(sztny.Tulajdonsag);
                            object value = prop.GetValue(item, null);
                            if (sztny.Tulajdonsag == "Sorszam")
                            {
                                // The number column shows the item's 1-based position in the full
                                // list, not a stored number.
                                value = i;
                            }

                            Rectangle rect = new Rectangle(temp_line, termekStart.Y + line * termekSorHeight, sztny.Szelesseg, 13);
                            string s = "";
                            // With reverse-charge VAT, a VAT value that prints as "0" is shown as
                            // "FAD" instead of a formatted rate.
                            if (sztny.Tulajdonsag == "Afa" && forditottAfa && value.ToString() == "0")
                            {
                                s = "FAD";

                            }
                            else
                            {
                                s = GetSzamlatetelNyomtatasiAdat(sztny, value, tizedesjegyek);
                            }
                            // Each cell is a 13-unit-high rectangle as wide as its column. Its
                            // alignment comes from Igazitas.
                            ev.Graphics.DrawString(s, GetSzamlatetelhezFont(sztny), Brushes.Black, rect, GetFormazasiBeallitasokByIndex(sztny.Igazitas));
                            temp_line += sztny.Szelesseg;
                        }
                    }

                    // The note starts one row below the item's column row, indented 5 units from
                    // termekStart.X.
                    ev.Graphics.DrawString(szoveg, FormazasiBeallitasok.Normal8, Brushes.Black, termekStart.X + 5, termekStart.Y + line * termekSorHeight + termekSorHeight);

                }
                // Advanced whether or not the item was drawn, so running rows stay consistent
                // across pages.
                _line += sorokSzama;
            }
            // Taken after the whole list, so it counts rows of items past this page as well. When
            // items continue on the next page, it can exceed sorokSzamaPerOldal.
            line = _line - sorokSzamaPerOldal * (oldalszam - 1);
            return endOfHeader;
        }

        /// <summary>
        /// Quantity and name columns are bold 8-point. Every other column is regular 8-point.
        /// </summary>
        private static Font GetSzamlatetelhezFont(SzamlatetelNyomtatasiMezo sztny)
        {

            if (sztny.Tulajdonsag == "Mennyiseg")
            {
                return FormazasiBeallitasok.Bold8;
            }
            else if (sztny.Tulajdonsag == "Megnevezes")
            {
                return FormazasiBeallitasok.Bold8;

            }
            else
            {
                return FormazasiBeallitasok.Normal8;

            }
        }

        /// <summary>
        /// Formats one cell by column name. The discount is rounded to one decimal with "%"
        /// appended. The number gets a trailing "." (3 becomes "3."). The VAT rate shows up to two
        /// decimals with no sign (27 becomes "27", 5.5 becomes "5.5"). The quantity drops trailing
        /// zeros (2.50 becomes "2.5"). Every other column uses the money format for tizedesjegyek
        /// decimals.
        /// </summary>
        private static string GetSzamlatetelNyomtatasiAdat(SzamlatetelNyomtatasiMezo sztny, object x, int tizedesjegyek)
        {
            if (sztny.Tulajdonsag == "Kedvezmeny")
            {
                // The unboxing cast requires the discount value to be a boxed double.
                return Math.Round((double)x, 1) + "%";
            }
            else if (sztny.Tulajdonsag == "Sorszam")
            {
                return x + PostFixForSzamlatetel(sztny.Tulajdonsag);
            }
            else if (sztny.Tulajdonsag == "Afa")
            {
                return string.Format("{0:##0.##}", x) + PostFixForSzamlatetel(sztny.Tulajdonsag);
            }
            else if (sztny.Tulajdonsag == "Mennyiseg")
            {
                return string.Format("{0:###################0.#############################}", x) + PostFixForSzamlatetel(sztny.Tulajdonsag);

            }
            else
            {
                return string.Format(FormazasiBeallitasok.GetPenzformat(tizedesjegyek), x) + PostFixForSzamlatetel(sztny.Tulajdonsag);
            }
        }

        /// <summary>
        /// Suffix by column name: "." for the number column and an empty string for the VAT rate
        /// and any unlisted column.
        /// </summary>
        private static string PostFixForSzamlatetel(string p)
        {
            switch (p)
            {
                case "Afa":
                    return "";
                case "Kedvezmeny":
                    return " %";
                case "Sorszam":
                    return ".";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Igazitas 1 means centred and 2 means right-aligned. Any other value, including 0, means
        /// left-aligned.
        /// </summary>
        private static StringFormat GetFormazasiBeallitasokByIndex(int p)
        {
            switch (p)
            {
                case 1:
                    return FormazasiBeallitasok.CenterAlign;
                case 2:
                    return FormazasiBeallitasok.RightAlign;
                default:
                    return FormazasiBeallitasok.LeftAlign;
            }
        }

        /// <summary>
        /// Converts stored items into the flat display rows used for printing and totals. The net
        /// unit price is rounded to the currency's decimals. The original gross unit price is
        /// computed from the original net price and converted with Penznem.PenztAtvalt. The note
        /// column combines up to three remark lines with the item note and custom properties.
        /// </summary>
        public static List<MegjelenitettSzamlaTetel> SzamlatetelekbolMegjelenietettSzamlateteltKeszit(List<SzamlaTetel> tetelek, Penznem penznem, Szamlatipus tipus = Szamlatipus.szamla)
        {
            List<MegjelenitettSzamlaTetel> ret = new List<MegjelenitettSzamlaTetel>();
            int i = 0;
            foreach (SzamlaTetel tetel in tetelek)
            {
                i++;
                var egyeni = "";
                // Custom property text is added only for the invoice-like types listed. Every
                // other type leaves it empty.
                switch (tipus)
                {
                    case Szamlatipus.szamla:
                    case Szamlatipus.visszaru:
                    case Szamlatipus.sztornoszamla:
                    case Szamlatipus.proforma:
                    case Szamlatipus.pozitivsztornoszamla:
                    case Szamlatipus.helyesbitosztorno:
                    case Szamlatipus.helyesbitoszamla:
                    case Szamlatipus.gyujtoszamla:
                    case Szamlatipus.elolegszamla:
                        egyeni = tetel.SzamlanMegjelenoEgyeniTulajdonsagok();
                        break;
                    default:
                        break;

                }



                // Remark slots 2 and 5 each give a "label: value" line when non-empty, and slot 3
                // with slot 4 gives a "Sorszám: a - b" line. The item note follows, then ", " only
                // when that note is non-empty, then the custom text. Trim strips commas and spaces
                // from both ends only. A note "x" with no custom text becomes "x, " and is trimmed
                // to "x".
                ret.Add(new MegjelenitettSzamlaTetel(
                    tetel.Sorszam,
                    tetel.Tetel.Cikkszam,
                    tetel.Tetel.Megnevezes,
                    tetel.Tetel.Vtszszj,
                    tetel.Mennyiseg,
                    tetel.Tetel.MennyisegiEgyseg.Nev,
                    Math.Round(tetel.NettoAr, penznem.Tizedesjegy),
                    tetel.NettoEredetiAr,
                    tetel.KedvezmenySzazalek,
                    tetel.NettoErtekOsszesen,
                    tetel.Afa.Nev,
                    tetel.Tetel.AfaBesorolas.Mertek,
                    tetel.AfaErtekOsszesen,
                    tetel.BruttoErtekOsszesen,
                    ((string.IsNullOrEmpty(tetel.SzamlatetelMegjegyzes.Megjegyzesek[2]) ? string.Empty : SzamlatetelMegjegyzes.MegjegyzesNevek[2] + ": " + tetel.SzamlatetelMegjegyzes.Megjegyzesek[2] + "\n") +
                    (string.IsNullOrEmpty(tetel.SzamlatetelMegjegyzes.Megjegyzesek[3]) ? string.Empty : "Sorszám: " + tetel.SzamlatetelMegjegyzes.Megjegyzesek[3] + " - " + tetel.SzamlatetelMegjegyzes.Megjegyzesek[4] + "\n") +
                    (string.IsNullOrEmpty(tetel.SzamlatetelMegjegyzes.Megjegyzesek[5]) ? string.Empty : SzamlatetelMegjegyzes.MegjegyzesNevek[5] + ": " + tetel.SzamlatetelMegjegyzes.Megjegyzesek[5] + "\n") +
                    tetel.TetelMegjegyzes + (string.IsNullOrEmpty(tetel.TetelMegjegyzes) ? string.Empty : ", ") + egyeni).Trim(new char[] { ',', ' ' }),
                    tetel.BruttoErtek,
                    tetel.Azonosito,
                    tetel.Tetel.Termekdij,
                    Penznem.PenztAtvalt(tetel.Afa.NettobolBruttotSzamol(tetel.NettoEredetiAr), penznem, true),
                    tetel.Tetel.GyariKod,
                    tetel.Tetel.Vonalkod
                ));
            }

            // One display row per input item, in input order. An empty input gives an empty list.
            return ret;
        }

        /// <summary>
        /// Draws the footer credit centred on x.
        /// </summary>
        public static void BelsaviaSzamlazoProgramSzovegetNyomtat(PrintPageEventArgs ev, float x, float y)
        {
            BelsaviaSzamlazoProgramSzovegetNyomtat(ev, x, y, FormazasiBeallitasok.CenterAlign);
        }

        /// <summary>
        /// Draws the footer credit with the caller's alignment.
        /// </summary>
        public static void BelsaviaSzamlazoProgramSzovegetNyomtat(PrintPageEventArgs ev, float x, float y, StringFormat format)
        {

            ev.Graphics.DrawString(BELSAVIA_WEBLAP, FormazasiBeallitasok.Normal8, Brushes.Black, x, y, format);
        }

        /// <summary>
        /// Draws a logo right-aligned to x, 8 units below y. Note that y comes before x in the
        /// parameter list. A logo larger than 150×120 is scaled down, keeping its proportions, by
        /// whichever side overflows more. Smaller logos keep their size in pixels. A null logo
        /// draws nothing, and any exception while drawing is swallowed, so the page prints without
        /// the logo.
        /// </summary>
        public static void LogoNyomtatasa(PrintPageEventArgs ev, int y, int x, Image logo)
        {
            if (logo != null)
            {
                try
                {
                    double width = logo.Width;
                    double height = logo.Height;
                    // Example: 300×100 gives factors 2 and 1, so the width wins and the logo
                    // becomes 150×50. 200×240 gives 1.33 and 2, so the height wins and the logo
                    // becomes 100×120.
                    if (logo.Width > 150 || logo.Height > 120)
                    {
                        double zoom1 = 1.0;
                        if (logo.Width > 150)
                            zoom1 = Convert.ToDouble(logo.Width) / 150.0;
                        double zoom2 = 1.0;
                        if (logo.Height > 120)
                            zoom2 = Convert.ToDouble(logo.Height) / 120;
                        if (zoom1 > zoom2)
                        {
                            width = 150.0;
                            height = logo.Height / zoom1;
                        }
                        else
                        {
                            height = 120;
                            width = logo.Width / zoom2;
                        }
                    }

                    width = Math.Round(width);
                    height = Math.Round(height);
                    // Subtracting the width makes x the logo's right edge.
                    ev.Graphics.DrawImage(logo, x - Convert.ToInt32(width), y + 8, Convert.ToInt32(width), Convert.ToInt32(height));
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Builds the issuer from shop data and draws a framed, single-language header in the
        /// default language. Because no customer is passed, the customer block is skipped even when
        /// vasarloval is true.
        /// </summary>
        public static void KeretesNyomtatasFejlec(PrintPageEventArgs ev, UzletAdatok cegAdatok, string fejlecCim, bool vasarloval)
        {
            SzamlaKiallito sk = new SzamlaKiallito(cegAdatok.CegNev, cegAdatok.CegOrszag, cegAdatok.CegIrszam, cegAdatok.CegVaros,
                                    cegAdatok.CegKozteruletneve, cegAdatok.CegKozteruletjellege, cegAdatok.CegHazszam, cegAdatok.CegEpulet, cegAdatok.CegEmelet, cegAdatok.CegAjto, cegAdatok.CegAdoszam, cegAdatok.CegSzamlavezeto, cegAdatok.CegSzamlaszam, cegAdatok.CegAdoszamEU);
            KeretesNyomtatasFejlec(ev, false, sk, fejlecCim, vasarloval, null, Adattar.GetDefaultSzamlaNyelv());
        }

        /// <summary>
        /// Reorders the arguments for the next overload, with frames on by default.
        /// </summary>
        public static void KeretesNyomtatasFejlec(PrintPageEventArgs ev, bool ketnyelvu, SzamlaKiallito szamlaKiallito, string fejlecCim, bool vasarloval, Vevo vevo, SzamlaNyelv nyelv, bool keretekkel = true)
        {
            KeretesNyomtatasFejlec(ev, ketnyelvu, keretekkel, szamlaKiallito, fejlecCim, vasarloval, vevo, nyelv);
        }

        /// <summary>
        /// Normal, not smaller, title size.
        /// </summary>
        public static void KeretesNyomtatasFejlec(PrintPageEventArgs ev, bool ketnyelvu, bool keretekkel, SzamlaKiallito szamlaKiallito, string fejlecCim, bool vasarloval, Vevo vevo, SzamlaNyelv nyelv)
        {
            KeretesNyomtatasFejlec(ev, ketnyelvu, keretekkel, szamlaKiallito, fejlecCim, vasarloval, vevo, nyelv, false);
        }

        /// <summary>
        /// No document type, so the generic issuer heading is used.
        /// </summary>
        public static void KeretesNyomtatasFejlec(PrintPageEventArgs ev, bool ketnyelvu, bool keretekkel, SzamlaKiallito szamlaKiallito, string fejlecCim, bool vasarloval, Vevo vevo, SzamlaNyelv nyelv, bool kisebbFejleccel)
        {
            KeretesNyomtatasFejlec(ev, ketnyelvu, keretekkel, szamlaKiallito, fejlecCim, vasarloval, vevo, nyelv, kisebbFejleccel, Szamlatipus.nullTipus);
        }

        /// <summary>
        /// Draws the page title, optional frames, the issuer block and its tax and bank rows, then
        /// optionally the customer block. It also sets FormazasiBeallitasok.TopMargin and
        /// EndMargin, which later helpers on the same page read.
        /// </summary>
        public static void KeretesNyomtatasFejlec(PrintPageEventArgs ev, bool ketnyelvu, bool keretekkel, SzamlaKiallito szamlaKiallito, string fejlecCim, bool vasarloval, Vevo vevo, SzamlaNyelv nyelv, bool kisebbFejleccel, Szamlatipus tipus)
        {
            // Only the Y value 18 is used, as the title's vertical position.
            Point pMargin = new Point(300, 18);


            // Shared margins: the top-left corner is at the page X plus Margin and y 60, and the
            // bottom-right at width − X − 2·Margin and y 1050. With X 0, width 827 and Margin 20,
            // that gives (20,60) and (787,1050).
            FormazasiBeallitasok.TopMargin = new Point(ev.PageBounds.X + FormazasiBeallitasok.Margin, 60);
            FormazasiBeallitasok.EndMargin = new Point(ev.PageBounds.Width - ev.PageBounds.X - 2 * FormazasiBeallitasok.Margin, 1050);
            System.Drawing.Point topMargin = FormazasiBeallitasok.TopMargin;
            System.Drawing.Point endMargin = FormazasiBeallitasok.EndMargin;
            // The title is centred between the margins. It uses bold 14 when a smaller header is
            // requested and bold 20 otherwise.
            ev.Graphics.DrawString(fejlecCim,
                kisebbFejleccel ? FormazasiBeallitasok.Bold14 : FormazasiBeallitasok.Bold20, Brushes.Black, ((endMargin.X - topMargin.X) / 2 + topMargin.X), pMargin.Y, FormazasiBeallitasok.CenterAlign);
            if (keretekkel)
            {
                // A thick outer frame, then two half-width boxes 190 units high for the issuer on
                // the left and the customer on the right.
                ev.Graphics.DrawRectangle(FormazasiBeallitasok.VastagPen, topMargin.X, topMargin.Y, (endMargin.X - topMargin.X), (endMargin.Y - topMargin.Y));
                ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMargin.X, topMargin.Y, (endMargin.X - topMargin.X) / 2, 190);
                ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, topMargin.X + (endMargin.X - topMargin.X) / 2, topMargin.Y, (endMargin.X - topMargin.X) / 2, 190);
            }
            // Bilingual output appends "/", a line break and the Hungarian heading.
            var szamlakibocsato = nyelv.SzamlakibocsatoNeveCime + (ketnyelvu ? "/\n" + SzamlaNyelv.Magyar.SzamlakibocsatoNeveCime : string.Empty);
            // Order and warranty documents replace the heading with fixed Hungarian text. Other
            // types keep the language heading.
            if (tipus == Szamlatipus.termekrendelese)
            {
                szamlakibocsato = "Megrendelő adatai";
            }
            else if (tipus == Szamlatipus.gyartoigarancia)
            {
                szamlakibocsato = "Kiállító adatai";
            }
            SzamlaKibocsatotNyomtat(ev, topMargin, szamlakibocsato, szamlaKiallito);
            // Four label rows start 125 units below the top, 12 units apart. Values sit 100 units
            // in, or 200 when bilingual to clear the longer labels. The EU row reuses the
            // tax-number label with "(EU)" added.
            ev.Graphics.DrawString(nyelv.SzamlakibocsatoAdoszam + (ketnyelvu ? "/" + SzamlaNyelv.Magyar.SzamlakibocsatoAdoszam : string.Empty), FormazasiBeallitasok.Bold7, Brushes.Black, topMargin.X + 5, topMargin.Y + 125 + 2);
            ev.Graphics.DrawString(nyelv.SzamlakibocsatoAdoszam + "(EU)" + (ketnyelvu ? "/" + SzamlaNyelv.Magyar.SzamlakibocsatoAdoszam : string.Empty), FormazasiBeallitasok.Bold7, Brushes.Black, topMargin.X + 5, topMargin.Y + 125 + 14);
            ev.Graphics.DrawString(szamlaKiallito.Adoszam, FormazasiBeallitasok.Normal8, Brushes.Black, topMargin.X + (ketnyelvu ? 200 : 100), topMargin.Y + 125 + 2);
            ev.Graphics.DrawString(szamlaKiallito.AdoszamEU, FormazasiBeallitasok.Normal8, Brushes.Black, topMargin.X + (ketnyelvu ? 200 : 100), topMargin.Y + 125 + 14);
            ev.Graphics.DrawString(nyelv.SzamlakibocsatoSzamlavezeto + (ketnyelvu ? "/" + SzamlaNyelv.Magyar.SzamlakibocsatoSzamlavezeto : string.Empty), FormazasiBeallitasok.Bold7, Brushes.Black, topMargin.X + 5, topMargin.Y + 125 + 26);
            ev.Graphics.DrawString(szamlaKiallito.Szamlavezeto, FormazasiBeallitasok.Normal8, Brushes.Black, topMargin.X + (ketnyelvu ? 200 : 100), topMargin.Y + 125 + 26);
            ev.Graphics.DrawString(nyelv.SzamlakibocsatoSzamalszam + (ketnyelvu ? "/" + SzamlaNyelv.Magyar.SzamlakibocsatoSzamalszam : string.Empty), FormazasiBeallitasok.Bold7, Brushes.Black, topMargin.X + 5, topMargin.Y + 125 + 38);
            ev.Graphics.DrawString(szamlaKiallito.Szamlaszam, FormazasiBeallitasok.Normal8, Brushes.Black, topMargin.X + (ketnyelvu ? 200 : 100), topMargin.Y + 125 + 38);
            // The customer block is drawn only when it is requested and a customer is given.
            if (vasarloval)
            {
                if (vevo != null)
                    SzamlaVevotNyomtat(ev, ketnyelvu, vevo, nyelv, tipus);
            }
        }

        /// <summary>
        /// Draws the customer block in the right half. It recomputes the shared margins the same
        /// way as the header so it can also be called on its own. Orders, purchase orders and
        /// warranty documents get fixed Hungarian headings. Shipping data, phone, e-mail and tax
        /// number appear only when present, and the e-mail only for purchase orders.
        /// </summary>
        internal static void SzamlaVevotNyomtat(PrintPageEventArgs ev, bool ketnyelvu, Vevo vevo, SzamlaNyelv nyelv, Szamlatipus tipus)
        {
            FormazasiBeallitasok.TopMargin = new Point(ev.PageBounds.X + FormazasiBeallitasok.Margin, 60);
            FormazasiBeallitasok.EndMargin = new Point(ev.PageBounds.Width - ev.PageBounds.X - 2 * FormazasiBeallitasok.Margin, 1050);
            System.Drawing.Point topMargin = FormazasiBeallitasok.TopMargin;
            System.Drawing.Point endMargin = FormazasiBeallitasok.EndMargin;

            // Half the frame width plus 30. With margins 20 and 787, this is 413.
            int vevoBlokkX = (endMargin.X - topMargin.X) / 2 + 30;
            var vasarlo = nyelv.VasarloNeveCime + (ketnyelvu ? "/" + SzamlaNyelv.Magyar.VasarloNeveCime : string.Empty);
            if (tipus == Szamlatipus.termekrendelese)
            {
                vasarlo = "A szállító neve címe:";
            }
            else if (tipus == Szamlatipus.megrendeles)
            {
                vasarlo = "Megrendelő neve, címe:";
            }
            else if (tipus == Szamlatipus.gyartoigarancia)
            {
                vasarlo = "Beszállító neve, címe:";
            }
            ev.Graphics.DrawString(vasarlo, FormazasiBeallitasok.Bold6, Brushes.Black, vevoBlokkX, topMargin.Y + 2);
            // The name is wrapped at exactly 40 characters. A wrapped name starts 10 units higher,
            // so both lines fit above the address.
            string nev = FormazasiBeallitasok.SzovegetPontosanDarabol(vevo.Nev, 40);
            ev.Graphics.DrawString(nev, FormazasiBeallitasok.Bold11, Brushes.Black, vevoBlokkX + 5, topMargin.Y + (nev.Contains("\n") ? 10 : 20));
            ev.Graphics.DrawString(vevo.Irszam + ", " + vevo.Varos, FormazasiBeallitasok.Bold9, Brushes.Black, vevoBlokkX + 10, topMargin.Y + 45);
            ev.Graphics.DrawString(vevo.UtcaHazszam, FormazasiBeallitasok.Bold9, Brushes.Black, vevoBlokkX + 10, topMargin.Y + 60);
            // The shipping block needs the display flag and a non-empty shipping city.
            if (vevo.Szallitasiadatmegjelenhet && vevo.SzallitasiVaros != null && vevo.SzallitasiVaros != string.Empty)
            {
                ev.Graphics.DrawString(nyelv.VasarloSzallitasiNeveCime + (ketnyelvu ? "/" + SzamlaNyelv.Magyar.VasarloSzallitasiNeveCime : string.Empty), FormazasiBeallitasok.Bold6, Brushes.Black, vevoBlokkX, topMargin.Y + 74);
                // Shows the shipping company followed by ", " when it is set, otherwise the
                // recipient's name, or an empty string if that is null.
                ev.Graphics.DrawString((vevo.SzallitasiCegnev == "" ? vevo.SzallitasiNev ?? "" : vevo.SzallitasiCegnev + ", "), FormazasiBeallitasok.Bold11, Brushes.Black, vevoBlokkX + 5, topMargin.Y + 83);
                ev.Graphics.DrawString(vevo.SzallitasiIszam + ", " + vevo.SzallitasiVaros, FormazasiBeallitasok.Bold9, Brushes.Black, vevoBlokkX + 10, topMargin.Y + 101);
                ev.Graphics.DrawString(vevo.SzallitasiUtca, FormazasiBeallitasok.Bold9, Brushes.Black, vevoBlokkX + 10, topMargin.Y + 116);
            }
            if (vevo.telefon != null && vevo.telefon != string.Empty)
            {
                ev.Graphics.DrawString(vevo.telefon, FormazasiBeallitasok.Normal8, Brushes.Black, vevoBlokkX + 10, topMargin.Y + 131);
            }
            if (vevo.email != null && vevo.email != string.Empty && tipus == Szamlatipus.megrendeles)
            {
                ev.Graphics.DrawString(vevo.email, FormazasiBeallitasok.Normal8, Brushes.Black, vevoBlokkX + 150, topMargin.Y + 131);
            }
            if (vevo.Adoszam != null && vevo.Adoszam != string.Empty)
            {
                ev.Graphics.DrawString(nyelv.SzamlakibocsatoAdoszam + (ketnyelvu ? "/" + SzamlaNyelv.Magyar.SzamlakibocsatoAdoszam : string.Empty), FormazasiBeallitasok.Bold7, Brushes.Black, vevoBlokkX + 10, topMargin.Y + 150);
                // The value's x is measured from the left margin: 450 units in, or 600 when
                // bilingual.
                ev.Graphics.DrawString(vevo.Adoszam, FormazasiBeallitasok.Normal8, Brushes.Black, topMargin.X + (ketnyelvu ? 600 : 450), topMargin.Y + 150);
            }
        }

        /// <summary>
        /// Draws the issuer heading, name, city line, street, e-mail, phone and web address at
        /// fixed offsets from the box's top-left corner.
        /// </summary>
        internal static void SzamlaKibocsatotNyomtat(PrintPageEventArgs ev, Point topMargin, string szamlakibocsato, SzamlaKiallito szamlaKiallito)
        {
            ev.Graphics.DrawString(szamlakibocsato, FormazasiBeallitasok.Bold6, Brushes.Black, topMargin.X + 5, topMargin.Y + 2);
            ev.Graphics.DrawString(szamlaKiallito.Nev, FormazasiBeallitasok.Bold11, Brushes.Black, topMargin.X + 5, topMargin.Y + 20);
            ev.Graphics.DrawString(szamlaKiallito.Irszam + ", " + szamlaKiallito.Varos, FormazasiBeallitasok.Bold9, Brushes.Black, topMargin.X + 10, topMargin.Y + 40);
            ev.Graphics.DrawString(szamlaKiallito.UtcaHazszam, FormazasiBeallitasok.Bold9, Brushes.Black, topMargin.X + 10, topMargin.Y + 55);
            ev.Graphics.DrawString(szamlaKiallito.Emailcim, FormazasiBeallitasok.Bold9, Brushes.Black, topMargin.X + 10, topMargin.Y + 75);
            ev.Graphics.DrawString(szamlaKiallito.Telefonszam, FormazasiBeallitasok.Bold9, Brushes.Black, topMargin.X + 10, topMargin.Y + 90);
            ev.Graphics.DrawString(szamlaKiallito.Weblapcim, FormazasiBeallitasok.Bold9, Brushes.Black, topMargin.X + 10, topMargin.Y + 105);
        }

        /// <summary>
        /// Draws the row of cells under the header boxes. Each present field counts once: a
        /// non-null string, or a date other than DateTime.MinValue. The width is divided evenly
        /// among them. Cells are placed left to right as payment method, fulfilment date, issue
        /// date, due date and, last in bold 11, the serial. With all five present and a width of
        /// 767, each cell is 153.4 units wide. If none are present, the width divides by zero but
        /// no cell is drawn.
        /// </summary>
        public static void SorszamSortNyomtat(PrintPageEventArgs ev, bool ketnyelvu, SorszamFmTdFhK header, SzamlaNyelv nyelv, float rightMargin, Point topMarginP, Point endOfHeader, Szamlatipus tipus, bool keretekkel = true)
        {
            int dbSorszamSor = 0;
            if (header.Sorszam != null)
                dbSorszamSor++;
            if (header.FizetesiMod != null)
                dbSorszamSor++;
            if (header.Teljesites != DateTime.MinValue)
                dbSorszamSor++;
            if (header.Kelt != DateTime.MinValue)
                dbSorszamSor++;
            if (header.FizHat != DateTime.MinValue)
                dbSorszamSor++;

            float egyCellaSzelessege = (rightMargin - topMarginP.X) / dbSorszamSor;


            // Counter of cells already drawn. Each cell call uses it for its x position and then
            // increments it.
            int eddigKirC = 0;
            if (header.FizetesiMod != null)
                EgySorszamsorCellatKirajzol(ev, nyelv.FizetesiModIdegenNyelven(header.FizetesiMod), (ketnyelvu ? SzamlaNyelv.Magyar.FizetesiModP + "/\n" : string.Empty) + nyelv.FizetesiModP, FormazasiBeallitasok.FizetesiModHeight, ref endOfHeader, egyCellaSzelessege, ref eddigKirC, FormazasiBeallitasok.Bold8, keretekkel);
            if (header.Teljesites != DateTime.MinValue)
            {
                string cellaCime = string.Empty;
                // Commission placements and delivery notes get fixed Hungarian titles without a
                // bilingual form.
                if (tipus == Szamlatipus.bizomanyikihelyezes)
                {
                    cellaCime = "Kihelyezés dátuma";
                }
                else if (tipus == Szamlatipus.szallitolevel)
                {
                    cellaCime = "Szállítás dátuma";
                }
                else
                {
                    cellaCime = (ketnyelvu ? SzamlaNyelv.Magyar.TeljesitesIdopontja + "/\n" : string.Empty) + nyelv.TeljesitesIdopontja;
                }
                EgySorszamsorCellatKirajzol(ev, header.Teljesites.ToShortDateString(), cellaCime, FormazasiBeallitasok.FizetesiModHeight, ref endOfHeader, egyCellaSzelessege, ref eddigKirC, FormazasiBeallitasok.Normal8, keretekkel);
            }
            if (header.Kelt != DateTime.MinValue)
                EgySorszamsorCellatKirajzol(ev, header.Kelt.ToShortDateString(), (ketnyelvu ? SzamlaNyelv.Magyar.SzamlaKelte + "/\n" : string.Empty) + nyelv.SzamlaKelte, FormazasiBeallitasok.FizetesiModHeight, ref endOfHeader, egyCellaSzelessege, ref eddigKirC, FormazasiBeallitasok.Normal8, keretekkel);
            if (header.FizHat != DateTime.MinValue)
                EgySorszamsorCellatKirajzol(ev, header.FizHat.ToShortDateString(), (ketnyelvu ? SzamlaNyelv.Magyar.FizetesiHatarido + "/\n" : string.Empty) + nyelv.FizetesiHatarido, FormazasiBeallitasok.FizetesiModHeight, ref endOfHeader, egyCellaSzelessege, ref eddigKirC, FormazasiBeallitasok.Normal8, keretekkel);

            if (header.Sorszam != null)
                EgySorszamsorCellatKirajzol(ev, header.Sorszam, (ketnyelvu ? SzamlaNyelv.Magyar.SzamlaSorszama + "/\n" : string.Empty) + nyelv.SzamlaSorszama, FormazasiBeallitasok.FizetesiModHeight, ref endOfHeader, egyCellaSzelessege, ref eddigKirC, FormazasiBeallitasok.Bold11, keretekkel);

        }

        /// <summary>
        /// Draws one number-row cell at endOfHeader.X plus the cell index times the cell width, as
        /// a full box or only a top line. The title is centred 3 units below the top and the value
        /// 25 units lower. The index is then incremented, so the next call lands one cell to the
        /// right. With a width of 153.4, index 2 starts 306.8 units in.
        /// </summary>
        private static void EgySorszamsorCellatKirajzol(PrintPageEventArgs ev, string cellaErtek, string cellaCime, int fizetesiModHeight, ref Point endOfHeader, float egyCellaSzelessege, ref int eddigKirC, Font font, bool kerettel = true)
        {
            if (kerettel)
                ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, endOfHeader.X + eddigKirC * egyCellaSzelessege, endOfHeader.Y, egyCellaSzelessege, fizetesiModHeight);
            else
                ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, endOfHeader.X + eddigKirC * egyCellaSzelessege, endOfHeader.Y, endOfHeader.X + (eddigKirC + 1) * egyCellaSzelessege, endOfHeader.Y);
            ev.Graphics.DrawString(cellaCime, FormazasiBeallitasok.Bold7, Brushes.Black, endOfHeader.X + eddigKirC * egyCellaSzelessege + egyCellaSzelessege / 2, endOfHeader.Y + 3, FormazasiBeallitasok.CenterAlign);
            ev.Graphics.DrawString(cellaErtek, font, Brushes.Black, endOfHeader.X + eddigKirC * egyCellaSzelessege + egyCellaSzelessege / 2, endOfHeader.Y + 3 + 25, FormazasiBeallitasok.CenterAlign);

            eddigKirC++;
        }

        /// <summary>
        /// Draws the item table's column labels. The frame or lines use the static
        /// FormazasiBeallitasok.EndOfHeader and FizetesiModHeight, while the labels use the
        /// endOfHeader and fizetesiModHeight arguments, so these must match for the labels to sit
        /// inside the frame. Any framing mode other than keretes or ketvonal draws no frame or
        /// lines.
        /// </summary>
        public static void TetelekFejlecSoratNyomtat(PrintPageEventArgs ev, SzamlaNyelv nyelv, SzamlaTetelNyomtatasiTipus bizonylatTipus, bool ketnyelvu, float rightMargin, Point endOfHeader, int width, int fizetesiModHeight, keretezesModja keretekkel = keretezesModja.keretes)
        {
            if (keretekkel == keretezesModja.keretes)
            {
                ev.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, FormazasiBeallitasok.EndOfHeader.X, FormazasiBeallitasok.EndOfHeader.Y + FormazasiBeallitasok.FizetesiModHeight, width, FormazasiBeallitasok.FizetesiModHeight);
            }
            else if (keretekkel == keretezesModja.ketvonal)
            {
                ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, FormazasiBeallitasok.EndOfHeader.X, FormazasiBeallitasok.EndOfHeader.Y + FormazasiBeallitasok.FizetesiModHeight, FormazasiBeallitasok.EndMargin.X, FormazasiBeallitasok.EndOfHeader.Y + FormazasiBeallitasok.FizetesiModHeight);
                ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, FormazasiBeallitasok.EndOfHeader.X, FormazasiBeallitasok.EndOfHeader.Y + FormazasiBeallitasok.FizetesiModHeight * 2, FormazasiBeallitasok.EndMargin.X, FormazasiBeallitasok.EndOfHeader.Y + FormazasiBeallitasok.FizetesiModHeight * 2);
            }
            // When bilingual, the Hungarian label moves up 5 units and the selected language moves
            // down 5.
            int dy = ketnyelvu ? 10 : 0;
            List<SzamlatetelNyomtatasiMezo> szamlatetelnyomtatasimezok = Adattar.GetSzamlatetelNyomtatasa(bizonylatTipus);

            int temp_line = endOfHeader.X + 5;
            // The x cursor advances for every column, including those with Pozicio 0, which get no
            // label.
            foreach (var item in szamlatetelnyomtatasimezok)
            {
                Rectangle rect = new Rectangle(temp_line, endOfHeader.Y + fizetesiModHeight + 10 + dy / 2, item.Szelesseg, 10);

                if (item.Pozicio != 0)
                {
                    if (ketnyelvu)
                    {
                        RectangleF rectf = new RectangleF(temp_line, endOfHeader.Y + fizetesiModHeight + 10 - dy / 2, item.Szelesseg, 10);
                        string d = MegjelenitettSzamlaTetel.GetPrintableNameOfProperties(item.Tulajdonsag, SzamlaNyelv.Magyar);
                        // "/" is appended only when the Hungarian label is non-empty.
                        ev.Graphics.DrawString(d + (string.IsNullOrEmpty(d) ? string.Empty : "/"), FormazasiBeallitasok.Bold6, Brushes.Black, rectf, GetFormazasiBeallitasokByIndex(item.Igazitas));
                    }
                    ev.Graphics.DrawString(MegjelenitettSzamlaTetel.GetPrintableNameOfProperties(item.Tulajdonsag, nyelv), FormazasiBeallitasok.Bold6, Brushes.Black, rect, GetFormazasiBeallitasokByIndex(item.Igazitas));
                }
                temp_line += item.Szelesseg;
            }
            // The item-data heading sits below the labels, 15 units in, and only when
            // TeteladatokBekapcsolva allows it.
            if (TeteladatokBekapcsolva(bizonylatTipus))
            {
                ev.Graphics.DrawString(nyelv.Teteladatok, FormazasiBeallitasok.Bold6, Brushes.Black, endOfHeader.X + 15, endOfHeader.Y + fizetesiModHeight + 27 + dy / 2);
            }
            // When bilingual, the Hungarian heading is drawn regardless of that check.
            if (ketnyelvu)
            {
                ev.Graphics.DrawString(SzamlaNyelv.Magyar.Teteladatok + "/", FormazasiBeallitasok.Bold6, Brushes.Black, endOfHeader.X + 15, endOfHeader.Y + fizetesiModHeight + 27 - dy / 2);
            }
        }

        /// <summary>
        /// Always true for the invoice item type. Otherwise true only if at least one custom
        /// property is flagged for display, so an empty set gives false.
        /// </summary>
        private static bool TeteladatokBekapcsolva(SzamlaTetelNyomtatasiTipus tipus)
        {
            if (tipus == SzamlaTetelNyomtatasiTipus.szamla)
                return true;

            foreach (KeyValuePair<string, bool> kv in Adattar.szamlanMegjelenoEgyeniTulajdonsagok())
            {
                if (kv.Value)
                    return true;
            }



            return false;
        }

        /// <summary>
        /// Draws the totals block under the item rows: headings, one row per VAT rate, the
        /// discounted totals, a forint conversion for foreign currency, the amount payable and, for
        /// forint, the amount in words, followed by the closing note. line is the page-relative row
        /// from TetelekNyomtatasaHagyomanyos. Negative values are clamped to 0, and each block
        /// advances it.
        /// </summary>
        public static void OsszesitestNyomtat(PrintPageEventArgs ev, bool ketnyelvu, int leftMargin, Point termekStart, float rightMargin, int termekSorHeight, int line, Point topMarginP, Osszegzes osszegzes, SzamlaNyelv nyelv, string megjegyzes, Penznem penznem, double arfolyam, bool megjegyzesKover = false, int megjegyzesNagysaga = 8, bool alanyiAdoMentes = false, bool forditottafa = false)
        {
            string formatum = FormazasiBeallitasok.GetPenzformat(penznem.Tizedesjegy);
            if (line < 0)
                line = 0;
            line++;
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, leftMargin, termekStart.Y + (line + 2) * termekSorHeight - termekSorHeight, rightMargin, termekStart.Y + (line + 2) * termekSorHeight - termekSorHeight);
            ev.Graphics.DrawString((ketnyelvu ? SzamlaNyelv.Magyar.Afakulcs + "/" : string.Empty) + nyelv.Afakulcs, FormazasiBeallitasok.Bold7, Brushes.Black, termekStart.X, termekStart.Y + line * termekSorHeight + 20);
            ev.Graphics.DrawString((ketnyelvu ? SzamlaNyelv.Magyar.NettoOsszesen + "/" : string.Empty) + nyelv.NettoOsszesen, FormazasiBeallitasok.Bold7, Brushes.Black, termekStart.X + 170, termekStart.Y + line * termekSorHeight + 20);
            ev.Graphics.DrawString((ketnyelvu ? SzamlaNyelv.Magyar.AfaOsszesen + "/" : string.Empty) + nyelv.AfaOsszesen, FormazasiBeallitasok.Bold7, Brushes.Black, termekStart.X + 400, termekStart.Y + line * termekSorHeight + 20);
            ev.Graphics.DrawString((ketnyelvu ? SzamlaNyelv.Magyar.BruttoErtek + "/" : string.Empty) + nyelv.BruttoErtek, FormazasiBeallitasok.Bold7, Brushes.Black, termekStart.X + 710, termekStart.Y + line * termekSorHeight + 20, FormazasiBeallitasok.RightAlign);

            line++;
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, leftMargin, termekStart.Y + (line + 1) * termekSorHeight + 3, rightMargin, termekStart.Y + (line + 1) * termekSorHeight + 3);
            foreach (OsszegzesTetel item in osszegzes.OsszegzesLista)
            {
                line++;
                // The rate shows two decimals with the current culture's separator and " %". A 0%
                // rate becomes "AAM" for subjective tax exemption, or "FAD" for reverse charge.
                // FAD wins when both flags are set because it is checked last.
                string s = System.Convert.ToString(string.Format("{0:0.00}", item.Afakulcs)) + " %";
                if (alanyiAdoMentes && item.Afakulcs == 0)
                {
                    s = "AAM";
                }
                if (forditottafa && item.Afakulcs == 0)
                {
                    s = "FAD";
                }
                ev.Graphics.DrawString(s, FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 70, termekStart.Y + line * termekSorHeight + termekSorHeight - 5, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(System.Convert.ToString(string.Format(formatum, item.NettoOsszesen)) + " " + penznem.Nev, FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 240, termekStart.Y + line * termekSorHeight + termekSorHeight - 5, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(System.Convert.ToString(string.Format(formatum, item.AfaOsszesen)) + " " + penznem.Nev, FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 480, termekStart.Y + line * termekSorHeight + termekSorHeight - 5, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(System.Convert.ToString(string.Format(formatum, item.BruttoErtek)) + " " + penznem.Nev, FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 720, termekStart.Y + line * termekSorHeight + termekSorHeight - 5, FormazasiBeallitasok.RightAlign);

            }
            line++;
            line++;
            ev.Graphics.DrawString((ketnyelvu ? SzamlaNyelv.Magyar.Osszesen1 + "/" : string.Empty) + nyelv.Osszesen1, FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 10, termekStart.Y + (line + 1) * termekSorHeight);
            // Totals after the invoice-level discount. For net 1000, VAT 270 and a 10% discount,
            // this shows 900, 243 and 1143.
            ev.Graphics.DrawString(System.Convert.ToString(string.Format(formatum, KedvezmenyesErteketSzamol(osszegzes.NettoErtekOsszesen, osszegzes.EngedmenySzazalekSzamlara))) + " " + penznem.Nev, FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 240, termekStart.Y + (line + 1) * termekSorHeight, FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString(System.Convert.ToString(string.Format(formatum, KedvezmenyesErteketSzamol(osszegzes.AfaOsszesen, osszegzes.EngedmenySzazalekSzamlara))) + " " + penznem.Nev,
                FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 480, termekStart.Y + (line + 1) * termekSorHeight, FormazasiBeallitasok.RightAlign);
            ev.Graphics.DrawString(System.Convert.ToString(string.Format(formatum,
                KedvezmenyesErteketSzamol(osszegzes.AfaOsszesen + osszegzes.NettoErtekOsszesen, osszegzes.EngedmenySzazalekSzamlara))) + " " + penznem.Nev,
                FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 720, termekStart.Y + (line + 1) * termekSorHeight, FormazasiBeallitasok.RightAlign);

            line++;
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, leftMargin + 10, termekStart.Y + line * termekSorHeight - termekSorHeight, rightMargin - 10, termekStart.Y + line * termekSorHeight - termekSorHeight);
            ev.Graphics.DrawLine(FormazasiBeallitasok.Pen, leftMargin + 10, termekStart.Y + line * termekSorHeight - termekSorHeight + 3, rightMargin - 10, termekStart.Y + line * termekSorHeight - termekSorHeight + 3);
            // For a non-forint currency, each discounted total is multiplied by arfolyam and shown
            // with "Ft". At a rate of 400, a discounted net of 900 shows as 360000.
            if (!penznem.IsForint)
            {
                ev.Graphics.DrawString(System.Convert.ToString(string.Format(formatum,
                  arfolyam * KedvezmenyesErteketSzamol(osszegzes.NettoErtekOsszesen, osszegzes.EngedmenySzazalekSzamlara))) + " Ft", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 240, termekStart.Y + (line + 1) * termekSorHeight, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(System.Convert.ToString(string.Format(formatum,
                  arfolyam * KedvezmenyesErteketSzamol(osszegzes.AfaOsszesen, osszegzes.EngedmenySzazalekSzamlara))) + " Ft", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 480, termekStart.Y + (line + 1) * termekSorHeight, FormazasiBeallitasok.RightAlign);
                ev.Graphics.DrawString(System.Convert.ToString(string.Format(formatum,
                  arfolyam * KedvezmenyesErteketSzamol((osszegzes.AfaOsszesen + osszegzes.NettoErtekOsszesen), osszegzes.EngedmenySzazalekSzamlara))) + " Ft", FormazasiBeallitasok.Normal8, Brushes.Black, leftMargin + 720, termekStart.Y + (line + 1) * termekSorHeight, FormazasiBeallitasok.RightAlign);
                line++;
            }

            line++;
            ev.Graphics.DrawString((ketnyelvu ? SzamlaNyelv.Magyar.Fizetendo + "/" : string.Empty) + nyelv.Fizetendo, FormazasiBeallitasok.Bold11, Brushes.Black, leftMargin + 370, termekStart.Y + line * termekSorHeight);
            // The payable amount is printed as stored in Osszegzes, without applying the discount
            // here.
            ev.Graphics.DrawString(System.Convert.ToString(string.Format(formatum, osszegzes.Fizetendo)) + " " + penznem.Nev, FormazasiBeallitasok.Bold11, Brushes.Black, leftMargin + 740, termekStart.Y + line * termekSorHeight, FormazasiBeallitasok.RightAlign);
            // Convert.ToInt64 rounds halves to even, so 1234.5 becomes 1234 and 1235.5 becomes
            // 1236. The text is computed for every currency but drawn only for forint.
            string forintszintext = NTSConverter.MoneyToString((Convert.ToInt64(osszegzes.Fizetendo)));
            if (penznem.IsForint)
            {
                ev.Graphics.DrawString("azaz, " + forintszintext + " Forint", FormazasiBeallitasok.Normal10, Brushes.Black, leftMargin + 740, termekStart.Y + (line + 1) * termekSorHeight, FormazasiBeallitasok.RightAlign);
            }


            // The closing note starts three rows below the payable line.
            ExtramegjegyzestNyomtat(ev, leftMargin + 10, termekStart.Y + (line + 3) * termekSorHeight,
                megjegyzesNagysaga, megjegyzesKover, megjegyzes);

        }



        /// <summary>
        /// Example: 1270 with 10 gives 1270 − 127 = 1143.
        /// </summary>
        private static double KedvezmenyesErteketSzamol(double osszeg, double kedvezmeny)
        {
            return osszeg - KedvezmenytSzamol(osszeg, kedvezmeny);
        }
        /// <summary>
        /// Percentage share of an amount. 1270 at 10 gives 127.
        /// </summary>
        private static double KedvezmenytSzamol(double osszeg, double kedvezmeny)
        {
            return osszeg * kedvezmeny / 100;
        }

        /// <summary>
        /// Builds the totals by VAT rate from the display rows. Gross values are summed per rate,
        /// then net is derived as gross × 100 / (100 + rate) and VAT as gross − net. For 27% and
        /// gross 1270, that gives net 1000 and VAT 270. Rates are dictionary keys of type double,
        /// so only equal values share a group. An empty list gives empty totals.
        /// </summary>
        public static Osszegzes OsszegzestSzamol(double teljesOsszeg, double szamlaKedvezmeny, int osszoldalszam, List<SzamlaTetel> szamlatetelek, Penznem penznem)
        {
            double nettoOsszesen = 0.0;
            double afaOsszesen = 0.0;
            double brutto = 0;

            // Display rows are built with the default invoice type only to obtain each row's rate
            // and gross value.
            List<MegjelenitettSzamlaTetel> megjelenitettSzamlaTetelek = SzamlatetelekbolMegjelenietettSzamlateteltKeszit(szamlatetelek, penznem);
            Dictionary<double, double> afaEsBrutto = new Dictionary<double, double>();
            List<OsszegzesTetel> osszegzestetelek = new List<OsszegzesTetel>();

            foreach (MegjelenitettSzamlaTetel it in megjelenitettSzamlaTetelek)
            {
                if (!afaEsBrutto.ContainsKey(it.Afa))
                    afaEsBrutto.Add(it.Afa, 0);
                afaEsBrutto[it.Afa] += it.BruttoErtek;
            }
            foreach (var it in afaEsBrutto)
            {
                double afakulcs = it.Key;
                double bruttoErtek = it.Value;
                double netto = bruttoErtek * 100 / (100 + afakulcs);
                double afaTartalom = bruttoErtek - netto;

                osszegzestetelek.Add(new OsszegzesTetel(afakulcs, netto, 0, netto, afaTartalom, bruttoErtek));
                nettoOsszesen += netto;
                brutto += bruttoErtek;
                afaOsszesen += afaTartalom;
            }
            // The discount amount is taken from the grand gross total. Gross 1270 at 10% gives
            // 127.
            double engedmenyDij = brutto * (szamlaKedvezmeny / 100);

            return new Osszegzes(osszegzestetelek,
                nettoOsszesen,
                engedmenyDij,
                szamlaKedvezmeny,
                teljesOsszeg,
                -1.9860508e+07,
                afaOsszesen,
                osszoldalszam);
        }



        /// <summary>
        /// Uses the shop's configured note size and boldness, and wraps the note to the shop's
        /// configured line length before drawing.
        /// </summary>
        internal static void ExtramegjegyzestNyomtat(PrintPageEventArgs ev, int x, int y, string megjegyzes, UzletAdatok uzletadatok)
        {
            ExtramegjegyzestNyomtat(ev, x, y,
                uzletadatok.SzamlaVegiMegjegyzesNagysaga,
                uzletadatok.SzamlaVegiMegjegyzesKoversege,
                FormazasiBeallitasok.SzovegetDarabol(megjegyzes, uzletadatok.SzamlaVegiMegjegyzesSorHossza));
        }

        /// <summary>
        /// Draws the note in Arial at the given size, bold or regular. A new Font is created on
        /// each call.
        /// </summary>
        internal static void ExtramegjegyzestNyomtat(PrintPageEventArgs ev, int x, int y, int megjegyzesNagysaga, bool megjegyzesKover, string megjegyzes)
        {
            Font f = new Font("Arial", megjegyzesNagysaga, megjegyzesKover ? FontStyle.Bold : FontStyle.Regular);
            ev.Graphics.DrawString(megjegyzes, f, Brushes.Black, x, y);
        }

        /// <summary>
        /// Draws the background at the page origin at its own size. A null image draws nothing.
        /// </summary>
        internal static void HatterNyomtatasa(PrintPageEventArgs ev, Image hatter)
        {
            if (hatter != null)
            {
                ev.Graphics.DrawImage(hatter, 0, 0);
            }
        }

        /// <summary>
        /// Draws a black rounded box with fixed white promotional text: a bold 14 title across the
        /// whole box and a bold 9 body 30 units below the top. Reading termekek[0] requires a
        /// non-empty list.
        /// </summary>
        internal static void akciosTermekekNyomtatasa(PrintPageEventArgs ev, List<Termek> termekek, Rectangle Bounds)
        {

            Termek t = termekek[0];

            RectangleF r = Bounds;
            RectangleF lent = new RectangleF(Bounds.X, Bounds.Y + 30, Bounds.Width, Bounds.Height - 30);
            DrawRoundedRectangle(ev.Graphics, Bounds, 10, new Pen(Brushes.Black, 1.0f), Color.Black);

            ev.Graphics.DrawString("AKCIÓ: 12W LED 1370Ft", FormazasiBeallitasok.Bold14, Brushes.White, r, FormazasiBeallitasok.CenterAlign);
            ev.Graphics.DrawString("Váltsa ki hagyományos 100W -os izzóit\n12 Wattos LEDdel mindössze 1370 Ft -ért! \n Természetes fehér fény, extra fényerő, 2 év garancia!", FormazasiBeallitasok.Bold9, Brushes.White, lent, FormazasiBeallitasok.CenterAlign);

        }

        /// <summary>
        /// Returns the MD5 of the text's UTF-16 little-endian bytes as 32 uppercase hexadecimal
        /// characters, two per hash byte.
        /// </summary>
        public static string GetMD5Hash(string TextToHash)
        {
            //Prepare the encoder with the Unicode string
            System.Text.Encoder encoder = System.Text.Encoding.Unicode.GetEncoder();

            //Determine how many bytes are needed to encode the Unicode
            Byte[] unicodeEncodedStringInBytes = new Byte[TextToHash.Length * 2];

            //Encode the Unicode into a Byte[]
            encoder.GetBytes(TextToHash.ToCharArray(), 0, TextToHash.Length, unicodeEncodedStringInBytes, 0, true);

            //Compute the hash
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // The hash covers exactly Length × 2 bytes, one 2-byte unit per char.
            Byte[] hash = md5.ComputeHash(unicodeEncodedStringInBytes);

            //Build the hash
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            //Loop through each byte of the hashed data 
            for (int i = 0; i < hash.Length; i++)
            {
                // "X2" gives two uppercase hex digits per byte, with a leading zero for values
                // below 16.
                stringBuilder.Append(hash[i].ToString("X2"));
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Draws a coupon box in the same style as the promotion box. The code is the first 6 hex
        /// characters of the MD5 of the current time formatted down to millionths of a second, so
        /// each call gives a different code. The stated expiry is 30 days after the moment of
        /// printing.
        /// </summary>
        internal static void kuponkodNyomtatasa(PrintPageEventArgs ev, Rectangle Bounds)
        {
            RectangleF r = Bounds;
            RectangleF lent = new RectangleF(Bounds.X, Bounds.Y + 30, Bounds.Width, Bounds.Height - 30);
            DrawRoundedRectangle(ev.Graphics, Bounds, 10, new Pen(Brushes.Black, 1.0f), Color.Black);

            ev.Graphics.DrawString("200 FT KUPON", FormazasiBeallitasok.Bold20, Brushes.White, r, FormazasiBeallitasok.CenterAlign);
            ev.Graphics.DrawString("Vásároljon ONLNE webshopunkban, a shop.example -n, és írja be a kosárba az alábbi kódot: " + GetMD5Hash(DateTime.Now.ToString(":MM/dd/yy H:mm:ss ffffff")).Substring(0, 6) + "\n A kupon csak " + DateTime.Now.AddDays(30).ToShortDateString() + " -ig váltható be! Részletek: http://shop.example/kupon.html ", FormazasiBeallitasok.Bold9, Brushes.White, lent, FormazasiBeallitasok.CenterAlign);

        }

        /// <summary>
        /// Fills and outlines a rounded rectangle. Bounds shrinks on every side by the pen width
        /// rounded up, so the stroke stays inside the original area. For Bounds (0,0,200,100) and
        /// pen 1, this gives (1,1,198,98). Each corner arc is drawn in a CornerRadius ×
        /// CornerRadius box.
        /// </summary>
        internal static void DrawRoundedRectangle(Graphics gfx, Rectangle Bounds, int CornerRadius, Pen DrawPen, Color FillColor)
        {
            int strokeOffset = Convert.ToInt32(Math.Ceiling(DrawPen.Width));
            Bounds = Rectangle.Inflate(Bounds, -strokeOffset, -strokeOffset);

            // Sets round caps on the pen object the caller passed in.
            DrawPen.EndCap = DrawPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

            System.Drawing.Drawing2D.GraphicsPath gfxPath = new System.Drawing.Drawing2D.GraphicsPath();
            gfxPath.AddArc(Bounds.X, Bounds.Y, CornerRadius, CornerRadius, 180, 90);
            gfxPath.AddArc(Bounds.X + Bounds.Width - CornerRadius, Bounds.Y, CornerRadius, CornerRadius, 270, 90);
            gfxPath.AddArc(Bounds.X + Bounds.Width - CornerRadius, Bounds.Y + Bounds.Height - CornerRadius, CornerRadius, CornerRadius, 0, 90);
            gfxPath.AddArc(Bounds.X, Bounds.Y + Bounds.Height - CornerRadius, CornerRadius, CornerRadius, 90, 90);
            // Closing the figure joins the four arcs with straight edges, forming one outline.
            gfxPath.CloseAllFigures();

            // Fills first, so the outline is drawn over the fill's edge.
            gfx.FillPath(new SolidBrush(FillColor), gfxPath);
            gfx.DrawPath(DrawPen, gfxPath);
        }

        public enum pdfNyomtatasTipus
        {
            nincs,
            automatikus,
            manualis
        }

        /// <summary>
        /// Prints a web order on the invoice printer in one job. The copy count is passed to the
        /// order's own Nyomtat. If the printer is not valid, an Exception is thrown.
        /// </summary>
        internal static void RendelestNyomtat(WebaruhazRendeles rendeles, int peldanyszam, bool pdf)
        {
            _pd = MonoSzoveghelyJavitas(new PrintDocument());
            _pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;

            if (_pd.PrinterSettings.IsValid)
            {
                rendeles.Nyomtat(_pd, peldanyszam);
                _pd.Print();
            }
            else
            {
                throw new Exception("Invalid printer settings!");
            }
        }

        /// <summary>
        /// Prepares a letter template for a partner on the invoice printer, then either previews it
        /// or prints it directly. If the printer is not valid, an Exception is thrown.
        /// </summary>
        internal static void levelsablontNyomtat(Partner partner, bool elonezet = false)
        {
            _pd = MonoSzoveghelyJavitas(new PrintDocument());
            _pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;

            if (_pd.PrinterSettings.IsValid)
            {
                // The template attaches its drawing before the preview or the print renders pages.
                levelSablonNyomtatasa.Nyomtat(_pd, partner);
                if (elonezet)
                    ShowPrintPreview(_pd);
                else
                    _pd.Print();
            }
            else
            {
                throw new Exception("Invalid printer settings!");
            }
        }

        /// <summary>
        /// Same as the partner overload, but the document object attaches the letter drawing
        /// itself.
        /// </summary>
        internal static void levelsablontNyomtat(AbsztraktSzamla bizonylat, bool elonezet = false)
        {
            _pd = MonoSzoveghelyJavitas(new PrintDocument());
            _pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;

            if (_pd.PrinterSettings.IsValid)
            {
                bizonylat.levelSablontNyomtat(_pd);
                if (elonezet)
                    ShowPrintPreview(_pd);
                else
                    _pd.Print();
            }
            else
            {
                throw new Exception("Invalid printer settings!");
            }
        }
    }





}
