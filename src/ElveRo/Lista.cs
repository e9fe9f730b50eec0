/*
 * Holds an order record that can be turned into an invoice, a date comparer for orders, and a
 * DataGridView subclass that lists invoices. The grid binds a BindingList of invoices, hides and
 * renames columns, and adds unbound columns whose cells are filled on demand by column name in
 * virtual mode. A separate list of row indices records which rows the user has marked, either with
 * a checkbox column or by search; this is kept apart from the grid's own row selection. Filtering
 * reloads the list from a filter object and clears those marks, while adding by serial number
 * appends the matches and rebinds.
 */
namespace ElveRo {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using BelsaVia;
    using BelsaVia.Szamlak;
    using BelsaVia.Alaposztalyok;

    /// <summary>
    /// Holds the header data and item quantities of one order until SzamlaKeszit turns them into an
    /// invoice.
    /// </summary>
    class Rendeles
    {
        int azonosito;
        DateTime kelt;
        Felhasznalo felhasznalo;
        FizetesiMod fizetesiMod;
        Partner vevo;
        Dictionary<Termek, double> tetelek;

        /// <summary>
        /// The item dictionary is stored as the same instance the caller passed in, so later
        /// changes the caller makes to it show up here and in any invoice built afterwards.
        /// </summary>
        public Rendeles(int azonosito, Partner vevo, Dictionary<Termek, double> tetelek,
            DateTime kelt, FizetesiMod fizetesiMod, Felhasznalo felhasznalo)
        {
            this.vevo = vevo;
            this.azonosito = azonosito;
            this.tetelek = tetelek;
            this.kelt = kelt;
            this.fizetesiMod = fizetesiMod;
            this.felhasznalo = felhasznalo;
        }

        /// <summary>
        /// Copies the order's fields onto a new invoice and turns each dictionary entry into one
        /// invoice line made from the product and its quantity. The order itself is not changed.
        /// </summary>
        internal Szamla SzamlaKeszit()
        {
            Szamla szamla = new Szamla();
            szamla.FizetesiMod = fizetesiMod;
            // The payment deadline is left at DateTime.MinValue, and the currency is fixed to
            // forint whatever the order held.
            szamla.FizetesiHatarido = DateTime.MinValue;
            szamla.Kelt = kelt;
            szamla.Vevo = vevo;
            szamla.Azonosito = azonosito;
            szamla.Felhasznalo = felhasznalo;
            szamla.Penznem = Penznem.Forint;
            szamla.Tetelek = new List<SzamlaTetel>();
            // Items come out in the dictionary's enumeration order, one line per distinct product,
            // so an empty dictionary gives an invoice with no lines.
            foreach (KeyValuePair<Termek, double> tetel in tetelek)
                szamla.Tetelek.Add(new SzamlaTetel(tetel.Key, tetel.Value));
            return szamla;
        }

        internal FizetesiMod FizetesiMod
        {
            get { return fizetesiMod; }
            set { fizetesiMod = value; }
        }
        public int Azonosito
        {
            get { return azonosito; }
            set { azonosito = value; }
        }

        public Dictionary<Termek, double> Tetelek
        {
            get { return tetelek; }
            set { tetelek = value; }
        }

        public Partner Vevo
        {
            get { return vevo; }
            set { vevo = value; }
        }

        public DateTime Kelt
        {
            get { return kelt; }
            set { kelt = value; }
        }
        internal Felhasznalo Felhasznalo
        {
            get { return felhasznalo; }
            set { felhasznalo = value; }
        }
    }

    /// <summary>
    /// Orders orders by their Kelt value, earliest first.
    /// </summary>
    class RendelesDatumRendezo : IComparer<Rendeles>
    {
        public RendelesDatumRendezo()
        {
        }

        /// <summary>
        /// The result follows the IComparer sign convention. For example, if the first order has
        /// Kelt set to the 1st and the second to the 5th, the second date is later, so the result
        /// is -1 and the first order sorts ahead.
        /// </summary>
        public int Compare(Rendeles rendeles1, Rendeles rendeles2)
        {
            // A null order sorts after a non-null one, whichever argument it is passed in.
            if (rendeles2 == null)
                return -1;
            if (rendeles1 == null)
                return 1;
            if (rendeles2 == null && rendeles1 == null)
                return 0;

            // Equal dates return 0, so two orders created on the same day compare as equal.
            DateTime dt = rendeles2.Kelt;
            if (dt.CompareTo(rendeles1.Kelt) == 1)
                return -1;

            return dt == rendeles1.Kelt ? 0 : 1;
        }


    }

