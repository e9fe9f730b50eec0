/*
 * Checks for a newer version, asks the user to confirm, then starts the separate updater
 * executable from the startup folder and closes the main window without a further prompt.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelsaVia
{
    class UpdateBelsaVia
    {
        /// <summary>
        /// Returns true only when the updater was started. It returns false when there is no newer
        /// version, the user declines, or any exception occurs.
        /// </summary>
        internal static bool UpdateBelsaViaProgram(bool hibauzenettel)
        {
            try
            {
                if (!BelsaViaUpdate.BelsaViaUForm.checkVersionInformation())
                {
                    // The up-to-date notice appears only when hibauzenettel is true, so silent
                    // checks show nothing.
                    if (hibauzenettel) MessageBox.Show("Ez a legfrissebb verzió!");
                    return false;
                }
                else
                {
                    if (MainWindow.Biztosan("Frissebb BelsaVia program érhető el az interneten.\nA frissítések leírását megtekintheti a lent található linken.\nAz BelsaVia be fog záródni, amennyiben frissíti a programot. Kérjük minden esetben olvassa el a részleteket!", "http://www.vendor.example/szamlazo-program/frissitesek.html", "Frissítések részletei", "Frissítés letöltése", "Folytatás frissítés nélkül"))
                    {
                        // The updater is started before the app closes.
                        RunUpdateExe();
                        MainWindow.CurrentApp.CloseWithoutQuestion();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
                return false;
            }
            // Reached when the user declines the update.
            return false;
        }

        internal static void RunUpdateExe()
        {
            ProcessStartInfo proc = new ProcessStartInfo();
            // If the executable is missing from the startup folder, Process.Start throws, and the
            // catch above reports it.
            proc.FileName = Application.StartupPath + "\\BelsaViaUpdate.exe";
            Process.Start(proc);
        }

    }
}
