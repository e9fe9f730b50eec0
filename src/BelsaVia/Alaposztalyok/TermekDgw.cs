/*
 * Shows products in a DataGridView, adding computed columns for stock, price categories, custom
 * properties and warehouses. Every InitFront overload ends in the nine-argument one. It binds the
 * list and lets binding generate property columns; OszlopokLetrehozasa then renames, hides and
 * adds columns, and OszlopBeallitasokAlkalmazasa applies the user's order and widths. With
 * VirtualMode on, CellaErtekKell fills unbound cells on demand, reading the ticked-row indexes in
 * kijeloltSorok and a cached discounted-price array. InitFront must run before Update, SetTermekek
 * or GetTermekek, because it creates the bound list. RaktariBeszerzesek pairs a product and a
 * warehouse with their purchases.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelsaVia.Alaposztalyok
{

    /// <summary>Adatok táblázatos megjelenítése. Akkor érdekes, ha jobb felhasználói élmény kell, mit elég csak olvasnia a felhasználónak.</summary>
    public class TermekDgw : DataGridView
    {
        /// <summary>
        /// Custom product property definitions loaded in OszlopokLetrehozasa; their names become
        /// the headers of the numbered custom-property columns.
        /// </summary>
        List<EgyeniTermekTulajdonsag> egyeniTulajdonsagok;
        /// <summary>
        /// Row indexes ticked in the checkbox column, kept apart from the grid's own row selection;
        /// the indexes go stale when the rows change, which is why list updates clear this list.
        /// </summary>
        List<int> kijeloltSorok;
        /// <summary>
        /// The list bound as DataSource; Update and SetTermekek refill this same instance, so the
        /// binding stays in place.
        /// </summary>
        BindingList<Termek> termekek;
        /// <summary>
        /// Stored by InitFront; Update passes its negation to TermekSzuro.getTermekek, and
        /// OszlopBeallitasokAlkalmazasa receives it as the stock-visibility flag.
        /// </summary>
        bool reszletes;
        /// <summary>Felhasználó opcióktól függően változik a mérete, és/vagy a pozíciója.</summary>
        public bool oszlopSzelessegetMent = true;
        /// <summary>
        /// Discounted price per row index for the row-name column, built lazily by
        /// KedvezmenyesArakSzamitasa; null means it must be rebuilt.
        /// </summary>
        double[] kedvezmenyesArak;
        /// <summary>
        /// Discount percentage used for that cache; it stays 0 until initRabat sets it, and at 0
        /// the discounted price equals the rounded list price.
        /// </summary>
        double kedvezmenySzazalek;
        public TermekDgw()
        {
            // This constructor does not call InitFront, so termekek stays null until InitFront
            // runs.
            kijeloltSorok = new List<int>();
            this.SelectionChanged += new EventHandler(KijelolesValtozott);
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
        }

        /// <summary>
        /// Through the overload chain this runs InitFront with both sorting and the user column
        /// settings on.
        /// </summary>
        public TermekDgw(IList<Termek> termekek, Control szulo, System.Drawing.Point hely, System.Drawing.Size meret, bool jelolonegyzet, bool sorNevek, bool reszletes)
        {
            kijeloltSorok = new List<int>();
            // The grid is added to the parent before InitFront sets its location and size.
            szulo.Controls.Add(this);
            InitFront(termekek, szulo, hely, meret, jelolonegyzet, sorNevek, reszletes);
            this.SelectionChanged += new EventHandler(KijelolesValtozott);
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
        }

        /// <summary>
        /// Each selection change sends the current row's product, or null when no row is selected,
        /// to the photo window if that window is open.
        /// </summary>
        void KijelolesValtozott(object sender, EventArgs e)
        {
            Termek termek = GetKijeloltTermek();
            if (MainWindow.TermekFenykepeiAblak != null) MainWindow.TermekFenykepeiAblak.loadTermek(termek);
        }

        /// <summary>Kijelölt sorok indexeit adja vissza.</summary>
        public List<int> KijeloltSorok { get { return new List<int>(this.kijeloltSorok); } }
        /// <summary>Kijelölt termékeket adja vissza.</summary>
        public List<Termek> KijeloltTermekek
        {
            get
            {
                List<Termek> kijeloltek = new List<Termek>();
                // Returns the bound products of the ticked rows in the order they were ticked;
                // negative indexes are skipped.
                foreach (var index in kijeloltSorok) if (index > -1) kijeloltek.Add((Termek)Rows[index].DataBoundItem);
                return kijeloltek;
            }
        }



        /// <summary>
        /// Runs after binding has generated the property columns, so every name-based lookup here
        /// expects a generated column of that name to exist.
        /// </summary>
        void OszlopokLetrehozasa()
        {
            // Four generated columns are hidden; the statements below relabel generated columns by
            // name.
            this.Columns[ElveRo.ImageToken.ChangeDatabase(279586)].Visible = false;
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289247)].Visible = false;
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289264)].Visible = false;
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289281)].Visible = false;

            this.Columns[ElveRo.ImageToken.ChangeDatabase(289308)].HeaderText = ElveRo.ImageToken.ChangeDatabase(278701);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289327)].HeaderText = ElveRo.ImageToken.ChangeDatabase(278701);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289352)].HeaderText = ElveRo.ImageToken.ChangeDatabase(206214);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(81558)].HeaderText = ElveRo.ImageToken.ChangeDatabase(206241);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(209156)].HeaderText = ElveRo.ImageToken.ChangeDatabase(197907);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289377)].HeaderText = ElveRo.ImageToken.ChangeDatabase(272275);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(81446)].HeaderText = ElveRo.ImageToken.ChangeDatabase(204202);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(180972)].HeaderText = ElveRo.ImageToken.ChangeDatabase(197929);

            // The generated column is renamed first so its old name is free for a new unbound
            // column; the new column is hidden, money-formatted and filled from Listaar.Kerekitett
            // in CellaErtekKell.
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289394)].Name = ElveRo.ImageToken.ChangeDatabase(289409);
            this.Columns.Add(ElveRo.ImageToken.ChangeDatabase(289394), ElveRo.ImageToken.ChangeDatabase(289428));
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289394)].Visible = false;
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289394)].DefaultCellStyle.Format = SzamlaDgw.penzFormat;
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289394)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            this.Columns[ElveRo.ImageToken.ChangeDatabase(289459)].HeaderText = ElveRo.ImageToken.ChangeDatabase(289484);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289459)].DefaultCellStyle.Format = SzamlaDgw.penzFormat;
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289459)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            this.Columns[ElveRo.ImageToken.ChangeDatabase(271963)].HeaderText = ElveRo.ImageToken.ChangeDatabase(204922);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289513)].HeaderText = ElveRo.ImageToken.ChangeDatabase(289552);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289573)].HeaderText = ElveRo.ImageToken.ChangeDatabase(204156);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289586)].HeaderText = ElveRo.ImageToken.ChangeDatabase(281684);

            this.Columns[ElveRo.ImageToken.ChangeDatabase(289619)].HeaderText = ElveRo.ImageToken.ChangeDatabase(270999);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(279663)].HeaderText = ElveRo.ImageToken.ChangeDatabase(289644);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(279663)].DefaultCellStyle.Format = SzamlaDgw.penzFormat;
            this.Columns[ElveRo.ImageToken.ChangeDatabase(279663)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            this.Columns[ElveRo.ImageToken.ChangeDatabase(204939)].HeaderText = ElveRo.ImageToken.ChangeDatabase(272096);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289655)].HeaderText = ElveRo.ImageToken.ChangeDatabase(289676);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289683)].HeaderText = ElveRo.ImageToken.ChangeDatabase(289704);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289711)].HeaderText = ElveRo.ImageToken.ChangeDatabase(204219);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289726)].HeaderText = ElveRo.ImageToken.ChangeDatabase(281232);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289743)].HeaderText = ElveRo.ImageToken.ChangeDatabase(289776);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289799)].HeaderText = ElveRo.ImageToken.ChangeDatabase(289812);
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289281)].HeaderText = ElveRo.ImageToken.ChangeDatabase(289825);

            // Unbound column that CellaErtekKell fills with the product's total stock and that
            // CellaFormazas draws bold and coloured.
            this.Columns.Add(ElveRo.ImageToken.ChangeDatabase(285189), ElveRo.ImageToken.ChangeDatabase(289854));
            this.Columns[ElveRo.ImageToken.ChangeDatabase(289883)].HeaderText = ElveRo.ImageToken.ChangeDatabase(278701);

            // Loaded here because the loop below uses the property names as headers.
            egyeniTulajdonsagok = Adattar.getEgyeniTermektulajdonsagok();

            // This assumes getEgyeniTermektulajdonsagok returns at least 11 custom properties. Column suffixes run from 1
            // to 11, and CellaErtekKell reads property index suffix minus 1.
            for (int index = 1; index < 12; index++)
            {
                this.Columns.Add(ElveRo.ImageToken.ChangeDatabase(73686) + index, egyeniTulajdonsagok[index - 1].Nev);
            }

            // Ten price categories give twenty columns, a net and a gross column per category,
            // named with the category number 1 to 10; the list must hold at least ten names.
            List<Arkategoria> arkategoriak = Adattar.GetTermekArkategoriaElnevezesek();

            for (int index = 0; index < 10; index++)
            {
                // CellaErtekKell recognises the net column by this prefix and parses the category
                // number from index 18 of the name.
                string nettoOszlop = ElveRo.ImageToken.ChangeDatabase(289910) + (index + 1);

                this.Columns.Add(nettoOszlop, arkategoriak[index].Nev);
                this.Columns[nettoOszlop].Width = 50;
                this.Columns[nettoOszlop].DefaultCellStyle.Format = SzamlaDgw.penzFormat;
                this.Columns[nettoOszlop].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // Gross column for the same category; CellaErtekKell parses its number from index
                // 17 of the name.
                string bruttoOszlop = ElveRo.ImageToken.ChangeDatabase(285154) + (index + 1);

                this.Columns.Add(bruttoOszlop, arkategoriak[index].Nev);
                this.Columns[bruttoOszlop].Width = 50;
                this.Columns[bruttoOszlop].DefaultCellStyle.Format = SzamlaDgw.penzFormat;
                this.Columns[bruttoOszlop].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            int raktarIndex = 0;
            // One hidden, bold column per warehouse, named with a running index from 0 and headed
            // with the warehouse name; CellaErtekKell and OszlopBeallitasokAlkalmazasa find the
            // warehouse again by that header, and virtual warehouses are greyed.
            foreach (var raktar in Adattar.GetRaktarak(true))
            {
                string raktarOszlop = ElveRo.ImageToken.ChangeDatabase(9891) + raktarIndex;
                this.Columns.Add(raktarOszlop, raktar.Nev);
                this.Columns[raktarOszlop].Visible = false;
                this.Columns[raktarOszlop].DefaultCellStyle.Font = new Font(ElveRo.ImageToken.ChangeDatabase(265686), 9, System.Drawing.FontStyle.Bold);
                if (raktar.Virtualis) this.Columns[raktarOszlop].DefaultCellStyle.ForeColor = Color.Gray;

                raktarIndex++;
            }
        }



        /// <summary>
        /// Hides every column except the row-name and checkbox columns unless its header matches a
        /// warehouse name, then shows and places the columns listed in the user's
        /// TermekOszlopSorrend with their saved widths.
        /// </summary>
        private void OszlopBeallitasokAlkalmazasa(bool jelolonegyzet, bool sorNevek, bool keszletLathato)
        {

            this.AutoGenerateColumns = false;

            FelhasznaloiBeallitasok beallitasok = MainWindow.CurrentApp.FelhasznaloiBeallitasok;
            // eltolas counts the row-name and checkbox columns kept in front, so the user
            // positions start after them; with both columns on, eltolas is 2.
            int eltolas = (jelolonegyzet ? 1 : 0) + (sorNevek ? 1 : 0);
            foreach (var elem in this.Columns)
            {
                DataGridViewColumn oszlop = elem as DataGridViewColumn;
                // The row-name and checkbox columns keep the visibility and place that InitFront
                // gave them.
                if (oszlop.Name == ElveRo.ImageToken.ChangeDatabase(289947)) continue;
                if (oszlop.Name == ElveRo.ImageToken.ChangeDatabase(287853)) continue;

                Raktar raktar = RaktarKeresese(oszlop.HeaderText);
                // Warehouse columns are left as created, hidden until a settings entry shows them.
                if (raktar == null) oszlop.Visible = false;
            }
            // Counts the warehouse columns placed so far and pushes every later settings entry
            // right by that many positions.
            int raktarOszlopok = 0;
            foreach (KeyValuePair<TermekOszlopok, int> item in beallitasok.TermekOszlopSorrend)
            {
                TermekOszlopok termekOszlop = item.Key;

                // The column is looked up by the enum value's name; for a name the grid lacks,
                // Columns returns null and the next line throws, which InitFront catches and shows
                // as a message, leaving earlier entries applied.
                DataGridViewColumn oszlop = this.Columns[termekOszlop.ToString()];
                oszlop.Visible = true;
                // This settings entry is a placeholder: its own column is hidden, and the
                // total-stock column takes its position and width and is shown only when
                // keszletLathato is true.
                if (oszlop.Name == ElveRo.ImageToken.ChangeDatabase(289958))
                {
                    oszlop.Visible = false;
                    this.Columns[ElveRo.ImageToken.ChangeDatabase(285189)].Visible = keszletLathato;
                    this.Columns[ElveRo.ImageToken.ChangeDatabase(285189)].DisplayIndex = item.Value + eltolas + raktarOszlopok;
                    this.Columns[ElveRo.ImageToken.ChangeDatabase(285189)].Width = beallitasok.TermekOszlopSzelesseg[termekOszlop];
                }
                else if (oszlop.Name == ElveRo.ImageToken.ChangeDatabase(289985))
                {
                    // This entry expands into all the warehouse columns, placed one after another,
                    // and each one raises raktarOszlopok. With the entry at position 3, eltolas 2
                    // and two warehouses, they land at 5 and 6, and a later entry at 6 moves to
                    // 10.
                    oszlop.Visible = false;
                    foreach (var elem in this.Columns)
                    {
                        DataGridViewColumn raktarOszlop = elem as DataGridViewColumn;
                        Raktar raktar = RaktarKeresese(raktarOszlop.HeaderText);
                        if (raktar != null)
                        {
                            raktarOszlop.DisplayIndex = item.Value + eltolas + raktarOszlopok;
                            raktarOszlop.Width = beallitasok.TermekOszlopSzelesseg[termekOszlop];
                            raktarOszlop.Visible = keszletLathato;
                            raktarOszlopok++;
                        }
                    }
                }
                else
                {
                    // Ordinary columns use the saved position plus both offsets; setting
                    // DisplayIndex moves the other columns along, so the final order follows the
                    // order of the TermekOszlopSorrend entries.
                    oszlop.DisplayIndex = item.Value + eltolas + raktarOszlopok;
                    oszlop.Width = beallitasok.TermekOszlopSzelesseg[termekOszlop];
                }


            }
        }

        /// <summary>Jelölőnégyzettel, árengedmény- (sornév-) oszlop nélkül, nem részletesen jeleníti meg a termékeket
        /// (mint a beszerzések keresésében).</summary>
        public void InitFront(IList<Termek> termekek, Control szulo, System.Drawing.Point hely, System.Drawing.Size meret)
        {
            // Defaults used by this overload are the checkbox column on, no row-name column and
            // not detailed; the longer overloads add sorting and the user settings, both on.
            InitFront(termekek, szulo, hely, meret, true, false, false);
        }

        /// <summary>Értékeket elhelyezi a megadott szülő objektumban (szulo).</summary>
        /// <param name="termekek">Megjeleníteni kívánt termékek (adatainak a forrása).</param>
        /// <param name="szulo">Hova kerüljön a DataGridView.</param>
        /// <param name="hely">Hogyan legyen elhelyezve a szülő objektumban (szulo).</param>
        /// <param name="meret">SizeBe.</param>
        /// <param name="jelolonegyzet">Checkbox is szerepeljen-e oszlopként. Ekkor ez lesz az első oszlop (a sornevek után).</param>
        /// <param name="sorNevek">Sorok neve is megjelenjen-e</param>
        /// <param name="reszletes">Befolyásolja a listaárat, készletet,...</param>
        public void InitFront(IList<Termek> termekek, Control szulo, System.Drawing.Point hely, System.Drawing.Size meret, bool jelolonegyzet, bool sorNevek, bool reszletes)
        {
            InitFront(termekek, szulo, hely, meret, jelolonegyzet, sorNevek, reszletes, true);
        }

        /// <summary>Értékeket elhelyezi a megadott szülő objektumban (szulo).</summary>
        /// <param name="termekek">Megjeleníteni kívánt termékek (adatainak a forrása).</param>
        /// <param name="szulo">Szülő objektum. Oda kerüljön a DataGridView.</param>
        /// <param name="hely">Hogyan legyen elhelyezve a szülő objektumban (szulo).</param>
        /// <param name="meret">SizeBe.</param>
        /// <param name="jelolonegyzet">Checkbox is szerepeljen-e oszlopként. Ekkor ez lesz az első oszlop (a sornevek után).</param>
        /// <param name="sorNevek">Sorok neve is megjelenjen-e</param>
        /// <param name="reszletes">Befolyásolja a listaárat, készletet,...</param>
        public void InitFront(IList<Termek> termekek, Control szulo, System.Drawing.Point hely, System.Drawing.Size meret, bool jelolonegyzet, bool sorNevek, bool reszletes, bool rendezes)
        {
            InitFront(termekek, szulo, hely, meret, jelolonegyzet, sorNevek, reszletes, rendezes, true);
        }

        /// <summary>Értékeket elhelyezi a megadott szülő objektumban (szulo).</summary>
        /// <param name="termekek">Megjeleníteni kívánt termékek (adatainak a forrása).</param>
        /// <param name="szulo">Szülő objektum. Oda kerüljön a DataGridView.</param>
        /// <param name="hely">Hogyan legyen elhelyezve a szülő objektumban (szulo).</param>
        /// <param name="meret">SizeBe.</param>
        /// <param name="jelolonegyzet">Checkbox is szerepeljen-e oszlopként. Ekkor ez lesz az első oszlop (a sornevek után).</param>
        /// <param name="sorNevek">Sorok neve is megjelenjen-e</param>
        /// <param name="reszletes">Befolyásolja a listaárat, készletet,...</param>
        /// <param name="rendezes">Kategórián belül elemek igazodjanak-e a neveikhez?</param>
        /// <param name="beallitasok">Felhasználói beállítások figyelembe vétele (mindig figyelembe kell venni, kivéve, ha hibát szültt volna)</param>
        public void InitFront(IList<Termek> termekek, Control szulo, System.Drawing.Point hely, System.Drawing.Size meret, bool jelolonegyzet, bool sorNevek, bool reszletes, bool rendezes, bool beallitasok)
        {
            // The warehouse list is fetched first; if that fails, an error is shown and the grid
            // is left unchanged, apart from reszletes having already been stored.
            try
            {
                this.reszletes = reszletes;

                Adattar.GetRaktarak(true);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ElveRo.ImageToken.ChangeDatabase(290014) + ex.Message);
                return;
            }

            // Every call clears the columns and unbinds the data first, so calling InitFront
            // again never leaves duplicate generated or added columns behind.
            this.Columns.Clear();
            this.DataSource = null;
            this.AllowUserToAddRows = false;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Location = hely;
            this.ReadOnly = true;
            this.Size = meret;
            this.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.DoubleBuffered = true;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // A fresh list is created, because ticks from an earlier binding would point at rows
            // of the old data.
            this.kijeloltSorok = new List<int>();


            // BindingList uses the given list as its storage rather than a copy, so sorting,
            // Update and SetTermekek also change the caller's list.
            this.termekek = new BindingList<Termek>(termekek);
            if (rendezes)
            {
                Rendez(this.termekek);
            }

            this.AutoGenerateColumns = true;//Alapból van oszlop, ami automatikusan hozzáadódik.
            this.DataSource = this.termekek;
            // Switching generation off after binding keeps the generated columns and stops the
            // grid from generating more columns when the data source is set again.
            this.AutoGenerateColumns = false;

            // The row-name column shows the discounted price through CellaErtekKell and is placed
            // first.
            if (sorNevek)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.HeaderText = ElveRo.ImageToken.ChangeDatabase(290047);
                column.Name = ElveRo.ImageToken.ChangeDatabase(289947);
                column.Width = 50;
                this.Columns.Add(column);
                column.DisplayIndex = 0;
            }

            // The checkbox column is the only editable one, so the grid loses its ReadOnly flag
            // here; ticks are recorded in kijeloltSorok by CellaKattintas rather than stored in
            // the cell, and are shown back through CellaErtekKell.
            if (jelolonegyzet)
            {
                DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn();
                column.Width = 20;
                column.Name = ElveRo.ImageToken.ChangeDatabase(287853);
                column.HeaderText = "";
                column.ReadOnly = false;
                this.ReadOnly = false;
                this.Columns.Add(column);
                column.DisplayIndex = sorNevek ? 1 : 0;
                this.CellClick -= this.CellaKattintas;
                this.CellClick += this.CellaKattintas;
            }

            OszlopokLetrehozasa();

            try
            {
                // Settings are applied after OszlopokLetrehozasa because they refer to the columns
                // it creates, and reszletes decides whether the stock and warehouse columns become
                // visible; any failure only shows a message and leaves the columns as already set.
                if (beallitasok) OszlopBeallitasokAlkalmazasa(jelolonegyzet, sorNevek, reszletes);
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
            }

            // In VirtualMode the unbound columns hold no stored values; each cell asks
            // CellaErtekKell for its value when it is drawn.
            this.VirtualMode = true;


            // Each handler is removed before it is added, so repeated calls to InitFront keep
            // exactly one subscription rather than firing the handler several times.
            this.CellValueNeeded -= this.CellaErtekKell;
            this.CellValueNeeded += this.CellaErtekKell;
            this.DataError -= this.AdatHiba;
            this.DataError += this.AdatHiba;
            this.ColumnWidthChanged -= this.TermekDgwColumnWidthChanged;
            this.ColumnWidthChanged += this.TermekDgwColumnWidthChanged;
            this.CellFormatting -= this.CellaFormazas;
            this.CellFormatting += this.CellaFormazas;
        }

        void CellaFormazas(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Total-stock cells are bold, blue when stock exceeds MaxKeszlet and red when it is
            // below MinKeszlet; with limits 5 and 20, a stock of 25 gives blue, 3 gives red and 10
            // keeps the default colour.
            if (this.Columns[e.ColumnIndex].Name == ElveRo.ImageToken.ChangeDatabase(285189))
            {
                Termek termek = (Termek)this.Rows[e.RowIndex].DataBoundItem;
                this.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new System.Drawing.Font(ElveRo.ImageToken.ChangeDatabase(265686), 9, System.Drawing.FontStyle.Bold);
                if (termek.MaxKeszlet < termek.OsszesKeszlet) this.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Blue;
                else if (termek.MinKeszlet > termek.OsszesKeszlet) this.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Red;
            }


            // The two columns named here are coloured by product state; Rejtett is checked first,
            // so a hidden product is grey whatever its status, and any other status keeps the
            // default colour.
            if (this.Columns[e.ColumnIndex].Name == ElveRo.ImageToken.ChangeDatabase(180972) || this.Columns[e.ColumnIndex].Name == ElveRo.ImageToken.ChangeDatabase(209156))
            {
                Termek termek = (Termek)this.Rows[e.RowIndex].DataBoundItem;

                if (termek.Rejtett)
                    this.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Gray;
                else if (termek.Statusz == TermekStatusz.kifuto)
                    this.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.DarkGray;
                else if (termek.Statusz == TermekStatusz.nemeladhato)
                    this.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Red;
                else if (termek.Statusz == TermekStatusz.rendelheto)
                    this.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Orange;
            }
        }

        /// <summary>Oszlopszélesség változásakor a felhasználói beállításokba menti a táblázat oszlopait.</summary>
        public void TermekDgwColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // While oszlopSzelessegetMent is false, width changes are not written back to the user
            // settings.
            if (!this.oszlopSzelessegetMent) return;
            // On a repeated InitFront this handler is already attached while
            // OszlopBeallitasokAlkalmazasa sets widths, so those changes are saved too unless
            // oszlopSzelessegetMent is false.
            MainWindow.CurrentApp.FelhasznaloiBeallitasok.ModifyTermekDgwOszlopSzelesseg(this);
        }

        /// <summary>Rendezi a listában lévő termékeket.</summary>
        static void Rendez(BindingList<Termek> termekek)
        {
            // Copies the list, sorts it by Megnevezes under the current culture, then refills the
            // same BindingList so the grid's DataSource reference stays valid.
            List<Termek> rendezett = new List<Termek>(termekek);
            rendezett.Sort((a, b) => string.Compare(a.Megnevezes, b.Megnevezes, StringComparison.CurrentCulture));
            termekek.Clear();
            if (rendezett.Count > 0)

                foreach (var termek in rendezett)
                {
                    termekek.Add(termek);
                }
        }

        public Termek GetKijeloltTermek()
        {
            // Row selection comes from MainWindow.GetSelectedRowId; a negative index means no row
            // is selected, which gives null.
            int sorIndex = MainWindow.GetSelectedRowId(this);
            if (sorIndex < 0) return null;
            else return (Termek)this.Rows[sorIndex].DataBoundItem;
        }

        public List<Termek> GetTermekek()
        {
            // Returns a copy, so callers can change it without touching the bound list.
            return new List<Termek>(termekek);
        }
        /// <summary>Szűkíti a termékek listáját, vagy más paraméterekkel létrehozza újból egy másik listából.</summary>
        public void Update(TermekSzuro szuro, bool csakSzukites)
        {
            // The discount cache is dropped because the rows change, and KijelolesekMegszuntetese
            // at the end clears the ticks for the same reason.
            kedvezmenyesArak = null;
            // Narrowing removes non-matching products from the bound list in place; otherwise the
            // list is reloaded from the filter, passing !reszletes, and sorted by name as in
            // Rendez.
            if (csakSzukites) szuro.eltavolitNemMegfeleloeket(this.termekek);
            else
            {
                this.termekek.Clear();
                List<Termek> szurtTermekek = szuro.getTermekek(!reszletes);
                szurtTermekek.Sort((a, b) => string.Compare(a.Megnevezes, b.Megnevezes, StringComparison.CurrentCulture));
                foreach (var termek in szurtTermekek) this.termekek.Add(termek);
            }
            this.KijelolesekMegszuntetese();
        }

        public void SetTermekek(List<Termek> ujTermekek)
        {
            // Same reset as Update: the cache and the ticks go, and the list is refilled in the
            // given order without sorting.
            kedvezmenyesArak = null;
            this.termekek.Clear();
            foreach (var termek in ujTermekek)
                this.termekek.Add(termek);
            this.KijelolesekMegszuntetese();
        }


        void CellaKattintas(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells (index -1) and clicks outside the checkbox column are ignored; a click
            // toggles the row's index in kijeloltSorok.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            if (this.Columns[e.ColumnIndex].Name != ElveRo.ImageToken.ChangeDatabase(287853)) return;
            if (this.kijeloltSorok.Contains(e.RowIndex))
            {
                this.kijeloltSorok.Remove(e.RowIndex);
            }
            else this.kijeloltSorok.Add(e.RowIndex);
        }

        /// <summary>
        /// Chooses the value by column name: the row-name column gives the discounted price and the
        /// checkbox column the tick, followed by stock, total stock and list price; other names
        /// fall through to the warehouse and custom-property lookups, and the price-category checks
        /// after the chain can overwrite the value.
        /// </summary>
        void CellaErtekKell(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridViewColumn oszlop = this.Columns[e.ColumnIndex];
            string oszlopNev = oszlop.Name;
            Termek termek = (Termek)this.Rows[e.RowIndex].DataBoundItem;
            if (oszlopNev == ElveRo.ImageToken.ChangeDatabase(289947))
            {
                if (this.kedvezmenyesArak == null) KedvezmenyesArakSzamitasa();
                // The row-name column shows the discounted price. Prices are computed once for all
                // rows and cached by row index. Update, SetTermekek and initRabat set the cache
                // to null so it is rebuilt against the current rows and percentage.
                e.Value = this.kedvezmenyesArak[e.RowIndex];
            }
            else if (oszlopNev == ElveRo.ImageToken.ChangeDatabase(287853))
            {
                e.Value = this.kijeloltSorok.Contains(e.RowIndex);
            }
            else if (oszlopNev == ElveRo.ImageToken.ChangeDatabase(290058))
            {
                // Stock in the application's current warehouse, MainWindow.CurrentApp.Raktar.
                double keszletRaktarban = termek.GetKeszlet(MainWindow.CurrentApp.Raktar);
                e.Value = keszletRaktarban;
            }
            else if (oszlopNev == ElveRo.ImageToken.ChangeDatabase(285189))
            {
                e.Value = termek.OsszesKeszlet;
            }
            else if (oszlopNev == ElveRo.ImageToken.ChangeDatabase(289394))
            {
                e.Value = termek.Listaar.Kerekitett;
            }
            else
            {
                // Names containing either of these two strings skip the warehouse and
                // custom-property lookups.
                if (!oszlopNev.Contains(ElveRo.ImageToken.ChangeDatabase(290087)))
                    if (!oszlopNev.Contains(ElveRo.ImageToken.ChangeDatabase(290112)))
                    {
                        // A column counts as a warehouse column when its header equals a warehouse
                        // name; its value is that warehouse's stock, and the method ends.
                        Raktar raktar = RaktarKeresese(Columns[oszlopNev].HeaderText);
                        if (raktar != null)
                        {
                            termek = ((Termek)Rows[e.RowIndex].DataBoundItem);
                            double keszlet = termek.GetKeszlet(raktar);
                            e.Value = keszlet;
                            return;
                        }

                        // Remaining names of at most three characters are read as custom-property
                        // columns, with the part after the first character as the number; number 5
                        // reads EgyeniTulajdonsagok[4], and a tail that is not a number leaves the
                        // cell empty.
                        if (oszlopNev.Length <= 3)
                        {
                            int egyeniTulajdonsagIndex = -1;
                            try
                            {
                                egyeniTulajdonsagIndex = int.Parse(oszlopNev.Substring(1));
                            }
                            catch (Exception)
                            {
                                return;
                            }

                            termek = ((Termek)Rows[e.RowIndex].DataBoundItem);
                            e.Value = termek.EgyeniTulajdonsagok[egyeniTulajdonsagIndex - 1];
                        }
                    }
            }

            // For a gross price-category column, the category number is taken from index 17 of the
            // name. The net price from kategoriasAr, called with null as its second argument, is
            // converted to gross with the product's VAT and rounded to forint decimals.
            if (oszlopNev.Contains(ElveRo.ImageToken.ChangeDatabase(285154)))
            {
                int arkategoria = Convert.ToInt32(oszlopNev.Substring(17));
                e.Value = Math.Round(Termek.BruttoAratSzamitNettobol(((Termek)Rows[e.RowIndex].DataBoundItem).kategoriasAr(arkategoria, null), termek.AfaBesorolas, false, Penznem.Forint.Tizedesjegy), Penznem.Forint.Tizedesjegy);

            }
            else if (oszlopNev.Contains(ElveRo.ImageToken.ChangeDatabase(289910)))
            {
                // For a net price-category column, the value is the category price rounded to
                // forint decimals.
                int arkategoria = Convert.ToInt32(oszlopNev.Substring(18));
                e.Value = Math.Round(((Termek)Rows[e.RowIndex].DataBoundItem).kategoriasAr(arkategoria, null), Penznem.Forint.Tizedesjegy);
                return;
            }
        }

        /// <summary>
        /// Matches warehouses by exact name against Adattar.GetRaktarak(true), fetched on every
        /// call, and returns the first match or null; CellaErtekKell runs this for each cell it
        /// fills.
        /// </summary>
        private Raktar RaktarKeresese(string nev)
        {
            foreach (var raktar in Adattar.GetRaktarak(true))
            {
                if (raktar.Nev == nev) return raktar;
            }
            return null;
        }

        /// <summary>
        /// Fills one price per grid row, keeping the product fee out of the discount: with a list
        /// price of 1000, a fee of 100 and 10 %, the result is (1000-100)*90/100+100 = 910.
        /// </summary>
        private void KedvezmenyesArakSzamitasa()
        {
            kedvezmenyesArak = new double[this.Rows.Count];
            foreach (DataGridViewRow sor in this.Rows)
            {
                Termek termek = (Termek)sor.DataBoundItem;
                kedvezmenyesArak[sor.Index] = Math.Round((termek.Listaar.Kerekitett - termek.Termekdij) * (100 - kedvezmenySzazalek) / 100 + termek.Termekdij, Penznem.Forint.Tizedesjegy);

            }

        }

        /// <summary>
        /// Handling DataError here shows the exception text through the app's message instead of
        /// the grid's default error dialog.
        /// </summary>
        protected void AdatHiba(object sender, DataGridViewDataErrorEventArgs e)
        {
            MainWindow.HibaUzenet(ElveRo.ImageToken.ChangeDatabase(290133) + e.Exception.Message);
        }

        /// <summary>Törli a sorok kijelölését.</summary>
        public void KijelolesekMegszuntetese()
        {
            this.kijeloltSorok.Clear();
            // Refresh repaints, so the checkbox cells read the emptied list through
            // CellaErtekKell.
            this.Refresh();
        }
        /// <summary>Kijelöli az összes sort.</summary>
        public void MindetKijeloli()
        {
            foreach (DataGridViewRow sor in this.Rows)
            {
                // Rows that are already checked are not added again, so each index is held once.
                if (!this.kijeloltSorok.Contains(sor.Index))
                    this.kijeloltSorok.Add(sor.Index);
            }
            this.Refresh();
        }

        public void Egyetkijelol(DataGridViewRow sor)
        {
            // Adds the index without the duplicate check that MindetKijeloli uses.
            this.kijeloltSorok.Add(sor.Index);
            this.Refresh();
        }
        public void initRabat(double szazalek)
        {
            // Changing the percentage drops the cached prices; Invalidate makes the row-name cells
            // ask CellaErtekKell again, which rebuilds the cache.
            this.kedvezmenySzazalek = szazalek;
            this.kedvezmenyesArak = null;
            this.Invalidate();
        }


        /// <summary>
        /// True when the first character equals the string from ChangeDatabase(9891), the prefix
        /// used for warehouse columns, and the rest converts to an integer; a failed conversion is
        /// caught and yields false.
        /// </summary>
        public static bool IsRaktarOszlopNev(string nev)
        {
            if (nev.Substring(0, 1) != ElveRo.ImageToken.ChangeDatabase(9891)) return false;
            try
            {
                Convert.ToInt32(nev.Substring(1));

                return true;
            }catch { }
            return false;

        }

    }

    /// <summary>
    /// Holds one product's purchases in one warehouse; OsszesMennyiseg sums their Mennyiseg and
    /// gives 0 for a null or empty list, so quantities of 2 and 3.5 give 5.5.
    /// </summary>
    class RaktariBeszerzesek
    {
        List<Beszerzes> beszerzesek;
        Termek termek;
        Raktar raktar;

        public RaktariBeszerzesek(Termek termek, Raktar raktar, List<Beszerzes> beszerzesek)
        {
            this.Termek = termek;
            this.Raktar = raktar;
            this.beszerzesek = beszerzesek;
        }


        public double OsszesMennyiseg
        {
            get
            {
                if (this.beszerzesek == null) return 0;
                double osszeg = 0;
                foreach (var beszerzes in this.beszerzesek)
                {
                    osszeg += beszerzes.Mennyiseg;
                }
                return osszeg;
            }
        }

        public Termek Termek
        {
            get { return this.termek; }
            set { this.termek = value; }
        }
        public Raktar Raktar
        {
            get { return this.raktar; }
            set { this.raktar = value; }
        }

        public List<Beszerzes> Beszerzesek { get { return beszerzesek; } set { beszerzesek = value; } }
    }

}
