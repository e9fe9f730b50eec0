/*
 * Prints product labels. A product is found from the code typed or scanned into _cikkszam, or
 * picked in a chooser dialog. Each label is made from the HTML template in _html, turned into a
 * one-page PDF and sent to the printer chosen in cBoxPrinters. In barcode mode, Enter prints the
 * found product at once. Otherwise products collect in the termekek grid, or the last lookup stays
 * in selectedTermek, until the print button runs. The template can be saved to and loaded from an
 * HTML file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Mime;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using BelsaVia.Ablakok.Termekek;
using BelsaVia.Alaposztalyok;
using BelsaVia.Controls;
using BelsaVia.HTMLnyomtatas;
using Zen.Barcode;

namespace BelsaVia.Ablakok.Raktarozas
{
    using Npgsql;
    using PdfiumViewer;
    using PdfSharp;
    using PdfSharp.Drawing;
    using PdfSharp.Drawing.Layout;
    using PdfSharp.Pdf;
    using TheArtOfDev.HtmlRenderer.PdfSharp;
    public partial class TermekcimkeNyomtatas : Form
    {
        /// <summary>
        /// Product from the last Enter lookup, printed by _nyomtatas_Click when the termekek list
        /// is empty; cleared after each print.
        /// </summary>
        private Termek selectedTermek;
        /// <summary>
        /// Barcode mode, toggled by _btnVonalkod_Click: when true, a successful lookup prints
        /// immediately instead of waiting for the print button.
        /// </summary>
        private bool vonalkodolvaso;
        /// <summary>
        /// Products with label counts collected from the chooser dialog and bound to _dgwTermekek,
        /// so edits in the grid change the counts that get printed.
        /// </summary>
        private BindingList<Cimkedarabszammal> termekek = new BindingList<Cimkedarabszammal>();
        public TermekcimkeNyomtatas()
        {
            InitializeComponent();
            foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                cBoxPrinters.Items.Add(printer);
            }
            // FindString does a case-insensitive prefix match and returns -1 if no printer
            // matches, which leaves no selection; cimkeNyomtatas then keeps the default printer.
            cBoxPrinters.SelectedIndex = cBoxPrinters.FindString(MainWindow.CurrentApp.FelhasznaloiBeallitasok.cimkeNyomtato);
            _dgwTermekek.DataSource = termekek;
            // Relies on the column the grid generates from the bound list's Termeknev property.
            _dgwTermekek.Columns["Termeknev"].Width = 300;
        }

        private void keszletAlapjan_CheckedChanged(object sender, EventArgs e)
        {
            txtCount.Enabled = !((CheckBox)sender).Checked;
        }

        private void _cikkszam_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter triggers a lookup, so each keystroke of typed or scanned input is ignored
            // until the scanner or user sends Enter.
            if(e.KeyCode != Keys.Enter)
            { 
                return; 
            }
            e.Handled = true;
            if(_cikkszam.Text.Trim() == "")
            { 
                return;
            }
            Termek termek;
            try
            {
                // selectedTermek is overwritten even with a null result, but if the lookup throws,
                // the handler returns silently and the earlier value stays.
                termek = Adattar.GetTermekByInputString(_cikkszam.Text);
                selectedTermek = termek;
            }
            catch
            {
                return;
            }
            if (termek != null)
            {
                if(vonalkodolvaso)
                {
                    // With keszletAlapjan checked, the copy count is the stock in the current
                    // warehouse rounded to even on midpoints (2.5 gives 2, 3.5 gives 4); otherwise
                    // it is txtCount.
                    cimkeNyomtatas(termek, keszletAlapjan.Checked ? (short)Math.Round(termek.Keszletek[MainWindow.CurrentApp.Raktar]) : (short)txtCount.Value);
                    selectedTermek = null;
                    _cikkszam.Text = "";
                    _cikkszam.Focus();
                }
                return;
            }

            else
            {
                // When nothing matches, the chooser dialog opens with the typed text as its
                // free-text search.
                button3.PerformClick();
            }
        }

        private void _btnVonalkod_Click(object sender, EventArgs e)
        {
            vonalkodolvaso = !vonalkodolvaso;
            if(vonalkodolvaso)
            {
                _btnVonalkod.BackgroundImage = BelsaVia.Properties.Resources.vonalkod1;
            }
            else
            {
                _btnVonalkod.BackgroundImage = BelsaVia.Properties.Resources.vonalkod2;
            }
            // Focus returns to the code box so the next scan lands there.
            _cikkszam.Focus();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            termekekKivalasztasa termekKivalaszto = new termekekKivalasztasa(true,false);
            termekKivalaszto.termekekKereseseGp1.txbSzabadSzavasKereso.Text = _cikkszam.Text;
            termekKivalaszto.ShowDialog();
            // Each product picked in the dialog is added to the list with its count fixed at this
            // moment, from stock or txtCount.
            if(termekKivalaszto.DialogResult == DialogResult.OK)
            {
                foreach (Termek termek in termekKivalaszto.selectedTermekek)
                {
                    termekek.Add(new Cimkedarabszammal(termek, keszletAlapjan.Checked ? (short)Math.Round(termek.Keszletek[MainWindow.CurrentApp.Raktar]) : (short)txtCount.Value));
                }
                _cikkszam.Text = "";
                _cikkszam.Focus();
            }
            
        }

        /// <summary>
        /// Wired to the "Címke nyomtatása" button. A non-empty list takes priority: its rows with a
        /// positive count are printed and the list is emptied, and selectedTermek is not printed in
        /// that case.
        /// </summary>
        private void _nyomtatas_Click(object sender, EventArgs e)
        {
            if (termekek.Count > 0)
            {

                foreach (Cimkedarabszammal cimkedarab in termekek)
                {
                    if(cimkedarab.Darabszam> 0)
                    {
                        cimkeNyomtatas(cimkedarab.Termek, cimkedarab.Darabszam);
                    }
                }
                termekek.Clear();
                selectedTermek = null;
                _cikkszam.Text = "";
                _cikkszam.Focus();
                return;
            }
            // With an empty list, the single product from the last lookup is printed, its count
            // read at print time.
            if (selectedTermek != null)
            {
                cimkeNyomtatas(selectedTermek, keszletAlapjan.Checked ? (short)Math.Round(selectedTermek.Keszletek[MainWindow.CurrentApp.Raktar]) : (short)txtCount.Value);
                selectedTermek = null;
                _cikkszam.Text = "";
                _cikkszam.Focus();
            }
        }

        private void _mentes_Click(object sender, EventArgs e)
        {
            // Saves the label template text exactly as it is in _html; the PDF output is not
            // affected until the next print.
            using (SaveFileDialog saveDialog = new SaveFileDialog())
            {
                saveDialog.InitialDirectory = Environment.CurrentDirectory; // Default to the current directory
                saveDialog.Filter = "HTML fájlok (*.html;*.htm)|*.html;*.htm|Összes fájl (*.*)|*.*";
                saveDialog.FilterIndex = 1;
                saveDialog.RestoreDirectory = true;
                saveDialog.DefaultExt = "html";
                saveDialog.FileName = "cimke.html"; // Default filename

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Write the text from _html to the chosen file
                        File.WriteAllText(saveDialog.FileName, _html.Text);
                        MessageBox.Show("A fájl sikeresen mentve.", "Mentés Sikerült", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Hiba történt a fájl mentése közben: " + ex.Message, "Mentés Hiba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void _betoltes_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openDialog = new OpenFileDialog())
            {
                openDialog.InitialDirectory = Environment.CurrentDirectory; // Default to the current directory
                openDialog.Filter = "HTML fájlok (*.html;*.htm)|*.html;*.htm|Összes fájl (*.*)|*.*";
                openDialog.FilterIndex = 1;
                openDialog.RestoreDirectory = true;

                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Loading replaces the template used by every later print.
                        string fileContents = File.ReadAllText(openDialog.FileName);
                        _html.Text = fileContents; // Display the file contents in the _html textbox
                    }
                    catch (IOException ex)
                    {
                        MessageBox.Show("Hiba történt a fájl beolvasása közben: " + ex.Message);
                    }
                }
            }
        }

        private void _pdfKeszitese_Click(object sender, EventArgs e)
        {
                       
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void cimkeNyomtatas(Termek t, int darab)
        {

            // Despite the name, the value is the path of the saved PDF, or an empty string when
            // generation failed and an error was already shown.
            string html = generatePDFcimke(t);
            if (string.IsNullOrEmpty(html))
            {
                return;
            }
            using (var document = PdfiumViewer.PdfDocument.Load(html))
            {
                using (var printDocument = document.CreatePrintDocument())
                {
                    // Without a selected printer, the print document keeps its default printer.
                    if (cBoxPrinters.SelectedItem != null)
                    {
                        printDocument.PrinterSettings.PrinterName = cBoxPrinters.SelectedItem.ToString();
                    }
                    printDocument.PrinterSettings.PrintToFile = false;
                    // Only the first page is printed, once per copy, with zero margins so the
                    // label fills the page.
                    printDocument.PrinterSettings.FromPage = 1;
                    printDocument.PrinterSettings.ToPage = 1;
                    printDocument.PrinterSettings.Copies = (short)darab;
                    printDocument.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
                    printDocument.Print();
                }
            }
        }



        private string generatePDFcimke(Termek t)
        {
            //Hibakezelés
            try
            {
                // Placeholder replacement is done by HtmlGenerator on the _html template.
                HtmlGenerator generator = new HtmlGenerator();
                string htmlContent = generator.CserelPlaceholder(_html.Text, t);

                string tempImagePath = Path.GetTempFileName();
                // The Code128 barcode encodes Vonalkod, or Cikkszam when Vonalkod is empty.
                BarcodeDraw bd = BarcodeDrawFactory.GetSymbology(BarcodeSymbology.Code128);
                Image img = bd.Draw(t.Vonalkod != "" ? t.Vonalkod : t.Cikkszam, 25, 1);
                // The barcode is written as a JPEG to a temporary file, because the template only
                // receives the file's path in place of the literal text VONALKOD.
                img.Save(tempImagePath, ImageFormat.Jpeg);

                // Beillesztjuk a vonalkód képet a HTML-be
                htmlContent = htmlContent.Replace("VONALKOD", tempImagePath);

                // PDF-be renderelés a PdfSharp segédével
                using (PdfSharp.Pdf.PdfDocument doc = new PdfSharp.Pdf.PdfDocument())
                {
                    // Ez lesz a PDF méretének kiszámítása -> mindezt 72-es felbontással kell szorozni mivel 1 inch = 72pixel
                    double width = int.Parse(txtX.Text) / 25.4 * 72; // mm

                    // Sizes are entered in whole millimetres and converted to points, for example
                    // 40 mm gives 40 / 25.4 * 72 ≈ 113.4 and 30 mm gives ≈ 85.0. Non-integer input
                    // makes int.Parse throw, which ends in the catch below.
                    double height = int.Parse(txtY.Text) / 25.4 * 72; // mm

                    PdfGenerateConfig config = new PdfGenerateConfig
                    {
                        ManualPageSize = new XSize(height, width),
                        PageOrientation = PageOrientation.Landscape,
                        MarginTop = 0,
                        MarginBottom = 0,
                        MarginLeft = 0,
                        MarginRight = 0
                    };

                    // Generáljuk a HTML-ből (PDF) dokumentumráta

                    PdfSharp.Pdf.PdfDocument pdf = TheArtOfDev.HtmlRenderer.PdfSharp.PdfGenerator.GeneratePdf(htmlContent, config);

                    // PDFs go to a cimkek folder next to the executable; CreateDirectory does
                    // nothing if the folder exists.
                    string cimkekFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "/cimkek/";
                    Directory.CreateDirectory(cimkekFolder);
                    // The file is named after Cikkszam, so printing the same product again
                    // overwrites its earlier PDF.
                    string outputPath = Path.Combine(cimkekFolder, t.Cikkszam + ".pdf");
                    pdf.Save(outputPath);
                    return outputPath;
                }
            }
            catch (Exception ex)
            {
                // Any failure in templating, barcode drawing, sizing or saving is reported here,
                // and the empty return stops cimkeNyomtatas.
                MainWindow.HibaUzenet("Hiba történt a címke generálása során: " + ex.Message);
            }


            return "";
        }

        private void _btnListaTorlese_Click(object sender, EventArgs e)
        {
            termekek.Clear();
            // Detaching and reattaching the DataSource makes the grid rebind to the emptied list.
            _dgwTermekek.DataSource = null;
            _dgwTermekek.DataSource = termekek;
        }
    }
}
