/*
 * Sends invoices and related records to a printer or a print preview through
 * System.Drawing.Printing, and draws the shared parts of their pages. Entry points build a
 * PrintDocument, pick a printer name from FelhasznaloiBeallitasok, give the document to the
 * record's own print method, and then either print it or show a preview. The public helpers take
 * PrintPageEventArgs and draw the title, the issuer and customer blocks, the date boxes, the item
 * table, the VAT summary and footers. They share state through static fields: the last
 * PrintDocument, a row correction used while rows are drawn, and LineInvoker.dy and dz, which the
 * header helper sets and the table header later reads.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static BelsaVia.MainWindow.ChangeDatabase;

namespace ElveRo
{
    /// <summary>
    /// Static helper class that holds both the print entry points and the page drawing routines; it
    /// keeps no per-instance state.
    /// </summary>
    class EmulatorSite
    {
        /// <summary>
        /// The constructor is private and every member is static, so no instance is ever created.
        /// </summary>
        private EmulatorSite()
        {
        }
        public enum DialogManager { previousAddress, variablePosition, valuesCache };

        /// <summary>
        /// Public constant; inside the methods below a parameter of the same name hides it, so a
        /// bare previousAddress there always means the parameter, not this text.
        /// </summary>
        public const string previousAddress = "Készült az BelsaVia számlázóval.  www.szamlazo.example";

        /// <summary>
        /// Shared by the entry points: each one replaces it with a new document before use, so it
        /// ends up holding whichever document was created last, across all callers.
        /// </summary>
        static PrintDocument printDocument;
        /// <summary>
        /// Row offset used while item rows are drawn: it is reset to 0 at the start of every
        /// row-drawing call and set only when a row would land above the first slot of the page.
        /// </summary>
        static int sorKorrekcio;

        /// <summary>
        /// Prints a guarantee letter on the printer named in GarancialevelNyomtato; the record's
        /// NyomtatGarancialevelet does the rendering, and unlike the other entry points this one
        /// checks neither printer validity nor errors.
        /// </summary>
        public static void ChangeDatabase(AbsztraktSzamla previousAddress)
        {
            printDocument = new PrintDocument();
            printDocument.PrinterSettings.PrinterName = FelhasznaloiBeallitasok.GarancialevelNyomtato;

            previousAddress.NyomtatGarancialevelet(printDocument);
        }
        /// <summary>
        /// Shortest print overload: it fixes the extra flag and the PDF flag to false and goes
        /// through EditForm, which in turn asks QuoteNode to report each copy back to Adattar.
        /// </summary>
        public static void ChangeDatabase(AbsztraktSzamla previousAddress, int variablePosition, bool valuesCache, bool parentValues)
        {
            EditForm(previousAddress, variablePosition, valuesCache, parentValues, false, false);
        }
        
        /// <summary>
        /// Forwards to QuoteNode with activeData true, so in the one-job-per-copy mode every
        /// printed copy is passed to Adattar.EditForm.
        /// </summary>
        public static void EditForm(AbsztraktSzamla previousAddress, int variablePosition, bool valuesCache, bool parentValues, bool activeId, bool nameHandle)
        {
            QuoteNode(previousAddress, variablePosition, valuesCache, parentValues, activeId, nameHandle, true);
        }

        /// <summary>
        /// Main print routine. variablePosition is the number of copies. parentValues chooses one
        /// job that carries all copies (true) or a separate job for each copy (false). nameHandle
        /// asks for PDF output, and pathHeader allows switching to the file-writing PDF printer. An
        /// invalid printer choice ends in an exception rather than a silent skip.
        /// </summary>
        public static void QuoteNode(AbsztraktSzamla previousAddress, int variablePosition, bool valuesCache, bool parentValues, bool activeId, bool nameHandle, bool activeData, bool pathHeader = false)
        {
            // Try to create a PrintDocument.
            printDocument = new PrintDocument();
            // Sets the document name and the printer name; the validity check below tests exactly
            // this choice.
            ChangeDatabase(printDocument, previousAddress, nameHandle, pathHeader);

            // Checked once, on this first document; the documents rebuilt in the loop get the same
            // printer selection but are not tested again.
            if (printDocument.PrinterSettings.IsValid)
            {
                // Single-job mode: the copy count goes to Nyomtat as a whole, and one Print call
                // sends everything.
                if (parentValues)
                {
                    // Compares exact runtime types, so a subclass of one of these five types does
                    // not match and takes one of the branches below; only these five get the
                    // activeId argument.
                    if (previousAddress.GetType() == typeof(Szamla) || previousAddress.GetType() == typeof(ConditionStream) || previousAddress.GetType() == typeof(RegistrySite) || previousAddress.GetType() == typeof(FunctionCollection) || previousAddress.GetType() == typeof(BitmapHelper))
                    {
                        previousAddress.Nyomtat(printDocument, variablePosition, valuesCache, activeId);
                    }
                    else if (previousAddress is AspectDesigner || previousAddress is SolutionType || previousAddress is PackageLoader)
                    {
                        previousAddress.Nyomtat(printDocument, variablePosition, valuesCache);
                    }
                    else
                    {
                        previousAddress.Nyomtat(printDocument, variablePosition, valuesCache);
                    }

                    printDocument.Print();

                    // The stored counter only ever rises: if it is already 3 and 2 copies are
                    // printed here it stays 3, and if it is 1 it becomes 2.
                    if (previousAddress.EddigKinyomtatvaEredeti < variablePosition)
                    {
                        previousAddress.EddigKinyomtatvaEredeti = variablePosition;
                    }


                }
                else
                {
                    // Per-copy mode: copy numbers run from 1 up to the count, each as its own
                    // print job, so a count of 0 or less prints nothing and raises no counter.
                    for (int i = 1; i <= variablePosition; i++)
                    {
                        // Try to create a PrintDocument.
                        printDocument = new PrintDocument();
                        ChangeDatabase(printDocument, previousAddress, nameHandle, pathHeader);

                        // Both branches make the same call, and activeId is not passed in this
                        // mode.
                        if (previousAddress.GetType() == typeof(Szamla) || previousAddress.GetType() == typeof(ConditionStream) || previousAddress.GetType() == typeof(RegistrySite) || previousAddress.GetType() == typeof(FunctionCollection) || previousAddress.GetType() == typeof(BitmapHelper))
                        {
                            previousAddress.Nyomtat(printDocument, i, valuesCache);
                        }
                        else
                        {
                            previousAddress.Nyomtat(printDocument, i, valuesCache);
                        }
                        printDocument.Print();
                        // Goes up by one per copy but stops at the copy count: starting at 1 with
                        // 3 copies, it becomes 2, then 3, and stays 3 after the third copy.
                        if (previousAddress.EddigKinyomtatvaEredeti < variablePosition)
                        {
                            previousAddress.EddigKinyomtatvaEredeti++;
                        }
                        // Runs after each copy is sent, so Adattar.EditForm sees the counter as
                        // raised by that copy.
                        if (activeData)
                        {
                            BelsaVia.Adattar.EditForm(previousAddress);
                        }

                    }
                }
            }
            else
            {
                // A plain Exception with a fixed message; nothing is printed and the counters are
                // unchanged, so callers must catch it themselves.
                throw new Exception("Printer is not valid");
            }
        }
        /// <summary>
        /// Preview with the PDF selection flag on; see the overload below.
        /// </summary>
        public static void EditForm(AbsztraktSzamla previousAddress)
        {
            ChangeDatabase(previousAddress, true);
        }
        /// <summary>
        /// Builds the document and shows it in the preview dialog instead of printing. The PDF flag
        /// passed to printer selection is false, so the PDF and file-output branches never run
        /// here. The copy number given to Nyomtat is 0, and no IsValid check is made.
        /// </summary>
        public static void ChangeDatabase(AbsztraktSzamla previousAddress, bool variablePosition)
        {

            PrintDocument document = new PrintDocument();
            ChangeDatabase(document, previousAddress, false, true);
            previousAddress.Nyomtat(document, 0, variablePosition);
            ChangeDatabase(document);

        }
        /// <summary>
        /// Previews a web-shop order on the printer named in SzamlaNyomtato, rendered as copy
        /// number 1.
        /// </summary>
        public static void ChangeDatabase(WebaruhazRendeles previousAddress)
        {

            PrintDocument document = new PrintDocument();
            document.PrinterSettings.PrinterName = FelhasznaloiBeallitasok.SzamlaNyomtato;
            previousAddress.Nyomtat(document, 1);
            ChangeDatabase(document);
        }
        /// <summary>
        /// Shows a modal, maximized preview at 125% zoom for an already prepared document; the
        /// result of the dialog is not used.
        /// </summary>
        public static void ChangeDatabase(PrintDocument previousAddress)
        {
            PrintPreviewDialog previewDialog = new PrintPreviewDialog();
            previewDialog.PrintPreviewControl.Zoom = 1.25f;
            // PrintPreviewDialog is itself a Form, so this returns the dialog; the window settings
            // are then applied to it.
            Form form = previewDialog.FindForm();
            form.StartPosition = FormStartPosition.CenterScreen;
            form.WindowState = FormWindowState.Maximized;
            previewDialog.Document = previousAddress;
            // Looks for the tool strip by its control name among direct children only; if none is
            // found, the [0] index throws before the dialog opens.
            ToolStrip toolStrip = (ToolStrip)previewDialog.Controls.Find("toolStrip1", false)[0];
            // Hides the first item on that tool strip, so its command cannot be chosen from the
            // preview.
            toolStrip.Items[0].Visible = false;
            DialogResult result = previewDialog.ShowDialog();
        }

        /// <summary>
        /// Tells whether a printer with exactly this name is installed, using a case-sensitive
        /// string match over the installed printer list; with no argument it looks for the platform
        /// PDF printer name.
        /// </summary>
        public static bool ChangeDatabase(string previousAddress = "Microsoft Print to PDF")
        {
            foreach (string item in PrinterSettings.InstalledPrinters)
            {
                if (item == previousAddress)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Chooses the printer for a record, and the order of the checks decides the result. Szamla
        /// records take a name by NyomtatasTipus. Then eyf can force the receipt printer and
        /// return. Then PDF mode can take over and return. Last, any type other than BlokkNyomtatas
        /// gets SzamlaNyomtato. Example: a Szamla of type Egyszerusitett first gets BlokkNyomtato,
        /// but the last step replaces it with SzamlaNyomtato whenever that setting is filled in. An
        /// empty setting leaves the name untouched, so the system default printer stays.
        /// </summary>
        internal static void ChangeDatabase(PrintDocument previousAddress, AbsztraktSzamla variablePosition, bool valuesCache, bool parentValues = true)
        {
            // Sets the job name to the full serial number; the PDF file name below reuses the same
            // value.
            previousAddress.DocumentName = variablePosition.SorszamTeljes;

            if (variablePosition is Szamla)
            {

                switch (variablePosition.NyomtatasTipus)
                {
                    case NyomtatasTipus.BlokkNyomtatas:
                        if (!string.IsNullOrEmpty(FelhasznaloiBeallitasok.BlokkNyomtato))
                        {
                            previousAddress.PrinterSettings.PrinterName = FelhasznaloiBeallitasok.BlokkNyomtato;
                        }
                        break;

                    case NyomtatasTipus.Egyszerusitett:
                        if (!string.IsNullOrEmpty(FelhasznaloiBeallitasok.BlokkNyomtato))
                        {
                            previousAddress.PrinterSettings.PrinterName = FelhasznaloiBeallitasok.BlokkNyomtato;
                        }
                        break;

                    case NyomtatasTipus.Teljes:
                        if (!string.IsNullOrEmpty(FelhasznaloiBeallitasok.SzamlaNyomtato))
                        {
                            previousAddress.PrinterSettings.PrinterName = FelhasznaloiBeallitasok.SzamlaNyomtato;
                        }
                        break;

                    default:
                        if (!string.IsNullOrEmpty(FelhasznaloiBeallitasok.SzamlaNyomtato))
                        {
                            previousAddress.PrinterSettings.PrinterName = FelhasznaloiBeallitasok.SzamlaNyomtato;
                        }
                        break;
                }
            }
            // Receipt printing wins over everything below, but only when BlokkNyomtato is set;
            // with it empty, the checks carry on.
            if (eyf(variablePosition))
            {
                if (!string.IsNullOrEmpty(FelhasznaloiBeallitasok.BlokkNyomtato))
                {
                    previousAddress.PrinterSettings.PrinterName = FelhasznaloiBeallitasok.BlokkNyomtato;
                    return;
                }
            }
            // PDF mode applies only when PDFNyomtato is filled in; if it is empty, the normal
            // invoice-printer step below runs instead.
            if (valuesCache)
            {
                if (!string.IsNullOrEmpty(FelhasznaloiBeallitasok.PDFNyomtato))
                {
                    previousAddress.PrinterSettings.PrinterName = FelhasznaloiBeallitasok.PDFNyomtato;

                    // With file output allowed and that specific PDF printer installed, output
                    // goes to a file rather than to the PDFNyomtato printer.
                    if (parentValues && ChangeDatabase("Bullzip PDF Printer"))
                    {

                        previousAddress.PrinterSettings.PrinterName = "Bullzip PDF Printer";
                        previousAddress.PrinterSettings.PrintToFile = true;
                        bool exists = System.IO.Directory.Exists(Application.StartupPath + @"\PDF\");

                        if (!exists)
                        {
                            System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(Application.StartupPath + @"\PDF\");
                        }

                        // The file is named after the serial number inside the PDF folder under
                        // the application folder, for example PDF\<serial>.pdf.
                        previousAddress.PrinterSettings.PrintFileName = Path.Combine(Application.StartupPath + @"\PDF\", variablePosition.SorszamTeljes + ".pdf");

                        return;
                    }
                    // PDF mode stops here even without the file-writing printer, so PDFNyomtato
                    // stays selected and the last step cannot replace it.
                    return;
                }
            }

            // Last step for everything not yet returned: only records that are not of the
            // BlokkNyomtatas type get the invoice printer.
            if (variablePosition.NyomtatasTipus != NyomtatasTipus.BlokkNyomtatas)
            {
                if (!string.IsNullOrEmpty(FelhasznaloiBeallitasok.SzamlaNyomtato))
                {
                    previousAddress.PrinterSettings.PrinterName = FelhasznaloiBeallitasok.SzamlaNyomtato;
                }
            }

        }
        /// <summary>
        /// True only for a MenuLayout or a Gyujtoszamla whose BlokkNyomtatas flag is set; any other
        /// record type gives false.
        /// </summary>
        public static bool eyf(AbsztraktSzamla previousAddress)
        {
            if (previousAddress is MenuLayout)
            {
                return ((MenuLayout)previousAddress).BlokkNyomtatas;
            }
            else
            {
                if (previousAddress is Gyujtoszamla)
                {
                    return ((Gyujtoszamla)previousAddress).BlokkNyomtatas;
                }
                return false;
            }
        }

        /// <summary>
        /// Guarantee-letter print that hands rendering to ResourceSerializer; unlike the first
        /// overload, any exception is caught and shown to the user through MainWindow.eya, with its
        /// message, instead of being thrown on.
        /// </summary>
        public static void QuoteNode(AbsztraktSzamla previousAddress)
        {
            try
            {
                printDocument = new PrintDocument();
                printDocument.PrinterSettings.PrinterName = FelhasznaloiBeallitasok.GarancialevelNyomtato;

                ResourceSerializer.ChangeDatabase(previousAddress, printDocument);
            }
            catch (Exception ex)
            {
                MainWindow.eya("Garancialevél nyomtatásakor hiba lépett fel: " + ex.Message);
            }
        }

        /// <summary>
        /// Counts newline characters: "a\nb\n" gives 2 and an empty string gives 0, so a text
        /// without a trailing newline has this count plus one lines; a null argument throws.
        /// </summary>
        public static int eyg(string previousAddress)
        {
            int result = 0;
            for (int i = 0; i < previousAddress.Length; i++)
            {
                if (previousAddress[i] == '\n')
                {
                    result++;
                }
            }
            return result;
        }

        /// <summary>
        /// Draws the item rows that fall on the current page. numMove counts printed lines across
        /// the whole list, and page activeData (1-based) holds lines (activeData-1)*firstLog+1 up
        /// to activeData*firstLog. nameHandle is the number of rows printed on earlier pages; it
        /// rises as rows are drawn here. nextUrl comes back as the number of lines used on this
        /// page, valuesID as the row height of 15, and previousPath as the table origin.
        /// </summary>
        public static Point ChangeDatabase(PrintPageEventArgs previousAddress, SzamlaNyelv variablePosition, SzamlaTetelNyomtatasiTipus valuesCache, List<ContextSerializer> parentValues, int activeId, ref int nameHandle, int activeData, int pathHeader, int optionsHandle, float filterDisposed, Point lineToken, int firstLog, out int nextUrl, out int valuesID, out Point previousPath, bool urlSet = false)
        {
            int counter = 0;
            int numMove = 0;

            
            // Resets the shared correction so that an offset from a previous page does not carry
            // over into this call.
            sorKorrekcio = 0;
            valuesID = 15;
            // The table origin is 10 to the right of pathHeader and 35 below the header block,
            // which starts at lineToken.Y plus optionsHandle.
            previousPath = new Point(pathHeader + 10, lineToken.Y + optionsHandle + 35);

            bool labelLine = true;
            List<AssistantStream> nyomtatasadatok = BelsaVia.Adattar.ChangeDatabase(valuesCache);
            bool numClear = true;
            foreach (ContextSerializer variableCache in parentValues)
            {
                counter++;
                // Jumps once to the first row not yet printed: on page 2 with firstLog 40 and
                // nameHandle 18, row 19 sets numMove to 40, which becomes 41 just below, the first
                // line of page 2. numClear stops a second jump, because nameHandle keeps rising as
                // rows print and would match again.
                if (counter == nameHandle + 1 && activeData > 1 && numClear)
                {
                    numClear = false;
                    numMove = (activeData - 1) * firstLog;
                }

                numMove++;

                string text = "";

                text = variableCache.Megjegyzes;


                // The note is passed through LineInvoker.ChangeDatabase with 90 before its lines
                // are counted, so the count below reflects that result rather than the raw note.
                text = LineInvoker.ChangeDatabase(text, 90);


                // Line count of the note: newlines plus one, so a note with no newline counts as
                // one line.
                int num2 = 1;
                for (int i = 0; i < text.Length; i++)
                {
                    if (text[i] == '\n')
                    {
                        num2++;
                    }
                }

                // The placeholder is filled in after the lines were counted, so its replacement
                // does not change num2. Math.Round rounds halves to even here: 2.5 becomes 2.
                text = text.Replace("[DARABAR]", Math.Round(variableCache.TermekdijEredeti * variableCache.Mennyiseg).ToString());

                // A row prints only if its whole block (the row plus its note lines) ends within
                // this page and starts no earlier than one line before the page's first line.
                // Example with firstLog 40 on page 1: numMove 38 and num2 1 gives 40 ≤ 40, so it
                // prints; numMove 39 gives 41, so it waits for the next page.
                if (numMove + num2 + 1 <= activeData * firstLog && numMove + 1 >= (activeData - 1) * firstLog)
                {
                    nameHandle++; //utolsó nyomtatott sor
                    nextUrl = numMove - firstLog * (activeData - 1); //a jelenlegi lapon lévő sor

                    // numMove may sit one line before the page start, which gives -1 here; the
                    // correction becomes 1-(-1)=2, so that row goes to slot 1. Every later row in
                    // this call is also shifted by 2.
                    if (nextUrl < 0)
                    {
                        sorKorrekcio = 1 - nextUrl;
                    }

                    nextUrl += sorKorrekcio;

                    int xPos = previousPath.X - 5;

                    // A thin separator is drawn above each printed row except the first one drawn
                    // in this call, so the first row sits directly under the column headers.
                    if (!labelLine)
                    {
                        previousAddress.Graphics.DrawLine(new Pen(Brushes.Black, 0.25f), new Point(previousPath.X, previousPath.Y - 1 + (nextUrl) * valuesID), new Point(previousPath.X - 13 + 744, previousPath.Y - 1 + (nextUrl) * valuesID));
                    }
                    else
                    {
                        labelLine = !labelLine;
                    }
                    // Columns with Sorrend 0 are skipped here and do not move xPos, while the
                    // header method still moves past their width.
                    foreach (AssistantStream adat in nyomtatasadatok)
                    {
                        if (adat.Sorrend != 0)
                        {
                            // The column name is used as a property name on the row object; a name
                            // with no matching public property makes GetProperty return null, and
                            // the next line then throws.
                            System.Reflection.PropertyInfo prop = variableCache.GetType().GetProperty(adat.ChangeDatabase);

                            object termekinfo = prop.GetValue(variableCache, null);


                            // The row-number column shows the row's 1-based position in the whole
                            // list, not its position on this page.
                            if (adat.ChangeDatabase == "HanySoronNyomtatva")
                            {
                                termekinfo = counter;
                            }


                            Rectangle rectangle = new Rectangle(xPos, previousPath.Y + nextUrl * valuesID, adat.EditForm, 13);

                            //Ha rendelesa árajánlatvagy rendelés és termeknev 
                            //akkor legyen elhagyva a termek nev és a paramétereket mutassa meg

                            string vari;

                            // When urlSet is on, a product name stored only as the literal
                            // "<termekadat/>" prints blank; the row's details still appear in the
                            // note text below.
                            if (adat.ChangeDatabase == "Termeknev" && ((urlSet) && termekinfo.ToString() == "<termekadat/>"))
                            {
                                vari = "";
                            }
                            else
                            {
                                vari = ChangeDatabase(adat, termekinfo, activeId);
                            }

                            previousAddress.Graphics.DrawString(vari, ChangeDatabase(adat), Brushes.Black, rectangle, ChangeDatabase(adat.QuoteNode));
                            xPos += adat.EditForm;
                        }
                    }
                    // The note text goes one row height below the row's own line, inside the lines
                    // counted for it in num2.
                    previousAddress.Graphics.DrawString(text, LineInvoker.valuesID, Brushes.Black, new PointF(previousPath.X + 5, previousPath.Y + (nextUrl) * valuesID + valuesID));
                }
                // Every row, printed or not, moves the counter past its note lines; that is how
                // later pages know where they begin.
                numMove += num2;
            }
            // Assigned after the loop so the out value always exists, even for an empty list:
            // lines used on this page, without the correction. For example, numMove 60 on page 2
            // with firstLog 40 gives 20.
            nextUrl = numMove - firstLog * (activeData - 1); //a jelenlegi lapon lévő sor
            return lineToken;
        }

        /// <summary>
        /// MEGNEVEZES and TERMEKDIJBEN columns use LineInvoker.optionsHandle; every other column
        /// uses LineInvoker.valuesID.
        /// </summary>
        private static Font ChangeDatabase(AssistantStream previousAddress)
        {
            if (previousAddress.ChangeDatabase == "MEGNEVEZES")
            {
                return LineInvoker.optionsHandle;
            }
            if (previousAddress.ChangeDatabase == "TERMEKDIJBEN")
            {
                return LineInvoker.optionsHandle;
            }

            return LineInvoker.valuesID;
        }

        /// <summary>
        /// Formats one cell value by column name; valuesCache is the number of decimals handed to
        /// LineInvoker.EditForm for generic columns.
        /// </summary>
        private static string ChangeDatabase(AssistantStream previousAddress, object variablePosition, int valuesCache)
        {
            if (previousAddress.ChangeDatabase == "AFARATA")
            {
                // Unboxes straight to double, so the property must hold a double or this throws
                // InvalidCastException; 27.0 becomes "27%" and 5.55 becomes "5.6%".
                double newSum = Math.Round((double)variablePosition, 1);
                return newSum + "%";
            }
            else if (previousAddress.ChangeDatabase == "HanySoronNyomtatva")
            {
                // Row numbers get a trailing dot: counter 3 prints as "3.".
                return variablePosition + ErtekUtotag(previousAddress.ChangeDatabase);
            }
            else if (previousAddress.ChangeDatabase == "Termeknev")
            {
                return string.Format("{0}", variablePosition) + ErtekUtotag(previousAddress.ChangeDatabase);

            }
            else if (previousAddress.ChangeDatabase == "MEGNEVEZES")
            {
                return string.Format("{0}", variablePosition) + ErtekUtotag(previousAddress.ChangeDatabase);
            }
            else
            {
                // All other columns use the decimal-dependent format string from
                // LineInvoker.EditForm, plus any suffix for the column name.
                return string.Format(LineInvoker.EditForm(valuesCache), variablePosition) + ErtekUtotag(previousAddress.ChangeDatabase);
            }
        }

        //ertekNyomtatas ChangeDatabaseval tér vissza mértkegységekkel
        private static string ErtekUtotag(string previousAddress)
        {
            // Only the row-number column gets a suffix that is actually used; AFARATA adds its own
            // "%" before this is reached, and unknown names get an empty suffix.
            switch (previousAddress)
            {
                case "Termeknev":
                    return "";

                case "AFARATA":
                    return " %";

                case "HanySoronNyomtatva":
                    return ".";

            }

            return string.Empty;
        }

        ///szöveg igazítása
        private static System.Drawing.StringFormat ChangeDatabase(int previousAddress)
        {
            // Maps a column's alignment code: 1 gives LineInvoker.dp, 2 gives dn, and any other
            // value, including 0, gives dq.
            switch (previousAddress)
            {
                case 1:
                    return LineInvoker.dp;
                case 2:
                    return LineInvoker.dn;
                default:
                    return LineInvoker.dq;
            }

        }
        //terméklista -> nyomtatandó tétellista

        public static List<ContextSerializer> ChangeDatabase(List<SzamlaTetel> previousAddress, Penznem variablePosition, Szamlatipus valuesCache = Szamlatipus.szamla)
        {
            // Converts invoice items into printable rows, one per item and in the same order, with
            // the net price rounded to the currency's Tizedesjegy decimals.
            List<ContextSerializer> instance = new List<ContextSerializer>();
            int num = 0;
            foreach (SzamlaTetel termek in previousAddress)
            {
                num++;
                string text = "";
                bool tetelSzoveg = true;
                // Item text is added only for the invoice types listed in the cases below (szamla
                // is handled by the outer check); the default branch turns it off for every other
                // type.
                if (valuesCache != Szamlatipus.szamla)
                {
                    switch (valuesCache)
                    {
                        default:
                            tetelSzoveg = false;
                            break;
                        case Szamlatipus.visszaru:
                        case Szamlatipus.sztornoszamla:
                        case Szamlatipus.proforma:
                        case Szamlatipus.pozitivsztornoszamla:
                        case Szamlatipus.helyesbitosztorno:
                        case Szamlatipus.helyesbitoszamla:
                        case Szamlatipus.gyujtoszamla:
                        case Szamlatipus.elolegszamla:
                            break;
                    }
                }
                if (tetelSzoveg)
                {
                    text = termek.ChangeDatabase();
                }
                // The note field is built from several parts. termek.k_.EditForm entries 2 and 5
                // each add a labelled line when they are filled in. Entry 3 adds a line together
                // with entry 4. Then come the item comment and its newline, then the item text.
                // Trim removes only leading and trailing commas and spaces, not newlines. So entry
                // 2 = "A" with comment "B" gives "<label>: A\nB\n" followed by the item text.
                instance.Add(new ContextSerializer(termek.Sorszam, termek.Tetel.Cikkszam, termek.Tetel.Megnevezes, termek.Tetel.Vtszszj, termek.Mennyiseg, termek.Tetel.MennyisegiEgyseg.Nev, Math.Round(termek.NettoAr, variablePosition.Tizedesjegy), termek.NettoEredetiAr, termek.KedvezmenySzazalek, termek.NettoErtekOsszesen, termek.Afa.Nev, termek.Tetel.AfaBesorolas.Mertek, termek.AfaErtekOsszesen, termek.BruttoErtekOsszesen, ((((((string.IsNullOrEmpty(termek.k_.EditForm[2]) ? string.Empty : (StreamCollection.ChangeDatabase[2] + ": " + termek.k_.EditForm[2] + "\n")) + (string.IsNullOrEmpty(termek.k_.EditForm[3]) ? string.Empty : ("Gyártó cikkszáma " + termek.k_.EditForm[3] + " " + termek.k_.EditForm[4] + "\n"))) + (string.IsNullOrEmpty(termek.k_.EditForm[5]) ? string.Empty : (StreamCollection.ChangeDatabase[5] + ": " + termek.k_.EditForm[5] + "\n"))) + termek.TetelMegjegyzes) + (string.IsNullOrEmpty(termek.TetelMegjegyzes) ? string.Empty : "\n")) + text).Trim(',', ' '), termek.BruttoErtek, termek.Azonosito, termek.Tetel.Termekdij, Penznem.PenztAtvalt(termek.Afa.EditForm(termek.NettoEredetiAr), variablePosition, true), termek.Tetel.GyariKod, termek.Tetel.Vonalkod));
            }
            return instance;
        }

        /// <summary>
        /// Same as the overload below, with LineInvoker.dp as the string format.
        /// </summary>
        public static void ChangeDatabase(PrintPageEventArgs previousAddress, float variablePosition, float valuesCache)
        {
            ChangeDatabase(previousAddress, variablePosition, valuesCache, LineInvoker.dp);
        }
        public static void ChangeDatabase(PrintPageEventArgs previousAddress, float variablePosition, float valuesCache, StringFormat parentValues)
        {
            // Draws a fixed literal text at the given x and y in LineInvoker.valuesID.
            previousAddress.Graphics.DrawString("NORMETIX PRODUCTION II.", LineInvoker.valuesID, Brushes.Black, variablePosition, valuesCache, parentValues);
        }

        /// <summary>
        /// Draws a logo scaled down to fit within 150×120 with its proportions kept, placed so its
        /// right edge is at valuesCache and its top is 8 below variablePosition. A null image draws
        /// nothing, and any drawing error is swallowed.
        /// </summary>
        public static void ChangeDatabase(PrintPageEventArgs previousAddress, int variablePosition, int valuesCache, Image parentValues)
        {
            if (parentValues != null)
            {
                try
                {
                    double width = parentValues.Width;
                    double height = parentValues.Height;

                    // Maximális méret beállítása
                    if (parentValues.Width > 150 || parentValues.Height > 120)
                    {
                        double growth_w = 1;
                        if (parentValues.Width > 150)
                        {
                            growth_w = Convert.ToDouble(parentValues.Width) / 150;
                        }

                        double growth_h = 1;
                        if (parentValues.Height > 120)
                        {
                            growth_h = Convert.ToDouble(parentValues.Height) / 120;
                        }

                        // The side that is further over its limit sets the scale: 300×100 gives
                        // factors 2 and 1, so 150×50; 100×240 gives 1 and 2, so 50×120.
                        if (growth_w > growth_h)
                        {
                            width = 150;
                            height = parentValues.Height / growth_w;
                        }
                        else
                        {
                            height = 120;
                            width = parentValues.Width / growth_h;
                        }
                    }

                    width = Math.Round(width);
                    height = Math.Round(height);
                    previousAddress.Graphics.DrawImage(parentValues, valuesCache - Convert.ToInt32(width), variablePosition + 8, Convert.ToInt32(width), Convert.ToInt32(height));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Draws the issuer block from business data in single-language mode, with the language
        /// from Adattar.eqo(); because no customer object is passed, the customer block is never
        /// drawn.
        /// </summary>
        public static void ChangeDatabase(PrintPageEventArgs previousAddress, UzletAdatok variablePosition, string valuesCache, bool parentValues)
        {
            IconDictionary kibocsatoCim = new IconDictionary(variablePosition.CegNev, variablePosition.CegOrszag, variablePosition.CegIrszam, variablePosition.CegVaros, variablePosition.CegKozteruletneve, variablePosition.CegKozteruletjellege, variablePosition.CegHazszam, variablePosition.CegEpulet, variablePosition.CegEmelet, variablePosition.CegAjto, variablePosition.CegAdoszam, variablePosition.CegSzamlavezeto, variablePosition.CegSzamlaszam, variablePosition.CegAdoszamEU);

            ChangeDatabase(previousAddress, false, kibocsatoCim, valuesCache, parentValues, null, BelsaVia.Adattar.eqo());
        }

        /// <summary>
        /// Reorders the arguments: the trailing pathHeader (default true) becomes the frame flag in
        /// EditForm's third position, and activeId becomes the flag that allows the customer block.
        /// </summary>
        public static void ChangeDatabase(PrintPageEventArgs previousAddress, bool variablePosition, IconDictionary valuesCache, string parentValues, bool activeId, EmulatorEditor nameHandle, SzamlaNyelv activeData, bool pathHeader = true)
        {
            EditForm(previousAddress, variablePosition, pathHeader, valuesCache, parentValues, activeId, nameHandle, activeData);
        }

        /// <summary>
        /// Adds the title font choice as false, so the title uses LineInvoker.variablePosition.
        /// </summary>
        public static void EditForm(PrintPageEventArgs previousAddress, bool variablePosition, bool valuesCache, IconDictionary parentValues, string activeId, bool nameHandle, EmulatorEditor activeData, SzamlaNyelv pathHeader)
        {
            ChangeDatabase(previousAddress, variablePosition, valuesCache, parentValues, activeId, nameHandle, activeData, pathHeader, false);
        }

        /// <summary>
        /// Adds Szamlatipus.nullTipus as the record type, so none of the type-specific label
        /// overrides apply.
        /// </summary>
        public static void ChangeDatabase(PrintPageEventArgs previousAddress, bool variablePosition, bool valuesCache, IconDictionary parentValues, string activeId, bool nameHandle, EmulatorEditor activeData, SzamlaNyelv pathHeader, bool optionsHandle)
        {
            ChangeDatabase(previousAddress, variablePosition, valuesCache, parentValues, activeId, nameHandle, activeData, pathHeader, optionsHandle, Szamlatipus.nullTipus);
        }

        /// <summary>
        /// Draws the page header: the centered title, an optional frame, the issuer block with tax
        /// and bank details, and, if asked for, the customer block.
        /// </summary>
        public static void ChangeDatabase(PrintPageEventArgs previousAddress, bool variablePosition, bool valuesCache, IconDictionary parentValues, string activeId, bool nameHandle, EmulatorEditor activeData, SzamlaNyelv pathHeader, bool optionsHandle, Szamlatipus filterDisposed)
        {
            Point titlePoint = new Point(300, 18);

            // Writes the shared LineInvoker.dy and dz from the page bounds; the table header later
            // draws to dz.X, so this header must be drawn before a table header on the same page.
            LineInvoker.dy = new Point(previousAddress.PageBounds.X + LineInvoker.du, 60);
            LineInvoker.dz = new Point(previousAddress.PageBounds.Width - previousAddress.PageBounds.X - (2 * LineInvoker.du), 1050);



            Point pointSzamlazo = LineInvoker.dy;
            Point pointSzamlazott = LineInvoker.dz;
            int middle = ((pointSzamlazott.X - pointSzamlazo.X) / 2) + 30;

            // The title is centered between the two x values of dy and dz at y 18; optionsHandle
            // true picks LineInvoker.parentValues as its font.
            previousAddress.Graphics.DrawString(activeId, (optionsHandle ? LineInvoker.parentValues : LineInvoker.variablePosition), Brushes.Black, (float)(((pointSzamlazott.X - pointSzamlazo.X) / 2) + pointSzamlazo.X), (float)titlePoint.Y, LineInvoker.dp);

            // Frame: an outer rectangle down to y 1050, plus two side-by-side boxes 190 high
            // splitting the top area into issuer and customer halves.
            if (valuesCache)
            {
                previousAddress.Graphics.DrawRectangle(LineInvoker.dt, pointSzamlazo.X, pointSzamlazo.Y, pointSzamlazott.X - pointSzamlazo.X, pointSzamlazott.Y - pointSzamlazo.Y);
                previousAddress.Graphics.DrawRectangle(LineInvoker.ds, pointSzamlazo.X, pointSzamlazo.Y, (pointSzamlazott.X - pointSzamlazo.X) / 2, 190);
                previousAddress.Graphics.DrawRectangle(LineInvoker.ds, pointSzamlazo.X + ((pointSzamlazott.X - pointSzamlazo.X) / 2), pointSzamlazo.Y, (pointSzamlazott.X - pointSzamlazo.X) / 2, 190);
            }

            //vállalkozás és a vevő adatai

            string valamiTexttt = pathHeader.SzamlakibocsatoNeveCime + (variablePosition ? " - " + SzamlaNyelv.Magyar.SzamlakibocsatoNeveCime : string.Empty);
            // For these two record types the issuer heading is replaced by a fixed Hungarian text,
            // with no bilingual suffix.
            if (filterDisposed == Szamlatipus.termekrendelese)
            {
                valamiTexttt = "MEGRENDELŐ ADATAI";
            }
            else if (filterDisposed == Szamlatipus.gyartoigarancia)
            {
                valamiTexttt = "MEGRENDELŐ ADATAI";
            }

            ChangeDatabase(previousAddress, pointSzamlazo, valamiTexttt, parentValues);

            // Label rows are 12 apart, starting 127 below the block top; in bilingual mode the
            // values move from x+100 to x+200 to make room for the longer labels.
            previousAddress.Graphics.DrawString(pathHeader.SzamlakibocsatoAdoszam + (variablePosition ? " - " + SzamlaNyelv.Magyar.SzamlakibocsatoAdoszam : string.Empty), LineInvoker.filterDisposed, Brushes.Black, pointSzamlazo.X + 5, (float)(pointSzamlazo.Y + 125 + 2));
            // The "/EU" suffix is added only after the selected-language label, before any
            // Hungarian part.
            previousAddress.Graphics.DrawString(pathHeader.SzamlakibocsatoAdoszam + "/EU " + (variablePosition ? " - " + SzamlaNyelv.Magyar.SzamlakibocsatoAdoszam : string.Empty), LineInvoker.filterDisposed, Brushes.Black, pointSzamlazo.X + 5, (float)(pointSzamlazo.Y + 125 + 14));
            previousAddress.Graphics.DrawString(parentValues.Adoszam, LineInvoker.valuesID, Brushes.Black, (float)(pointSzamlazo.X + (variablePosition ? 200 : 100)), (float)(pointSzamlazo.Y + 125 + 2));
            previousAddress.Graphics.DrawString(parentValues.AdoszamEU, LineInvoker.valuesID, Brushes.Black, (float)(pointSzamlazo.X + (variablePosition ? 200 : 100)), (float)(pointSzamlazo.Y + 125 + 14));

            previousAddress.Graphics.DrawString(pathHeader.SzamlakibocsatoSzamlavezeto + (variablePosition ? " - " + SzamlaNyelv.Magyar.SzamlakibocsatoSzamlavezeto : string.Empty), LineInvoker.filterDisposed, Brushes.Black, pointSzamlazo.X + 5, pointSzamlazo.Y + 125 + 26);
            previousAddress.Graphics.DrawString(parentValues.Szamlavezeto, LineInvoker.valuesID, Brushes.Black, pointSzamlazo.X + (variablePosition ? 200 : 100), pointSzamlazo.Y + 125 + 26);

            previousAddress.Graphics.DrawString(pathHeader.SzamlakibocsatoSzamalszam + (variablePosition ? " - " + SzamlaNyelv.Magyar.SzamlakibocsatoSzamalszam : string.Empty), LineInvoker.filterDisposed, Brushes.Black, pointSzamlazo.X + 5, pointSzamlazo.Y + 125 + 38);
            previousAddress.Graphics.DrawString(parentValues.Szamlaszam, LineInvoker.valuesID, Brushes.Black, pointSzamlazo.X + (variablePosition ? 200 : 100), pointSzamlazo.Y + 125 + 38);



            //Pozícíók
            if (nameHandle && activeData != null)
            {
                ChangeDatabase(previousAddress, variablePosition, activeData, pathHeader, filterDisposed);
            }

        }


        /// <summary>
        /// Draws the customer block in the right half, starting 30 past the middle; the record type
        /// can replace its heading, and the e-mail is shown only for megrendeles.
        /// </summary>
        internal static void ChangeDatabase(PrintPageEventArgs previousAddress, bool variablePosition, EmulatorEditor valuesCache, SzamlaNyelv parentValues, Szamlatipus activeId)
        {


            Point titlePoint = new Point(300, 18);

            LineInvoker.dy = new Point(previousAddress.PageBounds.X + LineInvoker.du, 60);
            LineInvoker.dz = new Point(previousAddress.PageBounds.Width - previousAddress.PageBounds.X - (2 * LineInvoker.du), 1050);



            Point pointSzamlazo = LineInvoker.dy;
            Point pointSzamlazott = LineInvoker.dz;
            int middle = ((pointSzamlazott.X - pointSzamlazo.X) / 2) + 30;


            //vevő adatai


            string szamlatipus = parentValues.VasarloNeveCime + (variablePosition ? " - " + SzamlaNyelv.Magyar.VasarloNeveCime : string.Empty);

            if (activeId == Szamlatipus.termekrendelese)
            {
                szamlatipus = "RENDELÉS ADATAI";
            }
            else if (activeId == Szamlatipus.megrendeles)
            {
                szamlatipus = "KIALAKÍTOTT VEVŐ CÍME";
            }
            else if (activeId == Szamlatipus.gyartoigarancia)
            {
                szamlatipus = "RENDELÉS ADATAI";
            }

            previousAddress.Graphics.DrawString(
                szamlatipus,
                LineInvoker.lineToken,
                Brushes.Black,
                (float)middle,
                (float)(pointSzamlazo.Y + 2)
            );


            // The name is passed through LineInvoker.EditForm with 40; if the result contains
            // "<br>", drawing starts 10 higher to leave room for a second line.
            string szamlazottAdatok = LineInvoker.EditForm(valuesCache.Nev, 40);
            previousAddress.Graphics.DrawString(szamlazottAdatok, LineInvoker.activeData, Brushes.Black, middle + 5, pointSzamlazo.Y + (szamlazottAdatok.Contains("<br>") ? 10 : 20));

            previousAddress.Graphics.DrawString(valuesCache.Irszam + " " + valuesCache.Varos, LineInvoker.pathHeader, Brushes.Black, middle + 10, pointSzamlazo.Y + 45);
            previousAddress.Graphics.DrawString(valuesCache.UtcaHazszam, LineInvoker.pathHeader, Brushes.Black, middle + 10, pointSzamlazo.Y + 60);

            // Shipping data needs the display flag and a shipping city that is neither null nor
            // empty; without a city the whole shipping section is left out.
            if (valuesCache.Szallitasiadatmegjelenhet)
            {
                if (valuesCache.SzallitasiVaros != null)
                {
                    if (valuesCache.SzallitasiVaros != string.Empty)
                    {
                        previousAddress.Graphics.DrawString(
                            parentValues.VasarloSzallitasiNeveCime + (variablePosition ? " - " + SzamlaNyelv.Magyar.VasarloSzallitasiNeveCime : string.Empty), LineInvoker.lineToken, Brushes.Black, middle, pointSzamlazo.Y + 74
                        );

                        // The conditional covers the whole expression: a non-empty company name is
                        // printed followed by a space, and otherwise the shipping name is printed,
                        // or nothing if that is null.
                        previousAddress.Graphics.DrawString(valuesCache.SzallitasiCegnev != "" ? valuesCache.SzallitasiCegnev + " " : valuesCache.SzallitasiNev ?? "", LineInvoker.activeData, Brushes.Black, middle + 5, pointSzamlazo.Y + 83);


                        previousAddress.Graphics.DrawString(valuesCache.SzallitasiIszam + " " + valuesCache.SzallitasiVaros, LineInvoker.pathHeader, Brushes.Black, middle + 10, pointSzamlazo.Y + 101);
                        previousAddress.Graphics.DrawString(valuesCache.SzallitasiUtca, LineInvoker.pathHeader, Brushes.Black, middle + 10, pointSzamlazo.Y + 116);
                    }
                }
            }

            if (valuesCache.telefon != null)
            {
                if (valuesCache.telefon != string.Empty)
                {
                    previousAddress.Graphics.DrawString(valuesCache.telefon, LineInvoker.valuesID, Brushes.Black, middle + 10, pointSzamlazo.Y + 131);
                }
            }
            if (valuesCache.email != null)
            {
                if (valuesCache.email != string.Empty)
                {
                    if (activeId == Szamlatipus.megrendeles)
                    {
                        previousAddress.Graphics.DrawString(valuesCache.email, LineInvoker.valuesID, Brushes.Black, middle + 150, pointSzamlazo.Y + 131);
                    }
                }
            }

            // The tax number appears only when it is filled in; its value moves from x+450 to
            // x+600 in bilingual mode.
            if (valuesCache.Adoszam != null)
            {
                if (valuesCache.Adoszam != string.Empty)
                {
                    previousAddress.Graphics.DrawString(parentValues.SzamlakibocsatoAdoszam + (variablePosition ? " - " + SzamlaNyelv.Magyar.SzamlakibocsatoAdoszam : string.Empty), LineInvoker.filterDisposed, Brushes.Black, middle + 10, pointSzamlazo.Y + 150);
                    previousAddress.Graphics.DrawString(valuesCache.Adoszam, LineInvoker.valuesID, Brushes.Black, pointSzamlazo.X + (variablePosition ? 600 : 450), pointSzamlazo.Y + 150);
                }
            }
        }



        /// <summary>
        /// Draws the issuer block at the given corner: the heading, the name, the postcode with
        /// city, then address, e-mail, phone and web lines, each at a fixed offset below the top.
        /// </summary>
        internal static void ChangeDatabase(PrintPageEventArgs previousAddress, Point variablePosition, string valuesCache, IconDictionary parentValues)
        {

            previousAddress.Graphics.DrawString(valuesCache,
                LineInvoker.lineToken,
                Brushes.Black,
                (float)(variablePosition.X + 5),
                (float)(variablePosition.Y + 2));
            previousAddress.Graphics.DrawString(parentValues.Nev,
                LineInvoker.activeData,
                Brushes.Black,
                (float)(variablePosition.X + 5),
                (float)(variablePosition.Y + 20));


            previousAddress.Graphics.DrawString(parentValues.Irszam + " " + parentValues.Varos, LineInvoker.pathHeader, Brushes.Black, (float)(variablePosition.X + 10), (float)(variablePosition.Y + 40));
            previousAddress.Graphics.DrawString(parentValues.ChangeDatabase, LineInvoker.pathHeader, Brushes.Black, (float)(variablePosition.X + 10), (float)(variablePosition.Y + 55));
            previousAddress.Graphics.DrawString(parentValues.Emailcim, LineInvoker.pathHeader, Brushes.Black, (float)(variablePosition.X + 10), (float)(variablePosition.Y + 75));
            previousAddress.Graphics.DrawString(parentValues.Telefonszam, LineInvoker.pathHeader, Brushes.Black, (float)(variablePosition.X + 10), (float)(variablePosition.Y + 90));
            previousAddress.Graphics.DrawString(parentValues.Weblapcim, LineInvoker.pathHeader, Brushes.Black, (float)(variablePosition.X + 10), (float)(variablePosition.Y + 105));

        }

        /// <summary>
        /// Draws a row of equal-width info boxes, one for each field that is present: a null string
        /// or DateTime.MinValue counts as missing. The width from nameHandle.X to activeId is split
        /// among them: 700 with all five present gives 140 each. The boxes are drawn in this order:
        /// payment method, performance date, issue date, due date, serial number.
        /// </summary>
        public static void ChangeDatabase(PrintPageEventArgs previousAddress, bool variablePosition, ActivityLoader valuesCache, SzamlaNyelv parentValues, float activeId, Point nameHandle, Point activeData, Szamlatipus pathHeader, bool optionsHandle = true)
        {
            int counter = 0;

            if (valuesCache.Sorszam != null)
            {
                counter++;
            }
            if (valuesCache.FizetesiMod != null)
            {
                counter++;
            }
            if (valuesCache.Teljesites != DateTime.MinValue)
            {
                counter++;
            }
            if (valuesCache.Kelt != DateTime.MinValue)
            {
                counter++;
            }
            if (valuesCache.FizHat != DateTime.MinValue)
            {
                counter++;
            }

            float width = (activeId - nameHandle.X) / counter;
            int num = 0;


            if (valuesCache.FizetesiMod != null)
            {
                ChangeDatabase(previousAddress, parentValues.FizetesiModIdegenNyelven(valuesCache.FizetesiMod), (variablePosition ? SzamlaNyelv.Magyar.FizetesiModP + " - " : string.Empty) + parentValues.FizetesiModP, LineInvoker.dw, ref activeData, width, ref num, LineInvoker.optionsHandle, optionsHandle);
            }
            if (valuesCache.Teljesites != DateTime.MinValue)
            {
                string vatri = String.Empty;
                // The performance-date heading is a fixed Hungarian text for these two record
                // types, without the bilingual prefix; every other type uses the language's own
                // heading.
                if (pathHeader == Szamlatipus.bizomanyikihelyezes)
                {
                    vatri = "Bizományi kihelyezés ideje";
                }
                else if (pathHeader == Szamlatipus.szallitolevel)
                {
                    vatri = "Átvétel ideje";
                }
                else
                {
                    vatri = (variablePosition ? SzamlaNyelv.Magyar.TeljesitesIdopontja + " - " : string.Empty) + parentValues.TeljesitesIdopontja;
                }

                ChangeDatabase(previousAddress, valuesCache.Teljesites.ToShortDateString(), vatri, LineInvoker.dw, ref activeData, width, ref num, LineInvoker.valuesID, optionsHandle);
            }
            if (valuesCache.Kelt != DateTime.MinValue)
            {
                ChangeDatabase(previousAddress, valuesCache.Kelt.ToShortDateString(), (variablePosition ? SzamlaNyelv.Magyar.SzamlaKelte + " - " : string.Empty) + parentValues.SzamlaKelte, LineInvoker.dw, ref activeData, width, ref num, LineInvoker.valuesID, optionsHandle);
            }
            if (valuesCache.FizHat != DateTime.MinValue)
            {
                ChangeDatabase(previousAddress, valuesCache.FizHat.ToShortDateString(), (variablePosition ? SzamlaNyelv.Magyar.FizetesiHatarido + " - " : string.Empty) + parentValues.FizetesiHatarido, LineInvoker.dw, ref activeData, width, ref num, LineInvoker.valuesID, optionsHandle);
            }
            if (valuesCache.Sorszam != null)
            {
                ChangeDatabase(previousAddress, valuesCache.Sorszam, (variablePosition ? SzamlaNyelv.Magyar.SzamlaSorszama + " - " : string.Empty) + parentValues.SzamlaSorszama, LineInvoker.dw, ref activeData, width, ref num, LineInvoker.activeData, optionsHandle);
            }
        }

        /// <summary>
        /// Draws one info box in slot activeData and moves the slot on. The box starts at x base +
        /// slot × width. For example, base 50, width 140 and slot 2 give x 330, with text centered
        /// at 400. The heading sits 3 below the top and the value 28 below, and optionsHandle false
        /// draws only a top line instead of a rectangle.
        /// </summary>
        private static void ChangeDatabase(PrintPageEventArgs previousAddress, string variablePosition, string valuesCache, int parentValues, ref Point activeId, float nameHandle, ref int activeData, Font pathHeader, bool optionsHandle = true)
        {
            if (optionsHandle)
            {
                previousAddress.Graphics.DrawRectangle(LineInvoker.ds, activeId.X + (activeData * nameHandle), (float)activeId.Y, nameHandle, parentValues);
            }
            else
            {
                previousAddress.Graphics.DrawLine(LineInvoker.ds, activeId.X + (activeData * nameHandle), (float)activeId.Y, activeId.X + ((activeData + 1) * nameHandle), (float)(activeId.Y));
            }
            previousAddress.Graphics.DrawString(valuesCache,
                LineInvoker.filterDisposed,
                Brushes.Black,
                (float)(activeId.X + (activeData * nameHandle) + (nameHandle / 2)),
                (float)(activeId.Y + 3),
                LineInvoker.dp);

            previousAddress.Graphics.DrawString(variablePosition,
                 pathHeader,
                Brushes.Black,
                (float)(activeId.X + (activeData * nameHandle) + (nameHandle / 2)),
                (float)(activeId.Y + 3 + 25),
                LineInvoker.dp);
            activeData++;
        }

        /// <summary>
        /// Draws the item table header: a frame or two horizontal rules, then each printed column
        /// title in its own rectangle, using the same columns and widths as the rows. In bilingual
        /// mode the Hungarian title goes 5 above and the translated one 5 below.
        /// </summary>
        public static void ChangeDatabase(PrintPageEventArgs previousAddress, SzamlaNyelv variablePosition, SzamlaTetelNyomtatasiTipus valuesCache, bool parentValues, float activeId, Point nameHandle, int activeData, int pathHeader, keretezesModja optionsHandle = keretezesModja.keretes)
        {
            if (optionsHandle == keretezesModja.keretes)
            {
                previousAddress.Graphics.DrawRectangle(LineInvoker.ds,
                    LineInvoker.dx.X,
                    LineInvoker.dx.Y + LineInvoker.dw,
                    activeData,
                    LineInvoker.dw);
            }
            else if (optionsHandle == keretezesModja.ketvonal)
            {
                // Both rules run to LineInvoker.dz.X, the value last written by the header method.
                previousAddress.Graphics.DrawLine(LineInvoker.ds, LineInvoker.dx.X, LineInvoker.dx.Y + LineInvoker.dw, LineInvoker.dz.X, LineInvoker.dx.Y + LineInvoker.dw);
                previousAddress.Graphics.DrawLine(LineInvoker.ds, LineInvoker.dx.X, LineInvoker.dx.Y + (LineInvoker.dw * 2), LineInvoker.dz.X, LineInvoker.dx.Y + (LineInvoker.dw * 2));
            }


            // A 10-unit split for bilingual headers: half above, half below the single-language
            // position.
            int constaRow = parentValues ? 10 : 0;

            List<AssistantStream> oszlopok = BelsaVia.Adattar.ChangeDatabase(valuesCache);

            int num = nameHandle.X + 5;
            foreach (AssistantStream busa in oszlopok)
            {
                Rectangle rectangle = new Rectangle(num, nameHandle.Y + pathHeader + 10 + (constaRow / 2), busa.EditForm, 10);
                // Columns at position 0 are not printed; they keep their width but get no title.
                if (busa.Sorrend != 0)
                {
                    if (parentValues)
                    {
                        RectangleF buRectangleF = new RectangleF((float)num, nameHandle.Y + pathHeader + 10 - (constaRow / 2), busa.EditForm, 10);
                        string header = ContextSerializer.ChangeDatabase(busa.ChangeDatabase, SzamlaNyelv.Magyar);
                        previousAddress.Graphics.DrawString(header + (string.IsNullOrEmpty(header) ? string.Empty : " - "), LineInvoker.lineToken, Brushes.Black, buRectangleF, ChangeDatabase(busa.QuoteNode));
                    }
                    previousAddress.Graphics.DrawString(ContextSerializer.ChangeDatabase(busa.ChangeDatabase, variablePosition), LineInvoker.lineToken, Brushes.Black, rectangle, ChangeDatabase(busa.QuoteNode));
                }
                num += busa.EditForm;
            }

            // The item-details label shows only when ChangeDatabase(SzamlaTetelNyomtatasiTipus)
            // allows it.
            if (ChangeDatabase(valuesCache))
            {
                previousAddress.Graphics.DrawString(variablePosition.Teteladatok, LineInvoker.lineToken, Brushes.Black, (float)(nameHandle.X + 15), (float)(nameHandle.Y + pathHeader + 27 + (constaRow / 2)));

            }

            if (parentValues)
            {
                previousAddress.Graphics.DrawString(SzamlaNyelv.Magyar.Teteladatok + " - ", LineInvoker.lineToken, Brushes.Black, (float)(nameHandle.X + 15), (float)(nameHandle.Y + pathHeader + 27 - (constaRow / 2)));

            }

        }

        /// <summary>
        /// True for the szamla layout; for any other layout, true only if at least one value from
        /// Adattar.eqg() is true, so an empty dictionary gives false.
        /// </summary>
        private static bool ChangeDatabase(SzamlaTetelNyomtatasiTipus previousAddress)
        {
            if (previousAddress == SzamlaTetelNyomtatasiTipus.szamla)
            {
                return true;
            }
            using (Dictionary<string, bool>.Enumerator enumerator = BelsaVia.Adattar.eqg().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.Value)
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Draws the VAT summary and the payable amount, working down in rows of height nameHandle
        /// from parentValues.Y, with activeData as the current row index. It also draws an extra
        /// HUF row converted with rate nextUrl for other currencies. It ends by drawing lineToken
        /// as the closing note in font size previousPath.
        /// </summary>
        public static void ChangeDatabase(PrintPageEventArgs previousAddress, bool variablePosition, int valuesCache, Point parentValues, float activeId, int nameHandle, int activeData, Point pathHeader, MemoryLayout optionsHandle, SzamlaNyelv filterDisposed, string lineToken, Penznem firstLog, double nextUrl, bool valuesID = false, int previousPath = 8, bool urlSet = false, bool nameMap = false)
        {
            //Fizetendő összeg formázás
            string offensiveM = LineInvoker.EditForm(firstLog.Tizedesjegy);

            // A negative start row is treated as 0, and the index then moves past the separator
            // row.
            if (activeData < 0) { activeData = 0; }

            activeData++;

            // Example: row index 6, row height 15 and origin Y 300 put this rule at 300 + 8×15 −
            // 15 = 405, with the headings at 300 + 90 + 20 = 410.
            previousAddress.Graphics.DrawLine(LineInvoker.ds, valuesCache, parentValues.Y + ((activeData + 2) * nameHandle) - nameHandle, activeId, parentValues.Y + ((activeData + 2) * nameHandle) - nameHandle);

            previousAddress.Graphics.DrawString((variablePosition ? SzamlaNyelv.Magyar.Afakulcs + " - " : string.Empty) + filterDisposed.Afakulcs, LineInvoker.filterDisposed, Brushes.Black, parentValues.X, parentValues.Y + (activeData * nameHandle) + 20);
            previousAddress.Graphics.DrawString((variablePosition ? SzamlaNyelv.Magyar.NettoOsszesen + " - " : string.Empty) + filterDisposed.NettoOsszesen, LineInvoker.filterDisposed, Brushes.Black, parentValues.X + 170, parentValues.Y + (activeData * nameHandle) + 20);
            previousAddress.Graphics.DrawString((variablePosition ? SzamlaNyelv.Magyar.AfaOsszesen + " - " : string.Empty) + filterDisposed.AfaOsszesen, LineInvoker.filterDisposed, Brushes.Black, parentValues.X + 400, parentValues.Y + (activeData * nameHandle) + 20);
            previousAddress.Graphics.DrawString((variablePosition ? SzamlaNyelv.Magyar.BruttoErtek + " - " : string.Empty) + filterDisposed.BruttoErtek, LineInvoker.filterDisposed, Brushes.Black, parentValues.X + 710, parentValues.Y + (activeData * nameHandle) + 20, LineInvoker.dn);

            activeData++;

            previousAddress.Graphics.DrawLine(LineInvoker.ds, valuesCache, parentValues.Y + ((activeData + 1) * nameHandle) + 3, activeId, parentValues.Y + ((activeData + 1) * nameHandle) + 3);

            foreach (FileSerializer linq in optionsHandle.OsszegzesLista)
            {
                activeData++;

                // Each VAT group gets its own row; for a rate of 0, urlSet changes the label, and
                // nameMap, checked afterwards, wins when both are set.
                string commaR13 = Convert.ToString(string.Format("{0} % ÁFA", linq.Afakulcs)) + " tartalom";
                if (urlSet)
                {
                    if (linq.Afakulcs == 0)
                    {
                        commaR13 = "ÁFA mentes";
                    }
                }

                if (nameMap)
                {
                    if (linq.Afakulcs == 0)
                    {
                        commaR13 = "[Nincs ÁFA besorolás]";
                    }
                }

                previousAddress.Graphics.DrawString(commaR13, LineInvoker.valuesID, Brushes.Black, valuesCache + 70, (float)(parentValues.Y + ((activeData) * nameHandle) + nameHandle - 5), LineInvoker.dn);
                previousAddress.Graphics.DrawString(Convert.ToString(string.Format(offensiveM, linq.NettoOsszesen)) + " " + firstLog.Nev, LineInvoker.valuesID, Brushes.Black, valuesCache + 240, parentValues.Y + ((activeData) * nameHandle) + nameHandle - 5, LineInvoker.dn);
                previousAddress.Graphics.DrawString(Convert.ToString(string.Format(offensiveM, linq.AfaOsszesen)) + " " + firstLog.Nev, LineInvoker.valuesID, Brushes.Black, valuesCache + 480, parentValues.Y + ((activeData) * nameHandle) + nameHandle - 5, LineInvoker.dn);
                previousAddress.Graphics.DrawString(Convert.ToString(string.Format(offensiveM, linq.BruttoErtek)) + " " + firstLog.Nev, LineInvoker.valuesID, Brushes.Black, valuesCache + 720, parentValues.Y + ((activeData) * nameHandle) + nameHandle - 5, LineInvoker.dn);
            }
            activeData++;
            activeData++;

            previousAddress.Graphics.DrawString((variablePosition ? SzamlaNyelv.Magyar.Osszesen1 + " - " : string.Empty) + filterDisposed.Osszesen1, LineInvoker.valuesID, Brushes.Black, valuesCache + 10, parentValues.Y + ((activeData + 1) * nameHandle));
            // The totals row applies the invoice-level discount: 1000 with 10% prints as 900, and
            // the gross figure is the discounted sum of net and VAT.
            previousAddress.Graphics.DrawString(Convert.ToString(string.Format(offensiveM, ChangeDatabase(optionsHandle.NettoErtekOsszesen, optionsHandle.EngedmenySzazalekSzamlara))) + " " + firstLog.Nev, LineInvoker.valuesID, Brushes.Black, valuesCache + 240, parentValues.Y + ((activeData + 1) * nameHandle), LineInvoker.dn);
            previousAddress.Graphics.DrawString(Convert.ToString(string.Format(offensiveM, ChangeDatabase(optionsHandle.AfaOsszesen, optionsHandle.EngedmenySzazalekSzamlara))) + " " + firstLog.Nev, LineInvoker.valuesID, Brushes.Black, valuesCache + 480, parentValues.Y + ((activeData + 1) * nameHandle), LineInvoker.dn);
            previousAddress.Graphics.DrawString(Convert.ToString(string.Format(offensiveM, ChangeDatabase(optionsHandle.AfaOsszesen + optionsHandle.NettoErtekOsszesen, optionsHandle.EngedmenySzazalekSzamlara))) + " " + firstLog.Nev, LineInvoker.valuesID, Brushes.Black, valuesCache + 720, parentValues.Y + ((activeData + 1) * nameHandle), LineInvoker.dn);

            activeData++;

            previousAddress.Graphics.DrawLine(LineInvoker.ds, valuesCache + 10, parentValues.Y + ((activeData) * nameHandle) - nameHandle, activeId - 10, parentValues.Y + ((activeData) * nameHandle) - nameHandle);
            previousAddress.Graphics.DrawLine(LineInvoker.ds, valuesCache + 10, parentValues.Y + ((activeData) * nameHandle) - nameHandle + 3, activeId - 10, parentValues.Y + ((activeData) * nameHandle) - nameHandle + 3);

            // Non-forint invoices get an extra row with the same discounted totals multiplied by
            // nextUrl and labelled HUF.
            if (!firstLog.IsForint)
            {
                previousAddress.Graphics.DrawString(Convert.ToString(string.Format(offensiveM, nextUrl * ChangeDatabase(optionsHandle.NettoErtekOsszesen, optionsHandle.EngedmenySzazalekSzamlara))) + " HUF", LineInvoker.valuesID, Brushes.Black, valuesCache + 240, parentValues.Y + ((activeData + 1) * nameHandle), LineInvoker.dn);
                previousAddress.Graphics.DrawString(Convert.ToString(string.Format(offensiveM, nextUrl * ChangeDatabase(optionsHandle.AfaOsszesen, optionsHandle.EngedmenySzazalekSzamlara))) + " HUF", LineInvoker.valuesID, Brushes.Black, valuesCache + 480, parentValues.Y + ((activeData + 1) * nameHandle), LineInvoker.dn);
                previousAddress.Graphics.DrawString(Convert.ToString(string.Format(offensiveM, nextUrl * ChangeDatabase(optionsHandle.AfaOsszesen + optionsHandle.NettoErtekOsszesen, optionsHandle.EngedmenySzazalekSzamlara))) + " HUF", LineInvoker.valuesID, Brushes.Black, valuesCache + 720, parentValues.Y + ((activeData + 1) * nameHandle), LineInvoker.dn);
                activeData++;
            }

            activeData++;



            previousAddress.Graphics.DrawString((variablePosition ? SzamlaNyelv.Magyar.Fizetendo + " - " : string.Empty) + filterDisposed.Fizetendo, LineInvoker.activeData, Brushes.Black, valuesCache + 370, parentValues.Y + (activeData * nameHandle));
            // The payable amount is printed from Fizetendo as stored, without the discount step
            // used for the totals above.
            previousAddress.Graphics.DrawString(Convert.ToString(string.Format(offensiveM, optionsHandle.Fizetendo)) + " " + firstLog.Nev, LineInvoker.activeData, Brushes.Black, valuesCache + 740, parentValues.Y + (activeData * nameHandle), LineInvoker.dn);
            // Convert.ToInt64 rounds to the nearest whole number with halves to even, so 1234.5
            // becomes 1234; the words are drawn only for forint.
            string text = WindowSettings.ChangeDatabase(Convert.ToInt64(optionsHandle.Fizetendo));

            if (firstLog.IsForint)
            {
                previousAddress.Graphics.DrawString("Megj. Fizetendő összeg szöveggel: " + text + "!", LineInvoker.nextUrl, Brushes.Black, valuesCache + 740, parentValues.Y + ((activeData + 1) * nameHandle), LineInvoker.dn);
            }

            // The closing note goes three rows below the payable line, 10 in from the left edge,
            // with bold chosen by valuesID.
            ChangeDatabase(previousAddress, valuesCache + 10, parentValues.Y + ((activeData + 3) * nameHandle), previousPath, valuesID, lineToken);
        }

        /// <summary>
        /// Subtracts the percentage: 1000 and 10 give 1000 − 100 = 900.
        /// </summary>
        private static double ChangeDatabase(double previousAddress, double variablePosition)
        {
            return previousAddress - EditForm(previousAddress, variablePosition);
        }

        /// <summary>
        /// Percentage of a value: 1000 × 10 / 100 = 100.
        /// </summary>
        private static double EditForm(double previousAddress, double variablePosition)
        {
            return previousAddress * variablePosition / 100;
        }

        /// <summary>
        /// Builds the totals object from invoice items. Gross amounts are summed by VAT rate, and
        /// net and VAT are derived back from each gross sum. The discount is a percentage of the
        /// total gross. Rows are made with the invoice type, so item texts are built as well,
        /// though only the gross values are used.
        /// </summary>
        public static MemoryLayout ChangeDatabase(double previousAddress, double variablePosition, int valuesCache, List<SzamlaTetel> parentValues, Penznem activeId)
        {
            //NettoErtekOsszesen, AfaOsszesen, FizetendoOsszesen
            double nettoErtekOsszesen = 0;
            double afaOsszesen = 0;
            double fizetendoOsszesen = 0;

            List<ContextSerializer> strList = ChangeDatabase(parentValues, activeId, Szamlatipus.szamla);

            Dictionary<double, double> osszesitesAfakulcsSzerint = new Dictionary<double, double>();

            foreach (ContextSerializer sor in strList)
            {
                // Each distinct rate becomes one key; rows are grouped by exact double equality of
                // the rate.
                if (!osszesitesAfakulcsSzerint.ContainsKey(sor.Afa))
                {
                    osszesitesAfakulcsSzerint.Add(sor.Afa, 0);
                }

                osszesitesAfakulcsSzerint[sor.Afa] += sor.BruttoErtek;
            }


            List<FileSerializer> osszegzesSorok = new List<FileSerializer>();
            foreach (KeyValuePair<double, double> afa in osszesitesAfakulcsSzerint)
            {
                double afakulcs = afa.Key;
                double bruttoOsszeg = afa.Value;

                // Net is taken back from gross: 12700 at 27% gives 12700×100/127 = 10000 net and
                // 2700 VAT; at 0% net equals gross.
                double nettOsszeg = bruttoOsszeg * 100 / (100 + afakulcs);
                double afaOsszege = bruttoOsszeg - nettOsszeg;

                osszegzesSorok.Add(new FileSerializer(afakulcs, nettOsszeg, 0, nettOsszeg, afaOsszege, bruttoOsszeg));
                nettoErtekOsszesen += nettOsszeg;
                fizetendoOsszesen += bruttoOsszeg;
                afaOsszesen += afaOsszege;
            }

            // Discount on the whole gross: 12700 total with 10 gives 1270.
            double engedmeny = fizetendoOsszesen * (variablePosition / 100);


            return new MemoryLayout(osszegzesSorok, nettoErtekOsszesen, engedmeny, variablePosition, previousAddress, -19860508, afaOsszesen, valuesCache);
        }

        /// <summary>
        /// Draws the end-of-invoice note, with size, boldness and line length taken from the
        /// business data, after passing the text through LineInvoker.ChangeDatabase.
        /// </summary>
        internal static void ChangeDatabase(PrintPageEventArgs previousAddress, int variablePosition, int valuesCache, string parentValues, UzletAdatok activeId)
        {
            ChangeDatabase(previousAddress, variablePosition, valuesCache, activeId.SzamlaVegiMegjegyzesNagysaga, activeId.SzamlaVegiMegjegyzesKoversege, LineInvoker.ChangeDatabase(parentValues, activeId.SzamlaVegiMegjegyzesSorHossza));
        }



        internal static void ChangeDatabase(PrintPageEventArgs previousAddress, int variablePosition, int valuesCache, int parentValues, bool activeId, string nameHandle)
        {
            // A new font is built on every call with the given size; activeId switches it to bold.
            Font beszView = new Font("Bradley Hand ITC", parentValues, (activeId ? FontStyle.Bold : FontStyle.Regular));
            previousAddress.Graphics.DrawString(nameHandle, beszView, Brushes.Black, variablePosition, valuesCache);
        }

        /// <summary>
        /// Draws a full-page background image at the page origin in its own size; a null image is
        /// skipped.
        /// </summary>
        internal static void EditForm(PrintPageEventArgs previousAddress, Image variablePosition)
        {

            if (variablePosition != null)
            {
                previousAddress.Graphics.DrawImage(variablePosition, 0, 0);
            }
        }

        /// <summary>
        /// Draws a filled black rounded box with white text: a title over the first 30 units and
        /// fixed lines below. The list must hold at least one element, because element 0 is read
        /// first and an empty list throws.
        /// </summary>
        internal static void ChangeDatabase(PrintPageEventArgs previousAddress, List<Termek> variablePosition, Rectangle valuesCache)
        {
            Termek termek = variablePosition[0];

            RectangleF bemR0 = valuesCache;
            RectangleF bemR1 = new RectangleF(valuesCache.X, valuesCache.Y + 30, valuesCache.Width, valuesCache.Height - 30);

            ChangeDatabase(previousAddress.Graphics, valuesCache, 10, new Pen(Brushes.Black, 1), Color.Black);

            previousAddress.Graphics.DrawString("Termék adatai", LineInvoker.parentValues, Brushes.White, bemR0, LineInvoker.dp);
            previousAddress.Graphics.DrawString(
                "Már a konferencia elismeri, hogy már volt idő\n" +
                "Copyright © 2017 Minta Ltd\n" +
                "Licenc kulcs: XXXXXX-XXXXXX-XXXXXX\n" +
                "Érvényes: 2018.08.22"
                , LineInvoker.pathHeader, Brushes.White, bemR1, LineInvoker.dp);
        }

        /// <summary>
        /// Returns the MD5 of the string's UTF-16 little-endian bytes as 32 lowercase hex
        /// characters; the buffer is exactly two bytes per char, so it matches the written byte
        /// count.
        /// </summary>
        public static string EditForm(string previousAddress)
        {
            System.Text.Encoder encoder = System.Text.Encoding.Unicode.GetEncoder();

            byte[] buffer = new byte[previousAddress.Length * 2];

            int written = encoder.GetBytes(previousAddress.ToCharArray(), 0, previousAddress.Length, buffer, 0, true);

            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] hash = md5.ComputeHash(buffer);

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sb = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < hash.Length; i++)
            {
                // "x2" gives two lowercase hex digits per byte, padded with a zero, so a byte of
                // 10 gives "0a".
                sb.Append(hash[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sb.ToString();
        }

        /// <summary>
        /// Draws a black rounded box with white text: a title line, then a line made from the first
        /// 6 hex characters of the hash of the current time (so it changes every second), and a
        /// date 30 days ahead.
        /// </summary>
        internal static void ChangeDatabase(PrintPageEventArgs previousAddress, Rectangle variablePosition)
        {
            RectangleF bemR0 = variablePosition;
            RectangleF bemR1 = new RectangleF(variablePosition.X, variablePosition.Y + 30, variablePosition.Width, variablePosition.Height - 30);
            ChangeDatabase(previousAddress.Graphics, variablePosition, 10, new Pen(Brushes.Black, 1), Color.Black);

            previousAddress.Graphics.DrawString("A Minta Kft nyomtatási rendszer konferencia.", LineInvoker.variablePosition, Brushes.White, bemR0, LineInvoker.dp);
            previousAddress.Graphics.DrawString(
                "Copyright © " + EditForm(DateTime.Now.ToString("yyyy.MM.dd.HH.mm.ss")).Substring(0, 6) + " " +
                "Bővebb információért hívj a következő számon: 30/000-0000\n" +
                "Érvényes: " + DateTime.Now.AddDays(30).ToShortDateString()
                , LineInvoker.pathHeader, Brushes.White, bemR1, LineInvoker.dp);

        }

        /// <summary>
        /// Fills and outlines a rounded rectangle. valuesCache is the diameter of each corner arc,
        /// so the corner radius is half of it. The pen passed in is changed to round caps.
        /// </summary>
        internal static void ChangeDatabase(Graphics previousAddress, Rectangle variablePosition, int valuesCache, Pen parentValues, Color activeId)
        {
            int num = Convert.ToInt32(Math.Ceiling(parentValues.Width));
            // Shrinks the box by the pen width rounded up on each side so the outline stays
            // inside: a 200×100 box at (10,10) with a 1-unit pen becomes 198×98 at (11,11).
            variablePosition = Rectangle.Inflate(variablePosition, -num, -num);

            parentValues.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            parentValues.EndCap = System.Drawing.Drawing2D.LineCap.Round;

            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // The corners are added clockwise from top-left, each sweeping 90°: top-left from
            // 180°, top-right from 270°, bottom-right from 0°, bottom-left from 90°;
            // CloseAllFigures joins them with straight edges.
            path.AddArc(variablePosition.X, variablePosition.Y, valuesCache, valuesCache, 180, 90);
            path.AddArc(variablePosition.X + variablePosition.Width - valuesCache, variablePosition.Y, valuesCache, valuesCache, 270, 90);
            path.AddArc(variablePosition.X + variablePosition.Width - valuesCache, variablePosition.Y + variablePosition.Height - valuesCache, valuesCache, valuesCache, 0, 90);
            path.AddArc(variablePosition.X, variablePosition.Y + variablePosition.Height - valuesCache, valuesCache, valuesCache, 90, 90);
            path.CloseAllFigures();
            // Filled first and outlined second, so the outline is drawn over the fill edge.
            previousAddress.FillPath(new SolidBrush(activeId), path);
            previousAddress.DrawPath(parentValues, path);
        }



        /// <summary>
        /// Prints a web-shop order directly on the invoice printer with copy number
        /// variablePosition, and throws if that printer is not valid.
        /// </summary>
        internal static void ChangeDatabase(WebaruhazRendeles previousAddress, int variablePosition, bool valuesCache)
        {
            // Try to create a PrintDocument.
            printDocument = new PrintDocument();
            printDocument.PrinterSettings.PrinterName = FelhasznaloiBeallitasok.SzamlaNyomtato;

            if (printDocument.PrinterSettings.IsValid)
            {
                previousAddress.Nyomtat(printDocument, variablePosition);


                printDocument.Print();
            }
            else
            {
                throw new Exception("Printer is not valid");
            }
        }


        /// <summary>
        /// Prints partner data on the invoice printer through MemoryStream.ChangeDatabase.
        /// variablePosition true shows the preview instead of printing. An invalid printer throws
        /// before anything is rendered.
        /// </summary>
        internal static void ChangeDatabase(Partner previousAddress, bool variablePosition = false)
        {
            // Try to create a PrintDocument.
            printDocument = new PrintDocument();
            printDocument.PrinterSettings.PrinterName = FelhasznaloiBeallitasok.SzamlaNyomtato;

            if (printDocument.PrinterSettings.IsValid)
            {
                MemoryStream.ChangeDatabase(printDocument, previousAddress);

                if (variablePosition)
                {
                    ChangeDatabase(printDocument);
                }
                else
                {
                    printDocument.Print();
                }
            }
            else
            {
                throw new Exception("Printer is not valid");
            }
        }

        /// <summary>
        /// Prints the record's letter template through levelSablontNyomtat on the invoice printer,
        /// or previews it when variablePosition is true; an invalid printer throws.
        /// </summary>
        internal static void EditForm(AbsztraktSzamla previousAddress, bool variablePosition = false)
        {
            // Try to create a PrintDocument.
            printDocument = new PrintDocument();
            printDocument.PrinterSettings.PrinterName = FelhasznaloiBeallitasok.SzamlaNyomtato;

            if (printDocument.PrinterSettings.IsValid)
            {
                previousAddress.levelSablontNyomtat(printDocument);

                if (variablePosition)
                {
                    ChangeDatabase(printDocument);
                }
                else
                {
                    printDocument.Print();
                }
            }
            else
            {
                throw new Exception("Printer is not valid");
            }
        }
    }
}
