/*
 * Lists invoices for a date range and, for the selected rows, sends them to the NAV online invoice
 * service, saves them as XML files, or checks their submission status. The query button binds the
 * grid to the list from Adattar.getSzamlakForNAV, and every other action maps the grid's selected
 * rows through their bound OnlineSzamlaDgvRow to invoice azon values. Sending stores the returned
 * transaction ID in the szamlak table, and the status check later reads that ID back and stores
 * the processing result in navresponse. Sending and checking end by rerunning the query so the
 * grid shows the new database state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.NAV;
using Belsavia.NAVInvoiceExport30;
using BelsaVia.Segedosztalyok;
using BelsaVia.Alaposztalyok;
using BelsaVia.Alaposztalyok.NAV;
using BelsaVia.Szamlak;
using System.Threading.Tasks;

namespace BelsaVia.Ablakok.EgyebMuveletek.NAV
{
    public partial class OnlineSzamla : Form
    {
        public OnlineSzamla()
        {
            InitializeComponent();
            // Each business is added as its whole key/value pair, so handlers can cast
            // SelectedItem back to KeyValuePair<int, UzletAdatok>; setting SelectedIndex to 0
            // below requires at least one entry, otherwise it throws.
            foreach (KeyValuePair<int, UzletAdatok> kv in Adattar.UzletekAdatai)
            {
                _cbxKiallito.Items.Add(kv);
            }
            _cbxKiallito.SelectedIndex = 0;

            dateKezdo.Value = DateTime.Today;
            dateZaro.Value = DateTime.Today;
            // Binding an empty typed list makes the grid generate its columns from
            // OnlineSzamlaDgvRow's properties, so the lookups by column name below work before any
            // query has run.
            dgv.DataSource = new List<OnlineSzamlaDgvRow>();

            dgv.Columns["Uzletazon"].Visible = false;
            // The "c2" format shows the VAT column as currency with two decimals, using the
            // current culture.
            dgv.Columns["AFA"].DefaultCellStyle.Format = "c2";
            dgv.Columns["AFA"].DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleRight;
            dgv.AllowUserToResizeColumns = true;
        }



        private void _cbxKiallito_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void lekerdez_Click(object sender, EventArgs e)
        {
            // The "Összes üzlet" text passes null as the business filter; otherwise the selected
            // pair's UzletAdatok is passed. Rebinding replaces all rows.
            dgv.DataSource = Adattar.getSzamlakForNAV((_cbxKiallito.SelectedItem.ToString() == "Összes üzlet") ? null :
                        ((KeyValuePair<int, UzletAdatok>)_cbxKiallito.SelectedItem).Value, dateKezdo.Value, dateZaro.Value);
            dgv.Invalidate();
        }

        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            if (dgv.SelectedRows.Count <= 0)
                return;

            UzletAdatok u = Adattar.UzletekAdatai[((OnlineSzamlaDgvRow)dgv.SelectedRows[0].DataBoundItem).Uzletazon];

        }

        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a quoted SQL literal, e.g. a'b becomes
        /// a''b; null stays null.
        /// </summary>
        private static string SqlText(string s)
        {
            return s == null ? null : s.Replace("'", "''");
        }

        private void sendToNAV_Click(object sender, EventArgs e)
        {
            if (dgv.SelectedRows.Count <= 0)
            {
                MainWindow.HibaUzenet("Nincs számla kijelölve!");
                return;
            }
            if (!MainWindow.Biztosan("Biztosan szeretné beküldeni a kijelölt " + dgv.SelectedRows.Count.ToString() + " db számlát a NAV -nak?"))
                return;

            List<InvoiceData> szamlak = new List<InvoiceData>();
            List<int> sajatAzonosito = new List<int>();
            UzletAdatok u = null;

            string ret = "Nem történt tranzakció";

            Varakoztatas.start();


            try
            {
                for (int i = 0; i < dgv.SelectedRows.Count; i++)
                {
                    // Starts a fresh batch either for every invoice, when one-by-one sending is
                    // checked, or at indices 0, 50, 100 and so on, giving batches of at most 50.
                    if (_cbxEgyenkent.Checked || i % 50 == 0)
                    {
                        szamlak = new List<InvoiceData>();
                        sajatAzonosito = new List<int>();
                    }

                    Szamla sz = Adattar.GetSzamlaByAzon(((OnlineSzamlaDgvRow)dgv.SelectedRows[i].DataBoundItem).Szamlaazon);
                    sajatAzonosito.Add(sz.Azonosito);
                    InvoiceData data = sz.ToNAVOnlineSzamla();
                    szamlak.Add(data);
                    // The credentials for a batch come from the business of the last invoice added
                    // to it.
                    u = sz.Uzletadatok;

                    // Sends the batch after each invoice in one-by-one mode, or after the 50th,
                    // 100th and so on. With 120 rows, batches go at i = 49 and 99, and the last 20
                    // are left for the send after the loop.
                    if (_cbxEgyenkent.Checked || (i + 1) % 50 == 0)
                    {
                        NAVOnlineExport NAV = new NAVOnlineExport(u.NAVOSZLogin, u.NAVOSZPassword, u.NAVOSZXMLSignkey, u.NAVOSZXMLExchangekey, u.CegAdoszam);
                        ret = NAV.sendSzamlak(szamlak);

                        // An empty transaction ID leaves the batch's rows unmarked. Otherwise
                        // every invoice in the batch gets the same ID.
                        if (ret != "")
                            DBCore.ExecuteUpdate("szamlak",
                                            "navstatus='ELKULDVE', navtransactionid='" + SqlText(ret) + "'",
                                            "azon IN (" + string.Join(",", sajatAzonosito.Select(x => x.ToString()).ToArray()) + ")");
                    }
                }
                // Sends the final partial batch. With exactly 100 rows the remainder is 0, so
                // nothing is left over and no extra call is made.
                if (!_cbxEgyenkent.Checked && dgv.SelectedRows.Count % 50 != 0)
                {
                    NAVOnlineExport NAV = new NAVOnlineExport(u.NAVOSZLogin, u.NAVOSZPassword, u.NAVOSZXMLSignkey, u.NAVOSZXMLExchangekey, u.CegAdoszam);
                    ret = NAV.sendSzamlak(szamlak);
                    if (ret != "")
                        DBCore.ExecuteUpdate("szamlak",
                            "navstatus='ELKULDVE', navtransactionid='" + SqlText(ret) + "'",
                            "azon IN (" + string.Join(",", sajatAzonosito.Select(x => x.ToString()).ToArray()) + ")");
                }

            }
            catch (Exception ex)
            {
                Varakoztatas.end();
                MainWindow.HibaUzenet("Hiba történt az export során: " + ex.Message);
                return;
            }
            finally
            {
                Varakoztatas.end();
            }

            // Shows only the transaction ID of the last batch sent.
            MainWindow.Sikerult("Az export befejeződött! Tranzakciós azonosító: " + ret);
            lekerdez_Click(null, null);

        }

        private void getXML_Click(object sender, EventArgs e)
        {
            if (dgv.SelectedRows.Count <= 0)
            {
                MainWindow.HibaUzenet("Nincs számla kijelölve!");
                return;
            }
            // Each selected invoice is written to the chosen folder as its own file. An error
            // stops the loop, but files already written stay in place.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() != DialogResult.OK)
                return;

            List<int> sajatAzonosito = new List<int>();

            Varakoztatas.start();
            try
            {
                for (int i = 0; i < dgv.SelectedRows.Count; i++)
                {
                    sajatAzonosito.Add(((OnlineSzamlaDgvRow)dgv.SelectedRows[i].DataBoundItem).Szamlaazon);

                    Szamla sz = Adattar.GetSzamlaByAzon(((OnlineSzamlaDgvRow)dgv.SelectedRows[i].DataBoundItem).Szamlaazon);
                    InvoiceData data = sz.ToNAVOnlineSzamla();
                    string ret = XMLSerializeObject.SerializeObject<InvoiceData>(data);

                    // Splitting on invalid file-name characters and joining with "_" turns a
                    // number like SZ/12/3 into SZ_12_3.xml.
                    System.IO.File.WriteAllText(fbd.SelectedPath + @"\" + string.Join("_", sz.SorszamTeljes.Split(System.IO.Path.GetInvalidFileNameChars())) + ".xml", ret);
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Hiba történt az export során: " + ex.Message);
                return;
            }
            finally
            {
                Varakoztatas.end();
            }
            MainWindow.Sikerult("Az export befejeződött!");
        }

        private async void _btnEllenorzes_Click(object sender, EventArgs e)
        {
            if (dgv.SelectedRows.Count <= 0)
            {
                MainWindow.HibaUzenet("Nincs számla kijelölve!");
                return;
            }
            List<InvoiceData> szamlak = new List<InvoiceData>();
            List<int> sajatAzonosito = new List<int>();

            string ret = "Nem történt tranzakció";
            Varakoztatas.start();

            try
            {
                // Bejárjuk a kijelölt sorokat
                foreach (DataGridViewRow row in dgv.SelectedRows)
                {
                    // A row.DataBoundItem alapján lekérjük az invoice rekordot
                    OnlineSzamlaDgvRow invoiceRow = (OnlineSzamlaDgvRow)row.DataBoundItem;

                    // Rows never sent have no transaction ID and are skipped without any message.
                    if (!String.IsNullOrEmpty(invoiceRow.NAVTransactionID))
                    {
                        UzletAdatok u = Adattar.UzletekAdatai[invoiceRow.Uzletazon];
                        NAVOnlineExport NAV = new NAVOnlineExport(u.NAVOSZLogin, u.NAVOSZPassword, u.NAVOSZXMLSignkey, u.NAVOSZXMLExchangekey, u.CegAdoszam);

                        // Lekérdezzük a NAV-tól az aktuális állapotot
                        QueryTransactionStatusResponse resp = await Task.Run(() =>
                        {
                            return NAV.getInvoiceStatus(invoiceRow.NAVTransactionID);
                        });

                        // Ha sikeres, akkor feldolgozzuk a választ, és frissítjük az invoice rekordot
                        if (resp.result.funcCode == FuncCodeType.OK)
                        {
                            // A reply whose funcCode is not OK stores nothing for this invoice.
                            string tmpRet = ProcessResponse(resp, invoiceRow.Sorszam);

                            // Only this invoice gets the response: the other invoices of the same
                            // batch get their own processing results when their rows come.
                            DBCore.ExecuteUpdate("szamlak", "navresponse='" + SqlText(tmpRet) + "' ", "azon = " + invoiceRow.Szamlaazon);
                            // The reply text is shown only when a single row is selected, so
                            // checking many rows does not open one dialog per invoice.
                            if (dgv.SelectedRows.Count < 2)
                            {
                                MainWindow.Informacio("NAV válasz", tmpRet);
                            }
                        }

                    }
                }
                // Frissítjük a DataGridView-ot, hogy az új állapotok megjelenjenek
                lekerdez_Click(null, null);


            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("Hiba történt a lekérdezés során: " + ex.Message);
            }
            finally
            {
                Varakoztatas.end();
            }
        }


        /// <summary>
        /// This reads the processing result of the invoice numbered sorszam, found by the invoice
        /// data the service returns with each result, and, if present, its first validation
        /// message, e.g. "ABORTED some message". If there is no such result it shows an error and
        /// returns "", which is then stored as the response.
        /// </summary>
        private string ProcessResponse(QueryTransactionStatusResponse resp, string sorszam)
        {
            string res = "";
            try
            {
                // Each processing result carries the original invoice XML as bytes, which is
                // deserialized here to match its invoiceNumber against sorszam. First throws if
                // nothing matches, which the outer catch handles.
                ProcessingResultType eredmeny = resp.processingResults.processingResult.First(p =>
                    XMLSerializeObject.DeSerializeObject<InvoiceData>(new System.IO.MemoryStream(p.originalRequest)).invoiceNumber == sorszam);
                res = eredmeny.invoiceStatus.ToString();

                try
                {
                    // Indexing a missing or empty message list throws; the inner catch then leaves
                    // only the status text in res.
                    res += " " + eredmeny.businessValidationMessages[0].message;
                }
                catch { }

            }
            catch
            {
                MainWindow.HibaUzenet("Üres válasz érkezett a NAV -tól. Lehetséges, hogy nincs ilyen TRID a rendszerben.");
            }
            return res;
        }

        private void _btnAbortedKuldes_Click(object sender, EventArgs e)
        {
            dgv.ClearSelection();
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // The match is on the exact cell text, so a stored response that has a message
                // appended after the status does not select the row.
                if (row.Cells["NAVResponse"].Value.ToString() == "ABORTED")
                {
                    row.Selected = true;
                }
            }
            // Reuses the normal send path, including its confirmation; if no row matched, that
            // path reports that no invoice is selected.
            sendToNAV_Click(null, null);
        }


    }
}
