/*
 * Builds, previews and prints sheets of product labels. The user collects products with label
 * counts from a quick search, a product picker, a goods-receipt selection or a warehouse-transfer
 * code. A template loaded from Adattar decides which product field fills each of seven label
 * positions and sets the sheet geometry. A print or preview copies the list into lista2. Each
 * PrintPage call then fills label slots row by row through printCimke, subtracts what it printed
 * and carries the count of occupied slots in kinyomtatva to the next product and the next page.
 * Templates are applied to the controls when selected and saved back by name.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using GenCode128;
using PdfiumViewer;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;



namespace BelsaVia.Ablakok
{
    public partial class Etigen : Form
    {
        protected int darab = 0;
        protected Termek _actTermek = null;
        /// <summary>
        /// Count of label slots already occupied on the current sheet, starting from the skip count
        /// in _kihagyas and growing with every label printed; pd_PrintPage resets it to 0 once it
        /// reaches columns × rows.
        /// </summary>
        protected int kinyomtatva = 0;
        /// <summary>
        /// Decides whether printCimke draws a light grey frame around each slot; set from the
        /// template, the checkbox or the preview.
        /// </summary>
        bool keret;

        #region printer

        // DocumentProperties function
        [DllImport("winspool.Drv", EntryPoint = "DocumentPropertiesW", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]

        static extern int DocumentProperties(IntPtr hwnd, IntPtr hPrinter,
          [MarshalAs(UnmanagedType.LPWStr)] string pDeviceName, IntPtr pDevModeOutput, ref IntPtr pDevModeInput, int fMode);

        /// <summary>
        /// GlobalLock, GlobalUnlock and GlobalFree handle the global memory block that
        /// PrinterSettings.GetHdevmode returns.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern IntPtr GlobalLock(IntPtr hMem);
        [DllImport("kernel32.dll")]
        static extern bool GlobalUnlock(IntPtr hMem);
        [DllImport("kernel32.dll")]
        static extern bool GlobalFree(IntPtr hMem);


        // Show printer dialog
        private void OpenPrinterPropertiesDialog(PrinterSettings printerSettings)
        {
            // Returns a global memory handle holding the printer's DEVMODE for the default page
            // settings; it is released with GlobalFree at the end.
            IntPtr hDevMode = printerSettings.GetHdevmode(printerSettings.DefaultPageSettings);

            // Locking yields the pointer to the DEVMODE bytes, which DocumentProperties reads as
            // its input.
            IntPtr pDevMode = GlobalLock(hDevMode);

            // With fMode 0, DocumentProperties only reports how many bytes a full DEVMODE for this
            // printer needs, so the output buffer can be sized to fit.
            int size = DocumentProperties(Handle, IntPtr.Zero, printerSettings.PrinterName,
                       pDevMode, ref pDevMode, 0);

            IntPtr devMode = Marshal.AllocHGlobal(size);

            // The value 14 combines the input-buffer, prompt and output-buffer flags: the driver's
            // properties dialog opens over this form, starts from the current settings and writes
            // the user's choices into devMode.
            DocumentProperties(this.Handle, IntPtr.Zero, printerSettings.PrinterName, devMode, ref pDevMode, 14);

            // Unlocked once both calls are done, because the input pointer is no longer read after
            // this point.
            GlobalUnlock(hDevMode);

            // The edited DEVMODE goes to both the printer settings and their default page
            // settings, so paper and other choices from the dialog reach the printed pages.
            printerSettings.SetHdevmode(devMode);

            printerSettings.DefaultPageSettings.SetHdevmode(devMode);

            // Both blocks are released after being applied: the handle from GetHdevmode with
            // GlobalFree and the buffer allocated above with FreeHGlobal.
            GlobalFree(hDevMode);
            Marshal.FreeHGlobal(devMode);
        }
        #endregion

        /// <summary>
        /// Working list of products and label counts shown in the grid; every add, clear and print
        /// uses it.
        /// </summary>
        List<KVPair<Termek, int>> lista = new List<KVPair<Termek, int>>();
        /// <summary>
        /// Per-run copy of lista whose counts pd_PrintPage decreases as labels are printed, so
        /// lista itself keeps the requested counts.
        /// </summary>
        List<KVPair<Termek, int>> lista2;

        /// <summary>
        /// Templates from Adattar; the template combo box is bound to copies of this list.
        /// </summary>
        List<CimkeSablon> SablonLista = new List<CimkeSablon>();

        /// <summary>
        /// Template last applied to the controls by comboBox1_SelectedIndexChanged.
        /// </summary>
        CimkeSablon aktualissablon;

        /// <summary>
        /// Opens the window with an empty product list.
        /// </summary>
        public Etigen() : this(new List<KVPair<Termek, int>>())
        {
        }

        /// <summary>
        /// Builds the controls, fills the seven position combos, applies the first template and
        /// shows the given products in the grid.
        /// </summary>
        public Etigen(List<KVPair<Termek, int>> termekek)
        {

            InitializeComponent();


            // Setting SelectedIndex to 0 below requires this list to hold at least one template.
            SablonLista = Adattar.getCimkeSablonok();


            var tulajdonsagok = Adattar.getEgyeniTermektulajdonsagok();
            // Custom property names are appended after the eight fixed entries of each position
            // combo, so a custom property sits at index 8 plus its place in this list. Templates
            // store these indices, so they depend on this order.
            foreach (EgyeniTermekTulajdonsag tul in tulajdonsagok)
            {
                balfelso.Items.Add(tul.Nev);
                kozepsofelso.Items.Add(tul.Nev);
                jobfelso.Items.Add(tul.Nev);
                kozepso.Items.Add(tul.Nev);
                balalso.Items.Add(tul.Nev);
                kozepalso.Items.Add(tul.Nev);
                jobbalso.Items.Add(tul.Nev);
            }

            // The combo shows and selects templates through their Key and Value members.
            _cbxSablonok.ValueMember = "Key";
            _cbxSablonok.DisplayMember = "Value";
            _cbxSablonok.DataSource = SablonLista;
            _cbxSablonok.SelectedIndex = 0;

            // Called directly so the controls always get the first template's values, whether or
            // not the binding above raised the change event.
            comboBox1_SelectedIndexChanged(null, null);

            // lista gets its own copy of the pairs, while the grid initially shows the caller's
            // list through a BindingList. Later changes rebind the grid to copies of lista.
            lista.AddRange(termekek);
            BindingList<KVPair<Termek, int>> bindingList = new BindingList<KVPair<Termek, int>>(termekek);
            BindingSource source = new BindingSource(bindingList, null);
            _dgv.DataSource = source;

            // The column names Key and Value come from the KVPair properties bound to the grid.
            _dgv.Columns["Key"].HeaderText = "Termék";
            _dgv.Columns["Value"].HeaderText = "Címke darabszám";
            _dgv.Columns["Value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Prints every label in lista on the label printer named in the user settings. It first
        /// opens the driver's properties dialog and then lets pd_PrintPage fill the pages.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // An empty list shows a message and nothing is printed.
            if (lista.Count <= 0)
            {
                MainWindow.Informacio("A terméklista üres", "Üres listát felesleges lenne kinyomtatni, előbb adjon hozzá egy terméket!");
                return;
            }
            using (PrintDocument pd = Nyomtato.MonoSzoveghelyJavitas(new PrintDocument()))
            {
                // New pairs with the same Termek objects, so pd_PrintPage can count down lista2
                // without changing the counts in lista.
                lista2 = new List<KVPair<Termek, int>>(lista.Select(item => new KVPair<Termek, int>(item.Key, item.Value)));

                pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.cimkeNyomtato;
                pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);

                // If the properties dialog fails, an error message is shown but printing still
                // goes ahead with the settings as they are.
                try
                {
                    PrinterSettings printerSettings = pd.PrinterSettings;

                    OpenPrinterPropertiesDialog(printerSettings);
                }
                catch (Exception) { MainWindow.HibaUzenet("A megadott beállítások nem megfelelőek!"); }


                darab = 0;

                // The first page starts after this many slots, so a partly used sheet can be fed
                // again.
                kinyomtatva = (int)_kihagyas.Value;

                // Set after the dialog, so these orientation and zero-margin values override
                // whatever the driver dialog chose. Unlike the preview, the drawing origin is the
                // margin corner.
                pd.OriginAtMargins = true;
                pd.DefaultPageSettings.Landscape = _fekvo.Checked;
                pd.DefaultPageSettings.Margins.Top = 0;
                pd.DefaultPageSettings.Margins.Left = 0;
                pd.DefaultPageSettings.Margins.Right = 0;
                pd.DefaultPageSettings.Margins.Bottom = 0;


                pd.Print();
            }
        }

        /// <summary>
        /// Fills the page grid row by row, skipping the first kinyomtatvadarab slots and then
        /// drawing label c until c.darab copies are placed or the page runs out. Returns how many
        /// copies were drawn on this page.
        /// </summary>
        private int printCimke(Cimke c, PrintPageEventArgs ev, int kinyomtatvadarab)
        //1 db cimkét ír a megadott grafikára. Visszatérési érték: hányszor nyomtatta ki a cimkét
        {
            int x = 0;

            // Base font from the font size box; a position whose text starts with a FontSize
            // prefix uses its own size for that text only.
            Font f = new Font("Verdana", (int)_betumeret.Value);
            for (int row = 0; row < _sorokszama.Value; row++)
            {
                for (int col = 0; col < _oszlopokszama.Value; col++)
                {
                    // Slot corner in print units. For example, column 2 with a 48 mm label width
                    // and a 10 mm left margin gives 2 × 188.98 + 39.37 = 417.33.
                    float wOffset = (float)(col * mmToPixel((float)_szelesseg.Value) + mmToPixel((float)_balmargo.Value));
                    float hOffset = (float)(row * mmToPixel((float)_magassag.Value) + mmToPixel((float)_felsomargo.Value));

                    // x counts slots visited, skipped ones included. Reaching darab plus the skip
                    // count means all copies are placed, so the next free slot is returned for the
                    // next product.
                    if (x >= c.darab + kinyomtatvadarab)
                    {
                        //átugorta a tetszőleges helyet, rajzol egy függőleges vonalat a következő cimke elé
                        if (_elvalasztovonalak.Checked)
                        {
                            System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
                            ev.Graphics.DrawLine(p, wOffset, hOffset, wOffset, hOffset + (float)mmToPixel((float)_magassag.Value));
                        }
                        // x - kinyomtatvadarab is the number of copies drawn. For example, with a
                        // skip of 6 and 10 copies this returns at x = 16, giving 10.
                        return x - kinyomtatvadarab;
                    }

                    // Post-increment: slots with index below the skip count are counted but left
                    // empty.
                    if (x++ < kinyomtatvadarab) continue;

                    //saroktól keret
                    if (keret) ev.Graphics.DrawRectangle(
                        new Pen(new SolidBrush(Color.LightGray), 0.4F),
                        wOffset,
                        hOffset,
                        (float)mmToPixel((float)_szelesseg.Value),
                        (float)mmToPixel((float)_magassag.Value));

                    // w,h, + margin
                    wOffset += (float)mmToPixel((float)_cimkemargo.Value);
                    hOffset += (float)mmToPixel((float)_cimkemargo.Value);

                    // The inner area is the slot minus the label margin on both sides. For a 48 ×
                    // 25 mm label with a 2 mm margin: 188.98 − 15.74 = 173.24 wide and 98.43 −
                    // 15.74 = 82.69 high.
                    float width = (float)(mmToPixel((float)_szelesseg.Value) - 2 * mmToPixel((float)_cimkemargo.Value));
                    float height = (float)(mmToPixel((float)_magassag.Value) - 2 * mmToPixel((float)_cimkemargo.Value));


                    // Keeps the base font so it can be restored after each position that overrides
                    // it.
                    Font f2 = f;

                    // A leading "FontSize=<digits>px:" in a position's text sets that text's font
                    // size and is removed before drawing.
                    Regex reg = new Regex(@"FontSize=(?<FontSize>\d+)px:");
                    Match match = reg.Match(c.FelsoBal);
                    try
                    {
                        // Without a match the group value is empty, so int.Parse throws and the
                        // catch keeps the current font.
                        f = new Font("Verdana", int.Parse(match.Groups["FontSize"].Value));
                    }
                    catch { }
                    // The three top texts share the inner rectangle and differ only in alignment:
                    // left, centre and right.
                    ev.Graphics.DrawString(Regex.Replace(c.FelsoBal, @"FontSize=(?<FontSize>\d+)px:", ""), f, Brushes.Black, new RectangleF(wOffset, hOffset, width, height), new StringFormat() { Alignment = StringAlignment.Near });
                    f = f2;
                    match = reg.Match(c.FelsoKozep);
                    try
                    {
                        f = new Font("Verdana", int.Parse(match.Groups["FontSize"].Value));
                    }
                    catch { }
                    ev.Graphics.DrawString(Regex.Replace(c.FelsoKozep, @"FontSize=(?<FontSize>\d+)px:", ""), f, Brushes.Black, new RectangleF(wOffset, hOffset, width, height), new StringFormat() { Alignment = StringAlignment.Center });
                    f = f2;
                    match = reg.Match(c.FelsoJobb);
                    try
                    {
                        f = new Font("Verdana", int.Parse(match.Groups["FontSize"].Value));
                    }
                    catch { }
                    ev.Graphics.DrawString(Regex.Replace(c.FelsoJobb, @"FontSize=(?<FontSize>\d+)px:", ""), f, Brushes.Black, new RectangleF(wOffset, hOffset, width, height), new StringFormat() { Alignment = StringAlignment.Far });
                    f = f2;

                    //vonalkód méretei
                    int barcodeWidth = (int)Math.Min(width * 0.9f, c.Kozep.Length * 17);
                    // The barcode is 90% of the inner width, capped at 17 units per character, and
                    // 30% of the inner height. For example, 8 characters on the label above give
                    // min(155.9, 136) = 136 wide and 24 high.
                    int barcodeHeight = (int)(height * 0.3f);

                    //vonalkodot közepre rajzolja
                    int barcodeXOffset = (int)(wOffset + width / 2f) - barcodeWidth / 2;

                    //valamennyivel följébb rajzolt az olvasás miatt
                    int barcodeYOffset = (int)(hOffset + height / 2f) - barcodeHeight / 3;

                    // The centre position is drawn as a Code 128 barcode with its text printed in
                    // the base font just below it; an empty value draws nothing there.
                    if (c.Kozep.Length > 0)
                    {
                        ev.Graphics.DrawImage(
                            Code128Rendering.MakeBarcodeImage(
                                c.Kozep,
                                2,
                                false, 0f, 0f),
                            barcodeXOffset, barcodeYOffset,
                            barcodeWidth, barcodeHeight);

                        ev.Graphics.DrawString(
                            c.Kozep,
                            f,
                            Brushes.Black,
                            wOffset + width / 2f, barcodeYOffset + barcodeHeight,
                            new StringFormat() { Alignment = StringAlignment.Center });

                    }

                    match = reg.Match(c.AlsoBal);
                    try
                    {
                        f = new Font("Verdana", int.Parse(match.Groups["FontSize"].Value));
                    }
                    catch { }
                    // The bottom texts are placed 1.75 × the base font size above the inner bottom
                    // edge, for example 12.25 units with size 7, whatever font size the prefix
                    // sets.
                    ev.Graphics.DrawString(Regex.Replace(c.AlsoBal, @"FontSize=(?<FontSize>\d+)px:", ""), f, Brushes.Black, wOffset, hOffset + height - 1.75f * (int)_betumeret.Value, new StringFormat() { Alignment = StringAlignment.Near });
                    f = f2;
                    match = reg.Match(c.AlsoKozep);
                    try
                    {
                        f = new Font("Verdana", int.Parse(match.Groups["FontSize"].Value));
                    }
                    catch { }
                    ev.Graphics.DrawString(Regex.Replace(c.AlsoKozep, @"FontSize=(?<FontSize>\d+)px:", ""), f, Brushes.Black, wOffset + width / 2f, hOffset + height - 1.75f * (int)_betumeret.Value, new StringFormat() { Alignment = StringAlignment.Center });
                    f = f2;
                    match = reg.Match(c.AlsoJobb);
                    try
                    {
                        f = new Font("Verdana", int.Parse(match.Groups["FontSize"].Value));
                    }
                    catch { }
                    ev.Graphics.DrawString(Regex.Replace(c.AlsoJobb, @"FontSize=(?<FontSize>\d+)px:", ""), f, Brushes.Black, wOffset + width, hOffset + height - 1.75f * (int)_betumeret.Value, new StringFormat() { Alignment = StringAlignment.Far });
                    f = f2;
                    continue;
                }

            }
            // Reached when every slot on the page has been visited, so the copies drawn equal the
            // slots left after the skip.
            return x - kinyomtatvadarab;

        }


        /// <summary>
        /// Returns the text for one label position, chosen by the entry name selected in that
        /// position's combo.
        /// </summary>
        private string getTermekProp(Termek t, string s)
        {
            //magáról a termékről adja értéket, ha nincs ilyen tulajdonságnak értéke akkor üres stringgel tér vissza
            //az egyéni tulajdonságoknál figyelembe veszi, hogy a $ jel után egyéni tulajdonság neve áll
            var tulajdonsagok = Adattar.getEgyeniTermektulajdonsagok();
            string ret;
            int i;
            switch (s)
            {
                case "":
                    return "";
                case "Cikkszám":
                    return t.Cikkszam;
                case "Vonalkód":
                    return t.Vonalkod;
                case "Gyárikód":
                    return t.GyariKod;
                case "Megnevezés":
                    return t.Megnevezes;
                // Custom text: each "$" followed by a custom property name is replaced by the
                // product's value at that property's position in the list, then "$listaar" by the
                // rounded list price, for example 1990.
                case "Egyéni szöveg 1":
                    ret = _egyeniszoveg.Text;
                    foreach (EgyeniTermekTulajdonsag tul in tulajdonsagok)
                    {
                        ret = ret.Replace("$" + tul.Nev, t.EgyeniTulajdonsagok[tulajdonsagok.IndexOf(tul)]);
                    }
                    ret = ret.Replace("$listaar", t.Listaar.Kerekitett.ToString());
                    return ret;
                case "Egyéni szöveg 2":
                    ret = _egyeniszoveg2.Text;
                    foreach (EgyeniTermekTulajdonsag tul in tulajdonsagok)
                    {
                        ret = ret.Replace("$" + tul.Nev, t.EgyeniTulajdonsagok[tulajdonsagok.IndexOf(tul)]);
                    }
                    ret = ret.Replace("$listaar", t.Listaar.Kerekitett.ToString());
                    return ret;
                case "Egyéni szöveg 3":
                    ret = _egyeniszoveg3.Text;
                    foreach (EgyeniTermekTulajdonsag tul in tulajdonsagok)
                    {
                        ret = ret.Replace("$" + tul.Nev, t.EgyeniTulajdonsagok[tulajdonsagok.IndexOf(tul)]);
                    }
                    ret = ret.Replace("$listaar", t.Listaar.Kerekitett.ToString());
                    return ret;
                default:
                    // Any other name is a custom property. Its azon field, not its position in the
                    // list, is used as the index into the product's custom values.
                    i = 0;
                    foreach (EgyeniTermekTulajdonsag tul in Adattar.getEgyeniTermektulajdonsagok())
                    {
                        if (tul.Nev == s)
                        {
                            i = tul.azon;
                        }
                    }
                    if (i > -1)
                    {
                        return t.EgyeniTulajdonsagok[i];
                    }
                    return "";
            }
        }


        /// <summary>
        /// Fills the seven positions of c from product t according to the position combos; a combo
        /// with no selection yields an empty text.
        /// </summary>
        internal Cimke cimketBellit(Cimke c, Termek t)
        {
            //saját tulajdonságok beállítása
            c.FelsoBal = getTermekProp(t, balfelso.SelectedItem == null ? "" : balfelso.SelectedItem.ToString());
            c.FelsoKozep = getTermekProp(t, kozepsofelso.SelectedItem == null ? "" : kozepsofelso.SelectedItem.ToString());
            c.FelsoJobb = getTermekProp(t, jobfelso.SelectedItem == null ? "" : jobfelso.SelectedItem.ToString());
            c.Kozep = getTermekProp(t, kozepso.SelectedItem == null ? "" : kozepso.SelectedItem.ToString());
            c.AlsoBal = getTermekProp(t, balalso.SelectedItem == null ? "" : balalso.SelectedItem.ToString());
            c.AlsoKozep = getTermekProp(t, kozepalso.SelectedItem == null ? "" : kozepalso.SelectedItem.ToString());
            c.AlsoJobb = getTermekProp(t, jobbalso.SelectedItem == null ? "" : jobbalso.SelectedItem.ToString());
            return c;
        }

        /// <summary>
        /// Draws one page. Products are taken in list order, each continuing in the slot after the
        /// previous one. When a product does not fit, the page ends and the next page continues
        /// with the rest of that product.
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs ev)
        {

            bool leptet = false;
            // A counter left at a full sheet means the previous page was filled, so this page
            // starts at its first slot.
            if (kinyomtatva >= (_oszlopokszama.Value * _sorokszama.Value)) kinyomtatva = 0;

            for (int i = 0; i < lista2.Count; i++)
            {
                var item = lista2[i];
                // Products whose labels are all printed, or whose count was zero or less, are
                // passed over.
                if (item.Value <= 0) continue;
                Cimke c = new Cimke(item.Value);
                c = cimketBellit(c, item.Key);
                // Example: 4 × 11 = 44 slots, kinyomtatva 0 and 50 labels. 44 are printed, 6
                // remain, and kinyomtatva becomes 44, so the next page resets it to 0, prints 6
                // and leaves it at 6.
                int printed = printCimke(c, ev, kinyomtatva);
                lista2[i] = new KVPair<Termek, int>(item.Key, item.Value - printed);
                // This tests the value from before this product's labels were added; a full sheet
                // reached by adding printed is reset at the start of the next page.
                if (kinyomtatva >= (_oszlopokszama.Value * _sorokszama.Value))
                {
                    kinyomtatva = 0;
                }
                else kinyomtatva += printed;

                if (lista2[i].Value <= 0) continue;

                // Labels still remain for this product, so another page is requested and later
                // products wait for it.
                leptet = true;            //itt nyomtatná át egy másik lapra
                break;

            }



            ev.HasMorePages = leptet;
        }
        /// <summary>
        /// Millimetres to hundredths of an inch, the default unit of the print page graphics,
        /// rounded to two decimals. For example, 48 mm gives 188.98.
        /// </summary>
        private double mmToPixel(float mm, float dpi = 100f)
        {
            return Math.Round(mm / 25.4 * dpi, 2);
        }
        /// <summary>
        /// Opens the product picker and adds the chosen product after asking for a label count.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Ablakok.Termekek.termekekKivalasztasa x = new Ablakok.Termekek.termekekKivalasztasa(true, true);
            x.ShowDialog();
            if (x.DialogResult == DialogResult.OK)
            {
                addTermek(x.selectedTermek);
            }
        }
        /// <summary>
        /// Asks for a label count and appends the product to lista.
        /// </summary>
        private void addTermek(Termek t)
        {
            if (t == null)
            {
                return;
            }
            InputDialogBox ib = new InputDialogBox("", "Nyomtatandó címke mennyisége", false);
            ib.MinimumSize = ib.MaximumSize = new Size(200, 140);

            ib.textBox1.Width = 70;
            ib.btnOk.Left = 15;
            ib.StartPosition = FormStartPosition.CenterParent;
            ib.ShowDialog();

            int db = 0;
            // Text that is not a number leaves db at 0, so it is handled like zero or a negative
            // count and nothing is added.
            int.TryParse(ib.textBox1.Text, out db);
            if (db <= 0)
            {
                return;
            }

            _actTermek = t;
            // A clone of the product is stored with the count.
            lista.Add(new KVPair<Termek, int>((Termek)_actTermek.Clone(), db));
            _cikkszam.Text = "";
            _cikkszam.Focus();

            // The grid is rebound to a copy of lista, then the new last row is selected and
            // scrolled into view.
            _dgv.DataSource = new List<KVPair<Termek, int>>(lista);
            _dgv.Refresh(); _dgv.Update();
            _dgv.ClearSelection();
            _dgv.Rows[_dgv.Rows.Count - 1].Selected = true;
            _dgv.FirstDisplayedScrollingRowIndex = _dgv.RowCount - 1;
        }

        /// <summary>
        /// Shows the labels in a maximised print preview at 150% zoom. Printing from the preview
        /// goes to the same document.
        /// </summary>
        private void nyomtatasiElonezet_Click(object sender, EventArgs e)
        {
            using (PrintDocument pd = new PrintDocument())
            {
                // Copy of the counts so printing does not use up lista; BeginPrint repeats this
                // for every run.
                lista2 = new List<KVPair<Termek, int>>(lista.Select(item => new KVPair<Termek, int>(item.Key, item.Value)));

                pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.cimkeNyomtato;

                pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
                pd.BeginPrint += (s, a) =>
                {
                    lista2 = new List<KVPair<Termek, int>>(lista.Select(item => new KVPair<Termek, int>(item.Key, item.Value)));
                    kinyomtatva = (int)_kihagyas.Value;
                    keret = a.PrintAction == PrintAction.PrintToPreview || _keret.Checked;
                };

                darab = 0;

                kinyomtatva = (int)_kihagyas.Value;

                // Unlike button1_Click, the drawing origin is the page corner here rather than the
                // margin corner.
                pd.OriginAtMargins = false;
                pd.DefaultPageSettings.Landscape = _fekvo.Checked;
                pd.DefaultPageSettings.Margins.Top = 0;
                pd.DefaultPageSettings.Margins.Left = 0;
                pd.DefaultPageSettings.Margins.Right = 0;
                pd.DefaultPageSettings.Margins.Bottom = 0;


                PrintPreviewDialog pdp = new PrintPreviewDialog();
                pdp.Document = pd;
                pdp.WindowState = FormWindowState.Maximized;
                pdp.PrintPreviewControl.Zoom = 1.5;

                // The preview draws the label frames; each run of the document (the preview, and a
                // print from it) sets the flag, the list and the skip count again in BeginPrint.
                keret = true;
                pdp.ShowDialog();
                // After the preview closes, the frame flag again follows the checkbox.
                keret = _keret.Checked;
            }
        }

        /// <summary>
        /// After confirmation, empties the list and the grid.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (!MainWindow.Biztosan("Biztosan törli a teljes lista tartalmát?")) return;
            // Here the grid is bound to the new list instance itself, not to a copy of it.
            _dgv.DataSource = lista = new List<KVPair<Termek, int>>();
            _dgv.Refresh(); _dgv.Update();
        }

        /// <summary>
        /// Copies the selected template into every control and into keret. It also runs from the
        /// constructor with null arguments.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            aktualissablon = (CimkeSablon)_cbxSablonok.SelectedItem;
            // These are indices into the position combos, so they only match when the custom
            // properties are loaded in the same order as when the template was saved.
            kozepso.SelectedIndex = aktualissablon.kozepso;
            kozepsofelso.SelectedIndex = aktualissablon.kozepfelso;
            balfelso.SelectedIndex = aktualissablon.balfelso;
            jobfelso.SelectedIndex = aktualissablon.jobbfelso;
            balalso.SelectedIndex = aktualissablon.balalso;
            kozepalso.SelectedIndex = aktualissablon.kozepalso;
            jobbalso.SelectedIndex = aktualissablon.jobbalso;

            // Values pass through ToString and Decimal.Parse. A NumericUpDown rejects values
            // outside its range, for example rows 1–50, columns 1–10 and font size 5–20.
            _szelesseg.Value = Decimal.Parse(aktualissablon.szelesseg.ToString());
            _magassag.Value = Decimal.Parse(aktualissablon.magassag.ToString());
            _cimkemargo.Value = Decimal.Parse(aktualissablon.margo.ToString());
            _felsomargo.Value = Decimal.Parse(aktualissablon.oldalfelsomargo.ToString());
            _balmargo.Value = Decimal.Parse(aktualissablon.oldalbalmargo.ToString());
            _oszlopokszama.Value = Decimal.Parse(aktualissablon.oszlopok.ToString());
            _sorokszama.Value = Decimal.Parse(aktualissablon.sorok.ToString());
            _betumeret.Value = Decimal.Parse(aktualissablon.betumeret.ToString());

            _egyeniszoveg.Text = aktualissablon.egyeni1;
            _egyeniszoveg2.Text = aktualissablon.egyeni2;
            _egyeniszoveg3.Text = aktualissablon.egyeni3;
            _sablonnev.Text = aktualissablon.sablonnev;

            _keret.Checked = aktualissablon.keret;
            _fekvo.Checked = aktualissablon.fekvo;

            keret = _keret.Checked;

            _cbxSablonok.Update();
            _cbxSablonok.Refresh();
        }

        /// <summary>
        /// Saves the current settings as a template under the name in _sablonnev. An existing
        /// template with that name is replaced, otherwise a new one is added. The result is stored
        /// through Adattar.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            // This local hides the field of the same name, so the field keeps the template last
            // applied by selection.
            CimkeSablon aktualissablon = new CimkeSablon();
            aktualissablon.kozepso = kozepso.SelectedIndex;
            aktualissablon.kozepfelso = kozepsofelso.SelectedIndex;
            aktualissablon.balfelso = balfelso.SelectedIndex;
            aktualissablon.jobbfelso = jobfelso.SelectedIndex;
            aktualissablon.balalso = balalso.SelectedIndex;
            aktualissablon.kozepalso = kozepalso.SelectedIndex;
            aktualissablon.jobbalso = jobbalso.SelectedIndex;

            aktualissablon.szelesseg = (double)_szelesseg.Value;
            aktualissablon.magassag = (double)_magassag.Value;
            aktualissablon.margo = (double)_cimkemargo.Value;
            aktualissablon.oldalfelsomargo = (double)_felsomargo.Value;
            aktualissablon.oldalbalmargo = (double)_balmargo.Value;
            aktualissablon.oszlopok = (int)_oszlopokszama.Value;
            aktualissablon.sorok = (int)_sorokszama.Value;
            aktualissablon.betumeret = (int)_betumeret.Value;

            aktualissablon.egyeni1 = _egyeniszoveg.Text;
            aktualissablon.egyeni2 = _egyeniszoveg2.Text;
            aktualissablon.egyeni3 = _egyeniszoveg3.Text;

            aktualissablon.keret = _keret.Checked;
            aktualissablon.fekvo = _fekvo.Checked;

            aktualissablon.sablonnev = _sablonnev.Text;

            // Templates are matched by exact name; the first match is replaced.
            CimkeSablon talalt = SablonLista.FirstOrDefault(x => x.sablonnev == aktualissablon.sablonnev);
            if (talalt == null)
            {
                // The handler is detached while rebinding, so the selection change caused by the
                // new data source does not overwrite the settings just entered.
                _cbxSablonok.SelectedIndexChanged -= comboBox1_SelectedIndexChanged;
                SablonLista.Add(aktualissablon);
                _cbxSablonok.DataSource = null;
                _cbxSablonok.DataSource = new List<CimkeSablon>(SablonLista);
                _cbxSablonok.Refresh(); _cbxSablonok.Update();
                _cbxSablonok.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            }
            else
            {
                // The combo box keeps its own copy of the items, so it is rebound to offer the
                // saved values.
                SablonLista[SablonLista.IndexOf(talalt)] = aktualissablon;
                _cbxSablonok.SelectedIndexChanged -= comboBox1_SelectedIndexChanged;
                _cbxSablonok.DataSource = new List<CimkeSablon>(SablonLista);
                _cbxSablonok.SelectedItem = aktualissablon;
                _cbxSablonok.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            }
            // Saved in both cases, whether the template is new or replaces one with the same name.
            Adattar.saveSablon(aktualissablon);

        }

        /// <summary>
        /// Adds the products and counts picked from a goods-receipt selection. The grid is rebound
        /// even when the dialog is cancelled.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            EgyebMuveletek.BevetelezesKivalasztasa X = new EgyebMuveletek.BevetelezesKivalasztasa();
            X.ShowDialog();
            if (X.DialogResult == DialogResult.OK)
            {
                foreach (var kv in X.kivalasztottBeszerzesek)
                {
                    lista.Add(kv);
                }
            }
            _dgv.DataSource = new List<KVPair<Termek, int>>(lista);
            _dgv.Refresh(); _dgv.Update();
        }

        /// <summary>
        /// On Enter in the quick search box, looks up the product from the typed text. A match is
        /// added directly; otherwise the product picker opens with the text already in its search
        /// field.
        /// </summary>
        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            e.Handled = true;

            // Blank or whitespace-only text does nothing.
            if (_cikkszam.Text.Trim() == "") return;
            Termek t;

            // A lookup that throws is ignored and nothing is added.
            try
            {
                t = Adattar.GetTermekByInputString(_cikkszam.Text);
            }
            catch
            {
                return;
            }

            if (t != null)
            {
                addTermek(t);
            }
            else
            {
                var x = new Termekek.termekekKivalasztasa(true, true);
                x.termekekKereseseGp1.txbSzabadSzavasKereso.Text = _cikkszam.Text;

                x.ShowDialog();
                if (x.DialogResult == DialogResult.OK)
                {
                    addTermek(x.selectedTermek);
                }
            }
        }

        /// <summary>
        /// Adds every item of a warehouse-transfer record, read from the code in mozgatasvonalkod,
        /// with its quantity as the label count.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            try
            {
                // The characters after the first four are parsed as the record number; text
                // shorter than four characters or not numeric ends in the catch.
                RaktarkoziMozgatas rm = Adattar.GetMozgatasRaktarakKozott(int.Parse(mozgatasvonalkod.Text.Substring(4)));

                foreach (RaktarkoziMozgatasTetel r in rm.Tetelek)
                {
                    // Quantities are rounded down, for example 3.7 gives 3 labels.
                    lista.Add(new KVPair<Termek, int>(r.Termek, (int)(Math.Floor(r.Mennyiseg))));
                }
                _dgv.DataSource = new List<KVPair<Termek, int>>(lista);
                _dgv.Refresh(); _dgv.Update();
                mozgatasvonalkod.Text = "";

            }
            catch (Exception ex)
            {
                // Any failure shows the exception message; the code box is cleared only after
                // success.
                MainWindow.HibaUzenet("Hiba: " + ex.Message);
            }

        }

        /// <summary>
        /// Pressing Enter in the code box does the same as the OK button.
        /// </summary>
        private void mozgatasvonalkod_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                button6_Click(null, null);
            }


        }

        /// <summary>
        /// Attached to _cikkszam.TextChanged in InitializeComponent, so removing it means removing
        /// that subscription too.
        /// </summary>
        private void _cikkszam_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Attached to label5.Click in InitializeComponent, so removing it means removing that
        /// subscription too.
        /// </summary>
        private void label5_Click(object sender, EventArgs e)
        {

        }
    }
}
