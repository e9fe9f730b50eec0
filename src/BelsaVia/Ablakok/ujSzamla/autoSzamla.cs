/*
 * Runs unattended invoicing of webshop orders. A button toggles a timer that ticks every 10
 * seconds, as set in the designer. Each tick fetches the billable order ids and skips unknown,
 * unpaid, deleted or already invoiced orders. For each remaining order it drives an
 * ujSzamlaWebaruhazRendelesbolTermekek window in code to close the invoice, and e-mails the PDF
 * when the partner has an address. Progress and skipped orders are logged to the read-only text
 * box, and closing the form stops the timer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelsaVia.Ablakok.ujSzamla
{
    public partial class autoSzamla : Form
    {
        public autoSzamla()
        {
            InitializeComponent();
        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        private void button9_Click(object sender, EventArgs e)
        {
            // The same button starts and stops the timer, and each switch is logged with a
            // timestamp.
            if (!_tmrAutoSzamla.Enabled)
            {
                appendMessageToConsole(respConsole, "Auto számlázás ENGEDÉLYEZVE...", true);
                _tmrAutoSzamla.Enabled = true;
            }
            else
            {
                appendMessageToConsole(respConsole, "Auto számlázás KIKAPCSOLVA.", true);
                _tmrAutoSzamla.Enabled = false;
            }
        }

        /// <summary>
        /// The date-and-time prefix is written only when datetime is true, and the line break only
        /// when newline is true. This lets several calls build one line, as the tick's first three
        /// messages do.
        /// </summary>
        private void appendMessageToConsole(TextBox console, string message, bool datetime = true, bool newline = true)
        {
            if (datetime)
            {
                console.AppendText((DateTime.Today.ToShortDateString()) + " " + DateTime.Now.ToShortTimeString() + " ");
            }

            console.AppendText(message + (newline ? "\r\n" : ""));
        }

        /// <summary>
        /// These are static, so the guard is shared by every autoSzamla instance. A tick that
        /// arrives while an earlier one is still processing returns at once.
        /// </summary>
        private static object lockObj = new object();
        private static bool isRunning = false;
        private void _tmrAutoSzamla_Tick(object sender, EventArgs e)
        {
            // The flag is tested and set under one lock, so two ticks cannot both get past it.
            lock (lockObj)
            {
                if (isRunning)
                {
                    Console.WriteLine("A Tick már fut, kihagyva...");
                    return;
                }
                isRunning = true;
            }

            try
            {
                appendMessageToConsole(respConsole, "Rendelések ellenőrzése: ", true, false);
                appendMessageToConsole(respConsole, Adattar.getSzamlazhatoRendelesek().ToString() + "db rendelés várakozik.", false, false);
                // The id list is fetched fresh on each tick and consumed from the front. An
                // exception ends the tick, and the ids left over are fetched again on a later
                // tick.
                List<int> rendelesIds = Adattar.getSzamlazhatoRendelesekListaba();
                appendMessageToConsole(respConsole, string.Join(", ", rendelesIds), false);
                while (rendelesIds.Count > 0)
                {
                    int rendId = rendelesIds[0];
                    rendelesIds.RemoveAt(0);
                    Alaposztalyok.WebaruhazRendeles rendelesById = Adattar.getRendelesMindennel(rendId);
                    if (rendelesById == null)
                    {
                        appendMessageToConsole(respConsole, "Ismeretlen rendelés: " + rendId.ToString(), false);
                        continue;
                    }
                    // Online orders, and transfer orders whose partner has no positive payment
                    // term, must be paid before they are invoiced. Orders with other payment modes
                    // pass this check regardless of Fizetve.
                    if (rendelesById.FizetesiMod == FizetesiMod.Online || (rendelesById.FizetesiMod == FizetesiMod.Atutalas && rendelesById.Partner.AtutalasiNapszam <= 0))
                    {
                        if (!rendelesById.Fizetve)
                        {
                            appendMessageToConsole(respConsole, "Kifizetetlen rendelés: " + rendelesById.ToString(), false);
                            continue;
                        }
                    }
                    if (rendelesById.statusz == rendelesStatusz.torolve)
                    {
                        appendMessageToConsole(respConsole, "Törölt rendelés: " + rendelesById.ToString(), false);
                        continue;
                    }
                    // A nonzero Szamlaazon means an invoice already exists for this order.
                    if (rendelesById.Szamlaazon != 0)
                    {
                        appendMessageToConsole(respConsole, "Már számlázott rendelés: " + rendelesById.ToString(), false);
                        continue;
                    }
                    if (rendelesById.FizetesiMod == FizetesiMod.Atutalas)
                    {
                        // This is set on the partner object loaded with this order, before the
                        // invoice window is built from it.
                        rendelesById.Partner.AtutalassalFizethet = true;
                    }
                    Alaposztalyok.Varakoztatas.start();
                    // The deadline is now for non-transfer orders. For transfer orders the
                    // partner's term is added, so an AtutalasiNapszam of 8 gives a deadline 8 days
                    // from now.
                    DateTime hatarido = DateTime.Now;
                    if (rendelesById.FizetesiMod == FizetesiMod.Atutalas)
                    {
                        hatarido = hatarido.AddDays(rendelesById.Partner.AtutalasiNapszam);
                    }
                    ujSzamlaWebaruhazRendelesbolTermekek ablak = new ujSzamlaWebaruhazRendelesbolTermekek(rendelesById.Partner, DateTime.Now, DateTime.Now, hatarido, rendelesById.FizetesiMod, rendelesById.penznem, "", rendelesById, null, Szamlak.SzamlaNyelv.Magyar, MainWindow.CurrentApp.User.AlapUzlet, MainWindow.CurrentApp.Raktar);
                    // PDF sending from the window is switched off; the PDF is sent below only when
                    // the partner has an e-mail address.
                    ablak._sendPDF.Checked = false;
                    // Both branches hide the tax-number prompt and close with LEZAR(-1). Only the
                    // branch with an e-mail address sends the finished invoice as a PDF at once.
                    if (rendelesById.Partner.Email == "")
                    {
                        ablak.hideAdoszambekeres = true;
                        ablak.LEZAR(-1);
                    }
                    else
                    {
                        ablak.hideAdoszambekeres = true;
                        ablak.LEZAR(-1);
                        PDFnyomtatas.PDFkuldeseugyfelnekAzonnal(ablak.Elkeszultszamla, true);
                    }
                    // Elkeszultszamla is read after LEZAR to log the full serial number.
                    appendMessageToConsole(respConsole, rendelesById.Azon + ". rendelésből számla készült: " + ablak.Elkeszultszamla.SorszamTeljes, true);
                }

            }
            finally
            {
                // This runs even when an order throws, so one failed tick does not block all later
                // ones.
                lock (lockObj)
                {
                    isRunning = false;
                }
            }
        }

        private void autoSzamla_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops further ticks once the window is closed.
            _tmrAutoSzamla.Enabled = false;
        }
    }
}
