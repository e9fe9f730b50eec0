/*
 * Defines the data types the program passes around, plus one network routine. KliensInfo builds a
 * client record whose hardware fingerprint is a SHA-256 hex digest of the motherboard serial
 * number joined to the processor ID, both read through WMI. KliensCOM serializes that record to
 * JSON, posts it and turns the reply into a SzerverValasz. TermekAtkeres loads its product and
 * user lazily through Adattar from stored identifiers, and Esemeny deletes its own database row
 * through DBCore.
 */
using BelsaVia.Properties;
using System;
using System.IO;
using System.Linq;
using System.Runtime;
using System.Windows;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Client record sent by KliensInfoElkuld; Newtonsoft writes each public property under its own
    /// name, so renaming a property changes the JSON keys the server receives.
    /// </summary>
    public class KliensInfo
    {
        /// <summary>
        /// The private setter means the fingerprint is computed once, in the constructor, and
        /// callers cannot replace it.
        /// </summary>
        public string hwID { get; private set; }
        public string Cegnev { get; set; }
        public string Adoszam { get; set; }
        public Version Verzio { get; set; }
        public int dbVerzio { get; set; }
        public string Termekkulcs { get; set; }

        public KliensInfo(string cegnev, string adoszam, Version verzio, int dbverzio, string termekkulcs)
        {
            // CPU és alaplap egyedi azonosító generálása és konkatenálása
            this.hwID = GenerateUniqueId();            
            this.Cegnev = cegnev;
            this.Adoszam = adoszam;            
            this.Verzio = verzio;            
            this.dbVerzio = dbverzio;
            this.Termekkulcs = termekkulcs;
            
        }

        // CPU és alaplap egyedi azonosítójának generálása (SHA256-al hash-elt)
        private string GenerateUniqueId()
        {
            // Alaplap sorozatszám lekérése
            string motherboardSerialNumber = GetMotherboardSerialNumber();
            
            // Processzor azonosító lekérése
            string processorId = GetProcessorId();

            // Egyedi azonosító összeállítása
            string uniqueId = motherboardSerialNumber + processorId;

            // SHA256 hash algoritmus létrehozása
            using (System.Security.Cryptography.SHA256 sha256 = System.Security.Cryptography.SHA256.Create())
            {
                // Egyedi azonosító hash-elése
                byte[] hashBytes = sha256.ComputeHash(System.Text.Encoding.UTF8.GetBytes(uniqueId));

                // Hash bájtok konvertálása hexadecimális formátumba
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // Each byte becomes two lowercase hex digits, so the 32-byte digest always yields
                // a 64-character string; for example, byte 10 becomes "0a" and byte 255 becomes
                // "ff".
                foreach (byte b in hashBytes)
                {
                    sb.Append(b.ToString("x2")); // Hexadecimálisan formázzuk a bájtot
                }

                return sb.ToString();
            }
        }

        // Alaplap sorozatszámának lekérése
        private string GetMotherboardSerialNumber()
        {
            // If the WMI query throws or returns no rows, the method returns this empty string.
            // The fingerprint then rests on the processor ID alone.
            string serialNumber = "";
            try
            {
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BaseBoard");

                // When several boards are returned, the loop keeps the last serial number. A null
                // SerialNumber throws in ToString; the empty catch swallows it and keeps the value
                // read before.
                foreach (System.Management.ManagementObject obj in searcher.Get())
                {
                    serialNumber = obj["SerialNumber"].ToString();
                }
            }
            catch { }
            return serialNumber;
        }

        // Processzor azonosítójának lekérése
        private string GetProcessorId()
        {
            // The fallback works as for the motherboard: on failure or no rows the ID stays empty.
            // On machines with several processors, the last row read wins.
            string processorId = "";
            try
            {
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("SELECT ProcessorId FROM Win32_Processor");

                foreach (System.Management.ManagementObject obj in searcher.Get())
                {
                    processorId = obj["ProcessorId"].ToString();
                }
            }
            catch { }
            return processorId;
        }
    }

    /// <summary>
    /// Shape of the server reply. Newtonsoft creates it with the parameterless constructor and
    /// fills the settable properties by JSON name. A Kliensszam outside the short range fails
    /// deserialization, which KliensInfoElkuld turns into a null result.
    /// </summary>
    public class SzerverValasz
    {
        public bool ProgramHasznalataLegal { get; set; }
        public short Kliensszam { get; set; }
        public string UjVerzioSzam { get; set; }
        public string UjAdatbazisVerzioSzam { get; set; }
        public string EgyebUzenet { get; set; }
        public SzerverValasz() {}
    }
    public class KliensCOM
    {
        private static readonly string url = "https://frissites.example/update/kliensinfo.php"; // PHP fájl URL címe

        /// <summary>
        /// Returns null whenever the request or the JSON parsing fails. Both catch blocks only
        /// write to the console and swallow the error, so callers must check for null before
        /// reading the reply.
        /// </summary>
        public static SzerverValasz KliensInfoElkuld(KliensInfo kliensInfo)
        {
            SzerverValasz szerverValasz = null;
            using (System.Net.WebClient client = new System.Net.WebClient())
            {
                // A header beállítása, hogy JSON formátumban küldjük az adatokat
                client.Headers[System.Net.HttpRequestHeader.ContentType] = "application/json";

                try
                {
                    // KliensInfo objektum JSON formátumra való alakítása
                    string jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(kliensInfo);

                    // POST kérés küldése a PHP szkriptnek
                    string response = client.UploadString(url, jsonData);
                    // On success this returns at once. The assignment to szerverValasz only
                    // matters for the final return, which is reached after an exception.
                    return szerverValasz = Newtonsoft.Json.JsonConvert.DeserializeObject<SzerverValasz>(response);
                }
                catch (System.Net.WebException webEx)
                {
                    // WebException: hibák kezelése (pl. hálózati hiba, PHP szerver elérhetetlen)
                    Console.WriteLine("Hiba történt a szerverrel való kommunikáció során: " + webEx.Message);
                }
                catch (Exception ex)
                {
                    // Egyéb hibák kezelése
                    Console.WriteLine("Hiba történt a szerverrel való kommunikáció során: " + ex.Message);
                }
            }
            return szerverValasz;
        }
    }
    public class SzallitasiAdatok
    {
        public string Nev { get; set; }
        public string Telefon { get; set; }
        public string Email { get; set; }

        public string Orszag { get; set; }
        public string Iranyitoszam { get; set; }
        public string Varos { get; set; }

        public string Utca { get; set; }

        public string Hazszam { get; set; }
        public string EgyebCimzes { get; set; }
        public string FixpontAzonosito { get; set; }

        /// <summary>
        /// Every new instance starts with these preset values. Telefon is the only property left
        /// null.
        /// </summary>
        public SzallitasiAdatok()
        {
            this.Nev = "Teszt Elek";
            this.Orszag = "Tesztország";
            this.Email = "teszt@pelda.example";
            this.Iranyitoszam = "1000";
            this.Varos = "Budapest";
            this.Utca = "Teszt utca";
            this.Hazszam = "53";
            this.EgyebCimzes = "2. emelet, 4. ajtó";
            this.FixpontAzonosito = "BUD-001";

        }
    }

    /// <summary>
    /// Records a quantity of a product moving from one Raktar to another. It stores both the
    /// identifiers and lazily loaded objects for the product and the user.
    /// </summary>
    public class TermekAtkeres
    {
        #region változók

        private Termek _termek;
        private Felhasznalo _felhasznalo;

        #endregion változók

        #region konstruktorok

        /// <summary>
        /// Leaves Termekazon and Felhasznaloazon at zero, so reading Termek or Felhasznalo before
        /// they are set looks up identifier 0.
        /// </summary>
        public TermekAtkeres()
        {
        }

        /// <summary>
        /// Stamps the current local time and the signed-in user, and starts the status as aktiv.
        /// The Termek and Felhasznalo setters also copy the identifiers, so a null product or a
        /// null current user throws here.
        /// </summary>
        public TermekAtkeres(Raktar honnan, Raktar hova, Termek termek, decimal mennyiseg)
        {
            this.Honnan = honnan;
            this.Hova = hova;
            this.Termek = termek;
            this.Mennyiseg = mennyiseg;
            this.Datum = DateTime.Now;
            this.Felhasznalo = MainWindow.CurrentApp.User;
            this.Statusz = TermekAtkeresStatusz.aktiv;
            
        }
       
        #endregion konstruktorok

        #region property-k

        public int Azon { get; internal set; }
        public int Termekazon { get; internal set; }
        public Termek Termek 
        { 
            get
            {
                // The first read fetches the product by Termekazon and caches it. If the lookup
                // returns null, nothing is cached and the next read tries again.
                if(_termek == null) 
                    return _termek = Adattar.GetTermekByAzon(this.Termekazon);
                else return _termek;
            }
            set 
            {
                _termek = value;
                // Keeps the identifier in step with the cached object. A null value throws here
                // instead of clearing the product.
                this.Termekazon = value.Azonosito;
            }
        }
        public string Cikkszam
        {
            get
            {
                // Reading the article number triggers the lazy product load and throws if no
                // product is found.
                return this.Termek.Cikkszam;
            }
        }
        public Raktar Honnan { get; internal set; }
        public Raktar Hova { get; internal set; }
        public decimal Mennyiseg { get; set; }
        public string Megjegyzes { get; set; }
        public DateTime Datum { get; internal set; }
        public TermekAtkeresStatusz Statusz { get; internal set; }
        public int Felhasznaloazon { get; internal set; }
        public Felhasznalo Felhasznalo 
        { 
            get
            {
                // Uses the same lazy pattern as Termek: the user is fetched by Felhasznaloazon on
                // first read and cached only when non-null.
                if(_felhasznalo == null)
                    return _felhasznalo = Adattar.getFelhasznaloByAzon( this.Felhasznaloazon);
                else return _felhasznalo;
            }
            set
            {
                _felhasznalo = value;
                // Keeps Felhasznaloazon in step with the object; assigning null throws.
                this.Felhasznaloazon = value.Azonosito;
            }
        }

        #endregion property-k
    }
    /// <summary>
    /// Only the product is set at construction. The missing quantity, last supplier and last
    /// purchase price stay 0 or null until internal code fills them.
    /// </summary>
    class HianyzoTermek
    {
        public HianyzoTermek(Termek t)
        {
            this.t = t;
        }

        public Termek t { get; internal set; }
        public decimal HianyzoMennyiseg { get; internal set; }
        public string UtolsoBeszallito { get; internal set; }
        public decimal UtolsoBeszar { get; internal set; }
    }

    class Esemeny
    {
        public int Azonosito { get; set; }
        public DateTime Mikortol { get; set; }
        public DateTime Meddig { get; set; }
        public string Hol { get; set; }
        public string Leiras { get; set; }
        public string Felhasznalo { get; set; }

        /// <summary>
        /// Deletes the row in the esemenyek table whose id equals Azonosito. Any failure is
        /// rethrown as a plain Exception carrying only the original message; the original exception
        /// is not attached as InnerException.
        /// </summary>
        internal void Delete()
        {
            try
            {
                Ertekek ertekek = new Ertekek();
                ertekek.Add("id", this.Azonosito);
                DBCore.ExecuteDelete("esemenyek",ertekek);
            }
            catch (Exception ex)
            {
                throw new Exception("Esemény törlése sikertelen!\n"+ex.Message);
            }
        }
    }
}
