/*
 * Reads two setup values, adoszam and termekkulcs, from belsavia.ini in the startup folder, or
 * else from the REGCODEFILE file in the system directory. A registry key is used only when reading
 * that file throws. In the file, the first line is the termekkulcs and the adoszam follows,
 * possibly after one empty line. Both methods check the sources in the same order.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelsaVia.Utilities
{
    public class SystemFile
    {
        internal const string REGCODEFILE = "scadoqw.dll";
        /// <summary>
        /// Az adószám lekérése.
        /// </summary>
        public static string GetAdoszam()
        {
            string adoszam;
            // The ini file takes priority whenever it exists, even if its adoszam entry is empty.
            if (File.Exists(Application.StartupPath + "\\belsavia.ini"))
            {
                Ini.IniFile inif = new Ini.IniFile(Application.StartupPath + "\\belsavia.ini");
                adoszam = inif.IniReadValue("belsavia", "adoszam");

            }
            else if (File.Exists(Environment.SystemDirectory + "\\" + REGCODEFILE))
            {

                try
                {
                    using (StreamReader sr = new StreamReader(Environment.SystemDirectory + "\\" + REGCODEFILE))
                    {
                        string termekkulcs = sr.ReadLine();
                        // If the second line is empty or missing, the third line is used; for
                        // example, the lines K, empty, A give A.
                        adoszam = sr.ReadLine();
                        try
                        {
                            if (String.IsNullOrEmpty(adoszam))
                            {
                                adoszam = sr.ReadLine();
                            }
                        }
                        catch { }
                        sr.Close();
                    }
                }
                catch (Exception)
                {
                    // This branch runs only when opening or reading the file throws. If the key is
                    // missing, OpenSubKey returns null and the GetValue call throws out of this
                    // method.
                    RegistryKey akasri = Registry.LocalMachine.OpenSubKey(@"Software\BelsaVia", false);
                    string elerut = (string)akasri.GetValue("adoszam");
                    return elerut;
                }
            }
            else
            {
                // With neither file present there is no source to read, so the method ends with an
                // exception.
                throw new Exception("A program alapbeállításai hiányoznak. Kérjük futtassa újra a telepítőt!");
            }
            return adoszam;
        }
        public static string GetTermekkulcs()
        {
            // Unlike GetAdoszam, when no source exists this method returns an empty string instead
            // of throwing.
            string termekkulcs = "";
            if (File.Exists(Application.StartupPath + "\\belsavia.ini"))
            {
                Ini.IniFile inif = new Ini.IniFile(Application.StartupPath + "\\belsavia.ini");
                termekkulcs = inif.IniReadValue("belsavia", "regkulcs");

            }
            else if (File.Exists(Environment.SystemDirectory + "\\" + REGCODEFILE))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(Environment.SystemDirectory + "\\" + REGCODEFILE))
                    {
                        termekkulcs = sr.ReadLine();
                    }
                }
                catch (Exception)
                {
                    RegistryKey akasri = Registry.LocalMachine.OpenSubKey(@"Software\BelsaVia", false);
                    // The registry fallback reads telepitokulcs, a different name from the
                    // regkulcs entry in the ini file.
                    string elerut = (string)akasri.GetValue("telepitokulcs");
                    return elerut;
                }
            }
            return termekkulcs;
        }
    }
}
