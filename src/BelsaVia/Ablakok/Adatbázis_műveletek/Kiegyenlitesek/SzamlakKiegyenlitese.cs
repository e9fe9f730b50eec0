/*
 * Reconciles incoming payments against unpaid invoices. A payment file chosen by the user is
 * parsed by the adapter for the selected file type, and the resulting Befizetes rows are shown in
 * the grid. Each row then gets an invoice number, either by automatic matching or through a manual
 * search dialog, and closing settles every row whose invoice resolves. The grid's bound list is
 * the state all handlers read and change: matched rows are painted green and unmatched ones pale
 * yellow. The date picker and the grid selection mirror each other, so the selected payment's date
 * can be edited before closing, and printing writes an HTML list of the matched payments.
 */
using BelsaVia.Alaposztalyok;
using BelsaVia.HTMLnyomtatas;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.Adatbázis_műveletek.Kiegyenlitesek
{
    public partial class SzamlakKiegyenlitese : Form
    {

        /// <summary>
        /// Set by the first automatic search so that a repeated run asks for confirmation; nothing
        /// here resets it, not even loading a new file.
        /// </summary>
        private bool voltAutomataBetoltes = false;
        public SzamlakKiegyenlitese()
        {
            InitializeComponent();
            // The dropdown shows each item's Value and stores its Key, and _btnBeolvasas_Click
            // parses that Key back into a CsvBefizetesTipus.
            this._cbxCSVtipus.DataSource = EnumHelper<CsvBefizetesTipus>.ToList();
            this._cbxCSVtipus.DisplayMember = "Value";
            this._cbxCSVtipus.ValueMember = "Key";
            this._btnKiegyenlites.BackColor = MainWindow.CurrentApp.FelhasznaloiBeallitasok.LezargombSzine;
        }

        /// <summary>
        /// Path of the last chosen file, which _nyomtatas_Click passes to the HTML generator.
        /// </summary>
        private string fajlnev = "";
        private void _btnBeolvasas_Click(object sender, EventArgs e)
        {
            //Create an instance of OpenFileDialog
            OpenFileDialog openFileDialog = new OpenFileDialog();

            //Set the applicable formats/file type to be shown in the open window if needed
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog.Filter = "CSV és XLSX fájlok (*.csv;*.xlsx)|*.csv;*.xlsx|All files (*.*)|*.*";
            // FilterIndex is 1-based, so 1 selects the combined CSV/XLSX filter rather than All
            // files.
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;

            //Check if the result is OK and perform task accordingly
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                //Get the path of specified file
                string filePath = openFileDialog.FileName;
                // Stored before parsing, so the label and later prints use this path even if the
                // import below fails.
                fajlnev = openFileDialog.FileName;
                _filename.Text = "Beolvasott fájl: " + fajlnev;
                IBefizetesAdapter importer = null;
                // The selected Key is turned into text and parsed back to the enum, and each known
                // type gets its own adapter; an unknown value shows an error and leaves the grid
                // unchanged.
                switch (EnumHelper<CsvBefizetesTipus>.ParseEnum(this._cbxCSVtipus.SelectedValue.ToString()))
                {
                    case CsvBefizetesTipus.Barion:
                        importer = new BarionCsvAdapter();
                        break;
                    case CsvBefizetesTipus.CIBBank:
                        importer = new CIBCsvAdapter();
                        break;
                    case CsvBefizetesTipus.GPWebpay:
                        importer = new GPWebpayXlsxAdapter();
                        break;
                    case CsvBefizetesTipus.Sprinter:
                        importer = new SPRINTERXlsxAdapter();
                        break;
                    case CsvBefizetesTipus.GLS:
                        importer = new GLSXlsxAdapter();
                        break;
                    case CsvBefizetesTipus.MPL:
                        importer = new MPLXlsxAdapter();
                        break;
                    default:
                        MainWindow.HibaUzenet("Ismeretlen fájltipus.");
                        return;
                }
                try
                {
                    // The returned list becomes the grid's data source; _nyomtatas_Click casts it
                    // to List<Befizetes> and prints nothing if that cast fails.
                    TranzakcioImporter t = new TranzakcioImporter(importer);
                    var bef = t.TranzakciokImportalasa(filePath);

                    this._befolytosszegek.DataSource = bef;
                }
                catch (Exception ex)
                {
                    // On any parse error the previous grid contents stay in place, and the
                    // exception text is appended to the hint about a wrong file type.
                    MessageBox.Show("Hiba történt a fájl beolvasása során, lehetséges, hogy rossz fájltipus lett kiválasztva. " + ex.Message);
                }
            }
        }

        private void _btnSzamlaKivalasztasa_Click(object sender, EventArgs e)
        {
            // Needs exactly one selected row; with MultiSelect off in the designer, this mainly
            // returns on an empty selection.
            if (_befolytosszegek.SelectedRows.Count != 1) return;

            var index = _befolytosszegek.SelectedRows[0].Index;
            Befizetes befizetes = _befolytosszegek.Rows[index].DataBoundItem as Befizetes;

            BelsaVia.Ablakok.Keresesek.BizonylatKivalasztasa bizonylatKivalasztasa = new BelsaVia.Ablakok.Keresesek.BizonylatKivalasztasa(true);
            // Sets both amount bounds to the payment's amount, so only invoices of exactly that
            // total qualify, dated from the payment's day up to today.
            bizonylatKivalasztasa.txbSzamlaOsszegeIg.Text = befizetes.TranzakcioOsszege.ToString();
            bizonylatKivalasztasa.txbSzamlaOsszegeTol.Text = befizetes.TranzakcioOsszege.ToString();
            bizonylatKivalasztasa.dtpDatumraTol.Value = befizetes.TranzakcioIdopontja.Date;
            bizonylatKivalasztasa.dtpDatumraIg.Value = DateTime.Today;
            // Runs the search before the dialog opens, so the user starts from a filled result
            // list.
            bizonylatKivalasztasa.btnKeres.PerformClick();
            bizonylatKivalasztasa.ShowDialog();
            if (bizonylatKivalasztasa.DialogResult == DialogResult.OK)
            {
                befizetes.KivalasztottSzamla = bizonylatKivalasztasa.Kivalasztott.SorszamTeljes;
                // Repainting triggers RowPrePaint, which turns the newly matched row green.
                _befolytosszegek.Refresh();
            }
        }

        private void _befolytosszegek_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void _befolytosszegek_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }

        private void _befolytosszegek_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // The colour is recomputed on every paint from KivalasztottSzamla: a non-empty invoice
            // number gives green, an empty string gives pale yellow.
            Befizetes befizetes = _befolytosszegek.Rows[e.RowIndex].DataBoundItem as Befizetes;
            if (befizetes.KivalasztottSzamla != "")
            {

                this._befolytosszegek.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(188, 222, 180);
                return;
            }
            this._befolytosszegek.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 200);

        }

        /// <summary>
        /// Greedy one-to-one matching runs over the grid rows in display order. Each row takes the
        /// first unused unpaid invoice that is dated on or after the payment's search date and has
        /// an exactly equal total. The invoice must also have a customer name or email equal to the
        /// payer, or a number equal to the note or the merchant order id, compared
        /// case-insensitively.
        /// </summary>
        private void _szamlakkeresese_Click(object sender, EventArgs e)
        {
            if (voltAutomataBetoltes)
            {
                if (MainWindow.Biztosan("Már töltött be egyszer számlalistát, biztosan szeretné folytatni?") == false)
                {
                    return;
                }
            }
            voltAutomataBetoltes = true;

            var szamlak = Adattar.getKiegyenlitetlenSzamlak();
            // Working copy from which matched invoices are removed, so two payments cannot claim
            // one invoice; for example, two 5000 payments from one customer with two 5000 invoices
            // get one invoice each, in list order.
            var szamlakMasolat = new List<KiegyenlitetlenSzamla>(szamlak);

            foreach (DataGridViewRow row in _befolytosszegek.Rows)
            {
                if (row.DataBoundItem is Befizetes befizetes)
                {
                    Predicate<KiegyenlitetlenSzamla> predicate = szamla =>
                                                                            szamla.Kelt.Date >= befizetes.SzamlaKereseseEttol.Date &&
                                                                               szamla.TeljesOsszeg == befizetes.TranzakcioOsszege &&
                                                                               (
                                                                                   (szamla.VevoNev.Equals(befizetes.VasarloKedvezmenyezett, StringComparison.OrdinalIgnoreCase)) ||
                                                                                   (szamla.Email.Equals(befizetes.VasarloKedvezmenyezett, StringComparison.OrdinalIgnoreCase)) ||
                                                                                   (szamla.Sorszam.Equals(befizetes.Megjegyzes, StringComparison.OrdinalIgnoreCase)) ||
                                                                                   (szamla.Sorszam.Equals(befizetes.MegrendeleseElfogadohelyAltaliAzonosito, StringComparison.OrdinalIgnoreCase)));

                    int talalat = szamlakMasolat.FindIndex(predicate);
                    if (talalat != -1)
                    {
                        var szamla = szamlakMasolat[talalat];
                        // Overwrites any invoice set earlier on this payment, including a manual
                        // choice; rows with no match keep their previous value.
                        befizetes.KivalasztottSzamla = szamla.Sorszam;
                        szamlakMasolat.RemoveAt(talalat);
                        _befolytosszegek.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Settles each row whose getSzamla returns a Szamla, using the payment's transaction time
        /// as the settlement date, then reports the count and offers to print.
        /// </summary>
        private void _btnKiegyenlites_Click(object sender, EventArgs e)
        {
            int szamlakszama = 0;
            try
            {
                foreach (DataGridViewRow row in _befolytosszegek.Rows)
                {
                    // Rows without a resolvable invoice are skipped without notice. If a call
                    // throws partway through, rows already processed stay settled and only the
                    // error message is shown.
                    if (row.DataBoundItem is Befizetes befizetes && befizetes.getSzamla() is Szamla szamla)
                    {
                        Adattar.kiegyenlitve(szamla.Azonosito, befizetes.TranzakcioIdopontja);
                        szamlakszama++;
                    }
                }
                if (MainWindow.Biztosan($" {szamlakszama} számla kiegyenlítése megtörtént, szeretne listát nyomtatni?"))
                {
                    // Reuses the print handler, so the report lists the same rows that resolve to
                    // an invoice.
                    _nyomtatas.PerformClick();
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Hiba történt a kiegyenlítés során: " + ex.Message);
            }

        }

        private void _nyomtatas_Click(object sender, EventArgs e)
        {
            var forras = _befolytosszegek.DataSource as List<Befizetes>;
            if (forras == null) return;
            // Only payments whose invoice resolves are listed.
            List<Befizetes> befizetesek = forras.Where(befizetes => befizetes.getSzamla() != null).ToList();

            HTMLnyomtatas.BefizetesNyomtato befizetesNyomtato = new HTMLnyomtatas.BefizetesNyomtato();
            var html = befizetesNyomtato.htmlGeneralasa(fajlnev, befizetesek);
            // Writes the report to a fixed name in the user's documents folder, overwriting any
            // earlier report, then opens it through the shell.
            var filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Befizetesek.html");
            File.WriteAllText(filePath, html, System.Text.Encoding.UTF8);
            Process.Start(filePath);
        }

        private void _befolytosszegek_SelectionChanged(object sender, EventArgs e)
        {

            if (this._befolytosszegek.SelectedRows.Count > 0)
            {
                DataGridViewRow row = this._befolytosszegek.SelectedRows[0];
                var befizetes = row.DataBoundItem as Befizetes;
                if (befizetes != null)
                {
                    // Setting the picker raises _datum_ValueChanged, which writes the same value
                    // back to this payment.
                    this._datum.Value = befizetes.TranzakcioIdopontja;
                }
            }
        }

        private void _datum_ValueChanged(object sender, EventArgs e)
        {
            if (this._befolytosszegek.SelectedRows.Count > 0)
            {
                DataGridViewRow row = this._befolytosszegek.SelectedRows[0];
                var befizetes = row.DataBoundItem as Befizetes;
                if (befizetes != null)
                {
                    // Stores the edited date as the transaction time, which _btnKiegyenlites_Click
                    // then uses as the settlement date.
                    befizetes.TranzakcioIdopontja = this._datum.Value;
                    this._befolytosszegek.Refresh();
                }
            }
        }
    }
}
