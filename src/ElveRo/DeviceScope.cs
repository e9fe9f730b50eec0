/*
 * Lists invoices of one type in a grid and, after a confirmed double-click, issues a counter
 * invoice for the selected row. EditForm refuses invoices that have returned quantities. Otherwise
 * it copies the items with negated warranty surcharges, saves the copy through Adattar to get its
 * identifier and serial number, and prints it when the added checkbox is ticked. Exceptions on
 * this path are shown as a message.
 */
using BelsaVia;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ElveRo
{
    internal class DeviceScope : AssemblyResolver
    {
        /// <summary>
        /// Added to ddl at run time; when ticked, EditForm prints the saved counter invoice using
        /// the source's print type.
        /// </summary>
        private readonly CheckBox printCheckBox = new CheckBox();
        internal bool cyg = true;

        public DeviceScope() : base(string.Empty, false)
        {
            Text = ImageToken.ChangeDatabase(411345);
            EditForm(new List<Szamlatipus>() { Szamlatipus.szamlatomboseladas }, true);

            dei.Visible = false;
            des.Text = ImageToken.ChangeDatabase(411400);
            des.Visible = true;
            def.Enabled = false;
            ddm.Visible = false;

            printCheckBox.Text = ImageToken.ChangeDatabase(299068);
            printCheckBox.AutoSize = true;
            ddl.Controls.Add(printCheckBox);
            printCheckBox.Location = new System.Drawing.Point(253, 149);
            printCheckBox.BringToFront();

            // The grid starts with an empty list; the double-click handler is attached to this new
            // instance, so that step must come after the assignment.
            dcw = new GroupLoader(new List<AbsztraktSzamla>(), this, new System.Drawing.Point(12, 183), new System.Drawing.Size(894, 375), false);
            QuoteNode();
            dcw.DoubleClick += new EventHandler(ChangeDatabase);
        }

        protected AbsztraktSzamla EditForm()
        {
            int rowIndex = BelsaVia.MainWindow.ChangeDatabase(dcw);
            AbsztraktSzamla selected = (AbsztraktSzamla)dcw.Rows[rowIndex].DataBoundItem;
            // Any item with a returned quantity above zero blocks the counter invoice: for
            // example, one item with 1 returned unit shows a message and returns null before
            // anything is saved.
            if (selected.Tetelek.Any(item => item.VisszaruzottMennyiseg > 0))
            {
                BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(411037));
                return null;
            }

            AbsztraktSzamla created = CreateAndSaveCounterInvoice(selected);

            if (printCheckBox.Checked)
            {
                created.NyomtatasTipus = selected.NyomtatasTipus;
                EmulatorSite.ChangeDatabase(created, 1, true, false);
            }

            // Returns the source invoice, not the created one.
            return selected;
        }

        protected override void ChangeDatabase(object sender, EventArgs args)
        {
            try
            {
                if (!BelsaVia.MainWindow.ChangeDatabase(ImageToken.ChangeDatabase(411189)))
                {
                    return;
                }

                // Close runs after EditForm whether it returned the source or null.
                EditForm();
                Close();
            }
            catch (Exception ex)
            {
                BelsaVia.MainWindow.eya(ImageToken.ChangeDatabase(411276) + ex.Message);
            }
        }

        private static FunctionCollection CreateCounterInvoice(Szamla source)
        {
            DateTime now = DateTime.Now;
            // One timestamp fills all three date arguments, so they are identical; the item list
            // starts empty and CopyItems fills it.
            FunctionCollection invoice = new PackageLoader(BelsaVia.MainWindow.ChangeDatabase.ChangeDatabase, source.Vevo,
                                   new List<SzamlaTetel>(), source.Kedvezmeny, now, now, now, source.FizetesiMod,
                                   source.Penznem, "", source.Nyelv, source, source.Uzletadatok,
                                   source.Raktar);
            CopyItems(source, invoice);
            return invoice;
        }

        private static AbsztraktSzamla CreateAndSaveCounterInvoice(AbsztraktSzamla source)
        {
            FunctionCollection invoice = CreateCounterInvoice((Szamla)source);
            invoice.NyomtatasTipus = source.NyomtatasTipus;
            // The store returns a result whose two values become the new invoice's identifier and
            // serial number; the print type is copied before this call so it is part of what gets
            // saved.
            ContextType saved = BelsaVia.Adattar.ChangeDatabase((Szamla)source, invoice);
            invoice.Azonosito = saved.ChangeDatabase;
            invoice.Sorszam = saved.EditForm;
            return invoice;
        }

        private static void CopyItems(Szamla source, AbsztraktSzamla target)
        {
            foreach (SzamlaTetel item in source.Tetelek)
            {
                SzamlaTetel copy = (SzamlaTetel)item.Clone();
                copy.ChangeDatabase(item);
                copy.GarancialisEvekSzama = item.GarancialisEvekSzama;
                // The warranty surcharge is negated, e.g. 2000 on the source becomes -2000 on the
                // copy, while warranty years and guarantee carry over unchanged.
                copy.GarancialisFelar = -item.GarancialisFelar;
                copy.Garancia = item.Garancia;
                target.Tetelek.Add(copy);
            }

            // Cash-paid counter invoices get a settlement date of now; target must be a
            // FunctionCollection or this cast throws.
            if (((FunctionCollection)target).FizetesiMod == FizetesiMod.Keszpenz)
            {
                ((FunctionCollection)target).KiegyenlitesDatuma = DateTime.Now;
            }

            target.Raktar = source.Raktar;
            target.Kiegyenlitett = true;
        }
    }
}
