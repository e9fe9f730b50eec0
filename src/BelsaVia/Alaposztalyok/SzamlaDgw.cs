/*
 * Holds a read-only, full-row-select grid (SzamlaDgw) bound to a list of AbsztraktSzamla
 * documents, plus the filter object (SzamlaSzuro) whose query fills it. The grid shows bound
 * properties as generated columns and fills its extra unbound columns in virtual mode through
 * CellValueNeeded, reading the document behind each row. Tick marks are kept apart from the cells
 * as a list of row indexes: CellClick toggles them, szamlatKijelol and MindetKijeloli add to them,
 * and KijeloltSzamlak turns them back into documents. Update(SzamlaSzuro) clears the ticks and
 * refills the bound list from the filter's Adattar query. SzumSzamlak totals a set of documents
 * but skips any document whose identifier a Gyujtoszamla holds in AmiLezartaAzonosito.
 */
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Grid control that adds itself to the parent it is given. Its visible columns mix generated
    /// bound columns with unbound ones filled on demand.
    /// </summary>
    class SzamlaDgw : DataGridView
    {
        /// <summary>
        /// Standard .NET numeric format "n", with group separators and the culture's default
        /// decimals. It is read by initCols when each grid is built, so changing it affects only
        /// grids built afterwards.
        /// </summary>
        public static string penzFormat = "n";
        /// <summary>
        /// When true, initCols adds four extra unbound text columns at the end.
        /// </summary>
        private readonly bool gyujtoszamlaMegjegyzesekkel;
        /// <summary>
        /// Holds the row indexes of ticked rows, not the documents themselves. Every path that adds
        /// to it checks Contains first, so it holds no duplicates. Its order is the order of
        /// ticking.
        /// </summary>
        private readonly List<int> kijeloltek;
        private readonly bool lezarasMutatasaval;
        private readonly BindingList<AbsztraktSzamla> lista;

        /// <summary>
        /// The shorter constructors chain to the full one, with every omitted flag set to false.
        /// </summary>
        public SzamlaDgw(List<AbsztraktSzamla> initialList, Control szulo,
            System.Drawing.Point loc, System.Drawing.Size size)
            : this(initialList, szulo, loc, size, false)
        {
        }

        public SzamlaDgw(List<AbsztraktSzamla> initialList, Control szulo,
            System.Drawing.Point loc, System.Drawing.Size size, bool kijeloloOszloppal)
            : this(initialList, szulo, loc, size, kijeloloOszloppal, false)
        {

        }

        public SzamlaDgw(List<AbsztraktSzamla> initialList, Control szulo, System.Drawing.Point loc, System.Drawing.Size size, bool kijeloloOszloppal, bool lezarasMutatasaval) :
            this(initialList, szulo, loc, size, kijeloloOszloppal, lezarasMutatasaval, false)
        { }
        /// <summary>
        /// Order matters here. The grid joins its parent and gets its handle before DataSource is
        /// set. initCols runs only after binding, because it looks up the generated columns by
        /// property name. kijeloltek is first read only by event handlers, so creating it after
        /// initCols is enough.
        /// </summary>
        public SzamlaDgw(List<AbsztraktSzamla> initialList, Control szulo, System.Drawing.Point loc, System.Drawing.Size size, bool kijeloloOszloppal, bool lezarasMutatasaval, bool gyujtoszamlaMegjegyzesekkel)
        {
            this.gyujtoszamlaMegjegyzesekkel = gyujtoszamlaMegjegyzesekkel;
            this.lezarasMutatasaval = lezarasMutatasaval;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Location = loc;
            this.ReadOnly = true;
            this.Size = size;
            ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.DoubleBuffered = true;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            szulo.Controls.Add(this);
            // BindingList wraps the caller's list rather than copying it, so later Add and Clear
            // calls on lista also change initialList.
            lista = new SzamlaLista(initialList);
            // The handle is made before binding: Mono's grid rebinds when its handle is created
            // and then drops the generated columns that initCols sets up.
            CreateHandle();
            this.DataSource = lista;
            initCols(lezarasMutatasaval, kijeloloOszloppal);
            kijeloltek = new List<int>();
            // Virtual mode makes the grid ask SzamlaDgw_CellValueNeeded for the values of the
            // unbound columns that initCols added.
            this.VirtualMode = true;
            CellValueNeeded += SzamlaDgw_CellValueNeeded;
            DataError += SzamlaDgw_DataError;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToOrderColumns = true;
        }
        /// <summary>
        /// Mono's grid takes the property descriptors from the list's first item and calls them on
        /// every row, which fails on a mix of document types; this list gives the base class's, as
        /// .NET takes them from the list's item type.
        /// </summary>
        private class SzamlaLista : BindingList<AbsztraktSzamla>, ITypedList
        {
            public SzamlaLista(List<AbsztraktSzamla> list) : base(list) { }
            /// <summary>
            /// listAccessors is ignored. Every item, whatever its subclass, is described only by
            /// AbsztraktSzamla's browsable properties, so properties found only on subclasses never
            /// get generated columns.
            /// </summary>
            public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
                => TypeDescriptor.GetProperties(typeof(AbsztraktSzamla), new Attribute[] { BrowsableAttribute.Yes });
            public string GetListName(PropertyDescriptor[] listAccessors) => "";
        }

        /// <summary>
        /// Returns a copy, so callers cannot change the grid's tick list through it.
        /// </summary>
        public List<int> KijeloltSorok { get => new List<int>(kijeloltek); }

        private void refreshDataGrid()
        {
            // A reset of the bound list makes the grid rebuild its rows after the BindingList has
            // changed (Mono's grid binds no type as a data source, and a new binding would drop
            // the generated columns).
            lista.ResetBindings();
            Update();
            Refresh();
        }
        /// <summary>
        /// Queries the documents whose full number equals the argument and appends every match
        /// (zero or more) to the bound list. Existing ticks stay on their row indexes.
        /// </summary>
        public void addSzamlaFromSorszam(string sorszamTeljes)
        {
            SzamlaSzuro szuro = new SzamlaSzuro() { SorszamTeljes = sorszamTeljes };
            List<AbsztraktSzamla> list = szuro.getSzamlak();
            foreach (AbsztraktSzamla sz in list)
                lista.Add(sz);
            refreshDataGrid();
        }
        /// <summary>
        /// Scrolls the row to the top of the visible area before selecting it. An index outside
        /// 0..Rows.Count-1 makes the FirstDisplayedScrollingRowIndex setter throw.
        /// </summary>
        private void selectRow(int index)
        {
            FirstDisplayedScrollingRowIndex = index;
            Refresh();
            ClearSelection();
            Rows[index].Selected = true;
        }
        /// <summary>
        /// Matches case-insensitively by upper-casing both sides; for example "a-12" matches a row
        /// whose SorszamTeljes is "A-12". Only the first matching row is ticked and selected. A
        /// false result means no row matched and nothing changed.
        /// </summary>
        public bool szamlatKijelol(string sorszamTeljes)
        {
            for (int i = 0; i < Rows.Count; i++)
            {
                AbsztraktSzamla sz = (AbsztraktSzamla)Rows[i].DataBoundItem;
                if (sz.SorszamTeljes.ToUpper() == sorszamTeljes.ToUpper())
                {
                    if (!kijeloltek.Contains(i))
                        kijeloltek.Add(i);
                    selectRow(i);
                    Update();
                    Refresh();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the documents in the order their rows were ticked. Each index is read against
        /// the current rows, so it must still be in range.
        /// </summary>
        public List<AbsztraktSzamla> KijeloltSzamlak
        {
            get
            {
                List<AbsztraktSzamla> list = new List<AbsztraktSzamla>();
                foreach (int sz in kijeloltek)
                    list.Add((AbsztraktSzamla)Rows[sz].DataBoundItem);
                return list;
            }
        }

        public bool CsakSzamla { get; set; }

        /// <summary>
        /// Must run after DataSource is set, since each Columns["..."] lookup of a bound property
        /// name relies on a generated column of that name; a missing name gives null and a
        /// NullReferenceException. Turning AutoGenerateColumns off keeps the columns already
        /// generated. Columns added with Columns.Add(name, header) are unbound and get their values
        /// from CellValueNeeded.
        /// </summary>
        private void initCols(bool lezarasMutatasaval, bool kijeloloOszloppal)
        {
            this.AutoGenerateColumns = false;
            Columns.Add("FizMod", "Fizetési mód");
            Columns.Add("Orszag", "Ország");
            Columns.Add("TeljesitesiHat", "Teljesítés");
            Columns.Add("FizHat", "Fizetési határidő");
            Columns.Add("Kiegyenlites", "Kiegyenlítés dátuma");
            Columns.Add("EddigiTorlesztes", "Eddig befizetve");
            Columns.Add("VevoCime", "Vevő címe");
            Columns.Add("Adoszam", "Adószám");
            Columns["Azonosito"].Visible = false;
            Columns["EddigKinyomtatvaEredeti"].Visible = false;
            Columns["Sorszam"].Visible = false;
            Columns["Kedvezmeny"].Visible = false;
            Columns["TeljesNettoOsszegKedvezmenyNelkul"].Visible = false;

            Columns["Kelt"].HeaderText = "Kelt";
            Columns["Kelt"].Width = 110;
            Columns["Vevo"].HeaderText = "Vevő";
            Columns["Vevo"].Width = 120;
            Columns["VevoCime"].Width = 120;
            Columns["Kiegyenlitett"].HeaderText = "Fiz.";
            Columns["Kiegyenlitett"].Width = 40;
            Columns["Felhasznalo"].HeaderText = "Eladó";
            Columns["Felhasznalo"].Width = 100;
            Columns["Raktar"].HeaderText = "Raktár";
            Columns["Raktar"].Width = 100;
            Columns["TeljesOsszeg"].HeaderText = "Teljes bruttó összeg";
            Columns["TeljesOsszeg"].Width = 80;
            Columns["TeljesOsszeg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            Columns["TeljesOsszeg"].DefaultCellStyle.Format = penzFormat;
            Columns["TeljesOsszeg"].DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold);
            Columns["Penznem"].HeaderText = "Pénznem";
            Columns["Penznem"].Width = 40;
            Columns["ElozoSzamlaSorszamaToString"].HeaderText = "Előző számla sorszáma";
            Columns["ElozoSzamlaSorszamaToString"].Width = 220;
            Columns["TeljesitesiHat"].Width = 70;
            Columns["FizMod"].Width = 100;
            Columns["Orszag"].Width = 70;
            Columns["SorszamTeljes"].Width = 100;
            Columns["TeljesNettoKedvezmennyel"].Width = 70;
            Columns["TeljesNettoKedvezmennyel"].HeaderText = "Nettó";
            Columns["TeljesNettoKedvezmennyel"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            Columns["TeljesNettoKedvezmennyel"].DefaultCellStyle.Format = penzFormat;

            // These bound columns are hidden. ElozoSzamlaSorszamaToString is shown or hidden again
            // by Update, according to the filter's Elozmenyekkel.
            Columns["Tipus"].Visible = false;
            Columns["KerekitesOtosrolFelfele"].Visible = false;
            Columns["NettoAlapuSzamolas"].Visible = false;
            Columns["EgysegarasKerekites"].Visible = false;
            Columns["NyomtatasTipus"].Visible = false;
            Columns["ElozoSzamlaSorszamaToString"].Visible = false;
            Columns["blokknyomtatas"].Visible = false;
            Columns["maspenznem"].Visible = false;
            Columns["maspenznemErtek"].Visible = false;
            Columns["ElozoSzamlaSorszama"].Visible = false;

            // Adds an unbound column named Tipus, alongside the hidden bound Tipus column. Its
            // text comes from TipusNev in CellValueNeeded.
            DataGridViewTextBoxColumn tb = new DataGridViewTextBoxColumn();
            tb.Width = 100;
            tb.Name = "Tipus";
            tb.HeaderText = "Típus";
            tb.ReadOnly = true;
            Columns.Add(tb);

            // Adds an editable tick-box column that shows each Szamla's UzletbenVanMeg. Rows of
            // other document types get no value in it.
            DataGridViewCheckBoxColumn uvmcb = new DataGridViewCheckBoxColumn();
            uvmcb.DisplayIndex = 0;
            uvmcb.Width = 50;
            uvmcb.Name = "UzletbenVanMeg";
            uvmcb.HeaderText = "Üzletben van még";
            uvmcb.ReadOnly = false;
            Columns.Add(uvmcb);

            // The selector column and its click handler exist only when requested. Its ticks live
            // in kijeloltek, not in cell values.
            if (kijeloloOszloppal)
            {
                DataGridViewCheckBoxColumn cb = new DataGridViewCheckBoxColumn();
                cb.DisplayIndex = 0;
                cb.Width = 20;
                cb.Name = "kivalasztott";
                cb.HeaderText = "";
                cb.ReadOnly = false;
                Columns.Add(cb);
                CellClick += new DataGridViewCellEventHandler(TermekDgw_CellClick);
            }
            if (lezarasMutatasaval)
                Columns.Add("Lezarva", "Lezarva");
            if (gyujtoszamlaMegjegyzesekkel)
            {
                Columns.Add("EngedelySzam", "Engedély szám");
                Columns.Add("KilometerOra", "Kilóméter óra");
                Columns.Add("Rendszam", "Rendszám");
                Columns.Add("Egyeb", "Egyéb");
            }
            setColDisplayIndexes(kijeloloOszloppal);
        }

        /// <summary>
        /// Assigns consecutive display positions in the listed order, starting with the selector
        /// column when it exists. For example, SorszamTeljes gets position 1 with the selector
        /// column and 0 without it. UzletbenVanMeg takes the last counted position, without an
        /// increment.
        /// </summary>
        private void setColDisplayIndexes(bool kijeloloOszloppal)
        {
            int idx = 0;
            if (kijeloloOszloppal)
                Columns["kivalasztott"].DisplayIndex = idx++;
            Columns["SorszamTeljes"].DisplayIndex = idx++;
            Columns["Vevo"].DisplayIndex = idx++;
            Columns["VevoCime"].DisplayIndex = idx++;
            Columns["Kelt"].DisplayIndex = idx++;
            Columns["TeljesitesiHat"].DisplayIndex = idx++;
            Columns["FizHat"].DisplayIndex = idx++;
            Columns["TeljesNettoKedvezmennyel"].DisplayIndex = idx++;
            Columns["TeljesOsszeg"].DisplayIndex = idx++;
            Columns["Tipus"].DisplayIndex = idx++;
            Columns["Penznem"].DisplayIndex = idx++;
            Columns["FizMod"].DisplayIndex = idx++;
            Columns["Kiegyenlitett"].DisplayIndex = idx++;
            Columns["EddigiTorlesztes"].DisplayIndex = idx++;
             Columns["Kiegyenlites"].DisplayIndex = idx++;
            Columns["Felhasznalo"].DisplayIndex = idx++;
            Columns["ExtraMegjegyzes"].DisplayIndex = idx++;
            Columns["Raktar"].DisplayIndex = idx++;
            Columns["ElozoSzamlaSorszamaToString"].DisplayIndex = idx++;
            Columns["Orszag"].DisplayIndex = idx++;
            Columns["Adoszam"].DisplayIndex = idx++;
            Columns["Kedvezmeny"].DisplayIndex = idx++;
            Columns["UzletbenVanMeg"].DisplayIndex = idx;
        }

        /// <summary>
        /// Returns null when MainWindow.GetSelectedRowId gives a negative index, and otherwise the
        /// document behind that row.
        /// </summary>
        public AbsztraktSzamla getSelectedSzamla()
        {
            int row = MainWindow.GetSelectedRowId(this); ;
            if (row < 0)
                return null;
            return (AbsztraktSzamla)Rows[row].DataBoundItem;
        }

        /// <summary>
        /// Returns a copy of the bound list, in list order.
        /// </summary>
        public List<AbsztraktSzamla> getSzamlak()
        {
            return new List<AbsztraktSzamla>(lista);
        }

        /// <summary>
        /// Ticks are cleared first because they are row indexes, and after the refill they would
        /// point at different documents. Any exception, whether from the column lookup or from the
        /// query, is shown through MainWindow.HibaUzenet. If the query throws, the list has already
        /// been cleared, so the grid stays empty.
        /// </summary>
        public void Update(SzamlaSzuro szuro)
        {
            try
            {
                Columns["ElozoSzamlaSorszamaToString"].Visible = szuro.Elozmenyekkel;

                kijeloltek.Clear();
                lista.Clear();
                foreach (AbsztraktSzamla sz in szuro.getSzamlak())
                    lista.Add(sz);

                Refresh();
                // This parameterless Update is the base control's repaint, not a recursive call to
                // this overload.
                Update();
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet("A számlák betöltése sikertelen!\n" + ex.Message);
            }
        }

        private void TermekDgw_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report column or row -1 and are ignored; only clicks in the tick-box column
            // toggle the row index.
            if (e.ColumnIndex == -1 || e.RowIndex < 0 || Columns[e.ColumnIndex].Name != "kivalasztott")
                return;
            // A second click on the same row removes its index, so the list never holds that row
            // twice. The tick is redrawn from CellValueNeeded.
            if (kijeloltek.Contains(e.RowIndex))
            {
                kijeloltek.Remove(e.RowIndex);
                return;
            }
            kijeloltek.Add(e.RowIndex);
        }

        /// <summary>
        /// Clears every tick; the repaint makes CellValueNeeded read the now-empty list.
        /// </summary>
        public void KijelolesekMegszuntetese()
        {
            kijeloltek.Clear();
            Refresh();
        }

        /// <summary>
        /// Ticks every current row index, skipping indexes already present.
        /// </summary>
        public void MindetKijeloli()
        {
            foreach (DataGridViewRow dgvr in this.Rows)
            {
                if (!kijeloltek.Contains(dgvr.Index))
                    kijeloltek.Add(dgvr.Index);
            }
            Refresh();
        }

        /// <summary>
        /// Supplies values for the unbound columns by column name. Where the row's document is not
        /// of the type a case needs, e.Value stays unset and the cell shows blank.
        /// </summary>
        private void SzamlaDgw_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            switch (Columns[e.ColumnIndex].Name)
            {
                case "kivalasztott":
                    // Tick-box state is not stored in the cells; it is read from kijeloltek by row
                    // index on every paint. Row indexes are not remapped, so after sorting
                    // or adding rows the ticks stay on the same positions, not the same
                    // documents.
                    e.Value = kijeloltek.Contains(e.RowIndex);
                    break;
                case "Tipus":
                    e.Value = ((AbsztraktSzamla)Rows[e.RowIndex].DataBoundItem).TipusNev();
                    break;
                case "VevoCime":
                    e.Value = ((AbsztraktSzamla)Rows[e.RowIndex].DataBoundItem).Vevo.CimetKonkatenal();
                    break;
                // Only Gyujtoszamla rows get a value here. "Igen" needs both a nonzero
                // AmiLezartaAzonosito and a non-null SzamlaAmiLezarta; otherwise the cell shows
                // "Nem".
                case "Lezarva":
                    if (lezarasMutatasaval)
                    {
                        object rdb = Rows[e.RowIndex].DataBoundItem;
                        if (rdb is Gyujtoszamla)
                        {
                            Gyujtoszamla gy = (Gyujtoszamla)rdb;
                            if (gy.AmiLezartaAzonosito != 0 && gy.SzamlaAmiLezarta != null)
                                e.Value = "Igen";
                            else
                                e.Value = "Nem";
                        }
                    }
                    break;
                case "FizMod":
                    if (Rows[e.RowIndex].DataBoundItem is Szamla)
                        e.Value = ((Szamla)Rows[e.RowIndex].DataBoundItem).FizetesiMod;
                    break;
                case "TeljesitesiHat":
                    if (Rows[e.RowIndex].DataBoundItem is Szamla)
                        e.Value = ((Szamla)Rows[e.RowIndex].DataBoundItem). TeljesitesDatuma.ToShortDateString();
                    break;
                case "FizHat":
                    if (Rows[e.RowIndex].DataBoundItem is Szamla)
                        e.Value = ((Szamla)Rows[e.RowIndex].DataBoundItem).FizetesiHatarido.ToShortDateString();
                    break;
                // DateTime.MinValue counts as no date and leaves the cell blank. A Szamla shows a
                // short date string, while a Szallitolevel passes its KezelesDatuma as a DateTime
                // value.
                case "Kiegyenlites":
                    if (Rows[e.RowIndex].DataBoundItem is Szamla)
                    {
                        DateTime dt = ((Szamla)Rows[e.RowIndex].DataBoundItem).KiegyenlitesDatuma;
                        if (dt != DateTime.MinValue)
                            e.Value = dt.ToShortDateString();
                    }
                    if (Rows[e.RowIndex].DataBoundItem is Szallitolevel)
                    {
                        Szallitolevel szl = ((Szallitolevel)Rows[e.RowIndex].DataBoundItem);
                        if (szl.KezelesDatuma != DateTime.MinValue)
                            e.Value = szl.KezelesDatuma;
                    }
                    break;
                // Colours the cell red when the amount paid so far differs from TeljesOsszeg; for
                // example, 5,000 paid on a 12,000 total.
                case "EddigiTorlesztes":
                    if (Rows[e.RowIndex].DataBoundItem is Szamla)
                    {
                        Szamla szl = ((Szamla)Rows[e.RowIndex].DataBoundItem);
                        e.Value = szl.EddigiTorlesztes;
                        if (szl.EddigiTorlesztes != szl.TeljesOsszeg)
                            this.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = System.Drawing.Color.Red;
                    }
                    break;
                case "UzletbenVanMeg":
                    if (Rows[e.RowIndex].DataBoundItem is Szamla)
                    {
                        Szamla sz = ((Szamla)Rows[e.RowIndex].DataBoundItem);
                        e.Value = sz.UzletbenVanMeg;
                    }
                    break;
            }
        }

        /// <summary>
        /// Handling DataError shows the exception text through HibaUzenet instead of the grid's own
        /// error dialog.
        /// </summary>
        private void SzamlaDgw_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MainWindow.HibaUzenet("SzámlaDGW DataError: (MI EZ?)\n" + e.Exception.Message);
        }
    }

    /// <summary>
    /// Holds the search criteria passed whole to Adattar.GetSzamlak_OLD. It also carries the type
    /// mapping and the totalling helpers.
    /// </summary>
    public class SzamlaSzuro
    {
        private System.DateTime keltIg;
        private List<Szamlatipus> tipusok;
        private bool _zaroltFoglalasokIs;

        /// <summary>
        /// Widens every range to its extreme values: amounts to Double.MinValue/MaxValue and dates
        /// to DateTime.MinValue/MaxValue. It also sets Sorszam to -1, the type list to null and
        /// KeltetFigyeljen to true.
        /// </summary>
        public SzamlaSzuro()
        {
            Sorszam = -1;
            tipusok = null;
            Vevo = null;
            KeltTol = System.DateTime.MinValue;
            keltIg = System.DateTime.MaxValue;
            // A chained assignment that sets all four flags to false.
            CsakLejartHatarideju = CsakGarancialevelNelkuli = CsakKiegyenlitett = CsakKiegyenlitetlen = false;
            FizetesiMod = FizetesiMod.Osszes;
            MinOsszeg = Double.MinValue;
            MaxOsszeg = Double.MaxValue;
            KeltetFigyeljen = true;
            TeljesitesDatumaIg = DateTime.MaxValue;
            TeljesitesDatumaTol = DateTime.MinValue;
            FizetesDatumaIg = DateTime.MaxValue;
            Termekek = new List<Termek>();
        }

        public bool CsakAmitnemToltottekFelGaranciara { get; set; }

        public List<int> ElozoSzamlaAzon { get; set; }
        /// <summary>
        /// Maps a document to its Szamlatipus with is tests in a fixed order. Since is also matches
        /// subclasses, the first matching branch wins, so a subtype must be tested before any type
        /// it derives from. HelyesbitoSzamla maps to plain szamla, and BizomanyiVisszavetelezese
        /// maps to bizomanyikihelyezes. Null gives nullTipus, and any type not listed throws
        /// ArtException.
        /// </summary>
        internal static Szamlatipus toTypeEnum(AbsztraktSzamla szamla)
        {
            if (szamla == null)
                return Szamlatipus.nullTipus;
            else if (szamla is BizomanyiKihelyezes)
            {
                BizomanyiKihelyezes bk = (BizomanyiKihelyezes)szamla;
                if (bk.Torolt)
                    return Szamlatipus.bizomanyikihelyezes_torolt;
                else return Szamlatipus.bizomanyikihelyezes;
            }
            else if (szamla is Szallitolevel)
            {
                if (((Szallitolevel)szamla).Lezart)
                    return Szamlatipus.szallitolevel_kezelt;
                else return Szamlatipus.szallitolevel;
            }
            else if (szamla is HelyesbitoSzamla)
                return Szamlatipus.szamla;
            else if (szamla is GyujtoszamlaTorolt)
                return Szamlatipus.gyujtoszamla_torolt;
            else if (szamla is Gyujtoszamla)
                return Szamlatipus.gyujtoszamla;
            else if (szamla is Proforma)
                return Szamlatipus.proforma;
            else if (szamla is KeszletFoglalas)
                return Szamlatipus.foglalas;
            else if (szamla is Sztornoszamla)
                return Szamlatipus.sztornoszamla;
            else if (szamla is Visszaru)
                return Szamlatipus.visszaru;
            else if (szamla is Szamla)
                return Szamlatipus.szamla;
            else if (szamla is TermekmintaSztorno)
                return Szamlatipus.termekminta_sztorno;
            else if (szamla is Termekminta)
                return Szamlatipus.termekminta;
            else if (szamla is BizomanyiVisszavetelezese)
                return Szamlatipus.bizomanyikihelyezes;
            else if (szamla is Arajanlat)
                return Szamlatipus.arajanlat;
            else if (szamla is SzamlaMentes)
                return Szamlatipus.szamlamentes;
            else if (szamla is SzamlatombosEladas)
                return Szamlatipus.szamlatomboseladas;
            else if (szamla is HelyesbitoSztorno)
                return Szamlatipus.helyesbitosztorno;
            else if (szamla is PozitivSztornoszamla)
                return Szamlatipus.pozitivsztornoszamla;
            else if (szamla is SzamlatombosEladasVisszaru)
                return Szamlatipus.szamlatomboseladasvisszaru;
            else if (szamla is SzamlatombosEladasSztorno)
                return Szamlatipus.szamlatomboseladassztorno;
            else if (szamla is ElolegSzamla)
                return Szamlatipus.elolegszamla;
            throw new ArtException("Ismeretlen számlatípus");
        }

        /// <summary>
        /// The default query passes noLimit as false.
        /// </summary>
        internal List<AbsztraktSzamla> getSzamlak()
        {
            return getSzamlak(false);
        }

        /// <summary>
        /// Hands this filter and noLimit to Adattar.GetSzamlak_OLD and returns its list.
        /// </summary>
        public List<AbsztraktSzamla> getSzamlak(bool noLimit)
        {
            return Adattar.GetSzamlak_OLD(this, noLimit);
        }

        public List<AbsztraktSzamla> getSzamlakTargyho(bool noLimit)
        {
            return Adattar.GetSzamlak_OLD(this, noLimit);
        }

        public List<Termek> Termekek { get; set; }
        public int UzletAzonosito { get; set; }
        public System.DateTime FizetesDatumaTol { get; set; }
        public System.DateTime FizetesDatumaIg { get; set; }
        public System.DateTime TeljesitesDatumaTol { get; set; }
        public System.DateTime TeljesitesDatumaIg { get; set; }

        /// <summary>
        /// Write-only. true fills Tipusok with every Szamlatipus enum value; false sets it to an
        /// empty list rather than back to the null the constructor leaves.
        /// </summary>
        public bool MindenTipusuBizonylat
        {
            set
            {
                if (value)
                {
                    tipusok = new List<Szamlatipus>();
                    foreach (Szamlatipus t in Enum.GetValues(typeof(Szamlatipus)))
                        Tipusok.Add(t);
                }
                else
                {
                    Tipusok = new List<Szamlatipus>();
                }
            }
        }
        public bool UzletbenMaradt { get; set; }
        public bool CsakExportraKeszult { get; set; }

        public bool KiegyenlitesDatumatFigyeljen { get; set; }
        public System.DateTime KiegyDatumaTol { get; set; }
        public System.DateTime KiegyDatumaIg { get; set; }
        public List<int> SzamlaAzonok { get; set; }
        public string Gyariszam { get; set; }
        public List<int> AmiketLezartakEzek { get; set; }
        public PartnerCsoport Partnercsoport { get; set; }
        public Penznem Penznem { get; set; }
        public Raktar Raktar { get; set; }
        internal Felhasznalo Felhasznalo { get; set; }
        public int Sorszam { get; set; }
        public string SorszamTeljes { get; set; }
        public int SorszamNagyobbMint { get; set; }
        public int SorszamKisebbMint { get; set; }
        public double MaxOsszeg { get; set; }
        public double MinOsszeg { get; set; }
        internal FizetesiMod FizetesiMod { get; set; }
        public bool CsakLejartHatarideju { get; set; }
        public bool CsakKiegyenlitetlen { get; set; }
        public bool CsakGarancialevelNelkuli { get; set; }

        public List<Szamlatipus> Tipusok
        {
            get
            {
                return tipusok;
            }

            set
            {
                tipusok = value;
            }
        }
        public List<Raktar> Raktarak { get; set; }
        public bool CsakKiegyenlitett { get; set; }
        /// <summary>
        /// The setter stores the day after the given value, so reading returns value plus one day.
        /// For example, setting midnight of the 10th stores midnight of the 11th, and reading it
        /// then setting it back moves it one more day. The constructor writes the field directly
        /// because DateTime.MaxValue.AddDays(1) throws; for the same reason, assigning MaxValue
        /// here throws.
        /// </summary>
        public System.DateTime KeltIg
        {
            get
            {
                return keltIg;
            }

            set
            {
                keltIg = value.AddDays(1);
            }
        }
        public System.DateTime KeltTol { get; set; }
        public Partner Vevo { get; set; }
        public bool CsakLezaratlan { get; set; }
        internal Szamla SzamlaKeressukMiketZartLe { get; set; }
        public bool KeltetFigyeljen { get; set; }

        /// <summary>
        /// Each read runs a fresh query through getSzamlak and totals it with SzumSzamlak. The
        /// gross total below differs only in passing netto as false.
        /// </summary>
        public double sumSzamlakNetto
        {
            get
            {
                return SzumSzamlak(getSzamlak(), true);
            }
        }

        public double sumSzamlakBrutto
        {
            get
            {
                return SzumSzamlak(getSzamlak(), false);
            }
        }
        internal Zaras Zaras { get; set; }

        /// <summary>
        /// Works in two passes over szamlak. The first collects the nonzero AmiLezartaAzonosito of
        /// documents whose exact runtime type is Gyujtoszamla; the GetType comparison excludes
        /// subclasses. The second adds every document whose Azonosito is not among them. For
        /// example, if a Gyujtoszamla holds 57, the document with Azonosito 57 is left out.
        /// </summary>
        public static double SzumSzamlak(IEnumerable<AbsztraktSzamla> szamlak, bool netto)
        {
            double sum = 0;
            List<int> gyujtoszamlaLezarasok = new List<int>();
            foreach (AbsztraktSzamla sz in szamlak.Where(sz => sz.GetType() == typeof(Gyujtoszamla)))
            {
                int azonosito = ((Gyujtoszamla)sz).AmiLezartaAzonosito;
                if (azonosito != 0)
                    gyujtoszamlaLezarasok.Add(azonosito);
            }
            foreach (AbsztraktSzamla sz in szamlak.Where(sz => !gyujtoszamlaLezarasok.Contains(sz.Azonosito)))
            {
                // The gross total adds TeljesOsszeg passed through Penznem.PenztAtvalt, without
                // rounding. The net total passes TeljesNettoOsszegKedvezmenyNelkul the same way,
                // applies the percentage discount and rounds to the currency's Tizedesjegy digits.
                // For example, if PenztAtvalt returns 1,000 with Kedvezmeny 10 and two decimals,
                // it adds 1000 × 90 / 100 = 900.00.
                if (!netto)
                    sum += Penznem.PenztAtvalt(sz.TeljesOsszeg, sz.Penznem, false);
                else
                    sum += Math.Round(Penznem.PenztAtvalt(sz.TeljesNettoOsszegKedvezmenyNelkul, sz.Penznem, false) * (100 - sz.Kedvezmeny) / 100, sz.Penznem.Tizedesjegy);
            }
            return sum;
        }

        public bool ZaroltFoglalasokIs { get => _zaroltFoglalasokIs; set => _zaroltFoglalasokIs = value; }
        /// <summary>
        /// SzamlaDgw.Update reads this to show or hide the previous-document-number column.
        /// </summary>
        public bool Elozmenyekkel { get; set; }
    }
}
