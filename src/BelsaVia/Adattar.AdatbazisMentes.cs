/*
 * Builds shipping-export rows from invoices, backs up and restores PostgreSQL databases, moves
 * stock between warehouses, and stores invoice notes and properties. Backup and restore start
 * pg_dump or pg_restore through runProcess, after setting the PGUSER, PGPASSWORD and PGOPTIONS
 * environment variables of this process. A full backup dumps belsavia_main, belsavia and one
 * database per closing into the temp_db folder and zips them flat. A full restore unzips that
 * folder and restores each file into the database named after it. Stock moves run in an optional
 * transaction: they settle active transfer requests, write movement rows and adjust per-warehouse
 * columns of keszlet_bnx.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using BelsaVia.Alaposztalyok;
using BelsaVia.Szamlak;

using System.Windows.Forms.VisualStyles;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using Schemas.nav.gov.hu.OSA3;
using System.Security.Policy;
using System.Security;
using System.Runtime.CompilerServices;
using HtmlAgilityPack;
using Ionic.Zip;
using System.Runtime.Serialization.Formatters.Binary;
using HtmlRenderer;
using HtmlRenderer.PdfSharp;
using Schemas.BelsaVia.REST.API;
using Ionic.Zlib;
using Npgsql;
using System.Net.Http;
using Newtonsoft.Json;
using Ozv.Objektumok;
using Microsoft.CSharp.RuntimeBinder;
using NavOnlineSzamla.Functions;
using System.ServiceModel;
using Schemas.BelsaVia.REST.Upp;
using Schemas.WooCommerce;
using System.Security.Authentication;
using A2;

namespace BelsaVia {
    //manipulálja a rendszert
    public partial class Adattar {

		/// <summary>
		/// Returns one row per document, with 23 columns. Each row's object array must list its
		/// values in column order, because Rows.Add maps them by position. The tomeg column
		/// receives the Darabszam property value. Partnerkod, jegyzeknev and the address-detail
		/// columns are filled with empty strings, and the five int columns with 0.
		/// </summary>
		public static DataTable getMPLExportFromSzamlaazon(List<AbsztraktSzamla> bizonylatok) {
			DataTable dt = new DataTable();
			dt.Columns.Add("nev", typeof(string));
			dt.Columns.Add("iranyitoszam", typeof(string));
			dt.Columns.Add("telepules", typeof(string));
			dt.Columns.Add("tomeg", typeof(string));
			dt.Columns.Add("erteknyilvanitas", typeof(string));
			dt.Columns.Add("arufizetes", typeof(string));
			dt.Columns.Add("szolgaltatasok", typeof(string));
			dt.Columns.Add("ugyfeladat1", typeof(string));
			dt.Columns.Add("ugyfeladat2", typeof(string));
			dt.Columns.Add("email", typeof(string));
			dt.Columns.Add("telefon", typeof(string));
			dt.Columns.Add("partnerkod", typeof(string));
			dt.Columns.Add("jegyzeknev", typeof(string));
			dt.Columns.Add("cimzett_kozterulet_nev", typeof(string));
			dt.Columns.Add("cimzett_kozterulet_jelleg", typeof(string));
			dt.Columns.Add("cimzett_kozterulet_hsz", typeof(string));
			dt.Columns.Add("megjegyzes", typeof(string));
			dt.Columns.Add("kezbesito_hely", typeof(string));
			dt.Columns.Add("meretX", typeof(int));
			dt.Columns.Add("meretY", typeof(int));
			dt.Columns.Add("meretZ", typeof(int));
			dt.Columns.Add("masolatok_szama", typeof(int));
			dt.Columns.Add("inverz_masolat", typeof(int));

			foreach (var szla in bizonylatok) {
				// Only a Szamla paid by FizetesiMod.Utanvet with a teljesosszeg above 0 sets ok.
				// When ok is set, that amount fills arufizetes and the UVT service code is added;
				// otherwise arufizetes is 0.
				var ok = szla is Szamla && ((Szamla)szla).FizetesiMod == FizetesiMod.Utanvet && szla.teljesosszeg > 0;
				// An empty SzallitasicimIrszam selects the partner name, Irszam, Varos and Utca;
				// otherwise the delivery-address fields are used. If Toronyeru is "true" (any
				// case) and ok is set, the services are "TER,TOR,UVT,IDO,ORZ_5,ENY,KH_HA,SZK";
				// with neither, they are "IDO,ORZ_5,ENY,KH_HA,SZK". The note loses its line breaks
				// and gets a trailing space, as does the serial number. The phone is Mobil when it
				// is non-empty, else Telefon.
				object[] ua = new object[] {
					szla.Vevo.SzallitasicimIrszam == "" ? szla.Vevo.Partnernev : szla.Vevo.SzallitasicimNev,
					szla.Vevo.SzallitasicimIrszam == "" ? szla.Vevo.Irszam : szla.Vevo.SzallitasicimIrszam,
					szla.Vevo.SzallitasicimIrszam == "" ? szla.Vevo.Varos : szla.Vevo.SzallitasicimVaros,
					szla.Tulajdonsagok[SzamlaTulajdonsag.Darabszam].Ertek, szla.TeljesOsszeg, ok? szla.teljesosszeg : 0,
					((szla.Tulajdonsagok[SzamlaTulajdonsag.Toronyeru].Ertek.ToUpper() == "TRUE") ? "TER,TOR," : "") +
					 (ok ? "UVT," : "") + "IDO,ORZ_5,ENY,KH_HA,SZK",
						szla.ExtraMegjegyzes.Replace(Environment.NewLine, "") + " ",szla.SorszamTeljes+" ",
						szla.Vevo.Email, CsomagkuldoExportMPL.telszamFormazasa(szla.Vevo.Mobil != "" ? szla.Vevo.Mobil : szla.Vevo.Telefon), "", "",
					szla.Vevo.SzallitasicimIrszam == "" ? szla.Vevo.Utca : szla.Vevo.SzallitasicimUtca, "","","","",0,0,0,0,0};
				dt.Rows.Add(ua);
			}
			return dt;
		}

		/// <summary>
		/// The full backup dumps the main and system databases plus one database per closing into a
		/// temp folder, then zips them. The wait indicator is closed in finally as well, because a
		/// failure before the end() call in the try would otherwise leave it open.
		/// </summary>
		public static void AdatbazisMentesTeljes(string fileToSave) {
            // An empty path opens a save dialog; cancelling it returns without starting the wait
            // indicator or showing any message.
            try {
                if (fileToSave == string.Empty) {
                    fileToSave = GetFileNameToSave();
                    if (fileToSave == null) { return; }
                }
                Varakoztatas.start();

                // The restore path uses this same folder, and it is wiped and recreated before
                // use.
                string tempDir = Path.Combine(System.Windows.Forms.Application.StartupPath, "temp_db");
                List<Zaras> zarasok = DBCore.Maintenance.GetZarasok2();
                // SaveToTempDir throws with the failing database name as the message, so the error
                // text below names it and no zip is written.
                SaveToTempDir(zarasok, tempDir);
                ZipTempFolder(tempDir, fileToSave);
                Varakoztatas.end();
                MainWindow.Sikerult(
                    "A mentés sikerült! Kérjük őrizze meg ezt a file-t, probléma esetén ebből lehet helyreállítani a teljes adatbázist!"
                );
            } catch (System.Exception ex) {
                MainWindow.HibaUzenet("Az adatbázis mentés nem készült el: " + ex.Message);
            } finally {
                Varakoztatas.end();
            }
        }

		/// <summary>
		/// Passing null for the directory and database makes pg_dump run from the startup folder
		/// against the database given by the settings' D value.
		/// </summary>
		public static bool AdatbazisMentes(string fileToSave) {
			return AdatbazisMentes(fileToSave, null, null);
		}

		/// <summary>
		/// fileNelkuliHiv stays true when the caller supplies a path. It becomes false only when
		/// the dialog chose the path, and its negation tells runProcess to show the success
		/// message.
		/// </summary>
		public static bool AdatbazisMentes(string fileToSave, string dirOfDump, string dbToSave, bool varakoztatassal = true) {
			try {
				bool fileNelkuliHiv = true;
				if (fileToSave == string.Empty) {
					fileNelkuliHiv = false;
				}
				if (fileToSave == string.Empty) {
					fileToSave = GetFileNameToSave();
					if (fileToSave == null) { return false; }
				}

				// With no dump directory given, the startup folder is used. Either way the tool is
				// expected at postgres\bin\pg_dump.exe below it.
				string fileToRun = (string.IsNullOrEmpty(dirOfDump) ? Application.StartupPath : dirOfDump) + "\\postgres\\bin\\pg_dump.exe";

				Beallitasok beallitasok = Beallitasok.GetInstance();
				if (string.IsNullOrEmpty(dbToSave))
					dbToSave = beallitasok.D;
				string arguments = "";
				// The server version string is compared as a System.Version. For example, "9.6.1"
				// takes the first branch and "9.2.4" the second. A string Version cannot parse,
				// such as a single number, throws, and the catch below reports it and returns
				// false.
				if (new Version(DBCore.getVersion()).CompareTo(new Version("9.3.0")) >= 0) {
					// In this branch the credentials reach pg_dump through environment variables
					// inherited by the child process, not through the argument string.
					Environment.SetEnvironmentVariable("PGUSER", beallitasok.U);
					Environment.SetEnvironmentVariable("PGPASSWORD", beallitasok.P2);
					// -F c writes the custom archive format, which pg_restore reads back. -b
					// includes large objects, -v makes the output verbose on stderr, and -E sets
					// UTF8 as the client encoding.
					arguments = " -i -h " + beallitasok.S + " -p " + beallitasok.P1.ToString() + " -U " + beallitasok.U + "  -F c -b -v -E \"UTF8\" -f  \""
						+ fileToSave + "\" " + dbToSave;
				} else
					arguments = " -i -h " + beallitasok.S + " -p " + beallitasok.P1.ToString() + " -U " + beallitasok.U + " -W -q " + beallitasok.P2 + " -F c -b -v -E \"UTF8\" -f  \""
						+ fileToSave + "\" " + dbToSave;

				// This runs synchronously, so runProcess has read stderr, waited for exit and
				// shown any error text before ExitCode is checked below.
				Process psqlBackup = runProcess(fileToRun, arguments, false, !fileNelkuliHiv, varakoztatassal);
				// The variables are blanked once the dump has finished, so later child processes
				// do not inherit the credentials.
				Environment.SetEnvironmentVariable("PGUSER", "");
				Environment.SetEnvironmentVariable("PGPASSWORD", "");
				// A dump that ends with an error code (already shown by runProcess) is a failed one.
				if (psqlBackup.ExitCode > 0) { return false; }
			} catch (Exception ex) {
				MainWindow.HibaUzenet(ex.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// An NpgsqlException from the connection check is swallowed, so the restore goes on when
		/// the closings cannot be queried. The exception thrown here is not an NpgsqlException, so
		/// it escapes to the caller before the wait indicator starts.
		/// </summary>
		public static void AdatbazisHelyreallitasTeljes(string fileFromRestore) {
            try {
                if (IsZarashozKapcsolodik()) {
                    throw new System.Exception("Kérjük indítsa újra a programot a művelet előtt!");
                }
            } catch (Npgsql.NpgsqlException) {
            }
            Varakoztatas.start();

            string tempDir = Path.Combine(Application.StartupPath, "temp_db");
            CreateTempFolder(tempDir);
            UnzipSavedDb(tempDir, fileFromRestore);
            try {
                // Closing records are deleted before the files are restored. A failure here is
                // ignored, and the loop below still restores every extracted file.
                DBCore.Maintenance.DeleteZarasok();
            } catch (Exception) { }
            // SaveToTempDir names each dump after its database, without an extension, so the file
            // name gives back the target database.
            foreach (string oneDbFile in System.IO.Directory.GetFiles(tempDir)) {
                string dbName = System.IO.Path.GetFileNameWithoutExtension(oneDbFile);
                if (!DBCore.Maintenance.IsDatabaseExists(dbName))
                    DBCore.Maintenance.CreateDatabase(dbName, null);
                // Passing a non-empty path means no confirmation dialog, no success message and no
                // window close. A failing file is reported and the loop moves on, unless there is
                // no app window, in which case the error is rethrown and ends the loop.
                AdatbazisHelyreallitas(oneDbFile, dbName, true, true);
            }
            Varakoztatas.end();
        }

		/// <summary>
		/// Returns true at the first closing that has an open connection, and false when none has
		/// one or the list is empty.
		/// </summary>
		public static bool IsZarashozKapcsolodik() {
			foreach (Zaras zaras in DBCore.Maintenance.GetZarasok2()) {
				if (DBCore.ConnectionHandler.IsZarasConnectionExists(zaras)) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The empty path makes the restore ask for a file and confirmation, then restore into the
		/// database of the current connection.
		/// </summary>
		public static void AdatbazisHelyreallitas() {
			AdatbazisHelyreallitas(string.Empty, ConnectionHandler.getConnection().Database);
		}

		/// <summary>
		/// Registration-code checking is switched off for the whole restore. The finally block
		/// switches it back on, and its empty catch covers the case where CurrentApp is null.
		/// </summary>
		public static void AdatbazisHelyreallitas(string fileFromRestore, string adatbazis, bool schemaTorlesse = false, bool varakoztatassal = true) {
			try {
				bool fileNelkuliHiv = true;
				Beallitasok b = Beallitasok.GetInstance();
				if (MainWindow.CurrentApp != null)
					MainWindow.CurrentApp.RegCodeChekingIsOn = false;
				if (fileFromRestore == string.Empty) {
					fileFromRestore = GetFileNameToRestore();
					if (string.IsNullOrEmpty(fileFromRestore)) {
						return;
					}
					fileNelkuliHiv = false;
				}
                // A non-empty E setting blocks the restore before any schema is dropped.
                if (!string.IsNullOrEmpty(b.E)) {
                    MainWindow.HibaUzenet("Zárt adatbázisba visszatölteni nem lehet!");
                    return;
                }
                // Only the dialog-driven call asks for confirmation, because the next step drops
                // schemas.
                if (!fileNelkuliHiv) {
                    if (!MainWindow.Biztosan("Biztosan megpróbálja helyreállítani? A jelenlegi adatok törlődnek.")) {
                        return;
                    }
                }

                // zarashoz receives fileNelkuliHiv, so with a file path given, schemas are dropped
                // only when schemaTorlesse is also true.
                DropSchemasAndLanguage(fileNelkuliHiv, adatbazis, schemaTorlesse);
                string fileToRun = Application.StartupPath + "\\postgres\\bin\\pg_restore.exe";
                string arguments = "";
                if (new Version(DBCore.getVersion()).CompareTo(new Version("9.3.0")) >= 0) {
                    Environment.SetEnvironmentVariable("PGUSER", b.U);
                    Environment.SetEnvironmentVariable("PGPASSWORD", b.P2);
                    // statement_timeout=0 turns off the server-side statement timeout for the
                    // restore session, so long restore statements are not cancelled. It is set in
                    // both branches.
                    Environment.SetEnvironmentVariable("PGOPTIONS", "-c statement_timeout=0");

                    // --no-password stops pg_restore from prompting, so it relies on the
                    // PGPASSWORD set just above.
                    arguments = " -i -h " + b.S + " -p " + b.P1.ToString() + " -U " + b.U + " --no-password " + " -d " + adatbazis + " -v \"" + fileFromRestore + "\"";
                } else {
                    Environment.SetEnvironmentVariable("PGOPTIONS", "-c statement_timeout=0");
                    arguments = " -i -h " + b.S + " -p " + b.P1.ToString() + " -U " + b.U + " -q " + b.P2 + " -d " + adatbazis + " -v \"" + fileFromRestore + "\"";
                }
                // runProcess throws only when there is no app window and the exit code is
                // positive. This catch lets an error about plpgsql already existing pass, and
                // rethrows any other error.
                try {
                    Process psqlRestore = runProcess(fileToRun, arguments, false, !fileNelkuliHiv, varakoztatassal);
                    Environment.SetEnvironmentVariable("PGUSER", "");
                    Environment.SetEnvironmentVariable("PGPASSWORD", "");
                }
                catch (Exception kivetel) {
					if (!kivetel.ToString().Contains("ERROR:  language \"plpgsql\" already exists")) {
						throw kivetel;
					}
				}
                MainWindow.RegCodePrev = -1;
                // After a dialog-driven restore the main window is closed, so the user must
                // restart the program.
                if (!fileNelkuliHiv) {
                    MainWindow.Sikerult("A visszaállítás sikerült, kérjük indítsa újra a programot!");
                    MainWindow.CurrentApp.Close();
                }
            }
            catch (Exception EX) {
				// Without an app window there is nowhere to show a message, so the exception goes
				// to the caller.
				if (MainWindow.CurrentApp == null)
					throw;
				MainWindow.HibaUzenet("A helyreállítás nem sikerült! Kérjük konzultáljon a szoftver készítőivel!\n" + EX.Message);
			}
            finally {
                try {
                    MainWindow.CurrentApp.RegCodeChekingIsOn = true;
                }
                catch (Exception) {
                    //CurrentApp null is lehet
                }
            }
		}

		/// <summary>
		/// The non-short-circuit | is true for the dialog path or when schemaTorlesse is set. For
		/// example, the full restore passes true and true, so it drops. A direct call with a file
		/// and the default false drops nothing, only opening and disposing the connection. Each
		/// DROP ignores its own failure, such as a missing schema. A failure of CREATE SCHEMA
		/// propagates to the restore's catch.
		/// </summary>
		private static void DropSchemasAndLanguage(bool zarashoz, string adatbazis, bool schemaTorlesse) {
			using (NpgsqlConnection conn = DBCore.Connect(adatbazis))
			if (!zarashoz | schemaTorlesse) { // ha zarashoz akkor se torlom a public schemat
				try {
					using (DBCore.Query("DROP SCHEMA public CASCADE;", conn)) { }
				}
				catch (Exception) { }
                try {
                    using (DBCore.Query("DROP SCHEMA webaruhaz CASCADE;", conn)) { }
                }
                catch (Exception) { }
                using (DBCore.Query("CREATE SCHEMA public AUTHORIZATION belsavia;", conn)) { }
				try {
					using (DBCore.Query("DROP LANGUAGE plpgsql CASCADE;", conn)) { }
				}
				catch (Exception) { }
			}
		}

		/// <summary>
		/// Runs synchronously and, on success, shows the success message.
		/// </summary>
		internal static Process runProcess(string fileToRun, string arguments, bool varakoztatassal) {
			return runProcess(fileToRun, arguments, false, true, varakoztatassal);
		}

		/// <summary>
		/// The parameters arrive as (varakoztatassal, asyncron) and are reordered for the full
		/// overload. No success message is shown.
		/// </summary>
		internal static Process runProcess(string fileToRun, string arguments, bool varakoztatassal, bool asyncron) {
			return runProcess(fileToRun, arguments, asyncron, false, varakoztatassal);
		}

		/// <summary>
		/// Passes adminRights as false, which leaves Verb unset.
		/// </summary>
		private static Process runProcess(string fileToRun, string arguments, bool asyncron, bool aVegenSikerulttel, bool varakoztatassal) {
			return runProcess(fileToRun, arguments, asyncron, aVegenSikerulttel, varakoztatassal, false);
		}

		/// <summary>
		/// When asyncron is true, the running process is returned at once, its stderr is not read,
		/// and the wait indicator is ended immediately. Callers then must not read ExitCode before
		/// the process exits.
		/// </summary>
		internal static Process runProcess(string fileToRun, string arguments, bool asyncron, bool aVegenSikerulttel, bool varakoztatassal, bool adminRights) {
			if (varakoztatassal)
				Varakoztatas.start();
			StreamReader reader;

            Process psqlRestore = new Process();
            psqlRestore.StartInfo.Arguments = arguments;
			if (adminRights) {
				psqlRestore.StartInfo.Verb = "runas";
			}
            psqlRestore.StartInfo.FileName = fileToRun;
            psqlRestore.StartInfo.UseShellExecute = false;
            // Only stderr is redirected. That is where pg_dump and pg_restore write their verbose
            // and error text, which is shown to the user below.
            psqlRestore.StartInfo.RedirectStandardError = true;

            psqlRestore.StartInfo.CreateNoWindow = true;
            psqlRestore.Start();
			string hiba = string.Empty;
			if (!asyncron) {
                reader = psqlRestore.StandardError;
                // Stderr is read to its end before WaitForExit, because waiting first could block
                // forever once the child fills the pipe buffer.
                hiba = reader.ReadToEnd();
                psqlRestore.WaitForExit();
				if (varakoztatassal)
					Varakoztatas.end();
				// A positive exit code throws when there is no app window, and otherwise shows the
				// stderr text. Exit code 1 with only the plpgsql-already-exists message falls
				// through to the else branch. That branch shows the success message if
				// aVegenSikerulttel is set.
				if (psqlRestore.ExitCode > 0 && MainWindow.CurrentApp == null)
					throw new Exception("Hiba a visszaállítás során!" + hiba);
				if (psqlRestore.ExitCode > 0 && !hiba.Contains("ERROR:  language \"plpgsql\" already exists")) {
					MainWindow.HibaUzenet("Az alkalmazás futtatása során hiba lépett fel!\n" + hiba);
                }
				else if (aVegenSikerulttel && MainWindow.CurrentApp != null)
					MainWindow.Sikerult("A művelet sikerült!\n");
			} else if (varakoztatassal)
				Varakoztatas.end();
			
			
			return psqlRestore;
        }

		/// <summary>
		/// Only .zip files are offered. Cancelling returns null, which both restore callers treat
		/// as an abort.
		/// </summary>
		public static string GetFileNameToRestore() {
			OpenFileDialog fileSaveDialog = new OpenFileDialog();
			fileSaveDialog.Filter = "Adatbázis mentés (*.zip)|*.zip";
			if (fileSaveDialog.ShowDialog() == DialogResult.OK) {
				return fileSaveDialog.FileName;
			} else
				return null;
		}

		/// <summary>
		/// The date and time parts follow the current culture's short formats. Only dots and colons
		/// are removed, so other separators stay in the suggested name.
		/// </summary>
		private static string GetFileNameToSave() {
            SaveFileDialog fileSaveDialog = new SaveFileDialog();
			fileSaveDialog.FileName = "belsaviadb_" + DateTime.Now.ToShortDateString().Replace(".", "") + "_" + DateTime.Now.ToShortTimeString().Replace(":", "") +
					"_" + GetCegnevEnglishLetters();
			fileSaveDialog.Filter = "Adatbázis mentés (*.zip)|*.zip";
			fileSaveDialog.AddExtension = true;
			fileSaveDialog.CheckPathExists = true;
			fileSaveDialog.SupportMultiDottedExtensions = true;
			if (fileSaveDialog.ShowDialog() == DialogResult.OK) {
				return fileSaveDialog.FileName;
			} else
				return null;
		}

		/// <summary>
		/// Spaces, dots and apostrophes are removed, and only the listed lowercase accented letters
		/// are replaced. For example, "Kis Ág." becomes "KisÁg", because the uppercase Á is not in
		/// the list.
		/// </summary>
		private static string GetCegnevEnglishLetters() {
			return Adattar.UzletAdatok.CegNev.Replace(".", "").Replace(" ", "").Replace("á", "a").Replace("é", "e").Replace("ú", "u").Replace("ü", "u").Replace("ö", "o").Replace("ó", "o").Replace("í", "i").Replace("'", "");
		}

		/// <summary>
		/// Entries whose resolved path would land outside tempDir are skipped. The rest overwrite
		/// any file of the same name.
		/// </summary>
		private static void UnzipSavedDb(string tempDir, string fileFromRestore) {
			using (ZipFile zip = ZipFile.Read(fileFromRestore)) {
				foreach (ZipEntry e in zip) {
					if (!IsEntryInsideFolder(tempDir, e.FileName)) {
						continue;
					}
					e.Extract(tempDir, ExtractExistingFileAction.OverwriteSilently);
				}
			}
		}

		/// <summary>
		/// The trailing separator keeps a sibling such as temp_db2 from matching temp_db. For
		/// example, folder C:\app\temp_db with entry "..\x" resolves to C:\app\x, which does not
		/// start with C:\app\temp_db\, so the result is false. A rooted entry name replaces the
		/// base in Path.Combine and fails the same way.
		/// </summary>
		private static bool IsEntryInsideFolder(string folder, string entryName) {
			string baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string targetFull = Path.GetFullPath(Path.Combine(baseFull, entryName));
			return targetFull.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Each file is added at the zip root, and GetFiles does not recurse. This flat layout is
		/// what the restore loop expects after extraction.
		/// </summary>
		private static void ZipTempFolder(string tempDir, string fileToSave) {
			using (ZipFile z = new ZipFile()) {
				z.CompressionLevel = CompressionLevel.Level7;
				foreach (string fil in System.IO.Directory.GetFiles(tempDir)) {
					z.AddFile(fil, "");
				}
				z.Save(fileToSave);
			}
		}

		/// <summary>
		/// The two base databases are dumped before the closings, and each dump file is named after
		/// its database. The wait indicator is left off here because the caller already shows it.
		/// </summary>
		private static void SaveToTempDir(IEnumerable<Zaras> zarasok, string tempDir) {
			List<string> dbnevek = zarasok.Select(z => z.GetAdatbazisNev()).ToList();
			// Both base databases are inserted at index 0, which leaves belsavia_main first and
			// belsavia second, followed by the closing databases.
			dbnevek.Insert(0, "belsavia");
			dbnevek.Insert(0, "belsavia_main");
			CreateTempFolder(tempDir);
			foreach (var dbnev in dbnevek) {
				if (!AdatbazisMentes(Path.Combine(tempDir, dbnev), System.Windows.Forms.Application.StartupPath, dbnev, false)) {
					throw new Exception(dbnev);
				}
			}
		}

		/// <summary>
		/// Any earlier content, such as a previous backup's dumps, is deleted recursively, so only
		/// this run's files are zipped or restored.
		/// </summary>
		private static void CreateTempFolder(string tempDir) {
			if (System.IO.Directory.Exists(tempDir)) {
				System.IO.Directory.Delete(tempDir, true);
			}
			System.IO.Directory.CreateDirectory(tempDir);
		}

		/// <summary>
		/// Returns the currency with id 1.
		/// </summary>
		internal static BelsaVia.Alaposztalyok.Penznem getDefaultPenznem() {
			return GetPenznemByAzon(1);
		}

		private static byte[] ReadFile(string sPath) {
			//Initialize byte array with a null value initially.
			byte[] data = null;

			//Use FileInfo object to get file size.
			FileInfo fInfo = new FileInfo(sPath);
			long numBytes = fInfo.Length;

			//Open FileStream to read file
			FileStream fStream = new FileStream(sPath, FileMode.Open, FileAccess.Read);

			//Use BinaryReader to read file stream into byte array.
			BinaryReader br = new BinaryReader(fStream);

			//When you use BinaryReader, you need to supply number of bytes to read from file.
			//In this case we want to read entire file. So supplying total number of bytes.
			data = br.ReadBytes((int)numBytes);
			return data;
		}

		/// <summary>
		/// Reserves a movement number, loads the active transfer requests from Honnan to Hova and
		/// writes one movement row per item. It then adjusts stock for each item. When
		/// tranzakcioval is false, no transaction is begun, so the caller's transaction or
		/// autocommit applies. Any failure is rolled back if a transaction was begun, then wrapped
		/// by DBCore.DBEx.
		/// </summary>
		internal static int mozgatRaktarakKozott(RaktarkoziMozgatas mozgatas, bool atkerestFigyel = true, bool tranzakcioval = true) {
			int mozataazon = -1;
			NpgsqlTransaction tran = null;
			try {
				if (tranzakcioval) {
					tran = ConnectionHandler.getConnection().BeginTransaction();
				}
				mozataazon = getSorszamLockkal("mozgatasraktarakkozott");

				List<TermekAtkeres> atkeresek = new List<TermekAtkeres>();
				if (atkerestFigyel)
					atkeresek = Adattar.getAtkeresLista(mozgatas.Honnan, mozgatas.Hova, TermekAtkeresStatusz.aktiv);

				int raktarkozikID = mozgatasRaktarakKozottInsert(mozgatas, mozataazon);
				foreach (RaktarkoziMozgatasTetel tetel in mozgatas.Tetelek) {
					Termek termek = tetel.Termek;
					double mennyiseg = tetel.Mennyiseg;

					//van aktiv atkeresem ehhez a termekhez kulcsrakapcsolva?
					if (atkerestFigyel) {
						// Active requests for the same product are settled in turn against what
						// earlier requests left over of the moved quantity.
						double maradek = mennyiseg;
						// For example, moving 10 units with requests of 4 and 8 in list order: the
						// first request is marked fulfilled, leaving 6. The second is reduced to
						// 8−6=2, leaving 0, and any later requests are left untouched.
						foreach (TermekAtkeres atkeres in atkeresek) {
							if (atkeres.Termek.Azonosito == termek.Azonosito && maradek > 0) {
								//szukseges atkeres teljesitodott!
								if ((double)atkeres.Mennyiseg <= maradek) {
									Adattar.updateTermekAtkeresStatusz(atkeres.Azon, TermekAtkeresStatusz.teljesitett);
									maradek -= (double)atkeres.Mennyiseg;
								} else {
									//csak reszben teljesitodott
									Adattar.updateTermekAtkeresMennyiseg(atkeres.Azon, atkeres.Mennyiseg - (decimal)maradek);
									maradek = 0;
								}
							}
						}
					}

					// keszletbolKiemel subtracts its amount, so passing the negated quantity adds
					// it to the destination. Moving 5 from r1 to r2 gives r2=r2-(-5) and
					// r1=r1-(5), and osszkeszlet is back where it started.
					keszletbolKiemel(mozgatas.Hova, termek, (-1) * mennyiseg, null, -1);
					keszletbolKiemel(mozgatas.Honnan, termek, mennyiseg, null, -1);

				}
				if (tranzakcioval) {
					tran.Commit();
				}
				return mozataazon;
			} catch (Exception ex) {
				// tran can still be null if BeginTransaction itself threw.
				if (tranzakcioval && tran != null)
					tran.Rollback();
				throw DBCore.DBEx("A mozgatás a raktárak között nem sikerült", ex);
			}
		}

		public static int getGariSorszamLockkal() {
			return getSorszamLockkal("gyartoigarancia");
		}

		/// <summary>
		/// Doubles single quotes and turns null into an empty string, so the value stays inside a
		/// single-quoted SQL literal. For example, O'Neil becomes O''Neil.
		/// </summary>
		private static string SqlSzovegTartalom(string ertek) {
			return (ertek ?? "").Replace("'", "''");
		}

		/// <summary>
		/// Calls the database function getSorszam for the given type, which supplies the number.
		/// Returns -1 when the function yields no row.
		/// </summary>
		private static int getSorszamLockkal(string tipus) {
			using (var rd = DBCore.Query("SELECT getSorszam('" + SqlSzovegTartalom(tipus) + "'::varchar)")) {
				if (rd.Read()) {
					return (int)rd["getSorszam"];
				}
			}
			return -1;
		}

		/// <summary>
		/// Calls szamlatlezarsorszammal with the type and invoice id, and returns -1 when no row
		/// comes back.
		/// </summary>
		private static int getSorszamLockkalAzonnal(string szamlaTipus, int szamlaAzon) {
			using (var rd = DBCore.Query("SELECT szamlatlezarsorszammal('" + SqlSzovegTartalom(szamlaTipus) + "'::varchar," + szamlaAzon.ToString() + ")")) {
				if (rd.Read()) {
					return (int)rd["szamlatlezarsorszammal"];
				}
			}
			return -1;
		}

		/// <summary>
		/// Reads the stored sorszam for the type directly, without going through getSorszam.
		/// </summary>
		public static int getNextSorszam(string szamlaTipus) {
			return DBCore.Scalar("SELECT sorszam FROM sorszamok WHERE tipus='" + SqlSzovegTartalom(szamlaTipus) + "' ");
		}

		/// <summary>
		/// Inserts one row per item, each with a fresh value from the sequence, and returns the id
		/// of the last row, or 0 for an empty list. Items that need checking start with megtalalt
		/// at 0; the others start with their full quantity.
		/// </summary>
		private static int mozgatasRaktarakKozottInsert(RaktarkoziMozgatas mozgatas, int mozgatasAzonosito) {
			int raktarkozikId = 0;
			foreach (RaktarkoziMozgatasTetel tetel in mozgatas.Tetelek) {
				raktarkozikId = DBCore.Scalar("SELECT nextval('mozgatasraktarakkozott_azon_seq')");
				Ertekek ertekek = new Ertekek();
				ertekek.Add("azon", raktarkozikId);
				ertekek.Add("mikor", "current_timestamp");
				ertekek.Add("termekazon", tetel.Termek.Azonosito);
				ertekek.Add("mennyiseg", tetel.Mennyiseg);
				ertekek.Add("raktarazon_honnan", mozgatas.Honnan.Azonosito);
				ertekek.Add("raktarazon_hova", mozgatas.Hova.Azonosito);
				ertekek.Add("ki", mozgatas.Felhasznalo.Username);
				ertekek.Add("mozgatas_azon", mozgatasAzonosito);
				ertekek.Add("megjegyzes", tetel.Megjegyzes);
				ertekek.Add("ellenorizendo", tetel.Ellenorizendo);
				ertekek.Add("ellenorizte", 0);
				ertekek.Add("ellenorzesdatuma", null);
				ertekek.Add("megtalalt", tetel.Ellenorizendo ? 0d : tetel.Mennyiseg);
				DBCore.ExecuteInsert("mozgatasraktarakkozott", ertekek);
			}
			return raktarkozikId;
		}

		/// <summary>
		/// A manufactured product recurses into its components, scaled by the quantity. For
		/// example, 2 of A and 3 of B per unit, taking 4 units, takes 8 of A and 12 of B. Only
		/// plain products update keszlet_bnx, in the column r plus the warehouse id. The amount is
		/// parenthesised so a negative value subtracts correctly.
		/// </summary>
		private static List<RaktarKeszletSor> keszletbolKiemel(Raktar honnan, Termek mibol, double mennyit, string jogcim, int szamlatetalazon) {
			if (mibol is TermekGyartott) {
				List<RaktarKeszletSor> acc = new List<RaktarKeszletSor>();
				foreach (var kv in (mibol as TermekGyartott).Osszetevok) {
					acc.AddRange(keszletbolKiemel(honnan, kv.Key, kv.Value * mennyit, jogcim, szamlatetalazon));
				}
				return acc;
			} else {
				DBCore.CheckedOrder(String.Format("UPDATE keszlet_bnx SET r" + honnan.Azonosito.ToString() + " = r" + honnan.Azonosito.ToString() + "-({0}), osszkeszlet=osszkeszlet-({0}) WHERE termekazon = {1} ",
					DBCore.PsqlRepresentation(mennyit), mibol.Azonosito), false);
				Adattar.RaktarKeszletSor sor = new Adattar.RaktarKeszletSor(0, mibol.Azonosito, 0, honnan.Azonosito, mennyit);
				return new List<Adattar.RaktarKeszletSor> { sor };
			}
		}

		/// <summary>
		/// Filters are added only for a given warehouse other than OsszesRaktar and for a non-null
		/// product. With neither, every row of raktarkeszletek is returned.
		/// </summary>
		private static List<Adattar.RaktarKeszletSor> RaktarkeszletSorokatLeker(Raktar honnan, Termek termek) {
			Ertekek ertekek = new Ertekek();
			if (honnan != null && honnan != Raktar.OsszesRaktar) {
				ertekek.Add("raktarazon", honnan.Azonosito);
			}
			if (termek != null) {
				ertekek.Add("termekazon", termek.Azonosito);
			}

			List<Adattar.RaktarKeszletSor> raktarkeszletSorok = new List<Adattar.RaktarKeszletSor>();
			using (var rd = DBCore.ExecuteSelect("raktarkeszletek", DBCore.BuildWhereString(ertekek, true), true)) {
				while (rd.Read()) {
					raktarkeszletSorok.Add(new Adattar.RaktarKeszletSor(
						(int)rd["azon"],
						(int)rd["termekazon"],
						(int)rd["beszerzesazon"],
						(int)rd["raktarazon"],
						(double)rd["mennyiseg"]
						));
				}
			}
			return raktarkeszletSorok;
		}

		/// <summary>
		/// A null list does nothing.
		/// </summary>
		private static void raktarbaTesz(Raktar hova, List<Adattar.RaktarKeszletSor> tetelek) {
			if (tetelek == null)
				return;
			foreach (Adattar.RaktarKeszletSor sor in tetelek) {
				BeszurVagyNovel(hova, sor);
			}
		}

		/// <summary>
		/// A failing lookup counts as no row, and so does a product id of 0. An existing row gets
		/// the quantity added to its column and to osszkeszlet. Otherwise a row is inserted with
		/// both set to the quantity. The column comes from sor.Raktarazon, not from hova.
		/// </summary>
		private static void BeszurVagyNovel(Raktar hova, Adattar.RaktarKeszletSor sor) {
			int szam = 0;
			try {
				szam = DBCore.Scalar("SELECT termekazon FROM keszlet_bnx WHERE termekazon = " + sor.Termekazon.ToString());
			} catch {
			}
			if (szam != 0) {
				DBCore.Order(String.Format("UPDATE keszlet_bnx SET r" + sor.Raktarazon.ToString() + " = r" + sor.Raktarazon.ToString() + " + {0}, osszkeszlet=osszkeszlet+{0}  WHERE termekazon = {1} ",
					DBCore.PsqlRepresentation(sor.Mennyiseg), sor.Termekazon), 30);
			} else {
				DBCore.Order(String.Format("INSERT INTO keszlet_bnx (termekazon,osszkeszlet,r" + sor.Raktarazon.ToString() +
					") VALUES ({0},{1},{1}) ",
					sor.Termekazon, DBCore.PsqlRepresentation(sor.Mennyiseg)), 30);
			}
		}

		/// <summary>
		/// Zero or a positive quantity throws before anything is written. Only a strictly negative
		/// quantity is recorded.
		/// </summary>
		internal static void UjNegativKeszlet(Termek termek, Raktar raktar, double mennyiseg, string jogcim, int szamlatetalazon) {
			if (mennyiseg >= 0)
				throw new ArtException("Paraméterhiba, az új készlet nem negatív!");
			try {
				Ertekek e = new Ertekek();
				e.Add("termekazon", termek.Azonosito);
				e.Add("raktarazon", raktar.Azonosito);
				e.Add("jogcim", jogcim);
				e.Add("mennyiseg", mennyiseg);
				e.Add("szamlatetelazon", szamlatetalazon);
				DBCore.ExecuteInsert("negativkeszletek", e);
			}
			catch (Exception exc) {
				throw DBCore.DBEx("A negatív készlet létrehozása nem sikerült", exc);
			}
		}

		internal static void saveExtraSzamlaMegjegyzes(string ujMegjegyzes) {
			try {
				DBCore.ExecuteInsert("extraszamlamegjegyzesek", new Ertekek("megjegyzes", ujMegjegyzes));
			}
			catch (Exception exc) {
				throw DBCore.DBEx("Az extra számlamegjegyzés mentése sikertelen", exc);
			}
		}

		/// <summary>
		/// Property i is written to column tulajdonsag plus i. For example, three properties fill
		/// tulajdonsag0 to tulajdonsag2 of the invoice row that matches azon.
		/// </summary>
		internal static void saveSzamlaTulajdonsagok(AbsztraktSzamla szamla) {
			try {
				Ertekek e = new Ertekek();
				for (int i = 0; i < szamla.Tulajdonsagok.Count; i++) {
					e.Add("tulajdonsag" + i.ToString(), szamla.Tulajdonsagok[i].Ertek);
				}
				DBCore.ExecuteUpdate("szamlak", e, new Ertekek("azon", szamla.Azonosito));
			}
			catch (Exception exc) {
				throw DBCore.DBEx("A számlatulajdonságok mentése nem sikerült!", exc);
			}
		}

		internal static List<string> getExtraSzamlaMegjegyzesek() {
			try {
				List<string> extrak = new List<string>();
				using (var rd = DBCore.ExecuteSelect("extraszamlamegjegyzesek")) {
					while (rd.Read()) {
						extrak.Add((string)rd["megjegyzes"]);
					}
				}
				return extrak;
			} catch (Exception exc) {
				throw DBCore.DBEx("Az extra számlamegjegyzések lekérése sikertelen", exc);
			}
		}

		/// <summary>
		/// Deletes every stored note whose text matches megj, including duplicates.
		/// </summary>
		internal static void deleteExtraSzamlaMegjegyzes(string megj) {
			try {
				DBCore.ExecuteDelete("extraszamlamegjegyzesek",new Ertekek("megjegyzes", megj));
			}
			catch (Exception exc) {
				throw DBCore.DBEx("Az extra számla megjegyzés törlése sikertelen", exc);
			}
		}

		internal static void saveExtraSzamlaMegjegyzes(AbsztraktSzamla szamla, string extramegjegyzes) {
			DBCore.ExecuteUpdate("szamlak", new Ertekek("extramegjegyzes", extramegjegyzes), szamla.Azonosito);
		}

		/// <summary>
		/// extrak must hold at least four items; a shorter array throws IndexOutOfRangeException,
		/// and items past the fourth are ignored.
		/// </summary>
		internal static void saveExtraSzamlaMegjegyzes(AbsztraktSzamla szamla, string extramegjegyzes, string[] extrak) {
			Ertekek ert = new Ertekek();
			ert.Add("extramegjegyzes", extramegjegyzes);
			ert.Add("megjegyzes1", extrak[0]);
			ert.Add("megjegyzes2", extrak[1]);
			ert.Add("megjegyzes3", extrak[2]);
			ert.Add("megjegyzes4", extrak[3]);
			DBCore.ExecuteUpdate("szamlak", ert,szamla.Azonosito);
		}

		/// <summary>
		/// Sums the quantity over all order lines for the product, across every order.
		/// </summary>
		internal static double getRendelesAlatt(Termek termek) {
			try {
				string sql = "SELECT SUM(mennyiseg) FROM rendelestetelek WHERE termekazon = " + termek.Azonosito.ToString();
				return DBCore.Scalar(sql);
			} catch (Exception exc) {
				throw DBCore.DBEx("Rendelés alatti készlet nem kérhető le", exc);
			}
		}
	}
}
