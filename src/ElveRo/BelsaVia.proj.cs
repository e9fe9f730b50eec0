/*
 * Runs a guarded sequence. First a version check, then a MainWindow.EditForm call with five
 * strings from ImageToken.ChangeDatabase. When both pass, it starts a program in the application
 * folder and calls CheckPage.
 */
namespace ElveRo
{
    using BelsaVia;
    using BelsaViaUpdate;
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

    internal class AspectQueue
    {
        internal static bool ChangeDatabase(bool showMessage)
        {
            try
            {
                // A failed version check returns false before EditForm is called. The message box
                // appears only when showMessage is true.
                if (!BelsaViaUpdate.BelsaViaUForm.checkVersionInformation())
                {
                    if (showMessage)
                    {
                        DialogResult str = MessageBox.Show(ImageToken.ChangeDatabase(250652));
                    }
                    return false;
                }
                if (BelsaVia.MainWindow.EditForm(ImageToken.ChangeDatabase(250701), ImageToken.ChangeDatabase(251141), ImageToken.ChangeDatabase(251254), ImageToken.ChangeDatabase(251297), ImageToken.ChangeDatabase(251336)))
                {
                    // The process is launched first, then CheckPage runs, and only after both is
                    // success reported.
                    ElveRo.AspectQueue.ChangeDatabase();
                    BelsaVia.MainWindow.ChangeDatabase.CheckPage();
                    return true;
                }
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                // Any exception from the steps above is reduced to its message, passed to
                // MainWindow.eya, and turned into false.
                BelsaVia.MainWindow.eya(exception.Message);
                return false;
            }
            return false;
        }

        internal static void ChangeDatabase()
        {
            ProcessStartInfo processStartInfo = new ProcessStartInfo()
            {
                FileName = string.Concat(Application.StartupPath, ImageToken.ChangeDatabase(251389))
            };
            Process.Start(processStartInfo);
        }
    }
}