    /// <summary>
    /// A read-only, full-row-select invoice grid that adds itself to the given parent control. It
    /// keeps its own list of marked row indices and fills unbound cells through CellValueNeeded.
    /// </summary>
    class SzamlaLista : DataGridView
    {
        /// <summary>
        /// Format string shared by the two right-aligned amount columns set up in
        /// OszlopokBeallitasa.
        /// </summary>
        public static String AlapFormatum = ImageToken.ChangeDatabase(203298);

        bool csakSzamla;
        /// <summary>
        /// Indices of the rows marked in the checkbox column or found by search. These are grid row
        /// positions, not invoices, so they stay correct only while the rows keep their positions.
        /// </summary>
        readonly List<int> kijeloltSorok;
        readonly bool extraOszlopok;
        readonly bool lezarasOszlop;
        /// <summary>
        /// Wraps the list passed to the constructor, so adding to it or clearing it also changes
        /// the caller's list.
        /// </summary>
        readonly BindingList<AbsztraktSzamla> szamlak;

        /// <summary>
        /// The shorter constructors pass false for the missing flags, so those grids get neither
        /// the closing-state column nor the extra columns.
        /// </summary>
        public SzamlaLista(List<AbsztraktSzamla> kezdeti, Control mentoPanel, Point hely, Size meret, bool rendelesFigyelembe)
            : this(kezdeti, mentoPanel, hely, meret, rendelesFigyelembe, false)
        { }

        public SzamlaLista(List<AbsztraktSzamla> kezdeti, Control mentoPanel, Point hely, Size meret, bool rendelesFigyelembe, bool lezarasOszlop)
            : this(kezdeti, mentoPanel, hely, meret, rendelesFigyelembe, lezarasOszlop, false)
        { }

        public SzamlaLista(List<AbsztraktSzamla> kezdeti, Control mentoPanel, Point hely, Size meret, bool rendelesFigyelembe, bool lezarasOszlop, bool extraOszlopok)
        {
            this.extraOszlopok = extraOszlopok;
            this.lezarasOszlop = lezarasOszlop;
            ColumnHeadersHeightSizeMode =
                DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Location = hely;
            this.ReadOnly = true;
            this.Size = meret;
            ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.DoubleBuffered = true;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The grid is added to the parent before binding, so it sits under that parent when
            // the data source is assigned.
            mentoPanel.Controls.Add(this);

            szamlak = new BindingList<AbsztraktSzamla>(kezdeti);
            DataSource = szamlak;
            // Columns are set up only after DataSource has been assigned, because the name lookups
            // in OszlopokBeallitasa also reach columns that are not added there.
            OszlopokBeallitasa(lezarasOszlop, rendelesFigyelembe);
            kijeloltSorok = new List<int>();
            // In virtual mode the unbound columns get their values from CellaErtekKell.
            VirtualMode = true;
            this.CellValueNeeded +=
                new DataGridViewCellValueEventHandler(CellaErtekKell);
            // Handling DataError shows the error message through MainWindow.eya instead of the
            // grid's default error dialog.
            base.DataError += new DataGridViewDataErrorEventHandler(AdatHiba);

            AllowUserToAddRows = false;
            AllowUserToOrderColumns = true;
        }

        /// <summary>
        /// Returns a copy, so callers cannot change the internal list of marked rows.
        /// </summary>
        public List<int> KijeloltSorok
        {
            get
            {
                return new List<int>(kijeloltSorok);
            }
        }

        /// <summary>
        /// Forces a rebind after items have been added to the binding list.
        /// </summary>
        private void Frissit()
        {
            // Assigning the same object to DataSource would not change the property, so a
            // different value is assigned first to make the grid bind again.
            DataSource = typeof(List<>);
            DataSource = szamlak;
            this.Update();
            this.Refresh();

        }

