/*
 * Lists each partner with the gross value of their purchases, optionally limited by a date range
 * and one product filter, and lets the user tick partners to chart. The product filter mode lives
 * in _termekkivalasztas: 0 none, 1 product group from the combo box, 2 one product from the picker
 * dialog, 3 a product list loaded through the search form. Pressing Lekérdez rebuilds
 * _partnerListaBrutto for the current mode and hands its partners to the grid. The grid runs in
 * virtual mode, so its value column and tick column are served and stored through the
 * CellValueNeeded and CellValuePushed handlers. The chart button sends only the ticked partners
 * and their totals to GoogleChartGenerator.
 */
using BelsaVia.Ablakok.Termekek;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.StatisztikakListak
{
    // ReSharper disable once InconsistentNaming
    internal partial class partnerekVasarlasai : Form
    {
        private readonly List<TermekCsoport> _termekCsoportok;
        /// <summary>
        /// Kept in a field so BtnKeresClick can read the filter of the open search dialog.
        /// </summary>
        private KereseseBase _kereses;
        private Dictionary<Partner, double> _partnerListaBrutto;
        private IList<Termek> _selectedTermekek;
        /// <summary>
        /// Tick state per partner for the chart; a partner with no entry counts as not ticked.
        /// </summary>
        private readonly Dictionary<object, bool> _kijelolesek;
        private int _termekkivalasztas;

        private readonly DataGridViewCheckBoxColumn _dataGridViewColumnKijeloles;


        public partnerekVasarlasai()
        {
            InitializeComponent();
            _kijelolesek = new Dictionary<object, bool>();
            _termekCsoportok = Adattar.getTermekCsoportok();

            // Index 0 is a placeholder, so the group at combo index i is _termekCsoportok[i - 1],
            // and handlers treat index 0 as no group.
            cbTermekcsoport.Items.Add("Nincs kiválasztva");
            foreach (var csoport in _termekCsoportok)
            {
                cbTermekcsoport.Items.Add(csoport);
            }
            cbTermekcsoport.SelectedIndex = 0;
            partnerDgw1.Columns.Add("VasarlasokErteke", "Vásárlások bruttó értéke");
            _dataGridViewColumnKijeloles = new DataGridViewCheckBoxColumn();
            _dataGridViewColumnKijeloles.Name = "Kijeloles";
            _dataGridViewColumnKijeloles.HeaderText = "Kijelölés";
            _dataGridViewColumnKijeloles.Width = 30;
            partnerDgw1.Columns.Add(_dataGridViewColumnKijeloles);

            // The grid was designed read-only; it is opened here so the tick column can be edited.
            partnerDgw1.ReadOnly = false;
            partnerDgw1.DoubleClick += PartnerDgw1DoubleClick;
            partnerDgw1.CellValueNeeded += PartnerDgw1CellValueNeeded;
            partnerDgw1.CellValuePushed += PartnerDgw1CellValuePushed;
            // Turned on after the columns and handlers are in place, so every cell value is
            // requested through CellValueNeeded from then on.
            partnerDgw1.VirtualMode = true;
        }



        /// <summary>
        /// Stores the new tick for the row's partner; edits to other columns are ignored because
        /// nothing else is kept.
        /// </summary>
        private void PartnerDgw1CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex != _dataGridViewColumnKijeloles.Index)
            {
                return;
            }
            var partner = (Partner)partnerDgw1.Rows[e.RowIndex].DataBoundItem;
            _kijelolesek[partner] = (bool)e.Value;
        }

        private void PartnerDgw1DoubleClick(object sender, EventArgs e)
        {
            // A negative id means no row is selected, so nothing is opened.
            var selectedIndex = MainWindow.GetSelectedRowId(partnerDgw1);
            if (selectedIndex < 0)
            {
                return;
            }
            var partner = (Partner)partnerDgw1.Rows[selectedIndex].DataBoundItem;
            MainWindow.CurrentApp.MDIShow(typeof(Partnerek.partnerAdatai), partner);
        }

        private void PartnerDgw1CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var p = (Partner)partnerDgw1.Rows[e.RowIndex].DataBoundItem;
            if (p == null)
            {
                return;
            }

            string col = partnerDgw1.Columns[e.ColumnIndex].Name;
            switch (col)
            {
                case "Kijeloles":
                    // An unticked partner gets no value here, so its check cell stays blank rather
                    // than false.
                    if (!_kijelolesek.ContainsKey(p))
                    {
                        break;
                    }
                    e.Value = _kijelolesek[p];
                    break;
                case "VasarlasokErteke":
                    if (_partnerListaBrutto.ContainsKey(p))
                    {
                        e.Value = _partnerListaBrutto[p];
                    }
                    else
                    {
                        // A partner shown without a total gets 0 rather than an empty cell.
                        e.Value = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// The product filter controls are enabled only in mode 0, so once one filter is chosen the
        /// others stay locked until the selection is cleared.
        /// </summary>
        private void EnableTermekKivalasztasok(int kivalasztas)
        {
            var en = kivalasztas == 0;
            cbTermekcsoport.Enabled = en;
            btnTermekKivalasztasa.Enabled = en;
            btnTermeklistaBetoltese.Enabled = en;
            _termekkivalasztas = kivalasztas;
        }

        private void CbTermekcsoportSelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTermekcsoport.SelectedIndex == 0)
            {
                EnableTermekKivalasztasok(0);
            }
            else
            {
                EnableTermekKivalasztasok(1);
            }
        }

        /// <summary>
        /// Cancelling the picker keeps the previous filter; on OK the one product is wrapped in a
        /// list so later code can read it through _selectedTermekek.
        /// </summary>
        private void BtnTermekKivalasztasaClick(object sender, EventArgs e)
        {
            var tKivalaszto = new termekekKivalasztasa();
            tKivalaszto.ShowDialog();
            if (tKivalaszto.DialogResult != DialogResult.OK)
            {
                return;
            }

            _selectedTermekek = new List<Termek>();
            _selectedTermekek.Add(tKivalaszto.selectedTermek);
            EnableTermekKivalasztasok(2);
        }

        private void BtnTermeklistaBetolteseClick(object sender, EventArgs e)
        {
            // Hides the search form's export button and shows its load button, which is wired to
            // BtnKeresClick below.
            _kereses = new KereseseBase(false, false, false)
            {
                btnExport = { Visible = false },
                btnBetolt =
                {
                    Visible = true
                }
            };
            _kereses.btnBetolt.Click += BtnKeresClick;

            _kereses.ShowDialog();
        }

        private void BtnKeresClick(object sender, EventArgs e)
        {
            // Runs the search first so that the filter's product list matches the criteria the
            // user entered before it is read.
            _kereses._termekSzuroFront.btnKeres_Click(this, new EventArgs());
            _selectedTermekek = _kereses._termekSzuroFront.Szuro.getTermekek(true);
            EnableTermekKivalasztasok(3);
            _kereses.Close();
        }

        /// <summary>
        /// Setting index 0 only raises SelectedIndexChanged when the index actually changes; in
        /// modes 2 and 3 it is already 0, so the explicit call is what returns to mode 0.
        /// </summary>
        private void BtnClearClick(object sender, EventArgs e)
        {
            cbTermekcsoport.SelectedIndex = 0;
            EnableTermekKivalasztasok(0);
        }

        private void BtnLekerdezClick(object sender, EventArgs e)
        {
            try
            {
                Varakoztatas.start();
                // Grid rows, ticks and the select-all box are reset so a new result starts with
                // nothing ticked.
                partnerDgw1.Rows.Clear();
                _kijelolesek.Clear();
                _ckbDiagramhozKijelol.Checked = false;

                _partnerListaBrutto = new Dictionary<Partner, double>();
                var termekAzonositok = new List<int>();
                // Passing DateTime.MinValue and DateTime.MaxValue when date filtering is off
                // leaves the range open on both ends.
                if (_termekkivalasztas == 1) //Termékcsoport alapján szűkítés.
                {
                    if (cbTermekcsoport.SelectedIndex == 0)
                    {
                        // Thrown into the catch below, which shows this message to the user.
                        throw new Exception("Válasszon ki érvényesen egy termékcsoportot, vagy törölje a szűkítése feltételeket és szűrjön újra!");
                    }
                    var currentTermekCsoport = (TermekCsoport)cbTermekcsoport.SelectedItem;
                    _selectedTermekek = Adattar.GetTermekek(currentTermekCsoport);
                    TermekekbolTermekazonositok(termekAzonositok);
                    _partnerListaBrutto = Adattar.GetPartnerBruttoVasarlasiStatisztikaja(
                        ckbDatumraSzuressel.Checked ? dtpTol.Value : DateTime.MinValue,
                        ckbDatumraSzuressel.Checked ? dtpIg.Value : DateTime.MaxValue,
                        cbTermekcsoport.SelectedIndex == 0 ? 0 : ((TermekCsoport)cbTermekcsoport.SelectedItem).Azonosito,
                                                                                                                                               0);
                    // The value column is put at position 0 first, then the tick column; the later
                    // assignment takes position 0, leaving ticks first and totals second.
                    var kulcsok = VasarlasokSzerintSorbaRendeziAPartnereket(_partnerListaBrutto);
                    partnerDgw1.init(kulcsok);
                    partnerDgw1.SetColDisplayIndexes();
                    partnerDgw1.Columns["VasarlasokErteke"].DisplayIndex = 0;
                    _dataGridViewColumnKijeloles.DisplayIndex = 0;
                    Varakoztatas.end();
                    return;
                }
                else if (_termekkivalasztas == 3) //Szűrő űrlapon keresztül szűkítés
                {
                    // Mode 3 only collects product ids here and continues to the line-item path
                    // below.
                    TermekekbolTermekazonositok(termekAzonositok);
                }
                else //nem választott , vagy termékkiválasztással
                {
                    // Covers modes 0 and 2; in mode 2 the combo box is at index 0, so only the
                    // first selected product's id narrows the result.
                    _partnerListaBrutto = Adattar.GetPartnerBruttoVasarlasiStatisztikaja(
                        ckbDatumraSzuressel.Checked ? dtpTol.Value : DateTime.MinValue,
                        ckbDatumraSzuressel.Checked ? dtpIg.Value : DateTime.MaxValue,
                        cbTermekcsoport.SelectedIndex == 0 ? 0 : ((TermekCsoport)cbTermekcsoport.SelectedItem).Azonosito,
                                                                                                                                               _termekkivalasztas == 2 ? _selectedTermekek.First().Azonosito : 0);
                    var kulcsok = VasarlasokSzerintSorbaRendeziAPartnereket(_partnerListaBrutto);
                    partnerDgw1.init(kulcsok);
                    partnerDgw1.SetColDisplayIndexes();
                    partnerDgw1.Columns["VasarlasokErteke"].DisplayIndex = 0;
                    _dataGridViewColumnKijeloles.DisplayIndex = 0;
                    Varakoztatas.end();
                    return;
                }

                // The loop below reads this dictionary for every returned item, so it expects a
                // currency entry for each one.
                var nemEUsPenznemben = new Dictionary<SzamlaTetel, Penznem>();
                var tetelekPartnerrel = Adattar.GetPartnerStatisztikai(termekAzonositok,
                    ckbDatumraSzuressel.Checked ? dtpTol.Value : DateTime.MinValue,
                    ckbDatumraSzuressel.Checked ? dtpIg.Value : DateTime.MaxValue,
                    false,
                    nemEUsPenznemben);
                // A null result leaves the grid empty; no tick column ordering is needed then.
                if (tetelekPartnerrel == null)
                {
                    partnerDgw1.init(null);
                    partnerDgw1.SetColDisplayIndexes();
                    partnerDgw1.Columns["VasarlasokErteke"].DisplayIndex = 0;
                    Varakoztatas.end();
                    return;
                }
                // Sums converted gross line totals per partner; for example, lines of 100 and 250
                // after conversion for the same partner give that partner 350.
                foreach (var kvp in tetelekPartnerrel)
                {
                    if (_partnerListaBrutto.ContainsKey(kvp.Value))
                    {
                        _partnerListaBrutto[kvp.Value] += Penznem.PenztAtvalt(kvp.Key.BruttoErtekOsszesen, nemEUsPenznemben[kvp.Key], false);
                    }
                    else
                    {
                        _partnerListaBrutto.Add(kvp.Value, Penznem.PenztAtvalt(kvp.Key.BruttoErtekOsszesen, nemEUsPenznemben[kvp.Key], false));
                    }
                }
                var kulcs = VasarlasokSzerintSorbaRendeziAPartnereket(_partnerListaBrutto);
                partnerDgw1.init(kulcs);
                partnerDgw1.SetColDisplayIndexes();
                partnerDgw1.Columns["VasarlasokErteke"].DisplayIndex = 0;
                Varakoztatas.end();
            }
            catch (Exception ex)
            {
                Varakoztatas.end();
                MainWindow.HibaUzenet("A lekérdezése nem sikerült!\n" + ex.Message);
            }
        }

        private void TermekekbolTermekazonositok(List<int> termekAzonositok)
        {
            foreach (var tk in _selectedTermekek)
            {
                termekAzonositok.Add(tk.Azonosito);
            }
        }



        /// <summary>
        /// Returns the dictionary keys as a lazy projection in the dictionary's own enumeration
        /// order; no ordering is applied here.
        /// </summary>
        private static IEnumerable<Partner> VasarlasokSzerintSorbaRendeziAPartnereket(Dictionary<Partner, double> partnerListaBrutto)
        {
            return partnerListaBrutto.Keys.Select(k => k);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            MainWindow.ListaExportalasa("partnerek_vasarlasi_statisztikai", partnerDgw1);
        }

        private void BtnChartGenerateClick(object sender, EventArgs e)
        {
            try
            {
                // Both chart types use the same data: only partners whose tick is true, paired
                // with their gross totals; with nothing ticked an empty list is passed.
                if (_ckbTortaDiagram.Checked)
                {
                    var selected = _partnerListaBrutto.Where(kvp => _kijelolesek.ContainsKey(kvp.Key) && _kijelolesek[kvp.Key]);
                    var objects = selected.Select(kvp => new KeyValuePair<object, double>(kvp.Key, kvp.Value)).ToList();
                    GoogleChartGenerator.PrintPieChart(objects, "Partner vásárlási adatai");
                }
                else
                {
                    var selected = _partnerListaBrutto.Where(kvp => _kijelolesek.ContainsKey(kvp.Key) && _kijelolesek[kvp.Key]);
                    var objects = selected.Select(kvp => new KeyValuePair<object, double>(kvp.Key, kvp.Value)).ToList();
                    GoogleChartGenerator.PrintBarChart(objects, "Partner vásárlási adatai");
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// In virtual mode, setting a cell's Value raises CellValuePushed, so this loop also writes
        /// every row's tick into _kijelolesek.
        /// </summary>
        private void CkbDiagramhozKijelolCheckedChanged(object sender, EventArgs e)
        {
            for (var i = 0; i < partnerDgw1.Rows.Count; i++)
            {
                partnerDgw1[_dataGridViewColumnKijeloles.Index, i].Value = _ckbDiagramhozKijelol.Checked;
            }
        }
    }
}
