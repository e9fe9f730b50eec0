/*
 * A DataGridView that lists Partner objects through a BindingList. It lets the grid generate one
 * column per public Partner property, then renames, resizes and reorders those columns using the
 * PartnerDGWOszlopok names and the user's saved widths. The constructor must run its steps in
 * order: attach to the parent, create the handle, bind via init, set up the columns, and only then
 * hook the events. With assignable set, an extra Hozzárendelés checkbox column lets the user tick
 * several partners, which getSelectedPartnerek reads back; otherwise only the single selected row
 * counts. Update refills the same list from a filter, and column width changes are written back to
 * the user settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
namespace BelsaVia.Alaposztalyok
{
    public class PartnerDgw : DataGridView
    {
        /// <summary>
        /// Fixed at construction. It decides whether SetupColumns adds the Hozzárendelés checkbox
        /// column and whether getSelectedPartnerek can return anything.
        /// </summary>
        readonly bool assignable;
        /// <summary>
        /// The grid's data source. getPartnerek, FindPartner, Update and AddPartner all work on
        /// this one list, and it stays null until init runs.
        /// </summary>
        private BindingList<Partner> partners;
        public PartnerDgw(IEnumerable<Partner> partnerList, Control parent, Point location, Size size, bool assignable)
        {
            this.assignable = assignable;
            AllowUserToAddRows = false;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Location = location;
            // Read-only by default; SetupColumns turns this off only when it adds the checkbox
            // column.
            ReadOnly = true;
            this.Size = size;
            // Copying selected rows to the clipboard puts the header texts on the first line.
            ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.DoubleBuffered = true;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            parent.Controls.Add(this);
            // The handle is made before binding: Mono's grid rebinds when its handle is created
            // and then drops the generated columns that SetupColumns sets up.
            CreateHandle();
            init(partnerList);
            SetupColumns();
            // Handlers are attached only after the first column setup, so the widths applied there
            // from saved settings are not echoed back through OnColumnWidthChanged.
            ColumnDisplayIndexChanged += OnColumnDisplayIndexChanged;
            ColumnWidthChanged += OnColumnWidthChanged;
            CellMouseClick += OnCellMouseClick;
        }
        /// <summary>
        /// Leaves the grid unbound with assignable false. init must be called before Update,
        /// getPartnerek, AddPartner or getSelectedPartner, because they all read partners.
        /// </summary>
        public PartnerDgw()
            {}
        /// <summary>
        /// Exact, case-sensitive match of a column name against the member names. "Varos" gives
        /// Varos, while "varos", null or an unknown name gives PartnerDGWOszlopok.Null.
        /// </summary>
        public static PartnerDGWOszlopok GetPartnerOszlopValueByName(string columnName)
        {
            foreach (PartnerDGWOszlopok column in Enum.GetValues(typeof(PartnerDGWOszlopok)))
            {
                if (columnName == column.ToString())
                {
                    return column;
                }
            }
            return PartnerDGWOszlopok.Null;
        }
        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the right button acts. The partner shown comes from the grid's selected row via
            // getSelectedPartner, not from the row at e.RowIndex.
            if (e.Button == MouseButtons.Right)
            {
                Partner partner = getSelectedPartner();
                if (partner != null)
                {
                    // The details window receives null as its first argument, then the partner,
                    // then a new list holding every partner currently bound to the grid.
                    BelsaVia.MainWindow.CurrentApp.MDIShow(typeof(BelsaVia.Ablakok.Partnerek.partnerAdatai), new object[] { null, partner, getPartnerek() });
                }
            }
        }
        private static void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Runs for every width change after the handlers are hooked, including the ones
            // SetupColumns makes during a later init. It passes the column to the user settings.
            BelsaVia.MainWindow.CurrentApp.FelhasznaloiBeallitasok.ModifyPartnerDgwOszlopSzelesseg(e.Column);
        }
        private static void OnColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
        }
        /// <summary>
        /// Can be called again to bind a different list. Doing so replaces partners and the data
        /// source and reruns SetupColumns and the display order.
        /// </summary>
        public void init(IEnumerable<Partner> partnerList)
        {
            // A null argument binds an empty list. ToList copies the sequence, so later changes to
            // the caller's collection do not show in the grid.
            partners = new BindingList<Partner>(partnerList == null ? new List<Partner>() : partnerList.ToList());
            // Generation is switched on only while DataSource is set, creating one column per
            // public Partner property, each named after its property. It is switched off straight
            // after, so the columns SetupColumns edits are not generated again.
            AutoGenerateColumns = true;
            DataSource = partners;
            AutoGenerateColumns = false;
            // SetupColumns runs here and again in the constructor; when assignable is true the
            // "Hozzárendelés" checkbox column is added only once.
            SetupColumns();
        }
        /// <summary>
        /// Looks the partner up by Azonosito in a copy of the bound list and returns the first
        /// match, or null if there is none.
        /// </summary>
        private Partner FindPartner(int azonosito)
        {
            List<Partner> partnerList = new List<Partner>(partners);
            return partnerList.Find(p => p.Azonosito == azonosito);
        }
        private void SetupColumns()
        {
            // Every key read below must exist in this saved width dictionary, or the indexer
            // throws KeyNotFoundException. Each named column must also have been generated from a
            // Partner property; otherwise Columns[...] returns null and the next member access
            // throws.
            System.Collections.Generic.Dictionary<PartnerDGWOszlopok, int> widths = BelsaVia.MainWindow.CurrentApp.FelhasznaloiBeallitasok.PartnerOszlopSzelesseg;
            Columns[PartnerDGWOszlopok.Azonosito.ToString()].Visible = true;
            Columns[PartnerDGWOszlopok.Azonosito.ToString()].Width = widths[PartnerDGWOszlopok.Azonosito];
            Columns[PartnerDGWOszlopok.Partnernev.ToString()].HeaderText = "Név";
            Columns[PartnerDGWOszlopok.Partnernev.ToString()].Width = widths[PartnerDGWOszlopok.Partnernev];
            Columns[PartnerDGWOszlopok.Irszam.ToString()].HeaderText = "Irsz.";
            Columns[PartnerDGWOszlopok.Irszam.ToString()].Width = widths[PartnerDGWOszlopok.Irszam];
            Columns[PartnerDGWOszlopok.Varos.ToString()].HeaderText = "Város";
            Columns[PartnerDGWOszlopok.Varos.ToString()].Width = widths[PartnerDGWOszlopok.Varos];
            Columns[PartnerDGWOszlopok.Utca.ToString()].HeaderText = "Utca";
            Columns[PartnerDGWOszlopok.Utca.ToString()].Width = widths[PartnerDGWOszlopok.Utca];
            // PartnerCsoportok is the one column given a fixed width of 100 instead of a saved
            // one, and it keeps its generated header text.
            Columns[PartnerDGWOszlopok.PartnerCsoportok.ToString()].Width = 100;
            Columns[PartnerDGWOszlopok.Megye.ToString()].HeaderText = "Megye";
            Columns[PartnerDGWOszlopok.Megye.ToString()].Width = widths[PartnerDGWOszlopok.Megye];
            Columns[PartnerDGWOszlopok.Arkategoria.ToString()].HeaderText = "Ár Kat.";
            Columns[PartnerDGWOszlopok.Arkategoria.ToString()].Width = widths[PartnerDGWOszlopok.Arkategoria];
            Columns[PartnerDGWOszlopok.Telefon.ToString()].HeaderText = "Telefon";
            Columns[PartnerDGWOszlopok.Telefon.ToString()].Width = widths[PartnerDGWOszlopok.Telefon];
            Columns[PartnerDGWOszlopok.Mobil.ToString()].HeaderText = "Mobil";
            Columns[PartnerDGWOszlopok.Mobil.ToString()].Width = widths[PartnerDGWOszlopok.Mobil];
            Columns[PartnerDGWOszlopok.Fax.ToString()].HeaderText = "Fax";
            Columns[PartnerDGWOszlopok.Fax.ToString()].Width = widths[PartnerDGWOszlopok.Fax];
            Columns[PartnerDGWOszlopok.Adoszam.ToString()].HeaderText = ElveRo.ImageToken.ChangeDatabase(277056);
            Columns[PartnerDGWOszlopok.Adoszam.ToString()].Width = widths[PartnerDGWOszlopok.Adoszam];
            Columns[PartnerDGWOszlopok.Email.ToString()].HeaderText = ElveRo.ImageToken.ChangeDatabase(277071);
            Columns[PartnerDGWOszlopok.Email.ToString()].Width = widths[PartnerDGWOszlopok.Email];
            Columns[PartnerDGWOszlopok.Kapcsolattarto.ToString()].HeaderText = ElveRo.ImageToken.ChangeDatabase(277160);
            Columns[PartnerDGWOszlopok.Kapcsolattarto.ToString()].Width = widths[PartnerDGWOszlopok.Kapcsolattarto];
            Columns[PartnerDGWOszlopok.Partnerazonosito.ToString()].HeaderText = "Part.Azo.";
            Columns[PartnerDGWOszlopok.Partnerazonosito.ToString()].Width = widths[PartnerDGWOszlopok.Partnerazonosito];
            Columns[PartnerDGWOszlopok.Gyarto.ToString()].HeaderText = "Gyártó";
            Columns[PartnerDGWOszlopok.Gyarto.ToString()].Width = widths[PartnerDGWOszlopok.Gyarto];
            Columns[PartnerDGWOszlopok.Bizomanyi.ToString()].HeaderText = "Bizományi";
            Columns[PartnerDGWOszlopok.Bizomanyi.ToString()].Width = widths[PartnerDGWOszlopok.Bizomanyi];
            Columns[PartnerDGWOszlopok.CimlistabanSzerepel.ToString()].HeaderText = "Címl.-ban szerepel?";
            Columns[PartnerDGWOszlopok.CimlistabanSzerepel.ToString()].Width = widths[PartnerDGWOszlopok.CimlistabanSzerepel];
            Columns[PartnerDGWOszlopok.AtutalassalFizethet.ToString()].HeaderText = "Átutalással fizethet?";
            Columns[PartnerDGWOszlopok.AtutalassalFizethet.ToString()].Width = widths[PartnerDGWOszlopok.AtutalassalFizethet];
            Columns[PartnerDGWOszlopok.Akciosarakrajogosult.ToString()].HeaderText = "Akciosra jog.?";
            Columns[PartnerDGWOszlopok.Akciosarakrajogosult.ToString()].Width = widths[PartnerDGWOszlopok.Akciosarakrajogosult];
            Columns[PartnerDGWOszlopok.SzallitasicimCegnev.ToString()].HeaderText = "Szállítási cég";
            Columns[PartnerDGWOszlopok.SzallitasicimCegnev.ToString()].Width = widths[PartnerDGWOszlopok.SzallitasicimCegnev];
            Columns[PartnerDGWOszlopok.SzallitasicimNev.ToString()].HeaderText = "Szállítási név";
            Columns[PartnerDGWOszlopok.SzallitasicimNev.ToString()].Width = widths[PartnerDGWOszlopok.SzallitasicimNev];
            Columns[PartnerDGWOszlopok.SzallitasicimVaros.ToString()].HeaderText = "Szállítási város";
            Columns[PartnerDGWOszlopok.SzallitasicimVaros.ToString()].Width = widths[PartnerDGWOszlopok.SzallitasicimVaros];
            Columns[PartnerDGWOszlopok.SzallitasicimIrszam.ToString()].HeaderText = "Szállítási irsz.";
            Columns[PartnerDGWOszlopok.SzallitasicimIrszam.ToString()].Width = widths[PartnerDGWOszlopok.SzallitasicimIrszam];
            Columns[PartnerDGWOszlopok.SzallitasicimUtca.ToString()].HeaderText = "Szállítási utca";
            Columns[PartnerDGWOszlopok.SzallitasicimUtca.ToString()].Width = widths[PartnerDGWOszlopok.SzallitasicimUtca];
            Columns[PartnerDGWOszlopok.LevelezesicimCegnev.ToString()].HeaderText = "Levelezési cég";
            Columns[PartnerDGWOszlopok.LevelezesicimCegnev.ToString()].Width = widths[PartnerDGWOszlopok.LevelezesicimCegnev];
            Columns[PartnerDGWOszlopok.LevelezesicimNev.ToString()].HeaderText = "Levelezési név";
            Columns[PartnerDGWOszlopok.LevelezesicimNev.ToString()].Width = widths[PartnerDGWOszlopok.LevelezesicimNev];
            Columns[PartnerDGWOszlopok.LevelezesicimVaros.ToString()].HeaderText = "Levelezési város";
            Columns[PartnerDGWOszlopok.LevelezesicimVaros.ToString()].Width = widths[PartnerDGWOszlopok.LevelezesicimVaros];
            Columns[PartnerDGWOszlopok.LevelezesicimIrszam.ToString()].HeaderText = "Levelezési irsz.";
            Columns[PartnerDGWOszlopok.LevelezesicimIrszam.ToString()].Width = widths[PartnerDGWOszlopok.LevelezesicimIrszam];
            Columns[PartnerDGWOszlopok.LevelezesicimUtca.ToString()].HeaderText = "Levelezési utca";
            Columns[PartnerDGWOszlopok.LevelezesicimUtca.ToString()].Width = widths[PartnerDGWOszlopok.LevelezesicimUtca];
            Columns[PartnerDGWOszlopok.KeszpenzesKedvezmenyKategoria.ToString()].HeaderText = "Készpénzes kedv.";
            Columns[PartnerDGWOszlopok.KeszpenzesKedvezmenyKategoria.ToString()].Width = widths[PartnerDGWOszlopok.KeszpenzesKedvezmenyKategoria];
            Columns[PartnerDGWOszlopok.InternetesFelhasznalonev.ToString()].HeaderText = "Netes név";
            Columns[PartnerDGWOszlopok.InternetesFelhasznalonev.ToString()].Width = widths[PartnerDGWOszlopok.InternetesFelhasznalonev];
            Columns[PartnerDGWOszlopok.InternetesJelszo.ToString()].HeaderText = "Netes pass";
            Columns[PartnerDGWOszlopok.InternetesJelszo.ToString()].Width = widths[PartnerDGWOszlopok.InternetesJelszo];
            Columns[PartnerDGWOszlopok.KapcsolattartokNevei.ToString()].HeaderText = "Kapcsolattartók";
            Columns[PartnerDGWOszlopok.KapcsolattartokNevei.ToString()].Width = widths[PartnerDGWOszlopok.KapcsolattartokNevei];
            Columns[PartnerDGWOszlopok.UtolsoModositas.ToString()].HeaderText = "Legutódsó módosítás";
            Columns[PartnerDGWOszlopok.UtolsoModositas.ToString()].Width = widths[PartnerDGWOszlopok.UtolsoModositas];
            Columns[PartnerDGWOszlopok.UtolsoSzamlairas.ToString()].HeaderText = "Legutólsó számlázás";
            Columns[PartnerDGWOszlopok.UtolsoSzamlairas.ToString()].Width = widths[PartnerDGWOszlopok.UtolsoSzamlairas];
            // Kapcsolattarto gets its header and width above but is then hidden; it still takes a
            // display slot in SetColDisplayIndexes.
            Columns[PartnerDGWOszlopok.Kapcsolattarto.ToString()].Visible = false;
            Columns[PartnerDGWOszlopok.Megjegyzes.ToString()].HeaderText = "Megjegyzés";
            Columns[PartnerDGWOszlopok.Megjegyzes.ToString()].Width = widths[PartnerDGWOszlopok.Megjegyzes];
            Columns[PartnerDGWOszlopok.Bankszamlaszam.ToString()].Width = widths[PartnerDGWOszlopok.Bankszamlaszam];
            Columns[PartnerDGWOszlopok.Bankszamlaszam.ToString()].HeaderText = "Bankszámlaszám";
            // AtutalasiNapszam gets only a width, so its header stays the generated property name.
            // Orszag, Vevo, Kapcsolattartok, KapcsolattartokTelefonszamai and
            // KapcsolattartokEmailCimei are not touched here at all.
            Columns[PartnerDGWOszlopok.AtutalasiNapszam.ToString()].Width = widths[PartnerDGWOszlopok.AtutalasiNapszam];
            if (assignable && !Columns.Contains("Hozzárendelés"))
            {
                // The new column has no data property, so the ticks live only in the grid's cells
                // and not in the Partner objects.
                DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn();
                column.Name = "Hozzárendelés";
                column.HeaderText = ElveRo.ImageToken.ChangeDatabase(290999);
                Columns.Add(column);
                // Making the grid editable here lets the checkbox cells be ticked. With assignable
                // false, ReadOnly stays as the constructor set it.
                ReadOnly = false;
                column.ReadOnly = false;
            }
            // Display order is applied after every setup, so each init restores the fixed column
            // order.
            SetColDisplayIndexes();
        }
        public void SetColDisplayIndexes()
        {
            // Each assignment puts one column at the next index after those already placed, which
            // shifts only columns not yet placed. The final order therefore matches this list,
            // indexes 0 to 41, and unlisted columns such as Vevo and Kapcsolattartok come after
            // it.
            int index = 0;
            Columns[PartnerDGWOszlopok.Azonosito.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.Arkategoria.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.Partnernev.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.Irszam.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.Varos.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.Utca.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.UtolsoModositas.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.UtolsoSzamlairas.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.Adoszam.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.Telefon.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.Mobil.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.Email.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.Gyarto.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.Bizomanyi.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.CimlistabanSzerepel.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.AtutalassalFizethet.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.Akciosarakrajogosult.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.PartnerCsoportok.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.Megye.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.Fax.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.InternetesFelhasznalonev.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.InternetesJelszo.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.Partnerazonosito.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.Orszag.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.Megjegyzes.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.Kapcsolattarto.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.SzallitasicimIrszam.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.SzallitasicimCegnev.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.SzallitasicimNev.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.SzallitasicimVaros.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.SzallitasicimUtca.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.LevelezesicimIrszam.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.LevelezesicimCegnev.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.LevelezesicimNev.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.LevelezesicimVaros.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.LevelezesicimUtca.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.KapcsolattartokNevei.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.KapcsolattartokTelefonszamai.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.KapcsolattartokEmailCimei.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.AtutalasiNapszam.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.KeszpenzesKedvezmenyKategoria.ToString()].DisplayIndex = index++;
            Columns[PartnerDGWOszlopok.Bankszamlaszam.ToString()].DisplayIndex = index++;
            if (assignable)
            {
                // Moving the checkbox column to index 0 last pushes every other column one place
                // right, so Azonosito ends at 1.
                Columns["Hozzárendelés"].DisplayIndex = 0;
            }
        }
        /// <summary>
        /// Ticks or clears the checkbox in every row. It reads the Hozzárendelés cell by name, so
        /// it needs a grid built with assignable true; otherwise the cell lookup throws.
        /// </summary>
        public void kijelol(bool selectAll)
        {
            foreach (DataGridViewRow row in Rows)
            {
                if (selectAll)
                {
                    // A CheckState value is stored instead of bool; getSelectedPartnerek accepts both forms.
                    row.Cells["Hozzárendelés"].Value = CheckState.Checked;
                }
                else
                {
                    row.Cells["Hozzárendelés"].Value = CheckState.Unchecked;
                }
            }
        }
        public Partner getSelectedPartner()
        {
            // MainWindow.GetSelectedRowId picks the row; a negative result means no row and yields
            // null.
            int rowIndex = BelsaVia.MainWindow.GetSelectedRowId(this);
            if (rowIndex < 0)
            {
                return null;
            }
            // The Azonosito cell is unboxed with a cast, so the Partner property behind it has to
            // be an int. The partner is then found by id rather than through DataBoundItem.
            int azonosito = (int)Rows[rowIndex].Cells["Azonosito"].Value;
            return FindPartner(azonosito);
        }
        public List<Partner> getSelectedPartnerek()
        {
            List<Partner> selected = new List<Partner>();
            // Without the checkbox column nothing can be ticked, so a grid built with assignable
            // false always returns an empty list.
            if (!assignable)
            {
                return selected;
            }
            foreach (DataGridViewRow row in Rows)
            {
                DataGridViewCheckBoxCell cell = ((DataGridViewCheckBoxCell)row.Cells["Hozzárendelés"]);
                // Cells that were never ticked or cleared hold null and are skipped.
                if (cell.Value != null)
                {
                    // A checkbox cell can hold either a CheckState set by kijelol(bool) or
                    // a bool set by a user click, so both forms count as checked.
                    if (cell.Value is CheckState && ((CheckState)cell.Value) == CheckState.Checked || (cell.Value is bool && (bool)cell.Value))
                    {
                        // Here the partner is taken straight from the row's bound item, unlike
                        // getSelectedPartner, which looks it up by id.
                        selected.Add((Partner)row.DataBoundItem);
                    }
                }
            }
            return selected;
        }
        public List<Partner> getPartnerek()
        {
            // Returns a new list, so callers can add or remove entries without touching the grid's
            // data; the Partner objects themselves are shared.
            return new List<Partner>(partners);
        }
        public void Update(PartnerSzuro filter, bool refresh, bool inactiveToo)
        {
            // Events are paused while the bound list is refilled, then a full reset redraws the
            // grid once. The list is refilled rather than replaced: a new data source makes Mono's
            // grid drop the generated columns.
            partners.RaiseListChangedEvents = false;
            partners.Clear();
            // filter.getPartnerek decides which partners appear, and inactiveToo is passed to it
            // unchanged.
            foreach (Partner partner in filter.getPartnerek(inactiveToo))
                partners.Add(partner);
            partners.RaiseListChangedEvents = true;
            partners.ResetBindings();
            // Repaints the control once the reset has rebuilt the rows.
            Refresh();
        }
        public void AddPartner(Partner partner)
        {
            // Appending to the BindingList raises ListChanged, so the grid shows the new row
            // without a reset. The partner is not checked for duplicates.
            partners.Add(partner);
        }
    }
}
