/*
 * Builds a list of discounted products, each looked up from a typed code, and prints one price
 * label per page for every copy requested. Entries live in a BindingList that the grid shows.
 * Preview and print each build a fresh PrintDocument, which resets the two print counters and
 * hooks pd_PrintPage. pd_PrintPage walks the entries with those counters and calls CimketRajzol.
 * CimketRajzol stacks the name, the struck-through list price, the discount price and a Code128
 * barcode that fills the remaining height.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using GenCode128;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace LabelPrinter
{
    /// <summary>
    /// Akciós címkék készítése: a termékek (cikkszám vagy vonalkód alapján) akciós árral és
    /// darabszámmal listába kerülnek; címkénként egy lap a címkenyomtatón: megnevezés, áthúzott
    /// eredeti (lista)ár, nagy betűs akciós ár és a vonalkód.
    /// </summary>
    public partial class Akcioscimke : Form
    {
        /// <summary>
        /// This list is the grid's data source, so adding or clearing entries updates the grid
        /// directly.
        /// </summary>
        private readonly BindingList<AkciosTetel> tetelek = new BindingList<AkciosTetel>();
        /// <summary>
        /// Index of the entry being printed; together with nyomtatottDarab it survives between
        /// PrintPage calls and is reset only in NyomtatasiDokumentum.
        /// </summary>
        private int nyomtatottTetel;
        /// <summary>
        /// Copies of the current entry already printed.
        /// </summary>
        private int nyomtatottDarab;

        public Akcioscimke()
        {
            InitializeComponent();
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                cbxNyomtato.Items.Add(printer);
            }
            // The saved printer is chosen only if it is still installed; otherwise the first
            // installed printer is chosen, and with none installed nothing is selected.
            if (MainWindow.CurrentApp.FelhasznaloiBeallitasok.cimkeNyomtato != null && cbxNyomtato.Items.Contains(MainWindow.CurrentApp.FelhasznaloiBeallitasok.cimkeNyomtato))
                cbxNyomtato.SelectedItem = MainWindow.CurrentApp.FelhasznaloiBeallitasok.cimkeNyomtato;
            else if (cbxNyomtato.Items.Count > 0)
                cbxNyomtato.SelectedIndex = 0;
            dgvTetelek.DataSource = tetelek;
        }

        /// <summary>
        /// Enterre megkeresi a terméket; az akciós ár mezőbe a termék akciós ára kerül, ha van.
        /// </summary>
        private void txbCikkszam_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            // Enter is marked handled before the blank check, so it is consumed even when the
            // field is empty.
            e.Handled = true;
            if (txbCikkszam.Text.Trim() == "") return;
            Termek t = null;
            try
            {
                t = Adattar.GetTermekByInputString(txbCikkszam.Text);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A termék keresése nem sikerült!" + Environment.NewLine + ex.Message);
                return;
            }
            if (t == null)
            {
                MainWindow.HibaUzenet("Nincs ilyen termék: " + txbCikkszam.Text);
                return;
            }
            // The product's own discount price replaces the field only when positive, capped at
            // the control's Maximum because NumericUpDown throws above it; otherwise the previous
            // field value is reused.
            if (t.AkciosAr > 0)
                nudAkciosAr.Value = Math.Min(nudAkciosAr.Maximum, (decimal)t.AkciosAr);
            // Price and count are copied now, so later edits to the input fields leave existing
            // entries unchanged.
            tetelek.Add(new AkciosTetel(t, (double)nudAkciosAr.Value, (int)nudDarab.Value));
            txbCikkszam.Text = "";
            txbCikkszam.Focus();
        }

        private void btnTorol_Click(object sender, EventArgs e)
        {
            if (tetelek.Count == 0 || !MainWindow.Biztosan("Biztosan törli a teljes lista tartalmát?")) return;
            tetelek.Clear();
        }

        private PrintDocument NyomtatasiDokumentum()
        {
            PrintDocument pd = new PrintDocument();
            if (cbxNyomtato.SelectedItem != null)
                pd.PrinterSettings.PrinterName = cbxNyomtato.SelectedItem.ToString();
            // mm -> század hüvelyk
            pd.DefaultPageSettings.PaperSize = new PaperSize("Akcios cimke", (int)Math.Round((double)nudSzelesseg.Value / 25.4 * 100), (int)Math.Round((double)nudMagassag.Value / 25.4 * 100));
            pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            // With zero margins this puts the drawing origin at the page's top-left corner.
            pd.OriginAtMargins = true;
            // The counters must restart here, or a print after a preview would begin where the
            // preview stopped.
            nyomtatottTetel = 0;
            nyomtatottDarab = 0;
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            return pd;
        }

        private void btnElonezet_Click(object sender, EventArgs e)
        {
            if (!VanTetel()) return;
            // The dialog renders the pages while it is open; the document is disposed only after
            // it closes.
            using (PrintDocument pd = NyomtatasiDokumentum())
            {
                PrintPreviewDialog ppd = new PrintPreviewDialog();
                ppd.Document = pd;
                ppd.ShowDialog();
            }
        }

        private void btnNyomtat_Click(object sender, EventArgs e)
        {
            if (!VanTetel()) return;
            try
            {
                using (PrintDocument pd = NyomtatasiDokumentum())
                {
                    pd.Print();
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A címkék nyomtatása nem sikerült!" + Environment.NewLine + ex.Message);
            }
        }

        private bool VanTetel()
        {
            if (tetelek.Count > 0) return true;
            MainWindow.Informacio("A terméklista üres", "Előbb adjon hozzá egy terméket!");
            return false;
        }

        /// <summary>
        /// Oldalanként egy címke; a tételek sorban, mindegyik annyiszor, ahány darab meg van adva.
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs ev)
        {
            // Skips entries whose copies are used up; entries with Darab of zero or less are never
            // printed.
            while (nyomtatottTetel < tetelek.Count && nyomtatottDarab >= tetelek[nyomtatottTetel].Darab)
            {
                nyomtatottTetel++;
                nyomtatottDarab = 0;
            }
            // When no entry has copies left, nothing is drawn and the run ends.
            if (nyomtatottTetel >= tetelek.Count)
            {
                ev.HasMorePages = false;
                return;
            }
            CimketRajzol(ev.Graphics, tetelek[nyomtatottTetel], ev.PageBounds.Width, ev.PageBounds.Height);
            nyomtatottDarab++;

            // Example: with Darab 2, 0, 1, after the first copy 2 - 1 = 1 remains, so there is a
            // next page; after the second copy only the third entry's 1 remains.
            bool van = false;
            for (int i = nyomtatottTetel; i < tetelek.Count; i++)
            {
                if ((i == nyomtatottTetel ? tetelek[i].Darab - nyomtatottDarab : tetelek[i].Darab) > 0) van = true;
            }
            ev.HasMorePages = van;
        }

        private static void CimketRajzol(Graphics g, AkciosTetel t, float szelesseg, float magassag)
        {
            StringFormat kozep = new StringFormat() { Alignment = StringAlignment.Center };
            float y = 2;
            using (Font nev = new Font("Verdana", 7))
            using (Font regi = new Font("Verdana", 7, FontStyle.Strikeout))
            using (Font akcios = new Font("Verdana", 14, FontStyle.Bold))
            {
                // The name box is two lines tall so long names wrap instead of overlapping the
                // prices.
                g.DrawString(t.Megnevezes, nev, Brushes.Black, new RectangleF(2, y, szelesseg - 4, nev.GetHeight(g) * 2), kozep);
                y += nev.GetHeight(g) * 2;
                g.DrawString(t.EredetiAr.ToString("N0") + " Ft", regi, Brushes.Black, szelesseg / 2f, y, kozep);
                y += regi.GetHeight(g);
                g.DrawString("AKCIÓ: " + t.AkciosAr.ToString("N0") + " Ft", akcios, Brushes.Black, szelesseg / 2f, y, kozep);
                y += akcios.GetHeight(g) + 2;
            }
            // The barcode comes from Vonalkod unless it is empty, then from Cikkszam; a null
            // result is skipped by the check below.
            string kod = t.Termek.Vonalkod != "" ? t.Termek.Vonalkod : t.Termek.Cikkszam;
            // The barcode takes all height left under the text minus 2, and is drawn only if more
            // than 5 units remain.
            float vonalkodMagassag = magassag - y - 2;
            if (kod != null && kod != "" && vonalkodMagassag > 5)
            {
                // The image is stretched to 80% of the page width and centred horizontally.
                float vonalkodSzelesseg = szelesseg * 0.8f;
                using (Image kep = Code128Rendering.MakeBarcodeImage(kod, 1, false, 0f, 0f))
                {
                    g.DrawImage(kep, (szelesseg - vonalkodSzelesseg) / 2f, y, vonalkodSzelesseg, vonalkodMagassag);
                }
            }
        }

        /// <summary>
        /// A lista egy sora.
        /// </summary>
        public class AkciosTetel
        {
            public AkciosTetel(Termek termek, double akciosAr, int darab)
            {
                Termek = termek;
                AkciosAr = akciosAr;
                Darab = darab;
            }

            /// <summary>
            /// Hidden from the grid; the DisplayName attributes below set the column headers.
            /// </summary>
            [Browsable(false)]
            public Termek Termek { get; private set; }

            [DisplayName("Cikkszám")]
            public string Cikkszam { get { return Termek.Cikkszam; } }

            [DisplayName("Megnevezés")]
            public string Megnevezes { get { return Termek.Megnevezes; } }

            /// <summary>
            /// Read from the product on every access rather than stored.
            /// </summary>
            [DisplayName("Eredeti ár")]
            public double EredetiAr { get { return Termek.Listaar.Kerekitett; } }

            [DisplayName("Akciós ár")]
            public double AkciosAr { get; set; }

            [DisplayName("Darab")]
            public int Darab { get; set; }
        }
    }
}
