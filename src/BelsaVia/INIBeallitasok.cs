/*
 * Static holder for the server, port, adoszam and registration key read from belsavia.ini in the
 * executable's folder. LoadBeallitasok fills the fields from the adatbazis section plus the
 * regkulcs key in the belsavia section. SaveBeallitasokFromOldStuff loads Beallitasok first and
 * copies its server and port into the adatbazis section. Jelszo is recomputed from _adoszam on
 * every read.
 */
using System;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Utilities;

namespace BelsaVia
{
    public class INIBeallitasok
    {
        static string _szerver;
        static string _port;
        static string _adoszam;
        static string _regkulcs;

        public static string salt = "nyuszi"; //  Csak véletlenszerű szó...

        public INIBeallitasok

            ()

        {




        }

        //  PROPERTIES
        public static string Szerver {
            
            get => _szerver;
            set => _szerver = value;
        }
        public static string Port
        {
            get => _port;
            set => _port = value;
        }

        public static string Jelszo
        {
            // The input is the stored adoszam plus salt, the same formula the Beallitasok
            // constructor uses, so both yield the same hash for the same value.
            get { return Titkosit.GetMD5Hash(_adoszam + salt); }
        }
        
        public static string Adoszam {
            get => _adoszam;
            set {
                _adoszam = value;
            }
        }

        public static string Regkulcs
        {
            get => _regkulcs;
            set => _regkulcs = value;
        }





        /// <summary>
        /// Returns false both when the file is missing and on any exception; fields assigned before
        /// an exception keep their new values.
        /// </summary>
        public static bool LoadBeallitasok(){
            try {
                if (System.IO.File.Exists(Application.StartupPath + "\\belsavia.ini"))
                {
                    var ini = new Ini.IniFile(System.Windows.Forms.Application.StartupPath + "\\belsavia.ini");


                    _szerver = ini.IniReadValue("adatbazis", "szerver");
                    _port = ini.IniReadValue("adatbazis", "port");
                    _adoszam = ini.IniReadValue("adatbazis", "adoszam");
                    _regkulcs = ini.IniReadValue("belsavia", "regkulcs");

                    return true;
                }



            }
            catch (Exception ex) {
                
            }
            return false;
        }
        
        public static void SaveBeallitasokFromOldStuff()
        {
            try
            {
                // The return value of BeallitasokOlvas is not checked; if loading failed,
                // GetInstance throws and the catch ends the method without writing anything.
                Beallitasok.BeallitasokOlvas();
                var beallitasok = Beallitasok.GetInstance();

                // The adoszam and key written below come from SystemFile, not from the loaded
                // settings object.
                var ADOSZAM = SystemFile.GetAdoszam();
                var TERMEKKULCS = SystemFile.GetTermekkulcs();


                var ini = new Ini.IniFile(System.Windows.Forms.Application.StartupPath + "\\belsavia.ini");


                ini.IniWriteValue("adatbazis", "szerver", beallitasok.S);
                ini.IniWriteValue("adatbazis", "port", beallitasok.P1.ToString());
                ini.IniWriteValue("adatbazis", "adoszam", ADOSZAM);
                ini.IniWriteValue("belsavia", "regkulcs", TERMEKKULCS);
            }
            catch (Exception ex)
            {
                
            }
        }
    }
}
