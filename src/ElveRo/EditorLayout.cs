/*
 * Lets the user pick several listed notes of one customer and prints them as one combined note.
 * The constructor passes only the szallitolevel type to the inherited form setup, hides most
 * inherited controls and installs a GroupLoader grid whose ChangeDatabase property yields the
 * selected row indices. The overridden ChangeDatabase handler reads those rows and checks that
 * they share the first row's customer id. It then folds every line into a fresh MenuLayout through
 * EditForm and passes the result to EmulatorSite for printing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using BelsaVia.Controls;
using BelsaVia;
using BelsaVia.Szamlak;

namespace ElveRo
{     
    class EditorLayout : AssemblyResolver
    {
        public EditorLayout()
            : base(null, true)
        {
            EditForm(new List<Szamlatipus> { Szamlatipus.szallitolevel }, true);
            this.parentTimer.Visible = false;
            this.containerSet.Visible = false;
            this.nameMap.Visible = false;
            this.dey.Visible = false;
            this.dfa.Visible = false;
            this.dez.Visible = false;
            this.dew.Visible = false;
            this.dex.Visible = false;
            this.queryToken.Visible = false;
            this.dei.Visible = false;
            this.des.Text = "Szállítólevél áthelyezése";
            this.des.Visible = true;
            this.ded.Checked = true;
            this.dds.Visible = true;
            // The grid starts with an empty list; rows the user selects in it drive the
            // ChangeDatabase handler.
            dcw = new GroupLoader(new List<AbsztraktSzamla>(), this, new Point(12, 183), new Size(894, 375), true, true,true);
        }

        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            try
            {
                List<MenuLayout> deliveryNotes = new List<MenuLayout>();
                // Indices of the selected grid rows; each one is used to fetch its bound
                // MenuLayout.
                List<int> selectedRows = dcw.ChangeDatabase;
                foreach (int row in selectedRows)
                {
                    MenuLayout note = (MenuLayout)dcw.Rows[row].DataBoundItem;
                    // The first row sets the customer, and every later row must carry the same
                    // customer id.
                    if (deliveryNotes.Count != 0)
                    {
                        if (deliveryNotes[0].Vevo.Azonosito != note.Vevo.Azonosito)
                        {
                            MainWindow.eya(deliveryNotes[0].Vevo.Azonosito + note.Vevo.Azonosito.ToString());
                            // The bare exception is caught by the outer handler, which shows a
                            // second message, so nothing is merged or printed.
                            throw new Exception();
                        }
                    }
                    deliveryNotes.Add(note);
                }
                if (selectedRows.Count > 0)
                {
                    // The combined note takes user and customer from the first selected note. It
                    // also gets today's date twice, zero, an empty string, the first entry of
                    // Adattar.ChangeDatabase and the logged-in warehouse. Its line list starts
                    // empty so that EditForm can fill it.
                    MenuLayout combined = new MenuLayout(deliveryNotes[0].Felhasznalo, deliveryNotes[0].Vevo, new List<SzamlaTetel>(), DateTime.Now.Date, DateTime.Now.Date, 0.0, "", Adattar.ChangeDatabase[0], MainWindow.ChangeDatabase.Raktar);
                    foreach (MenuLayout note in deliveryNotes)
                    {
                        foreach (SzamlaTetel tetel in note.Tetelek)
                        {
                            EditForm(tetel, combined.Tetelek);
                        }
                    }
                    PrintDocument printDocument = new PrintDocument();
                    // With no valid printer nothing is printed, and the form stays open without a
                    // message.
                    if (printDocument.PrinterSettings.IsValid)
                    {
                        try
                        {
                            // Close runs only after the print call returns; if printing throws,
                            // the form stays open and shows the print error.
                            EmulatorSite.ChangeDatabase(combined, 2, true, false);
                            Close();
                        }
                        catch (Exception)
                        {
                            MainWindow.eya("Hiba a nyomtatás során!");
                        }
                    }
                }
                else
                {
                    MainWindow.eya("Legalább egy tételt ki kell választani a nyomtatáshoz!");
                }
            }
            catch (Exception ex)
            {
                MainWindow.eya("Hiba történt a nyomtatás során! Hibaüzenet: " + ex.Message);
            }
        }

        /// <summary>
        /// Merges an item into the list. An existing line with the same article number, gross
        /// value, VAT value and net price has its quantity increased; otherwise a copy of the item
        /// is appended, so the selected notes keep their own lines. Example: 2 + 3 of the same
        /// article at the same price gives one line of 5. A matched item's quantity is changed in
        /// place on the target line.
        /// </summary>
        private void EditForm(SzamlaTetel tetel, List<SzamlaTetel> tetelek)
        {
            foreach (SzamlaTetel item in tetelek)
            {
                if (item.Tetel.Cikkszam == tetel.Tetel.Cikkszam && item.BruttoErtek == tetel.BruttoErtek && item.AfaErtek == tetel.AfaErtek && item.NettoAr == tetel.NettoAr)
                {
                    item.Mennyiseg += tetel.Mennyiseg;
                    return;
                }
            }
            tetelek.Add((SzamlaTetel)tetel.Clone());
        }
    }
}
