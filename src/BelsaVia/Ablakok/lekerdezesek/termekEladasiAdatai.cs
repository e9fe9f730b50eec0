/*
 * Shows product sales statistics for a date range, narrowed by partner, partner group, price
 * category, warehouse, closed year and the product fields of the embedded search control. The
 * constructor fills every filter combo, and BtnLekerdezClick sends all the filters in one call to
 * Adattar.GetTermekEladasiStatisztikaja and binds the result to dgw. The diagram buttons turn the
 * selected grid rows into pie charts by the "osszdarab" or "bruttoosszar" column, and the
 * select-all button marks every row for them. The partner filter is kept in selectedPartner, which
 * is set by the partner dialog and cleared by the Töröl button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Ablakok.Partnerek;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.lekerdezesek
{
    internal partial class termekEladasiAdatai : Form
    {
        readonly BindingList<Eladas> blEladas = new BindingList<Eladas>();
        List<Termek> termekek = new List<Termek>();
        /// <summary>
        /// Per-product accumulator keyed by Termek. BtnLekerdezClick replaces it with an empty
        /// dictionary at the start of each query, and EladasokhozHozzafuzVagyAd adds to it.
        /// </summary>
        Dictionary<Termek, Eladas> eladasok = new Dictionary<Termek, Eladas>();

        /// <summary>
        /// Loaded once in the constructor. From index 1 on, cbRaktarak lists these warehouses'
        /// names in the same order.
        /// </summary>
        readonly List<Raktar> raktarak;

        public termekEladasiAdatai()
        {
            InitializeComponent();

            List<Zaras> zarasok = DBCore.Maintenance.GetZarasok2();
            // Zaras.Default is inserted at position 0 before binding, so the year combo starts on
            // it.
            zarasok.Insert(0, Zaras.Default);
            _cbEvMegnevezese.DataSource = zarasok;

            // Only the start date is set, to the first day of the current month. dateTimePicker2
            // keeps the DateTimePicker default, the current date.
            dateTimePicker1.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

            // The query runs from btnLekerdez, which reads the search control's fields directly,
            // so its own search button is hidden.
            termekekKereseseGp1.btnKeres.Visible = false;

            partnercsoportokatFeltolt();

            raktarak = Adattar.GetRaktarak(false);

            // Index 0 means every warehouse, and BtnLekerdezClick sends 0 for it.
            cbRaktarak.Items.Add("Összes");
            foreach (Raktar raktar in raktarak)
            {
                cbRaktarak.Items.Add(raktar.Nev);
            }
            cbRaktarak.SelectedIndex = 0;

            // These checkboxes are hidden because the query does not read them.
            termekekKereseseGp1.ckbMaximum.Visible = false;
            termekekKereseseGp1.ckbMinimum.Visible = false;
            termekekKereseseGp1.ckbCsakSzett.Visible = false;
            termekekKereseseGp1.ckbCsakKeszleten.Visible = false;
            termekekKereseseGp1.ckbAkcios.Visible = false;
            termekekKereseseGp1.txbSzabadSzavasKereso.Select();
        }

        /// <summary>
        /// Each combo gets a catch-all text entry at index 0, ahead of the real items, and the
        /// query code depends on that position. Price-category index 0 becomes -1, and index n
        /// becomes n - 1, so the first entry added by Listaar.fillList is sent as 0.
        /// </summary>
        private void partnercsoportokatFeltolt()
        {
            cbPartnercsoport.Items.Add("Összes partner");
            foreach (PartnerCsoport p in Adattar.getPartnerCsoportok(false))
            {
                cbPartnercsoport.Items.Add(p);
            }
            partnerArkat.Items.Add("Összes árkategóriás partner");
            Listaar.fillList(partnerArkat.Items);
            partnerArkat.SelectedIndex = 0;
            cbPartnercsoport.SelectedIndex = 0;
        }

        /// <summary>
        /// Varakoztatas.start and end bracket the work, and end also runs after an exception
        /// because the catch does not rethrow. On any exception the form is closed first and the
        /// message is shown after.
        /// </summary>
        void BtnLekerdezClick(object sender, EventArgs e)
        {
            Zaras zaras = (Zaras)_cbEvMegnevezese.SelectedItem;
            try
            {
                Varakoztatas.start();
                eladasok = new Dictionary<Termek, Eladas>();

                TermekSzuro termekSzuro = new TermekSzuro();
                termekSzuro.Szabadszavas = termekekKereseseGp1.txbSzabadSzavasKereso.Text;
                termekSzuro.Cikkszam = termekekKereseseGp1.txbCikkszam.Text;

                // 0 means no product-group filter. Index 0 of cbTermekcsoport counts as no
                // selection, and any other entry is looked up by its displayed name.
                int termekCsoport_id = 0;
                if (termekekKereseseGp1.cbTermekcsoport.SelectedIndex > 0)
                {
                    TermekCsoport termekcsoport = Adattar.getTermekCsoportByNev(termekekKereseseGp1.cbTermekcsoport.SelectedItem.ToString());
                    termekCsoport_id = termekcsoport.Azonosito;
                }
                termekSzuro.GyariKod = termekekKereseseGp1.txbGyariKod.Text;
                termekSzuro.Szolgaltatas = termekekKereseseGp1.ckbSzolgaltatassal.Checked;
                termekSzuro.Gyartott = termekekKereseseGp1.ckbGyartott.Checked;
                termekSzuro.Rejtett = termekekKereseseGp1.ckbRejtett.Checked;

                // Each unset filter goes as 0 for partner group, partner and warehouse, and as -1
                // for price category. The warehouse is looked up by its name rather than by its
                // combo position.
                var d = Adattar.GetTermekEladasiStatisztikaja(dateTimePicker1.Value, dateTimePicker2.Value, termekCsoport_id, cbPartnercsoport.SelectedItem.ToString() == "Összes partner" ? 0 : ((PartnerCsoport)cbPartnercsoport.SelectedItem).Azonosito, partnerArkat.SelectedIndex > 0 ? partnerArkat.SelectedIndex - 1 : -1, selectedPartner != null ? selectedPartner.Azonosito : 0, cbRaktarak.SelectedIndex > 0 ? Adattar.getRaktarByName(cbRaktarak.SelectedItem.ToString(), true).Azonosito : 0, ckbGyujtoszamlakkal.Checked, termekSzuro, zaras);
                dgw.DataSource = d;
                dgw.Update();
                dgw.Refresh();
            }
            catch (Exception ex)
            {
                Close();
                MainWindow.HibaUzenet(ex.Message);
            }
            Varakoztatas.end();
        }

        /// <summary>
        /// Builds an invoice filter from the same inputs as the query. It takes a fixed set of
        /// eight invoice types, plus gyujtoszamla when ckbGyujtoszamlakkal is checked.
        /// </summary>
        private SzamlaSzuro SzamlaSzurotInoutbolElkeszit(PartnerCsoport selectedPartnercsoport)
        {
            SzamlaSzuro szuro = new SzamlaSzuro();

            szuro.Raktar = GetRaktarFromCbx();
            szuro.KeltTol = dateTimePicker1.Value;
            szuro.KeltIg = dateTimePicker2.Value;
            szuro.Vevo = selectedPartner;
            szuro.Partnercsoport = selectedPartnercsoport;
            szuro.Tipusok = new List<Szamlatipus>();
            szuro.Tipusok.Add(Szamlatipus.helyesbitoszamla);
            szuro.Tipusok.Add(Szamlatipus.helyesbitosztorno);
            szuro.Tipusok.Add(Szamlatipus.szamla);
            szuro.Tipusok.Add(Szamlatipus.sztornoszamla);
            szuro.Tipusok.Add(Szamlatipus.visszaru);
            szuro.Tipusok.Add(Szamlatipus.szamlatomboseladas);
            szuro.Tipusok.Add(Szamlatipus.szamlatomboseladasvisszaru);
            szuro.Tipusok.Add(Szamlatipus.szamlatomboseladassztorno);
            if (ckbGyujtoszamlakkal.Checked)
            {
                szuro.Tipusok.Add(Szamlatipus.gyujtoszamla);
            }

            return szuro;
        }

        /// <summary>
        /// The first line seen for a product creates its Eladas, and later lines go through
        /// Eladas.add. Only the quantity is scaled by szorzo, while net and gross totals are passed
        /// unchanged: szorzo -1 with Mennyiseg 3 records -3 pieces.
        /// </summary>
        private void EladasokhozHozzafuzVagyAd(SzamlaTetel szt, int szorzo, Penznem penz)
        {
            if (!eladasok.ContainsKey(szt.Tetel))
            {
                eladasok.Add(szt.Tetel, new Eladas(szt.Tetel, szt.Mennyiseg * szorzo, szt.NettoErtekOsszesen, szt.BruttoErtekOsszesen, penz));
            }
            else
            {
                eladasok[szt.Tetel].add(szt.Mennyiseg * szorzo, szt.NettoErtekOsszesen, szt.BruttoErtekOsszesen, penz);
            }
        }

        /// <summary>
        /// Returns null when "Összes" is selected or when no name matches. The object cast makes ==
        /// a reference comparison, so a match needs the very string instances the constructor added
        /// from raktarak.
        /// </summary>
        private Raktar GetRaktarFromCbx()
        {
            foreach (Raktar raktar in raktarak)
            {
                if ((object)raktar.Nev == cbRaktarak.SelectedItem)
                {
                    return raktar;
                }
            }
            return null;
        }

        void BtnExportClick(object sender, EventArgs e)
        {
            MainWindow.ListaExportalasa("termekEladasiAdatai", dgw);
        }

        /// <summary>
        /// null means no partner filter.
        /// </summary>
        Partner selectedPartner = null;

        void BtnPartnerKivalasztasaClick(object sender, EventArgs e)
        {
            // The dialog is modal, and only an OK result is handled. OK with no partner shows an
            // error and keeps the previous choice.
            partnerekKeresese partnerForm = new partnerekKeresese("szamlakimutatas");
            partnerForm.ShowDialog();
            if (partnerForm.DialogResult == DialogResult.OK)
            {
                Partner p = partnerForm.getSelectedPartner();
                if (p != null)
                {
                    txbPartner.Text = p.Partnernev;
                    selectedPartner = p;
                }
                else
                {
                    MainWindow.HibaUzenet("Nem sikerült partnert kiválasztani!");
                }
            }
        }

        void BtnPartnerTorolClick(object sender, EventArgs e)
        {
            selectedPartner = null;
            txbPartner.Text = "";
        }

        /// <summary>
        /// Only the selected rows go into the chart, keyed by the megnevezes cell. A missing or
        /// non-numeric osszdarab cell ends in the catch, which shows an error message and draws no
        /// chart.
        /// </summary>
        private void _btnDiagramMennyisegrol_Click(object sender, EventArgs e)
        {
            try
            {
                List<KeyValuePair<Object, double>> Stat = new List<KeyValuePair<Object, double>>();

                foreach (DataGridViewRow datagridviewsor in dgw.Rows)
                {
                    if (datagridviewsor.Selected)
                    {
                        Stat.Add(new KeyValuePair<Object, double>(datagridviewsor.Cells["megnevezes"].Value.ToString(), double.Parse(datagridviewsor.Cells["osszdarab"].Value.ToString())));
                    }
                }
                GoogleChartGenerator.PrintPieChart(Stat, "Termékek mennyiségi eladási statisztikája");
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// This is the same as the quantity chart but uses the bruttoosszar column, so a missing or
        /// non-numeric cell there also ends in the error message.
        /// </summary>
        private void _btnDiagramErtekrol_Click(object sender, EventArgs e)
        {
            try
            {
                List<KeyValuePair<Object, double>> Stat = new List<KeyValuePair<Object, double>>();

                foreach (DataGridViewRow datagridviewsor in dgw.Rows)
                {
                    if (datagridviewsor.Selected)
                    {
                        Stat.Add(new KeyValuePair<Object, double>(datagridviewsor.Cells["megnevezes"].Value.ToString(), double.Parse(datagridviewsor.Cells["bruttoosszar"].Value.ToString())));
                    }
                }
                GoogleChartGenerator.PrintPieChart(Stat, "Termékek eladási statisztikája bruttó ár szerint");
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// The diagram buttons use only selected rows, so this makes them chart the whole result.
        /// </summary>
        private void _btnMindentKijelol_Click(object sender, EventArgs e)
        {
            dgw.SelectAll();
        }
    }
}
