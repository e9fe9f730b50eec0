using BelsaVia.Ablakok.Beallitas;
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace BelsaVia
{
    static class Program
    {
        /// <summary>
        /// A program verziója (a NAV kérések szoftveradataiban).
        /// </summary>
        internal static Version Version
        {
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version; }
        }

        /// <summary>
        /// Indítás: nyitókép (frissítés, beállítások, tiltólista és próbaidő), adatbázis-kapcsolat,
        /// bejelentkezés, majd a főablak.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MagyarKultura();
            // A beállításfájlt a program a saját mappájából olvassa és oda is írja.
            Environment.CurrentDirectory = Application.StartupPath;

            if (!NyitokepFuttatasa())
                return;
            if (!Csatlakozas())
                return;
            if (!AdatokBetoltese())
                return;
            try
            {
                Felhasznalo felhasznalo;
                Alaposztalyok.Raktar raktar;
                if (!Bejelentkezes(out felhasznalo, out raktar))
                    return;
                Application.Run(new MainWindow(felhasznalo, raktar));
            }
            finally
            {
                DBCore.AdatbazisBezar();
            }
        }

        /// <summary>
        /// Magyar területi beállítás a Windows rövid dátumformájával (2024.01.15.), amelyet az
        /// SQL szövegbe írt dátumok is követnek, és amelyet a PostgreSQL beolvas.
        /// </summary>
        internal static void MagyarKultura()
        {
            CultureInfo kultura = (CultureInfo)CultureInfo.GetCultureInfo("hu-HU").Clone();
            kultura.DateTimeFormat.ShortDatePattern = "yyyy.MM.dd.";
            Thread.CurrentThread.CurrentCulture = kultura;
            CultureInfo.DefaultThreadCurrentCulture = kultura;
        }

        /// <summary>
        /// A nyitókép a háttérben végzi az indítási ellenőrzéseket; az eredményét a Finished adja.
        /// </summary>
        internal static bool NyitokepFuttatasa()
        {
            bool indulhat = false;
            ElveRo.Nyitokep nyitokep = new ElveRo.Nyitokep();
            nyitokep.Finished += (s, e) => indulhat = e.Result;
            nyitokep.Start();
            Application.Run(new ApplicationContext(nyitokep));
            return indulhat;
        }

        /// <summary>
        /// Ha az adatbázisszerver nem érhető el, csak az adatbázis-beállítások ablaka nyílik meg.
        /// </summary>
        internal static bool Csatlakozas()
        {
            try
            {
                DBCore.AdatbazisCsatlakozas();
                return true;
            }
            catch (Exception)
            {
                Application.Run(new beallitasok(true));
                return false;
            }
        }

        /// <summary>
        /// A törzsadatok (felhasználók, jogok, raktárak, üzletek, ...) gyorsítótárba töltése a
        /// bejelentkezés előtt; ha nem sikerül, a program nem indul tovább.
        /// </summary>
        internal static bool AdatokBetoltese()
        {
            try
            {
                Adattar.LoadCache();
                return true;
            }
            catch (Exception ex)
            {
                MainWindow.HibaUzenet(ex.Message);
                return false;
            }
        }

        internal static bool Bejelentkezes(out Felhasznalo felhasznalo, out Alaposztalyok.Raktar raktar)
        {
            using (ElveRo.StreamStream belepes = new ElveRo.StreamStream())
            {
                bool ok = belepes.ShowDialog() == DialogResult.OK;
                felhasznalo = belepes.User;
                raktar = belepes.Raktar;
                return ok;
            }
        }
    }
}
