/*
 * Prints a cash count sheet: for each denomination from 20000 down to 1, the counted pieces and
 * their value, then a grand total, the current date and time, and the current user.
 * printCimletezes stores the denomination-to-count map in a static field, picks the receipt or the
 * invoice printer from the user settings, attaches pd_PrintPage and prints at once. The handler
 * then draws a fixed-coordinate table from that map.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace BelsaVia.Nyomtatas
{
    class CimletezoNyomtatasa
    {
        /// <summary>
        /// Height of each table row in printer units; the row offsets 266 and 304 further down are
        /// multiples of it.
        /// </summary>
        private const int termeksorHeight = 19;
        /// <summary>
        /// Denomination to counted pieces, set by printCimletezes and read by the print handler;
        /// static, so it holds the data of the last sheet requested.
        /// </summary>
        private static Dictionary<int, int> penzOsszegek;
        /// <summary>
        /// Row index 1 to 13 mapped to a denomination, largest first; row 0 is the header, so index
        /// 0 has no entry.
        /// </summary>
        private static readonly Dictionary<int, int> ertekSor;


        static CimletezoNyomtatasa()
        {
            ertekSor = new Dictionary<int, int>();
            ertekSor.Add(1, 20000);
            ertekSor.Add(2, 10000);
            ertekSor.Add(3, 5000);
            ertekSor.Add(4, 2000);
            ertekSor.Add(5, 1000);
            ertekSor.Add(6, 500);
            ertekSor.Add(7, 200);
            ertekSor.Add(8, 100);
            ertekSor.Add(9, 50);
            ertekSor.Add(10, 20);
            ertekSor.Add(11, 10);
            ertekSor.Add(12, 5);
            ertekSor.Add(13, 1);
        }

        /// <summary>
        /// penzOsszeg keys are denominations and values are piece counts; denominations missing
        /// from it print as 0. A new PrintDocument is created on each call, so each document gets
        /// the handler once.
        /// </summary>
        public static void printCimletezes(Dictionary<int, int> penzOsszeg, bool blokknyomtato)
        {
            penzOsszegek = penzOsszeg;
            PrintDocument pd = Nyomtato.MonoSzoveghelyJavitas(new PrintDocument());
            if (blokknyomtato)
            {
                pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.BlokkNyomtato;
            }
            else
            {
                pd.PrinterSettings.PrinterName = MainWindow.CurrentApp.FelhasznaloiBeallitasok.SzamlaNyomtato;
            }
            pd.PrintPage += pd_PrintPage;
            pd.Print();
        }

        private static void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Every x adds kezd.X, so the table columns at 200 to 550 land at -40 to 310 on the
            // page; y starts at 0.
            Point kezd = new Point(-240, 0);
            int osszesen = 0;
            e.Graphics.DrawString("PÉNZKÉSZLET CÍMLETEZŐ", FormazasiBeallitasok.Bold9, Brushes.Black, kezd.X + 300, kezd.Y + 20);
            e.Graphics.DrawRectangle(FormazasiBeallitasok.VastagPen, kezd.X + 200, kezd.Y + 45, 350, termeksorHeight);
            // Rows 0 to 13 make 14 rows: row 0 is the header, rows 1 to 13 are one per
            // denomination. Each row has four cells: denomination (100 wide), count (100), the
            // unit "db" (50) and value (100).
            for (int i = 0; i <= 13; i++)
            {
                e.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, kezd.X + 200, kezd.Y + 45 + i * termeksorHeight, 100, termeksorHeight);
                e.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, kezd.X + 300, kezd.Y + 45 + i * termeksorHeight, 100, termeksorHeight);
                e.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, kezd.X + 400, kezd.Y + 45 + i * termeksorHeight, 50, termeksorHeight);
                e.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, kezd.X + 450, kezd.Y + 45 + i * termeksorHeight, 100, termeksorHeight);
                // Row 0 only gets cell borders here; its captions are drawn after the loop.
                if (i != 0)
                {
                    e.Graphics.DrawString("db", FormazasiBeallitasok.Bold9, Brushes.Black, kezd.X + 405, kezd.Y + 47 + i * termeksorHeight);
                    e.Graphics.DrawString(ertekSor[i] + " Ft", FormazasiBeallitasok.Bold9, Brushes.Black, kezd.X + 295, kezd.Y + 47 + termeksorHeight * i, FormazasiBeallitasok.RightAlign);
                    // Value is count times denomination, e.g. 3 pieces of 5000 give 15000, which
                    // is also added to the grand total.
                    if (penzOsszegek.ContainsKey(ertekSor[i]))
                    {
                        e.Graphics.DrawString(penzOsszegek[ertekSor[i]].ToString(), FormazasiBeallitasok.Bold9, Brushes.Black, kezd.X + 395, kezd.Y + 47 + termeksorHeight * i, FormazasiBeallitasok.RightAlign);
                        e.Graphics.DrawString((penzOsszegek[ertekSor[i]] * ertekSor[i]).ToString(), FormazasiBeallitasok.Bold9, Brushes.Black, kezd.X + 455, kezd.Y + 47 + termeksorHeight * i);
                        osszesen += (penzOsszegek[ertekSor[i]] * ertekSor[i]);
                    }
                    else
                    {
                        e.Graphics.DrawString("0", FormazasiBeallitasok.Bold9, Brushes.Black, kezd.X + 395, kezd.Y + 47 + termeksorHeight * i, FormazasiBeallitasok.RightAlign);
                        e.Graphics.DrawString("0", FormazasiBeallitasok.Bold9, Brushes.Black, kezd.X + 455, kezd.Y + 47 + termeksorHeight * i);
                    }
                }
            }
            // Captions for row 0; the denomination caption is right-aligned like the denominations
            // below it.
            e.Graphics.DrawString("címlet", FormazasiBeallitasok.Bold9, Brushes.Black, kezd.X + 295, kezd.Y + 47, FormazasiBeallitasok.RightAlign);
            e.Graphics.DrawString("", FormazasiBeallitasok.Bold9, Brushes.Black, kezd.X + 305, kezd.Y + 47);
            e.Graphics.DrawString("", FormazasiBeallitasok.Bold9, Brushes.Black, kezd.X + 405, kezd.Y + 47);
            e.Graphics.DrawString("összesen", FormazasiBeallitasok.Bold9, Brushes.Black, kezd.X + 455, kezd.Y + 47);

            // 266 is 14 × termeksorHeight, so the total row sits directly under the last
            // denomination row; its value cell gets a thick border.
            e.Graphics.DrawRectangle(FormazasiBeallitasok.Pen, kezd.X + 200, kezd.Y + 45 + 266, 350, termeksorHeight);
            e.Graphics.DrawRectangle(FormazasiBeallitasok.VastagPen, kezd.X + 450, kezd.Y + 45 + 266, 100, termeksorHeight);
            e.Graphics.DrawString("Mindösszesen:", FormazasiBeallitasok.Bold9, Brushes.Black, kezd.X + 240, kezd.Y + 47 + 266);
            e.Graphics.DrawString(osszesen.ToString(), FormazasiBeallitasok.Bold9, Brushes.Black, kezd.X + 455, kezd.Y + 47 + 266);
            // The total row ends at 266 + 19 = 285, so 304 leaves one blank row before the date,
            // time and user name line.
            e.Graphics.DrawString(DateTime.Now.Date.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), FormazasiBeallitasok.Bold9, Brushes.Black, kezd.X + 250, kezd.Y + 45 + 304);
            e.Graphics.DrawString(MainWindow.CurrentApp.User.TeljesNev, FormazasiBeallitasok.Bold9, Brushes.Black, kezd.X + 500, kezd.Y + 45 + 304, FormazasiBeallitasok.RightAlign);
        }

    }
}