        /// <summary>
        /// Loads every invoice whose full serial number matches the given one, appends them after
        /// the rows already shown, and rebinds. Existing marks are kept because the new rows go at
        /// the end.
        /// </summary>
        public void SzamlaHozzaad(string sorszam)
        {
            SzamlaSzuro kijelolt = new SzamlaSzuro();
            kijelolt.SorszamTeljes = sorszam;
            // If there is no match, the list comes back empty; nothing is added, but the grid
            // still rebinds.
            List<AbsztraktSzamla> lista = kijelolt.ChangeDatabase();
            foreach (AbsztraktSzamla szamlaCandidate in lista)
                szamlak.Add(szamlaCandidate);

            this.Frissit();
        }

        /// <summary>
        /// Scrolls the row to the top of the view and makes it the only selected row. The index
        /// must be a valid row index.
        /// </summary>
        private void SorKijelol(int szt)
        {
            FirstDisplayedScrollingRowIndex = szt;
            this.Refresh();
            ClearSelection();
            Rows[szt].Selected = true;
        }

        /// <summary>
        /// Finds the first row whose full serial number matches the text, ignoring case through
        /// ToUpper. It adds that row to the marked rows and selects it, and returns false if no row
        /// matches.
        /// </summary>
        public bool KeresEsKijelol(string szt)
        {
            for (int racsSzam = 0; racsSzam < Rows.Count; racsSzam++)
            {
                AbsztraktSzamla currentSzamla = 
                    (AbsztraktSzamla)(Rows[racsSzam].DataBoundItem);
                if (currentSzamla.SorszamTeljes.ToUpper() == szt.ToUpper())
                {
                    // The check prevents a repeated search for the same invoice from storing its
                    // index twice.
                    if (!kijeloltSorok.Contains(racsSzam))
                        kijeloltSorok.Add(racsSzam);
                    SorKijelol(racsSzam);
                    this.Update();
                    this.Refresh();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Maps the stored row indices back to invoices. Filtering the rows again clears the
        /// stored indices.
        /// </summary>
        public List<AbsztraktSzamla> KijeloltSzamlak
        {
            get
            {
                // Invoices come back in the order their rows were marked, not in grid order.
                List<AbsztraktSzamla> ssz = new List<AbsztraktSzamla>();
                foreach (int kettosVal in kijeloltSorok)
                {
                    ssz.Add(
                        (AbsztraktSzamla)(Rows[kettosVal].DataBoundItem));
                }

                return ssz;
            }
        }

        public bool CsakSzamla
        {
            get
            {
                return csakSzamla;
            }
            set
            {
                csakSzamla = value;
            }
        }

        /// <summary>
        /// Hides, renames, sizes and formats the columns, then adds unbound columns. The checkbox
        /// column and its click handler are added only when rendelesFigyelembe is true, and the
        /// closing-state and extra columns only when their flags are set. Display order is set at
        /// the end.
        /// </summary>
        private void OszlopokBeallitasa(bool lezarasOszlop, bool rendelesFigyelembe)
        {
            // Turned off so that later data source changes do not generate new columns over this
            // setup.
            AutoGenerateColumns = false;

            // Columns.Add(name, header) creates unbound text columns; their returned indices are
            // not used.
            int hanyas = Columns.Add(
                ImageToken.ChangeDatabase(286984), ImageToken.ChangeDatabase(275992));

            int hanyas2 = Columns.Add(
                ImageToken.ChangeDatabase(286997), ImageToken.ChangeDatabase(287010));

            int hanyas3 = Columns.Add(
                ImageToken.ChangeDatabase(287023), ImageToken.ChangeDatabase(275952));

            int hmm = Columns.Add(
                ImageToken.ChangeDatabase(287052), ImageToken.ChangeDatabase(268714));

            int hmm2 = Columns.Add(
                ImageToken.ChangeDatabase(287065), ImageToken.ChangeDatabase(286405));

            int hmm3 = Columns.Add(
                ImageToken.ChangeDatabase(287090), ImageToken.ChangeDatabase(287123));

            int hmm4 = Columns.Add(
                ImageToken.ChangeDatabase(287154), ImageToken.ChangeDatabase(286531));


            // These lookups are by name, so each name must already exist among the columns, or the
            // indexer returns null and the property access throws.
            Columns[ImageToken.ChangeDatabase(279586)].Visible = false;
            Columns[ImageToken.ChangeDatabase(287171)].Visible = false;
            Columns[ImageToken.ChangeDatabase(248821)].Visible = false;
            Columns[ImageToken.ChangeDatabase(180847)].Visible = false;
            Columns[ImageToken.ChangeDatabase(287218)].Visible = false;

            Columns[ImageToken.ChangeDatabase(207918)].HeaderText = ImageToken.ChangeDatabase(207918);
            Columns[ImageToken.ChangeDatabase(207918)].Width = 110;
            Columns[ImageToken.ChangeDatabase(287285)].HeaderText = ImageToken.ChangeDatabase(207290);
            Columns[ImageToken.ChangeDatabase(287285)].Width = 120;
            Columns[ImageToken.ChangeDatabase(287154)].Width = 120;

            Columns[ImageToken.ChangeDatabase(287294)].HeaderText = ImageToken.ChangeDatabase(287321);
            Columns[ImageToken.ChangeDatabase(287294)].Width = 40;

            Columns[ImageToken.ChangeDatabase(287330)].HeaderText = ImageToken.ChangeDatabase(287353);
            Columns[ImageToken.ChangeDatabase(287330)].Width = 100;

            Columns[ImageToken.ChangeDatabase(287364)].HeaderText = ImageToken.ChangeDatabase(204003);
            Columns[ImageToken.ChangeDatabase(287364)].Width = 100;

            Columns[ImageToken.ChangeDatabase(287377)].HeaderText = ImageToken.ChangeDatabase(287402);
            Columns[ImageToken.ChangeDatabase(287377)].Width = 80;
            Columns[ImageToken.ChangeDatabase(287377)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            Columns[ImageToken.ChangeDatabase(287377)].DefaultCellStyle.Format = AlapFormatum;
            Columns[ImageToken.ChangeDatabase(287377)].DefaultCellStyle.Font = new Font(ImageToken.ChangeDatabase(220800), 9, FontStyle.Bold);

            Columns[ImageToken.ChangeDatabase(281793)].HeaderText = ImageToken.ChangeDatabase(198189);
            Columns[ImageToken.ChangeDatabase(281793)].Width = 40;
            Columns[ImageToken.ChangeDatabase(287443)].HeaderText = ImageToken.ChangeDatabase(287498);
            Columns[ImageToken.ChangeDatabase(287443)].Width = 220;


            Columns[ImageToken.ChangeDatabase(287023)].Width = 70;
            Columns[ImageToken.ChangeDatabase(286984)].Width = 100;
            Columns[ImageToken.ChangeDatabase(286997)].Width = 70;
            Columns[ImageToken.ChangeDatabase(287541)].Width = 100;

            Columns[ImageToken.ChangeDatabase(287568)].Width = 70;
            Columns[ImageToken.ChangeDatabase(287568)].HeaderText = ImageToken.ChangeDatabase(287617);
            Columns[ImageToken.ChangeDatabase(287568)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            Columns[ImageToken.ChangeDatabase(287568)].DefaultCellStyle.Format = AlapFormatum;


            // This hides the column found under this name before another column with the same name
            // is added below; lookups by name then reach the one that was already there.
            Columns[ImageToken.ChangeDatabase(287628)].Visible = false;

            Columns[ImageToken.ChangeDatabase(287639)].Visible = false;
            Columns[ImageToken.ChangeDatabase(287686)].Visible = false;
            Columns[ImageToken.ChangeDatabase(287723)].Visible = false;
            Columns[ImageToken.ChangeDatabase(287762)].Visible = false;
            Columns[ImageToken.ChangeDatabase(287443)].Visible = false;

            // Unbound text column whose value CellaErtekKell fills from each invoice's TipusNev().
            DataGridViewTextBoxColumn clm1 = new DataGridViewTextBoxColumn();
            clm1.Width = 100;
            clm1.Name = ImageToken.ChangeDatabase(287628);
            clm1.HeaderText = ImageToken.ChangeDatabase(258432);
            clm1.ReadOnly = true;
            int végösszegNév = Columns.Add(clm1);



            // Unbound checkbox column filled from UzletbenVanMeg for Szamla rows. Its DisplayIndex
            // is set again in OszlopSorrend.
            DataGridViewCheckBoxColumn clm = new DataGridViewCheckBoxColumn();
            clm.DisplayIndex = 0;
            clm.Width = 50;
            clm.Name = ImageToken.ChangeDatabase(287791);
            clm.HeaderText = ImageToken.ChangeDatabase(287820);
            clm.ReadOnly = false;
            int töröltE = Columns.Add(clm);

            // The marking checkbox column and its click toggling are added together, so
            // CellaKattintas runs only on grids that have this column.
            if (rendelesFigyelembe)
            {
                DataGridViewCheckBoxColumn clm0 = new DataGridViewCheckBoxColumn();
                clm0.DisplayIndex = 0;
                clm0.Width = 20;
                clm0.Name = ImageToken.ChangeDatabase(287853);
                clm0.HeaderText = "";
                clm0.ReadOnly = false;
                int hanyas4 = Columns.Add(clm0);

                // Only CellClick is handled; the checked state shown comes from kijeloltSorok
                // through CellValueNeeded, not from the cell itself.
                base.CellClick +=
                    new DataGridViewCellEventHandler(CellaKattintas);
            }

            // The closing-state column has the same name and header text, and it gets values only
            // for Gyujtoszamla rows.
            if (lezarasOszlop)
            {
                int hanyas5 = Columns.Add(ImageToken.ChangeDatabase(287878), ImageToken.ChangeDatabase(287878));
            }

            if (extraOszlopok)
            {
                int hanyas6 = Columns.Add(ImageToken.ChangeDatabase(287893), ImageToken.ChangeDatabase(287918));
                int hanyas7 = Columns.Add(ImageToken.ChangeDatabase(287945), ImageToken.ChangeDatabase(287970));
                int hanyas8 = Columns.Add(ImageToken.ChangeDatabase(287997), ImageToken.ChangeDatabase(288014));
                int hanyas9 = Columns.Add(ImageToken.ChangeDatabase(288031), ImageToken.ChangeDatabase(288042));
            }


            // Runs last because it looks up by name columns added in this method, including the
            // optional marking column.
            OszlopSorrend(rendelesFigyelembe);

        }

        /// <summary>
        /// Gives consecutive display positions to a fixed list of columns, putting the marking
        /// column first when it exists.
        /// </summary>
        private void OszlopSorrend(bool rendelesFigyelembe)
        {
            // Example: with rendelesFigyelembe true, the marking column gets 0, the next column 1,
            // and the last checkbox column 21; with it false, the numbering starts at that next
            // column and the last checkbox column gets 20.
            int w = 0;
            if (rendelesFigyelembe)
            {
                Columns[ImageToken.ChangeDatabase(287853)].DisplayIndex = w++;
            }

            Columns[ImageToken.ChangeDatabase(287541)].DisplayIndex = w++;
            Columns[ImageToken.ChangeDatabase(287285)].DisplayIndex = w++;
            Columns[ImageToken.ChangeDatabase(287154)].DisplayIndex = w++;
            Columns[ImageToken.ChangeDatabase(207918)].DisplayIndex = w++;
            Columns[ImageToken.ChangeDatabase(287023)].DisplayIndex = w++;
            Columns[ImageToken.ChangeDatabase(287052)].DisplayIndex = w++;
            Columns[ImageToken.ChangeDatabase(287568)].DisplayIndex = w++;
            Columns[ImageToken.ChangeDatabase(287377)].DisplayIndex = w++;

            Columns[ImageToken.ChangeDatabase(287628)].DisplayIndex = w++;
            Columns[ImageToken.ChangeDatabase(281793)].DisplayIndex = w++;
            Columns[ImageToken.ChangeDatabase(286984)].DisplayIndex = w++;
            Columns[ImageToken.ChangeDatabase(287294)].DisplayIndex = w++;
            Columns[ImageToken.ChangeDatabase(287090)].DisplayIndex = w++;
            Columns[ImageToken.ChangeDatabase(287065)].DisplayIndex = w++;
            Columns[ImageToken.ChangeDatabase(287330)].DisplayIndex = w++;
            Columns[ImageToken.ChangeDatabase(288053)].DisplayIndex = w++;
            Columns[ImageToken.ChangeDatabase(287364)].DisplayIndex = w++;
            Columns[ImageToken.ChangeDatabase(287443)].DisplayIndex = w++;
            Columns[ImageToken.ChangeDatabase(286997)].DisplayIndex = w++;
            Columns[ImageToken.ChangeDatabase(180847)].DisplayIndex = w++;
            Columns[ImageToken.ChangeDatabase(287791)].DisplayIndex = w;
        }

        /// <summary>
        /// Returns the invoice of the row index MainWindow.ChangeDatabase reports for this grid, or
        /// null when that index is negative.
        /// </summary>
        public AbsztraktSzamla AktualisSzamla()
        {
            int szt = MainWindow.ChangeDatabase(this);
            if (szt < 0)
                return null;
            return (AbsztraktSzamla)Rows[szt].DataBoundItem;
        }

        /// <summary>
        /// A snapshot copy of the bound list, so changing the result does not change the grid.
        /// </summary>
        public List<AbsztraktSzamla> OsszesSzamla()
        {
            return new List<AbsztraktSzamla>(szamlak);
        }
        

        /// <summary>
        /// Replaces the grid's contents with the invoices the filter returns and clears the marks,
        /// because the old indices would point at different rows. Any exception is shown as a
        /// message instead of being thrown.
        /// </summary>
        public void Szures(SzamlaSzuro szamlaSzuro)
        {
            try
            {
                // Column visibility follows the filter's Elozmenyekkel flag even when loading
                // fails afterwards.
                Columns[ImageToken.ChangeDatabase(287443)].Visible = szamlaSzuro.Elozmenyekkel;
                kijeloltSorok.Clear();
                // The list is emptied before loading, so if the load throws, the grid stays empty.
                szamlak.Clear();
                List<AbsztraktSzamla> lista = szamlaSzuro.ChangeDatabase();
                foreach (AbsztraktSzamla szamla in lista)
                    szamlak.Add(szamla);
                this.Refresh();
                this.Update();
            }
            catch (Exception ex)
            {
                // The message is a fixed prefix followed by the exception text.
                MainWindow.eya(ImageToken.ChangeDatabase(288084) + ex.Message);
            }
        }

        /// <summary>
        /// Toggles a row's mark when its marking checkbox cell is clicked; clicks on headers, the
        /// row header column or other columns are ignored.
        /// </summary>
        private void CellaKattintas(object objektum, DataGridViewCellEventArgs event_P)
        {
            if (event_P.ColumnIndex == -1 || event_P.RowIndex < 0 ||
                Columns[event_P.ColumnIndex].Name != ImageToken.ChangeDatabase(287853))
                { return; }
            // A second click on the same row removes its index, so each row index is stored at
            // most once.
            if (kijeloltSorok.Contains(event_P.RowIndex))
            {
                bool sikerült = kijeloltSorok.Remove(event_P.RowIndex);
                return;
            }
            else
                kijeloltSorok.Add(event_P.RowIndex);
        }

        /// <summary>
        /// Refresh makes the grid ask for the checkbox values again, so every box now reads as
        /// unchecked.
        /// </summary>
        public void KijelolesTorles()
        {
            kijeloltSorok.Clear();
            this.Refresh();
        }

        /// <summary>
        /// Marks every current row, skipping any that are already marked so no index is stored
        /// twice.
        /// </summary>
        public void MindetKijelol()
        {
            foreach (DataGridViewRow dr in Rows)
                if (!kijeloltSorok.Contains(dr.Index))
                    kijeloltSorok.Add(dr.Index);
            this.Refresh();
        }

        /// <summary>
        /// Supplies values for the unbound columns, chosen by column name. For columns that only
        /// apply to Szamla, rows of other invoice types get no value and stay empty.
        /// </summary>
        private void CellaErtekKell(object objektum, DataGridViewCellValueEventArgs event_P)
        {
            string nev = Columns[event_P.ColumnIndex].Name;
            if (nev == ImageToken.ChangeDatabase(287853))
            {
                // Shows whether this row's index is among the marked rows.
                event_P.Value = kijeloltSorok.Contains(event_P.RowIndex);
            }
            else if (nev == ImageToken.ChangeDatabase(287628))
            {
                event_P.Value = ((AbsztraktSzamla)(Rows[event_P.RowIndex].DataBoundItem)).TipusNev();
            }
            else if (nev == ImageToken.ChangeDatabase(287154))
            {
                // Shows the customer's address built by CimetKonkatenal() on the invoice's Vevo.
                event_P.Value = ((AbsztraktSzamla)(Rows[event_P.RowIndex].DataBoundItem)).Vevo.CimetKonkatenal();
            }
            else if (nev == ImageToken.ChangeDatabase(286984))
            {
                //ide jön a fizetésmód esetleges belehelyezése
                if (Rows[event_P.RowIndex].DataBoundItem is Szamla)
                {
                    // Shows the payment method for Szamla rows.
                    event_P.Value = ((Szamla)Rows[event_P.RowIndex].DataBoundItem).FizetesiMod;
                }
            }
            else if (nev == ImageToken.ChangeDatabase(287023))//Teljesítési dátum: 
            {
                // Dates are shown in the short date format of the current culture.
                if (Rows[event_P.RowIndex].DataBoundItem is Szamla)
                    event_P.Value =
                        ((Szamla)Rows[event_P.RowIndex].DataBoundItem).TeljesitesDatuma.ToShortDateString();
            }
            else if (nev == ImageToken.ChangeDatabase(287052))//Fizetési határidő: 
            {
                if (Rows[event_P.RowIndex].DataBoundItem is Szamla)
                    event_P.Value =
                        ((Szamla)Rows[event_P.RowIndex].DataBoundItem).FizetesiHatarido.ToShortDateString();
            }
            else if (nev == ImageToken.ChangeDatabase(287065))
            {
                if (Rows[event_P.RowIndex].DataBoundItem is Szamla)
                {
                    // DateTime.MinValue means no settlement date, so the cell is left empty.
                    DateTime ki = ((Szamla)Rows[event_P.RowIndex].DataBoundItem).KiegyenlitesDatuma;
                    if (ki != DateTime.MinValue)
                        event_P.Value = ki.ToShortDateString();
                }
                // For MenuLayout rows the handling date is passed as a DateTime rather than as
                // formatted text.
                if (Rows[event_P.RowIndex].DataBoundItem is MenuLayout)
                {
                    MenuLayout mn = (MenuLayout)Rows[event_P.RowIndex].DataBoundItem;
                    if (mn.KezelesDatuma != DateTime.MinValue)
                        event_P.Value = mn.KezelesDatuma;
                }
            }
            else if (nev == ImageToken.ChangeDatabase(287090)) // részkifizetett
            {
                // Shows the amount paid so far for Szamla rows.
                if (Rows[event_P.RowIndex].DataBoundItem is Szamla)
                {
                    Szamla a = (Szamla)Rows[event_P.RowIndex].DataBoundItem;
                    event_P.Value = a.EddigiTorlesztes;
                    // Shows the amount in red whenever the amount paid so far differs from the
                    // full amount.
                    if (a.EddigiTorlesztes != a.TeljesOsszeg)
                        Rows[event_P.RowIndex].Cells[event_P.ColumnIndex].Style.ForeColor = Color.Red;
                }
            }
            else if (nev == ImageToken.ChangeDatabase(287791))
            {
                // Shows UzletbenVanMeg as the checkbox value for Szamla rows.
                if (Rows[event_P.RowIndex].DataBoundItem is Szamla)
                {
                    Szamla a = (Szamla)Rows[event_P.RowIndex].DataBoundItem;
                    event_P.Value = a.UzletbenVanMeg;
                }
            }
            else if (nev == ImageToken.ChangeDatabase(287878))
            {
                // Only grids built with the closing-state column fill it, and only for
                // Gyujtoszamla rows.
                if (lezarasOszlop)
                {
                    object dt = Rows[event_P.RowIndex].DataBoundItem;
                    if (dt is Gyujtoszamla) // gyüjtő típusú rendelés esetén kell megjelenítés
                    {
                        Gyujtoszamla a = (Gyujtoszamla)dt;
                        // One text is shown when AmiLezartaAzonosito is non-zero and i_ is set,
                        // and the other text otherwise.
                        if (a.AmiLezartaAzonosito != 0 && a.i_ != null)
                        {
                            event_P.Value = ImageToken.ChangeDatabase(193892);
                        }
                        else
                        {
                            event_P.Value = ImageToken.ChangeDatabase(273338);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Shows binding and formatting errors as a message with a fixed prefix instead of
        /// throwing.
        /// </summary>
        private void AdatHiba(object objektum, DataGridViewDataErrorEventArgs event_P)
        {
            MainWindow.eya(ImageToken.ChangeDatabase(288149) + event_P.Exception.Message);
        }
    }
}
