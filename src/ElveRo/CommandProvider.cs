/*
 * Invoice-style form for reservations, built on the inherited AssemblyHelper controls. Both
 * overridden handlers build a DeviceResolver through CreateReservation from the inherited item
 * list, the number field and the header values. ChangeDatabase saves that object through Adattar,
 * may print it and pass it to EmulatorSite.QuoteNode, and closes the form unless the save fails.
 * EditForm only passes the object to EmulatorSite.EditForm. Errors are shown through
 * MainWindow.eya and are not rethrown.
 */
using BelsaVia;
using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ElveRo
{
    internal class CommandProvider : AssemblyHelper
    {
        public CommandProvider()
        {
        }

        /// <summary>
        /// Sets the inherited controls up for a reservation: ast is shown, asa is hidden, the type
        /// is switched to Szamlatipus.foglalas and the title is set.
        /// </summary>
        public CommandProvider(Partner partner, DateTime issueDate, DateTime paymentDate, DateTime performanceDate, FizetesiMod paymentMethod, Penznem currency, Szamlatipus invoiceType, string[] lines, string note, List<SzamlaTetel> items, List<SzamlaTetel> otherItems, int number, UzletAdatok company, Raktar warehouse) : base(partner, issueDate, paymentDate, performanceDate, paymentMethod, currency, invoiceType, note, null, company, warehouse)
        {
            ast.Visible = true;
            PrintNetwork(true);
            UpdateMenuItem(Szamlatipus.foglalas);
            asa.Visible = false;
            Text = "Foglalás készítése";
        }

        protected override void ChangeDatabase(object sender, EventArgs e)
        {
            // With an empty item list nothing is built or saved, and only a message is shown.
            if (ara.Count > 0)
            {
                try
                {
                    // A failure here, such as non-numeric text in asl, goes to the outer catch, as
                    // does any error from the save other than DatabaseException, and the form
                    // stays open.
                    DeviceResolver reservation = CreateReservation();
                    try
                    {
                        // The reservation is stored before any printing, so a later printer or
                        // print error does not undo the save.
                        ContextType saved = Adattar.ChangeDatabase(reservation);
                        try
                        {
                            bool printerValid = true;
                            PrintDocument printDocument = new PrintDocument
                            {
                                PrinterSettings =
                                {
                                    PrinterName = MainWindow.ChangeDatabase.FelhasznaloiBeallitasok.SzamlaNyomtato
                                }
                            };
                            if (!printDocument.PrinterSettings.IsValid)
                            {
                                MainWindow.eya("A nyomtató nem elérhető, próbálja ki más névvel!");
                                printerValid = false;
                            }
                            if (printerValid)
                            {
                                // The copy count is ass.Value converted to an int, so 3 passes 3.
                                // A value of 0 skips both this call and Adattar.EditForm.
                                if (ass.Value > decimal.Zero)
                                {
                                    try
                                    {
                                        EmulatorSite.EditForm(reservation, Convert.ToInt32(ass.Value), asa.Checked, false, false, asy.Checked);
                                        Adattar.EditForm(reservation);
                                    }
                                    catch (Exception ex)
                                    {
                                        MainWindow.eya("Nem sikerült kinyomtatni a számlát!\r\n" + ex.Message);
                                        // Disabling arw stops the inner close after a failed
                                        // print, but the close at the end of the outer block still
                                        // runs.
                                        arw.Enabled = false;
                                    }
                                }
                                if (arw.Enabled)
                                {
                                    aqq = CloseReason.None;
                                    Close();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MainWindow.eya("Nem sikerült nyomtatóra küldeni a számlát!\r\n" + ex.Message);
                        }
                        // This runs whenever the save succeeded, whether or not printing worked.
                        if (asm.Checked)
                        {
                            EmulatorSite.QuoteNode(reservation);
                        }
                    }
                    catch (DatabaseException ex)
                    {
                        MainWindow.eya("Nem sikerült elmenteni az adatbázisba!\r\n" + ex.Message);
                        return;
                    }
                    aqq = CloseReason.None;
                    Close();
                }
                catch (Exception)
                {
                    MainWindow.eya("Nem sikerült összeállítani!");
                }
            }
            else
            {
                MainWindow.eya("Nem sikerült elkészíteni a számlát, mert nem rögzített adattal érkezett!!");
            }
        }

        private DeviceResolver CreateReservation()
        {
            int number = Convert.ToInt32(asl.Text);
            DeviceResolver reservation = new DeviceResolver(MainWindow.ChangeDatabase.ChangeDatabase, arc, new List<SzamlaTetel>(SzamlaTetel.CloneSzamlaTetelList(ara)), number, aqz, aqv, aqr, aqs);
            // Peldanyszam comes from ass.Maximum, not from the chosen ass.Value.
            reservation.Peldanyszam = Convert.ToInt32(ass.Maximum);
            return reservation;
        }

        protected override void EditForm(object sender, EventArgs e)
        {
            try
            {
                DeviceResolver reservation = CreateReservation();
                // Nothing is saved here, and the form stays open.
                EmulatorSite.EditForm(reservation);
            }
            catch (Exception ex)
            {
                MainWindow.eya(ex.Message);
            }
        }
    }

}
