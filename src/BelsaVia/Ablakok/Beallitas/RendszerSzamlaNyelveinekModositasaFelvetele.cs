/*
 * Edits the invoice wording of one language, either as a new language or as changes to an existing
 * one, through a grid of three columns: column 0 shows a reference language's texts, column 1
 * holds the editable translations and column 2 shows a length counter. The constructor attaches
 * the combo handlers and then loads the languages, and selecting each combo's first item runs
 * NyelvValtasok, which builds the 55 grid rows once and afterwards only rewrites column 0 or
 * column 1 from _dicsDgwRowIndexForditas. Row positions are the shared contract: the row order in
 * DgwtSorokkalFeltolt, the key order in DicsDgwForditastFeltolt and the case numbers in
 * ModositandoNyelvetFeltoltDicsbol must agree, and row 28 holds the language name. On save,
 * BtnNyelvetFelveszClick copies column 1 into the map, checks each row into _modositandoUjNyelv
 * and passes that object to Adattar to add or modify.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelsaVia.Szamlak;

namespace BelsaVia.Ablakok.Beallitas
{
    internal sealed partial class RendszerSzamlaNyelveinekModositasaFelvetele : Form
    {
        /// <summary>
        /// Upper length of every translated text. The save check rejects anything longer, and the
        /// counter in column 2 shows this limit as its first number and turns red above it, so 31
        /// characters shows "30/0/31" in red while 30 characters shows "30/0/30" in black.
        /// </summary>
        private const int MAXIMALIS_SZO_HOSSZ = 30;
        /// <summary>
        /// Maps each language's NyelvNeve to its object. KezdetiAdatokatBetolt fills it,
        /// NyelvValtasok looks it up by combo text, and a modify save looks up the target combo's
        /// item to get the Azonosito. Two languages with the same name would make the load's Add
        /// throw.
        /// </summary>
        private readonly Dictionary<string, SzamlaNyelv> _dicsNyelvek = new Dictionary<string, SzamlaNyelv>();
        /// <summary>
        /// True when the form adds a new language, false when it overwrites the language picked in
        /// cbxModositandoNyelv; set once by the constructor.
        /// </summary>
        private readonly bool _felvetel;
        /// <summary>
        /// The one object that save fills field by field and passes to Adattar. It is filled only
        /// as far as the checks get, so after a rejected save it holds the rows before the failing
        /// one, and in modify mode the same instance is reused by every later save.
        /// </summary>
        private readonly SzamlaNyelv _modositandoUjNyelv = new SzamlaNyelv();
        /// <summary>
        /// Row index to text map. DicsDgwForditastFeltolt replaces it with a language's texts
        /// whenever a combo changes, and save overwrites each entry with the cell text of column 1
        /// before checking it.
        /// </summary>
        private Dictionary<int, string> _dicsDgwRowIndexForditas = new Dictionary<int, string>();
        /// <summary>
        /// Languages as Adattar returned them at the last load; an empty list stops the load.
        /// </summary>
        private List<SzamlaNyelv> _nyelvek;

        public RendszerSzamlaNyelveinekModositasaFelvetele(bool felvetel)
        {
            InitializeComponent();
            // Seeds the map with keys 0 to 54 from an empty object, before any grid row exists.
            DicsDgwForditastFeltolt(_modositandoUjNyelv);

            _felvetel = felvetel;

            // Add mode shows the name text box in place of the target combo (both sit at the same
            // position), so the new name is typed; modify mode hides the box and leaves the combo
            // to pick the language that will be overwritten.
            if (felvetel)
            {
                Text = "Új nyelv felvétele";
                cbxModositandoNyelv.Visible = false;
                lblUjNyelvneve.Visible = true;
                txbNyelvNeve.Visible = true;
                // Focus starts where the user first has to act: the name box when adding, the
                // target combo when modifying.
                txbNyelvNeve.Select();
            }
            else
            {
                Text = "Nyelv módosítása";
                btnNyelvetFelvesz.Text = "Módosítás";
                lblUjNyelvneve.Text = "Módosítandó nyelv";
                txbNyelvNeve.Visible = false;
                cbxModositandoNyelv.Select();
            }

            // The handlers are attached after InitializeComponent and before the load, so the
            // load's SelectedIndex assignments run them and build the grid. The target combo is
            // wired only in modify mode, so in add mode column 1 starts empty.
            cbEredetinyelv.SelectedValueChanged += CbEredetinyelvSelectedValueChanged;
            if (!felvetel)
                cbxModositandoNyelv.SelectedIndexChanged += CbxModositandoNyelvSelectedIndexChanged;

            KezdetiAdatokatBetolt();
        }

        /// <summary>
        /// Reloads the language list into both combos and the name map, then selects the first item
        /// of each so the handlers refill the grid. It runs from the constructor and again after
        /// each successful modify, so renamed languages appear in the combos.
        /// </summary>
        private void KezdetiAdatokatBetolt()
        {
            cbxModositandoNyelv.Items.Clear();
            cbEredetinyelv.Items.Clear();
            _dicsNyelvek.Clear();
            _nyelvek = Adattar.GetSzamlaNyelvek();

            // With no language there is nothing to show as reference text, so the form reports the
            // error and closes before any combo selection is made or any grid row is built.
            if (_nyelvek.Count == 0)
            {
                MainWindow.HibaUzenet("Nincs egy nyelv sem felvéve!");
                Close();
                return;
            }

            // Both combos list the languages in the order Adattar returns them, so the same index
            // means the same language in each.
            foreach (SzamlaNyelv nyelv in _nyelvek)
            {
                cbEredetinyelv.Items.Add(nyelv.NyelvNeve);
                cbxModositandoNyelv.Items.Add(nyelv.NyelvNeve);
                _dicsNyelvek.Add(nyelv.NyelvNeve, nyelv);
            }

            // The order matters: the original combo fires first and, on an empty grid, builds all
            // 55 rows with its texts in column 0; the target combo then, in modify mode, writes
            // its language's texts into column 1 of those rows.
            cbEredetinyelv.SelectedIndex = 0;
            cbxModositandoNyelv.SelectedIndex = 0;
            // Only column 1 stays editable; column 0 is reference text and column 2 is the
            // counter.
            dataGridView1.Columns[0].ReadOnly = true;
            dataGridView1.Columns[2].ReadOnly = true;
        }

        /// <summary>
        /// Replaces the map with a new dictionary keyed by row index, in the same order as the grid
        /// rows and switch cases. A new invoice text needs an entry here, a row in
        /// DgwtSorokkalFeltolt and a case in ModositandoNyelvetFeltoltDicsbol, all with the same
        /// index.
        /// </summary>
        private void DicsDgwForditastFeltolt(SzamlaNyelv modositandoUjNyelv) //A sorrend fontosz, ha felveszünk egy újat, akkor a listák vége után kell felvennünk!!
        {
            // Each entry except the last takes i and then increments it; the last uses i as it
            // stands, so KeszpenzUtanvet gets key 54 and the map holds 55 entries.
            int i = 0;
            _dicsDgwRowIndexForditas = new Dictionary<int, string>
                                           {
                                               {i++, modositandoUjNyelv.Adoalap},
                                               {i++, modositandoUjNyelv.AdoalapOsszesen},
                                               {i++, modositandoUjNyelv.Afa},
                                               {i++, modositandoUjNyelv.Afakulcs},
                                               {i++, modositandoUjNyelv.AfaOsszesen},
                                               {i++, modositandoUjNyelv.AfaReszletezese},
                                               {i++, modositandoUjNyelv.AfaTartalom},
                                               {i++, modositandoUjNyelv.Atutalas},
                                               {i++, modositandoUjNyelv.AtveteliFeljegyzes},
                                               {i++, modositandoUjNyelv.Atvevo},
                                               {i++, modositandoUjNyelv.BruttoAr},
                                               {i++, modositandoUjNyelv.BruttoErtek},
                                               {i++, modositandoUjNyelv.BruttoOsszes},
                                               {i++, modositandoUjNyelv.Egyseg},
                                               {i++, modositandoUjNyelv.EredetiPeldany},
                                               {i++, modositandoUjNyelv.Fizetendo},
                                               {i++, modositandoUjNyelv.FizetesiHatarido},
                                               {i++, modositandoUjNyelv.FizetesiModP},
                                               {i++, modositandoUjNyelv.Kedvezmeny},
                                               {i++, modositandoUjNyelv.KeszletkonyvelesiHivatkozas},
                                               {i++, modositandoUjNyelv.Keszpenz},
                                               {i++, modositandoUjNyelv.Kiallito},
                                               {i++, modositandoUjNyelv.Masolat},
                                               {i++, modositandoUjNyelv.EredetivelMegegyezoMasolat},
                                               {i++, modositandoUjNyelv.Megnevezes},
                                               {i++, modositandoUjNyelv.Mennyiseg},
                                               {i++, modositandoUjNyelv.NettoAr},
                                               {i++, modositandoUjNyelv.NettoOsszesen},
                                               {i++, modositandoUjNyelv.NyelvNeve},
                                               {i++, modositandoUjNyelv.Oldal},
                                               {i++, modositandoUjNyelv.Osszesen1},
                                               {i++, modositandoUjNyelv.Peldany},
                                               {i++, modositandoUjNyelv.Szamla},
                                               {i++, modositandoUjNyelv.SzamlaKelte},
                                               {i++, modositandoUjNyelv.SzamlakibocsatoAdoszam},
                                               {i++, modositandoUjNyelv.SzamlakibocsatoNeveCime},
                                               {i++, modositandoUjNyelv.SzamlakibocsatoSzamalszam},
                                               {i++, modositandoUjNyelv.SzamlakibocsatoSzamlavezeto},
                                               {i++, modositandoUjNyelv.SzamlaSorszama},
                                               {i++, modositandoUjNyelv.TeljesitesIdopontja},
                                               {i++, modositandoUjNyelv.Termekkod},
                                               {i++, modositandoUjNyelv.VasarloNeveCime},
                                               {i++, modositandoUjNyelv.VtszSzj},
                                               {i++, modositandoUjNyelv.SztKedvezmeny},
                                               {i++, modositandoUjNyelv.SztBrListaar},
                                               {i++, modositandoUjNyelv.SztNeListaar},
                                               {i++, modositandoUjNyelv.Utanvet},
                                               {i++, modositandoUjNyelv.Hitelkartya},
                                               {i++, modositandoUjNyelv.VasarloSzallitasiNeveCime},
                                               {i++, modositandoUjNyelv.Teteladatok},
                                               {i++, modositandoUjNyelv.Proforma},
                                               {i++, modositandoUjNyelv.GyariKod},
                                               {i++, modositandoUjNyelv.Rogzitette},
                                               {i++, modositandoUjNyelv.Csekk},
                                               {i, modositandoUjNyelv.KeszpenzUtanvet}
                                           };
        }

        /// <summary>
        /// Checks one row's map entry and stores it in the SzamlaNyelv field chosen by row index.
        /// The entry must not be null, which save ensures by setting it from the cell first. A
        /// length of 1 to 30 passes; 0 or 31 and more throws with the column 0 text in the message,
        /// and the exception ends the save loop.
        /// </summary>
        private void ModositandoNyelvetFeltoltDicsbol(DataGridViewRow row)
        {
            if (_dicsDgwRowIndexForditas[row.Index].Length > MAXIMALIS_SZO_HOSSZ)
                throw new Exception("A(z) " + row.Cells[0].Value + " túl hosszú, nem fér rá a számlára, megngedett hossz: " +
                                    MAXIMALIS_SZO_HOSSZ + "/");

            if (_dicsDgwRowIndexForditas[row.Index].Length == 0)
                throw new Exception("A(z)" + row.Cells[0].Value + " nincs kitöltve!");

            // Case numbers are the row indexes from DgwtSorokkalFeltolt; a row without a map key
            // would already fail at the lookup above.
            switch (row.Index)
            {
                case 0:
                    _modositandoUjNyelv.Adoalap = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 1:
                    _modositandoUjNyelv.AdoalapOsszesen = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 2:
                    _modositandoUjNyelv.Afa = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 3:
                    _modositandoUjNyelv.Afakulcs = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 4:
                    _modositandoUjNyelv.AfaOsszesen = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 5:
                    _modositandoUjNyelv.AfaReszletezese = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 6:
                    _modositandoUjNyelv.AfaTartalom = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 7:
                    _modositandoUjNyelv.Atutalas = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 8:
                    _modositandoUjNyelv.AtveteliFeljegyzes = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 9:
                    _modositandoUjNyelv.Atvevo = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 10:
                    _modositandoUjNyelv.BruttoAr = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 11:
                    _modositandoUjNyelv.BruttoErtek = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 12:
                    _modositandoUjNyelv.BruttoOsszes = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 13:
                    _modositandoUjNyelv.Egyseg = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 14:
                    _modositandoUjNyelv.EredetiPeldany = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 15:
                    _modositandoUjNyelv.Fizetendo = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 16:
                    _modositandoUjNyelv.FizetesiHatarido = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 17:
                    _modositandoUjNyelv.FizetesiModP = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 18:
                    _modositandoUjNyelv.Kedvezmeny = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 19:
                    _modositandoUjNyelv.KeszletkonyvelesiHivatkozas = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 20:
                    _modositandoUjNyelv.Keszpenz = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 21:
                    _modositandoUjNyelv.Kiallito = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 22:
                    _modositandoUjNyelv.Masolat = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 23:
                    _modositandoUjNyelv.EredetivelMegegyezoMasolat = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 24:
                    _modositandoUjNyelv.Megnevezes = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 25:
                    _modositandoUjNyelv.Mennyiseg = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 26:
                    _modositandoUjNyelv.NettoAr = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 27:
                    _modositandoUjNyelv.NettoOsszesen = _dicsDgwRowIndexForditas[row.Index];
                    break;
                // The language name comes from row 28 like every other text, so it falls under the
                // same 1 to 30 length rule.
                case 28:
                    _modositandoUjNyelv.NyelvNeve = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 29:
                    _modositandoUjNyelv.Oldal = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 30:
                    _modositandoUjNyelv.Osszesen1 = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 31:
                    _modositandoUjNyelv.Peldany = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 32:
                    _modositandoUjNyelv.Szamla = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 33:
                    _modositandoUjNyelv.SzamlaKelte = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 34:
                    _modositandoUjNyelv.SzamlakibocsatoAdoszam = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 35:
                    _modositandoUjNyelv.SzamlakibocsatoNeveCime = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 36:
                    _modositandoUjNyelv.SzamlakibocsatoSzamalszam = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 37:
                    _modositandoUjNyelv.SzamlakibocsatoSzamlavezeto = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 38:
                    _modositandoUjNyelv.SzamlaSorszama = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 39:
                    _modositandoUjNyelv.TeljesitesIdopontja = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 40:
                    _modositandoUjNyelv.Termekkod = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 41:
                    _modositandoUjNyelv.VasarloNeveCime = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 42:
                    _modositandoUjNyelv.VtszSzj = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 43:
                    _modositandoUjNyelv.SztKedvezmeny = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 44:
                    _modositandoUjNyelv.SztBrListaar = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 45:
                    _modositandoUjNyelv.SztNeListaar = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 46:
                    _modositandoUjNyelv.Utanvet = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 47:
                    _modositandoUjNyelv.Hitelkartya = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 48:
                    _modositandoUjNyelv.VasarloSzallitasiNeveCime = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 49:
                    _modositandoUjNyelv.Teteladatok = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 50:
                    _modositandoUjNyelv.Proforma = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 51:
                    _modositandoUjNyelv.GyariKod = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 52:
                    _modositandoUjNyelv.Rogzitette = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 53:
                    _modositandoUjNyelv.Csekk = _dicsDgwRowIndexForditas[row.Index];
                    break;
                case 54:
                    _modositandoUjNyelv.KeszpenzUtanvet = _dicsDgwRowIndexForditas[row.Index];
                    break;
            }
        }

        /// <summary>
        /// Both combo handlers go through NyelvValtasok, passing which combo changed.
        /// </summary>
        private void CbEredetinyelvSelectedValueChanged(object sender, EventArgs e)
        {
            NyelvValtasok(true);
        }

        private void CbxModositandoNyelvSelectedIndexChanged(object sender, EventArgs e)
        {
            NyelvValtasok(false);
        }

        /// <summary>
        /// Looks up the chosen language by the combo's text. On an empty grid it builds the rows;
        /// otherwise it reloads the map from that language and writes each row's text into column 0
        /// for the original combo or column 1 for the target combo, leaving the other column as it
        /// was.
        /// </summary>
        private void NyelvValtasok(bool eredeti)
        {
            ComboBox cb = eredeti ? cbEredetinyelv : cbxModositandoNyelv;
            SzamlaNyelv nyelv = _dicsNyelvek[cb.Text];

            if (dataGridView1.Rows.Count == 0)
                DgwtSorokkalFeltolt(nyelv, eredeti);
            else
            {
                // Column written: 0 for the reference text, 1 for the editable translation.
                int cbDgwSzovegekIndex= 0;

                if(!eredeti)
                    cbDgwSzovegekIndex = 1;

                // The map now holds the chosen language's texts; any edits in column 1 stay in the
                // grid, since save reads column 1 again.
                DicsDgwForditastFeltolt(nyelv);

                // Writing column 1 fires the cell handler, which refreshes each row's counter and
                // copies row 28 into the name box.
                foreach (DataGridViewRow row in dataGridView1.Rows)
                    row.Cells[cbDgwSzovegekIndex].Value = _dicsDgwRowIndexForditas[row.Index];
            }

            // The save button is disabled only when the target combo shows the same text as
            // SzamlaNyelv.Magyar. A change of the original combo keeps the target combo's state.
            btnNyelvetFelvesz.Enabled = _felvetel || cbxModositandoNyelv.SelectedItem == null || !(cbxModositandoNyelv.SelectedItem.ToString() == SzamlaNyelv.Magyar.ToString());
        }

        /// <summary>
        /// Appends the 55 rows in map order, each with the text in column 0, an empty column 1 and
        /// the counter "30/0/0". The cell handler is attached only after the rows are added, so
        /// adding rows does not fire it.
        /// </summary>
        private void DgwtSorokkalFeltolt(SzamlaNyelv nyelv, bool eredeti) //A sorrend fontosz, ha felveszünk egy újat, akkor a listák vége után kell felvennünk!!
        {
            dataGridView1.Rows.Add(nyelv.Adoalap, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.AdoalapOsszesen, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Afa, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Afakulcs, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.AfaOsszesen, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.AfaReszletezese, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.AfaTartalom, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Atutalas, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.AtveteliFeljegyzes, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Atvevo, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.BruttoAr, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.BruttoErtek, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.BruttoOsszes, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Egyseg, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.EredetiPeldany, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Fizetendo, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.FizetesiHatarido, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.FizetesiModP, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Kedvezmeny, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.KeszletkonyvelesiHivatkozas, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Keszpenz, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Kiallito, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Masolat, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.EredetivelMegegyezoMasolat, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Megnevezes, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Mennyiseg, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.NettoAr, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.NettoOsszesen, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.NyelvNeve, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Oldal, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Osszesen1, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Peldany, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Szamla, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.SzamlaKelte, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.SzamlakibocsatoAdoszam, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.SzamlakibocsatoNeveCime, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.SzamlakibocsatoSzamalszam, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.SzamlakibocsatoSzamlavezeto, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.SzamlaSorszama, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.TeljesitesIdopontja, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Termekkod, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.VasarloNeveCime, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.VtszSzj, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.SztKedvezmeny, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.SztBrListaar, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.SztNeListaar, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Utanvet, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Hitelkartya, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.VasarloSzallitasiNeveCime, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Teteladatok, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Proforma, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.GyariKod, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Rogzitette, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.Csekk, "", MAXIMALIS_SZO_HOSSZ + "/0/0");
            dataGridView1.Rows.Add(nyelv.KeszpenzUtanvet, "", MAXIMALIS_SZO_HOSSZ + "/0/0");

            dataGridView1.CellValueChanged += DataGridView1CellValueChanged;

            // When the target combo builds the grid, its texts belong in column 1, so they are
            // moved there and column 0 is blanked; each move fires the cell handler and sets that
            // row's counter.
            if (!eredeti)
            {
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    row.Cells[1].Value = row.Cells[0].Value;
                    row.Cells[0].Value = "";
                }
            }
        }

        /// <summary>
        /// Keeps column 2 in step with column 1 edits. A null cell counts as length 0 and gives
        /// "30/0/0"; the text "Számla" gives "30/0/6". Edits to other columns are ignored.
        /// </summary>
        private void DataGridView1CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                int hossz = 0;
                if (dataGridView1.Rows[e.RowIndex].Cells[1].Value != null)
                    hossz = dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString().Length;

                // Row 28 is the language name, so it is copied into the name box, whose handler
                // writes it back to the cell; the box raises no change for equal text, which ends
                // the round trip.
                if(e.RowIndex==28)
                    txbNyelvNeve.Text = dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString();

                dataGridView1.Rows[e.RowIndex].Cells[2].Value = MAXIMALIS_SZO_HOSSZ + "/0/" +  hossz;
                dataGridView1.Rows[e.RowIndex].Cells[2].Style.ForeColor = MAXIMALIS_SZO_HOSSZ < hossz ? System.Drawing.Color.Red : System.Drawing.Color.Black;
            }
        }

        private void BtnNyelvetFelveszClick(object sender, EventArgs e)
        {
            try
            {
                // Each row's column 1 text, with null read as "", overwrites the map entry and is
                // then checked and copied into _modositandoUjNyelv. The first empty or too long
                // row throws, so nothing reaches Adattar.
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    string idegenNyelven = row.Cells[1].Value != null
                                                    ? row.Cells[1].Value.ToString()
                                                    : "";
                    _dicsDgwRowIndexForditas[row.Index] = idegenNyelven;

                    ModositandoNyelvetFeltoltDicsbol(row);
                }

                // Add mode stores the new language and closes the form.
                if (_felvetel)
                {
                    Adattar.AddSzamlaNyelv(_modositandoUjNyelv);
                    MainWindow.Sikerult("A nyelvet sikeresen felvettük!");
                    Close();
                }
                else
                {
                    // Modify mode takes the Azonosito of the language in the target combo, so the
                    // stored record of that language is the one overwritten, then reloads the
                    // combos and grid texts from Adattar.
                    _modositandoUjNyelv.Azonosito = _dicsNyelvek[cbxModositandoNyelv.SelectedItem.ToString()].Azonosito;
                    Adattar.ModifySzamlaNyelv(_modositandoUjNyelv);
                    MainWindow.Sikerult("A nyelvet sikeresen módosítottuk!");
                    KezdetiAdatokatBetolt();
                }
            }
            catch (Exception ex)
            {
                // Check messages and any exception from Adattar are shown here; the form stays
                // open with the texts entered so far.
                MainWindow.HibaUzenet(ex.Message);
            }
        }

        /// <summary>
        /// The designer also makes this the form's CancelButton, so Esc runs the same close.
        /// </summary>
        private void BtnMegseClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Mirrors the typed name into row 28, column 1, which the cell handler then counts. The
        /// grid must already hold its rows; the load builds them before the user can type.
        /// </summary>
        private void TxbNyelvNeveTextChanged(object sender, EventArgs e)
        {
            dataGridView1.Rows[28].Cells[1].Value = txbNyelvNeve.Text;
        }
    }
}
