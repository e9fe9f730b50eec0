using System;
using System.Windows.Forms;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Homokóra-kurzor hosszabb műveletek idejére. A start/end hívások egymásba ágyazhatók: a
    /// kurzor az utolsó end után áll vissza.
    /// </summary>
    public static class Varakoztatas
    {
        private static int szint;

        public static void start()
        {
            szint++;
            Application.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
        }

        public static void end()
        {
            if (szint > 0) szint--;
            if (szint == 0)
            {
                Application.UseWaitCursor = false;
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
