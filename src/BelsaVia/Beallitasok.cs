/*
 * Keeps one process-wide settings object in the static _instance and fills it from one of three
 * sources: defaults through AlapertelmezestTolt, the belsavia.ini file through BeallitasokOlvas,
 * or the binary set.dat file through BeallitasokatOlvasSetfajlbol. When no ini exists but set.dat
 * does, BeallitasokOlvas loads the binary file and then rewrites its values into belsavia.ini with
 * FajlbaMent. The other static members read or write _instance, so GetInstance throws until one of
 * the loaders has succeeded. The class is serializable so the binary file can hold a whole
 * instance.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using BelsaVia.Alaposztalyok;
using BelsaVia.Utilities;

namespace BelsaVia
{
    /// <summary>
    /// BinaryFormatter stores every instance field by name, including the private ones below, so
    /// renaming or retyping a field changes how an existing set.dat deserializes.
    /// </summary>
    [Serializable]
    public class Beallitasok : ICloneable
    {
        #region KONSTANSOK
        
        public const string FAJLNEVREGI = "set.dat";
        /// <summary>
        /// Copied into _verzio by the constructor; BeallitasokatOlvasSetfajlbol rejects a
        /// deserialized object whose stored string differs from this one in any character.
        /// </summary>
        public const string VERZIO = "1.0.8.19";

        #endregion
        private static Beallitasok _instance;
        private readonly string _verzio;
        private string _d, _e; // ADATBÁZISNÉV, ZÁRÁSNAP
        private int _p1; //  PORT
        private string _p2; // JELSZÓ
        private string _u; //  USERNAME

        #region KONSTRUKTOROK
        /// <summary>
        /// Private, so instances come only from the static loaders or from deserialization. The
        /// hash input is the adoszam argument with the same fixed suffix that INIBeallitasok.Jelszo
        /// appends, so both give the same string for the same argument; BeallitasokOlvas passes an
        /// empty string and then overwrites _p2.
        /// </summary>
        private Beallitasok(string adoszam)
        {
            _verzio = VERZIO;
            _d = "belsavia"; //  DATABASE
            _e = ""; //    ZÁRÁSI DÁTUM
            _p2 = Titkosit.GetMD5Hash(adoszam + "nyuszi");
            _p1 = 5432; //  PORT
            S = "127.0.0.1"; //  IP ADDRESS
            _u = "belsavia"; //  USER
        }
        #endregion

        #region PROPERTIES
        public string Verzio => _verzio;

        /// <summary>
        /// The setter normalizes the value: null or empty becomes empty, otherwise dots are removed
        /// and an underscore is prepended, so "1.2.3" is stored as "_123". BeallitasokOlvas writes
        /// _e directly and so keeps the ini text unchanged.
        /// </summary>
        public string E
        {
            internal get
            {
                return _e;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                    _e =  String.Empty;
                else
                    _e = "_" + value.Replace(".", "");
            }
        }
        public String S { get; set; }
        public String Regkulcs { get; set; }
        public String ring { get; set; }
        public String alapuzlet { get; set; }
        /// <summary>
        /// Values outside 0..65535 throw ArtException and leave the old port; the ini loader also
        /// goes through this setter.
        /// </summary>
        public Int32 P1 {
            get {
                return _p1;
            }
            set {
                if (value < 0
                || value > 65535)
                    throw new ArtException("Nem megfelelő port érték!");
                _p1 = value;
            }
        }
        public String D
        {
            get { return _d; }
            set { _d = value; }
        }

        public String U
        {
            internal get { return _u; }
            set { _u = value; }
        }

        internal String P2 {
            get => _p2;
            set => _p2 = value;
        }
        public string LastLogin { get; internal set; }
        public string LastRaktar { get; internal set; }
        public int LastKiallito { get; internal set; }
        internal string AdminUser => "admin";

        internal string AdminPass => "ADMIN_PASSWORD_PLACEHOLDER";

        #endregion

        /// <summary>
        /// Shallow copy; every field is a string or an int, so changing a property on the copy
        /// leaves the original untouched.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        internal static Beallitasok AlapertelmezestTolt(string adoszam)
        {
            return AlapertelmezestTolt(adoszam,"127.0.0.1", Application.StartupPath + "\\" + FAJLNEVREGI);
        }

        /// <summary>
        /// _instance is replaced before saving, so it keeps the new defaults even when the save
        /// fails and the exception is thrown.
        /// </summary>
        public static Beallitasok AlapertelmezestTolt(string adoszam,string ip, string fileName)
        {
            _instance = new Beallitasok(adoszam);
            _instance.S = ip;
            if (!FajlbaMent(fileName))
                throw new ArtException("A beállítások mentése sikertelen.");
            return _instance;
        }

        internal static bool FajlbaMent() {

            return FajlbaMent(Application.StartupPath + "\\" + FAJLNEVREGI);
        }

        /// <summary>
        /// Writes the current _instance into belsavia.ini in the executable's folder. The two
        /// SystemFile lookups run before the try, so their exceptions reach the caller, while any
        /// failure during writing returns false. The ring key is skipped when it holds the empty
        /// string.
        /// </summary>
        internal static bool FajlbaMent(string destination) {
            var ADOSZAM = SystemFile.GetAdoszam();
            var TERMEKKULCS = SystemFile.GetTermekkulcs();
            try {
                var f = new Ini.IniFile(Application.StartupPath + "\\belsavia.ini");
                f.IniWriteValue("belsavia","szerver",_instance.S);
                f.IniWriteValue("belsavia", "port", _instance.P1.ToString());
                f.IniWriteValue("belsavia", "zaras", _instance.E);
                f.IniWriteValue("belsavia", "adoszam", ADOSZAM);
                f.IniWriteValue("belsavia", "regkulcs", TERMEKKULCS);
                f.IniWriteValue("belsavia", "lastlogin", _instance.LastLogin);
                f.IniWriteValue("belsavia", "lastraktar", _instance.LastRaktar);
                if(_instance.ring != "")
                    f.IniWriteValue("belsavia", "ring", _instance.ring);
                return true;
            }
            catch (Exception ex) {
                return false;
            }
        }

        public static bool BeallitasokOlvas()
        {
            return BeallitasokOlvas(null);
        }

        /// <summary>
        /// A null dir means the current working directory; the ini there is preferred, and set.dat
        /// is consulted only when the ini is missing.
        /// </summary>
        internal static bool BeallitasokOlvas(string dir) {
            if(dir == null)
                dir = Environment.CurrentDirectory;
            try {
                if (File.Exists(dir + "\\belsavia.ini")) {
                    // A fresh object with defaults is installed first and then overwritten key by
                    // key from the ini.
                    _instance = new Beallitasok("");
                    var f = new Ini.IniFileName(dir + "\\belsavia.ini");
                    var sections = f.GetSectionNames();
                    var s = "belsavia";
                    // The test is whether some section name occurs inside "belsavia"; when none
                    // does, the first section is used, and an ini with no sections at all ends in
                    // the catch.
                    if (!sections.Any(s.Contains))
                        s = sections[0];
                    GetInstance().S = f.GetEntryValue(s, "szerver");
                    // Non-numeric text throws from Parse and out-of-range numbers throw from the
                    // P1 setter; both end as a false return.
                    GetInstance().P1 = Int32.Parse(f.GetEntryValue(s, "port"));
                    GetInstance()._e = f.GetEntryValue(s, "zaras");
                    // A missing adoszam entry hashes the empty string.
                    GetInstance()._p2 = Titkosit.GetMD5Hash((f.GetEntryValue(s,"adoszam") ?? ""));
                    GetInstance().LastLogin = f.GetEntryValue(s,"lastlogin");
                    GetInstance().LastRaktar = f.GetEntryValue(s,"lastraktar");
                    GetInstance().Regkulcs = f.GetEntryValue(s,"regkulcs");
                    GetInstance().ring = f.GetEntryValue(s,"ring");
                    GetInstance().alapuzlet=f.GetEntryValue(s,"alapuzlet");
                    return true;
                }
                else {
                    
                    // After set.dat is loaded, the product key is taken from SystemFile and
                    // everything is written out as belsavia.ini, so later runs take the ini
                    // branch.
                    if(File.Exists(Environment.CurrentDirectory + "\\" + FAJLNEVREGI)) {
                        if (!BeallitasokatOlvasSetfajlbol(null))
                            return false;
                        _instance.Regkulcs = SystemFile.GetTermekkulcs();
                        FajlbaMent();
                        return true;
                    }
                    else
                        throw new Exception("A beállítások betöltése sikertelen! Futtassa újra a telepítőt!");

                }
            }
            catch (Exception) {
                
            }
            // Reached after any exception in the try, including the one thrown when neither file
            // exists, so callers only see false.
            return false;
        }
        internal static bool BeallitasokatOlvasSetfajlbol(string dir) {
            Stream s = null;
            try {
                var bf = (string.IsNullOrEmpty(dir)
                    ? Environment.CurrentDirectory
                    : dir)+ "\\" + FAJLNEVREGI;
                s = File.Open(bf, FileMode.Open, FileAccess.Read);
                IFormatter formatter = new BinaryFormatter();
                // The binder admits only the Beallitasok type name; any other type in the stream
                // throws and the method returns false.
                formatter.Binder = new SetfajlBinder();
                var betoltott = (Beallitasok)formatter.Deserialize(s);
                if (betoltott.Verzio != Beallitasok.VERZIO)
                    throw new ArtException("A beállítások betöltése sikertelen.\n" +
                                           "A beállításfájl verziója: " + betoltott._verzio + "\n" +
                                           "A program verziója: " + Beallitasok.VERZIO);
                // _instance changes only after the version check passes; on every failure it keeps
                // its previous value.
                _instance = betoltott;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if(s!=null)
                    s.Close();
            }
        }

        private sealed class SetfajlBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(Beallitasok).FullName)
                    return typeof(Beallitasok);
                throw new SerializationException("Nem engedélyezett típus: " + typeName);
            }
        }

        public static Beallitasok GetInstance()
        {
            if (_instance != null)
                return _instance;
            throw new ArtException("Hiba történt a beállítások betöltése során. Hibakód: AE-0001");
        }

        public static bool IsLocalhost()
        {
            var ip = Beallitasok.GetInstance().S;

            return ip.Contains("127.0.0.1") || ip.ToLower().Contains("localhost");
        }
    }
}
