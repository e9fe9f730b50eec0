/*
 * Defines four list forms built on AssemblyResolver, each set up in its constructor with record
 * types and its own visible controls. StubScope gathers selected rows of one customer and opens an
 * IconToken form with them, and WindowSite opens a DriveTable for the chosen row. IconDesigner
 * only configures its list. DeviceSettings turns one selected record into a new invoice after a
 * confirmation and checks on returned quantities, earlier use and warehouse. It copies the
 * record's lines into a new invoice object, saves it through Adattar, writes back the saved id and
 * serial number, and may print it through EmulatorSite.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelsaVia.Szamlak;
using BelsaVia.Controls;
using BelsaVia;
using BelsaVia.Alaposztalyok;

namespace ElveRo
{
    class StubScope : AssemblyResolver
    {
        /// <summary>
        /// Filled anew on each click with the selected rows; the list itself is handed to the
        /// IconToken form.
        /// </summary>
        public List<NetworkInvoker> previousAddress = new List<NetworkInvoker>();

        public StubScope()
            : base("Átadási lista összeállítása", false)
        {
            EditForm(new List<Szamlatipus>{ Szamlatipus.bizomanyikihelyezes}, true); 
            this.der.Visible = false;
            this.des.Text = "Adatok betöltése";
            this.valuesCache = true;
            this.des.Visible = true;
            this.dei.Visible = false;
            dcw = new GroupLoader(new List<AbsztraktSzamla>(), this, new Point(12, 183), new Size(894, 375), true);
            QuoteNode();
        }

        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            // Cleared first so that a repeated click, or one after a rejected selection, starts
            // from nothing.
            this.previousAddress.Clear();
            List<int> selectedRows = dcw.ChangeDatabase;
            if (selectedRows.Count > 0)
            {
                foreach (int row in selectedRows)
                {
                    NetworkInvoker item = (NetworkInvoker)dcw.Rows[row].DataBoundItem;
                    // The first selected row fixes the customer, and the loop stops at the first
                    // row whose customer id differs.
                    if (this.previousAddress.Count == 0)
                    {
                        this.previousAddress.Add(item);
                        continue;
                    }
                    if (this.previousAddress[0].Vevo.Azonosito == item.Vevo.Azonosito)
                    {
                        this.previousAddress.Add(item);
                        continue;
                    }
                    // Returning here keeps the form open, with the rows gathered so far left in
                    // previousAddress.
                    MainWindow.eya("A kiválasztott számlák nem azonos vevőtől valók!");
                    return;
                }
                // The form closes before the IconToken form is opened with the collected list as
                // its only argument.
                Close();
                Form form = MainWindow.ChangeDatabase.MDIShow(typeof(IconToken), new object[] { this.previousAddress });
            }
            else
            {
                MainWindow.eya("Ki kell választania legalább egy számlát!");
            }
        }
    }

    //szolgáltatásra szóló számla
    class WindowSite : AssemblyResolver
    {
        public WindowSite()
            : base("Szolgáltatásra szóló számlák", false)
        {
            EditForm(new List<Szamlatipus>{ Szamlatipus.proforma }, true);
            this.des.Text = "Részletek";
            this.des.Visible = true;
            this.dei.Visible = false;
            this.ded.Checked = true;
            this.def.Enabled = false;
            dcw = new GroupLoader(new List<AbsztraktSzamla>(), this, new Point(12, 183), new Size(894, 375), false);
            QuoteNode();
        }

        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            try
            {
                // A negative index means no row is chosen; the form closes in either case.
                int row = MainWindow.ChangeDatabase(dcw);
                if (row >= 0)
                {
                    MemoryEventArgs selected = (MemoryEventArgs)dcw.Rows[row].DataBoundItem;
                    DriveTable form = new DriveTable(selected);
                    // The detail form is built from the row's bound MemoryEventArgs and handed to
                    // the main window.
                    MainWindow.ChangeDatabase.ChangeDatabase(form);
                }
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.eya("Hiba a szolgáltatásra szóló számlák lekérdezésekor! Hibaüzenet: " + ex.Message);
            }
        }
    }

    internal class DeviceSettings : AssemblyResolver
    {
        /// <summary>
        /// Created in code and placed on the ddl panel; its state is passed as the bool argument of
        /// the invoice builders.
        /// </summary>
        private readonly CheckBox checkBoxSplitByCurrency;
        /// <summary>
        /// Decides between block and regular print type for the new invoice; it starts checked when
        /// the user's settings choose block printing.
        /// </summary>
        private readonly CheckBox checkBoxBlockPrint;

        public DeviceSettings(string title)
            : base(title, false)
        {
            this.checkBoxSplitByCurrency = new CheckBox();
            this.checkBoxBlockPrint = new CheckBox();
            List<Szamlatipus> tp = new List<Szamlatipus>();
            tp.Add(Szamlatipus.szamla);
            tp.Add(Szamlatipus.visszaru);
            tp.Add(Szamlatipus.helyesbitoszamla);
            tp.Add(Szamlatipus.elolegszamla);
               
            EditForm(tp, true);
            
            checkBoxBlockPrint.Text = "Blokk nyomtatás";
            checkBoxBlockPrint.Location = new System.Drawing.Point(320, 106);
            checkBoxBlockPrint.Height = 15;
            checkBoxBlockPrint.AutoSize = true;

            // Added to the inherited ddl panel and brought to the front so that controls already
            // there do not cover it.
            ddl.Controls.Add(checkBoxBlockPrint);
            checkBoxBlockPrint.BringToFront();

            if (MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtatasa == NyomtatasTipus.BlokkNyomtatas)
            {
                checkBoxBlockPrint.Checked = true;
            }
            
            this.checkBoxSplitByCurrency.AutoSize = true;
            this.checkBoxSplitByCurrency.Text = "Valutanem szerinti számlákra vágás";
            ddl.Controls.Add(this.checkBoxSplitByCurrency);
            this.checkBoxSplitByCurrency.Location = new System.Drawing.Point(253, 165);
            this.checkBoxSplitByCurrency.BringToFront();

            this.dei.Visible = false;
            this.des.Text = "Számla készítése";
            this.des.Visible = true;
            this.firstLog.Visible = true;
            this.dec.Visible = true;
            this.def.Enabled = false;
            this.ddo.Visible = true;
            this.optionsHandle.Visible = true;
            dcw = new GroupLoader(new List<AbsztraktSzamla>(), this, new Point(12, 183), new Size(894, 375), false);
            QuoteNode();
            // A double-click on the grid runs the same ChangeDatabase handler.
            dcw.DoubleClick += new EventHandler(ChangeDatabase);
            // Maximum is set before Value, so the default copy count is bounded by the szamla
            // type's total copy count.
            dec.Maximum = Adattar.ChangeDatabase.Peldanyszamok[Szamlatipus.szamla].Osszpeldanyszam;
            dec.Value = Adattar.ChangeDatabase.Peldanyszamok[Szamlatipus.szamla].Alapertelmezettpeldanyszam;
        }

        protected override void ChangeDatabase(object sender, EventArgs args)
        {
            try
            {
                // A false answer from the confirmation ends the handler before any row is read.
                if (!MainWindow.ChangeDatabase("Valóban ki szeretné számlázni az kiválasztott adatokat?"))
                {
                    return;
                }
                int row = MainWindow.ChangeDatabase(dcw);
                AbsztraktSzamla e = (AbsztraktSzamla)dcw.Rows[row].DataBoundItem;
                // Any line with a returned quantity above zero blocks invoicing of the whole
                // record.
                if (e.Tetelek.Any(e1 => e1.VisszaruzottMennyiseg > 0.0))
                {
                    MainWindow.eya("A kiválasztott számlák között van olyan tétel, amelyet már visszaküldtek! Ahhoz, hogy folytatni tudja a műveletet, ezen tételek törlése szükséges!");
                    return;
                }
                // For a NodeType record, a set AmireFelhasznaltak stops the process with an
                // already-invoiced message.
                if (e is NodeType && ((NodeType)e).AmireFelhasznaltak != null)
                {
                    MainWindow.eya("Már készült számla erre az szolgáltatásra szóló számlára!");
                    return;
                }
                // The logged-in warehouse is the default; the chooser only appears when the
                // record's warehouse differs.
                Raktar raktar = MainWindow.ChangeDatabase.Raktar;
                if (MainWindow.ChangeDatabase.Raktar.Azonosito != e.Raktar.Azonosito)
                {
                    BelsaVia.Ablakok.EgyebMuveletek.Valasztopanel chooser = new BelsaVia.Ablakok.EgyebMuveletek.Valasztopanel("Számlázáskor használt raktár", "Bejelentkezési raktára: " + MainWindow.ChangeDatabase.Raktar.Nev + ", kiválasztott számla raktára: " + e.Raktar.Nev + "." + Environment.NewLine + "Melyik szerint számlázza az " + "alapértelmezett" + " tételrészt?", new[] { MainWindow.ChangeDatabase.Raktar.Nev, e.Raktar.Nev, "Mégsem" });
                    DialogResult result = chooser.ShowDialog();
                    // Result 0 keeps the logged-in warehouse and 1 takes the record's; any other
                    // value, such as the third button, cancels.
                    switch (chooser.result)
                    {
                        case 0:
                            raktar = MainWindow.ChangeDatabase.Raktar;
                            break;
                        case 1:
                            raktar = e.Raktar;
                            break;
                        default:
                            return;
                    }
                }

                // ConditionStream records are built into a BitmapHelper, saved, and printed only
                // for cash payment. All other records go through EditForm(AbsztraktSzamla,
                // Raktar), which always prints.
                if (e is ConditionStream)
                {
                    ConditionStream invoice = EditForm((ConditionStream)e, checkBoxSplitByCurrency.Checked, raktar);
                    invoice.NyomtatasTipus = (checkBoxBlockPrint.Checked ? NyomtatasTipus.BlokkNyomtatas : NyomtatasTipus.RendesNyomtatas);
                    // The stored copy count is the szamla type's total, while the number actually
                    // printed below is dec's value.
                    invoice.Peldanyszam = Adattar.ChangeDatabase.Peldanyszamok[Szamlatipus.szamla].Osszpeldanyszam;
                    // The saved id and serial number are written onto the new invoice.
                    ContextType saved = Adattar.ChangeDatabase((ConditionStream)e, invoice);
                    invoice.Azonosito = saved.ChangeDatabase;
                    invoice.Sorszam = saved.EditForm;
                    if (invoice.FizetesiMod == FizetesiMod.Keszpenz)
                    {
                        // Cash invoices are printed with dec's copy count and then passed to
                        // Adattar.EditForm.
                        EmulatorSite.ChangeDatabase(invoice, Convert.ToInt32(dec.Value), true, false);
                        Adattar.EditForm(invoice);
                    }
                }
                else
                {
                    EditForm(e, raktar);
                }
                // Reached only when no check returned early and nothing threw; an exception keeps
                // the form open and shows a message.
                Close();
            }
            catch (Exception ex)
            {
                MainWindow.eya("Hiba történt a lekérdezés során! Hibaüzenet: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the invoice with the shared static builder and keeps the source's copy count and
        /// line print type. It saves the invoice, writes back its id and serial number, then prints
        /// dec's value of copies whatever the payment method. For cash payment a PaneFactory dialog
        /// is shown afterwards, and its result is not read.
        /// </summary>
        private void EditForm(AbsztraktSzamla source, Raktar raktar)
        {
            FunctionCollection invoice = EditForm((Szamla)source, this.checkBoxSplitByCurrency.Checked, raktar);
            invoice.NyomtatasTipus = (checkBoxBlockPrint.Checked ? NyomtatasTipus.BlokkNyomtatas : NyomtatasTipus.RendesNyomtatas);
            invoice.Peldanyszam = source.Peldanyszam;
            invoice.SzamlatetelNyotmatasiTipus = ((Szamla)source).SzamlatetelNyotmatasiTipus;
            ContextType saved = Adattar.ChangeDatabase((Szamla)source, invoice);
            invoice.Azonosito = saved.ChangeDatabase;
            invoice.Sorszam = saved.EditForm;
            EmulatorSite.ChangeDatabase(invoice, Convert.ToInt32(dec.Value), true, false);
            Adattar.EditForm(invoice);
            if (invoice.FizetesiMod != FizetesiMod.Keszpenz)
            {
                return;
            }
            PaneFactory paneFactory = new PaneFactory(invoice, false);
            DialogResult dialogResult = paneFactory.ShowDialog();
        }

        /// <summary>
        /// Unlike the static builder, this sets all three dates of the new BitmapHelper to the
        /// current time and always uses the chosen warehouse.
        /// </summary>
        private ConditionStream EditForm(ConditionStream source, bool updateVat, Raktar raktar)
        {
            BitmapHelper szamla = new BitmapHelper(MainWindow.ChangeDatabase.ChangeDatabase, source.Vevo, new List<SzamlaTetel>(), source.Kedvezmeny, DateTime.Now, DateTime.Now, DateTime.Now, source.FizetesiMod, source.Penznem, "", source.Nyelv, source, source.Uzletadatok, raktar);
            EditForm((Szamla)source, (Szamla)szamla, updateVat);
            return szamla;
        }

        /// <summary>
        /// Picks the invoice class from the source's type: MemoryProvider gives an AspectHelper
        /// that keeps the source's own warehouse, and RegistrySite gives a StreamDesigner. Anything
        /// else gives a plain FunctionCollection; the last two use the warehouse passed in. Each
        /// takes the source's TeljesitesDatuma, the current time for the other two dates and an
        /// empty line list that the line copier fills.
        /// </summary>
        public static FunctionCollection EditForm(Szamla source, bool updateVat, Raktar raktar)
        {
            // One timestamp is read so that both current-time dates match exactly.
            var now = DateTime.Now;
            FunctionCollection invoice;
            if (source is MemoryProvider)
            {
                invoice = new AspectHelper(MainWindow.ChangeDatabase.ChangeDatabase, source.Vevo, new List<SzamlaTetel>(), source.Kedvezmeny, now, source.TeljesitesDatuma, now, source.FizetesiMod, source.Penznem, "", source.Nyelv, source, source.Uzletadatok, source.Raktar);
            }
            else if (source is RegistrySite)
            {
                invoice = new StreamDesigner(MainWindow.ChangeDatabase.ChangeDatabase, source.Vevo, new List<SzamlaTetel>(), source.Kedvezmeny, now, source.TeljesitesDatuma, now, source.FizetesiMod, source.Penznem, "", source.Nyelv, source, source.Uzletadatok, raktar);
            }
            else
            {
                invoice = new FunctionCollection(MainWindow.ChangeDatabase.ChangeDatabase, source.Vevo, new List<SzamlaTetel>(), source.Kedvezmeny, now, source.TeljesitesDatuma, now, source.FizetesiMod, source.Penznem, "", source.Nyelv, source, source.Uzletadatok, raktar);
            }
            EditForm(source, (Szamla)invoice, updateVat);
            return invoice;
        }

        /// <summary>
        /// Copies every source line into target through the source's CreateSzamlaTetel and the
        /// copy's ChangeDatabase, then carries over the warranty fields and serial number. When
        /// updateVat is true, each copy's Afa is re-read from the article's AfaBesorolas via
        /// Adattar.ett.
        /// </summary>
        private static void EditForm(Szamla source, Szamla target, bool updateVat)
        {
            foreach (SzamlaTetel tetel in source.Tetelek)
            {
                SzamlaTetel copy = source.CreateSzamlaTetel(tetel);
                copy.ChangeDatabase(tetel);
                copy.GarancialisEvekSzama = tetel.GarancialisEvekSzama;
                // The surcharge is negated: a line with GarancialisFelar 500 gets -500 on the new
                // invoice.
                copy.GarancialisFelar = -tetel.GarancialisFelar;
                copy.Garancia = tetel.Garancia;
                copy.Sorszam = tetel.Sorszam;
                if (updateVat)
                {
                    copy.Afa = Adattar.ett(tetel.Tetel.Cikkszam).AfaBesorolas;
                }
                target.Tetelek.Add(copy);
            }
            // Only cash invoices get a settlement date, yet Kiegyenlitett is set to true below for
            // every payment method.
            if (target.FizetesiMod == FizetesiMod.Keszpenz)
            {
                target.KiegyenlitesDatuma = DateTime.Now;
            }
            target.Forditottafa = source.Forditottafa;
            target.Kiegyenlitett = true;
        }
    }

    //Designer - átadási lista
    class IconDesigner : AssemblyResolver
    {
        /// <summary>
        /// Shows termekminta records under its own caption, with five of the inherited controls
        /// hidden; it adds no handler of its own.
        /// </summary>
        public IconDesigner() : base(null, true)
        {
            EditForm(new List<Szamlatipus> { Szamlatipus.termekminta }, true);
            this.Text = "Tartalmazó átadási lista";
            dex.Visible = false;
            queryToken.Visible = false;
            dey.Visible = false;
            dew.Visible = false;
            nameMap.Visible = false;
        }
    }
}
