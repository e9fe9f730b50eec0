/*
 * Answers ban and trial questions from three stores: a downloaded text list searched for an
 * adoszam, a marker file under dump_restore, and an IDO registry value holding a timestamp.
 * GetTrialPeriodLeftDays reads the marker file first and falls back to a date from
 * DBCore.Maintenance, returning int.MaxValue when neither source exists. IsSoftwareOnTrialPeriod
 * and IsTrialPeriodExceeded both build on it. GetTrialPeriodLeftDays2, Registryben and
 * SaveRegistry use only the registry value.
 */
using Microsoft.Win32;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BelsaVia.Utilities
{
    public class BannedList
    {
        private const string FILE_NAME = "scadoir.dll";
        /// <summary>
        /// Day allowance used only by GetTrialPeriodLeftDays2.
        /// </summary>
        private const int engedelyezett_napok = 10;
        private const string key = @"HKEY_CURRENT_USER\SOFTWARE\ASKT";


        /// <summary>
        /// Letölti a tiltott szoftverek listáját, és visszatérési értékként megmondja, hogy a paraméterként megadott adószám szerepel-e benne.
        /// </summary>
        /// <param name="adoszam">A lekérdezendő adószám.</param>
        public static bool IsSoftwareOnBannedList(string adoszam)
        {
            System.Net.WebClient wc = new System.Net.WebClient();
            // Nothing here catches a failed download, so the error leaves this method.
            byte[] web = wc.DownloadData("http://update.vendor.example/update/tsildennab.txt");
            string adatok = System.Text.Encoding.UTF8.GetString(web);
            string[] sorok = adatok.Split('\n');
            // A match is any line that contains adoszam anywhere, so a number inside a longer line
            // also counts.
            return sorok.Any(a => a.Contains(adoszam));
        }
        /// <summary>
        /// Tiltás állapot mentése.
        /// </summary>
        public static void SaveBannedStatus()
        {
            DateTime most = DateTime.Now;
            // This is the path GetTrialPeriodLeftDays checks. If the dump_restore folder does not
            // exist, File.Create throws.
            string filename = System.IO.Path.Combine(System.IO.Path.Combine(Application.StartupPath, "dump_restore"), FILE_NAME);
            using (FileStream fs = System.IO.File.Create(filename))
            {
                // The content is four fixed bytes; the code here reads back only whether the file
                // exists and when it was created.
                fs.WriteByte(0); fs.WriteByte(1); fs.WriteByte(2); fs.WriteByte(3);
            }

            // The same moment is also passed to DBCore.Maintenance after the file has been
            // written.
            DBCore.Maintenance.UpdateBannedDate(most);
        }

        internal static bool Registryben()
        {
            object o = Microsoft.Win32.Registry.GetValue(key, "IDO", null);
            // Any IDO value counts, whatever it holds.
            if (o == null) { return false; }
            return true;
        }
        
        /// <summary>
        /// Törli a tiltás mentését az adatbázisból.
        /// </summary>
        public static void RemoveBannedStatus()
        {
            DBCore.Maintenance.RemoveBannedDate();
        }
        /// <summary>
        /// Visszatér az alkalmazás próbaidejéből hátralévő napok számával.
        /// Ha nincs próbaidőre installálás, akkor int.MaxValue-t ad vissza.
        /// </summary>
        public static int GetTrialPeriodLeftDays()
        {
            DateTime lejarat = DateTime.Now.AddDays(30);

            string filename = Path.Combine(Path.Combine(Application.StartupPath, "dump_restore"), FILE_NAME);

            // When the marker file exists, its creation time is used, and the database date is
            // read only when the file is absent.
            if (File.Exists(filename))
            {
                FileInfo az = new FileInfo(filename);
                // TimeSpan.Days counts whole days only, dropping any partial day.
                return (lejarat - az.CreationTime).Days;
            }
            else
            {
                DateTime t = DBCore.Maintenance.GetTrialPeriodDate();
                // DateTime.MaxValue from GetTrialPeriodDate means no stored date and is turned
                // into int.MaxValue.
                if (t != DateTime.MaxValue)
                {
                    return (lejarat - t).Days;
                }
                else
                {
                    return int.MaxValue;
                }
            }
        }

        public static int GetTrialPeriodLeftDays2()
        {
            object o = Microsoft.Win32.Registry.GetValue(key, "IDO", null);
            if (o != null)
            {
                // The value is parsed with the current culture. SaveRegistry stores DateTime.Now
                // as its string form, so the value round-trips only under the same culture, and
                // text that does not parse throws.
                DateTime d = DateTime.Parse(o.ToString());
                TimeSpan ts = DateTime.Now - d;

                // Example: a value 4 days old gives 10 - 4 = 6, and the result goes negative after
                // more than 10 whole days.
                return engedelyezett_napok - ts.Days;
            }
            else
            {
                // A missing value gives 0, the same result as a value exactly 10 days old.
                return 0;
            }
        }
        internal static void SaveRegistry()
        {
            Microsoft.Win32.Registry.SetValue(key, "IDO", System.DateTime.Now);
            
        }

        /// <summary>
        /// Visszatér azzal, hogy az alkalmazás van-e próbaidőben.
        /// </summary>
        public static bool IsSoftwareOnTrialPeriod()
        {
            // Any count except int.MaxValue, negatives included, means the trial is active.
            return !(GetTrialPeriodLeftDays() == int.MaxValue);
        }
        /// <summary>
        /// Visszatér azzal, hogy az alkalmazás próbaidőben lejárt-e.
        /// </summary>
        public static bool IsTrialPeriodExceeded()
        {
            // int.MaxValue is never 0 or less, so having no trial never counts as exceeded. This
            // call reads the file or database again.
            return GetTrialPeriodLeftDays()<=0;
        }
    }
}
