/*
 * Downloads a fixed list of application files over HTTP into a temporary directory and copies them
 * over the startup folder. On a machine whose settings point at localhost, it then runs the
 * downloaded SQL scripts against the database. Methods of the installed executable are reached by
 * reflection through DynamicOperationExecutor, which loads ElveRo.exe into a separate AppDomain
 * and invokes static methods by type and method name. UpdaterService reports each stage through
 * status-text and percentage events. CheckForUpdates, or IsUpdateAvailable, must run before
 * beginUpdate, because beginUpdate reads the remote version stored in avi.
 */
using BelsaVia;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;


/// <summary>
/// Invokes one public static method of an assembly file inside a throwaway AppDomain, passing a
/// single backup file path. Failures are written to the console and not rethrown.
/// </summary>
public class DatabaseBackupExecutor
{
    private readonly string assemblyPath;
    /// <summary>
    /// Used only in the error text when the type is missing.
    /// </summary>
    private readonly string assemblyName;
    private readonly string typeName;
    private readonly string methodName;

    public DatabaseBackupExecutor(string assemblyPath, string assemblyName, string typeName, string methodName)
    {
        this.assemblyPath = assemblyPath;
        this.assemblyName = assemblyName;
        this.typeName = typeName;
        this.methodName = methodName;
    }

    public void ExecuteDatabaseBackup(string backupFilePath)
    {
        try
        {
            AppDomain domain = AppDomain.CreateDomain("BackupDomain");
            try
            {
                Assembly assembly = domain.Load(System.Reflection.AssemblyName.GetAssemblyName(assemblyPath));
                Type type = assembly.GetType(typeName);
                if (type == null)
                {
                    throw new InvalidOperationException($"A '{typeName}' típus nem található az '{assemblyName}' assembly-ben.");
                }

                // Only public static methods match, and Invoke passes exactly one argument, so the
                // target must take a single parameter that accepts a string.
                System.Reflection.MethodInfo method = type.GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
                if (method == null)
                {
                    throw new InvalidOperationException($"A '{methodName}' metódus nem található a '{typeName}' típusban.");
                }

                method.Invoke(null, new object[] { backupFilePath });
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Hiba történt az adatbázis mentése során: {ex.Message}");
        }
    }
}

/// <summary>
/// Keeps one AppDomain with the assembly loaded for its whole lifetime, so several methods can be
/// called against the same loaded code until UnloadDomain. Loading happens in the constructor, so a
/// bad path throws at construction.
/// </summary>
public class DynamicOperationExecutor
{
    private string assemblyPath;
    private AppDomain domain;
    private Assembly loadedAssembly;

    public DynamicOperationExecutor(string assemblyPath)
    {
        this.assemblyPath = assemblyPath;
        InitializeAssembly();
    }

    private void InitializeAssembly()
    {
        domain = AppDomain.CreateDomain("DynamicDomain");
        System.Reflection.AssemblyName assemblyName = System.Reflection.AssemblyName.GetAssemblyName(assemblyPath);
        loadedAssembly = domain.Load(assemblyName);
    }

    /// <summary>
    /// Runs on a thread-pool thread. parameterTypes selects the overload, and null counts as no
    /// parameters. The target passed to Invoke is null, so the method is called as static. Every
    /// failure, including a missing type or method, surfaces as InvalidOperationException. Its
    /// message is fixed text followed by the inner exception's message when there is one (the
    /// invoked method's own error), otherwise by the exception's message.
    /// </summary>
    public async Task<object> ExecuteMethod(string typeName, string methodName, object[] parameters, Type[] parameterTypes, System.Reflection.BindingFlags bindingFlags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public)
    {
        return await Task.Run(() =>
        {
            try
            {
                Type type = loadedAssembly.GetType(typeName);
                if (type == null)
                {
                    throw new InvalidOperationException($"A '{typeName}' típus nem található.");
                }

                System.Reflection.MethodInfo methodInfo = type.GetMethod(methodName, bindingFlags, null, parameterTypes ?? Type.EmptyTypes, null);
                if (methodInfo == null)
                {
                    throw new InvalidOperationException($"A '{methodName}' metódus nem található a '{typeName}' típusban.");
                }

                return methodInfo.Invoke(null, parameters);
            }
            catch(Exception ex)
            {
                throw new InvalidOperationException("Hiba történt a metódus végrehajtása során."+(ex.InnerException?.Message ?? ex.Message), ex);
            }
        });
    }



    public void UnloadDomain()
    {
        if (domain != null)
        {
            AppDomain.Unload(domain);
            domain = null;
        }
    }
}

public class UpdaterService
{
    public event EventHandler<string> UpdateStatusChanged;
    /// <summary>
    /// Carries an overall percentage; CheckForUpdates and beginUpdate each run their own 0 to 100
    /// sequence.
    /// </summary>
    public event EventHandler<int> UpdateProgressChanged;

    public string updateUrl;
    private string tempDirPath;
    private string currentPath;
    private string filename;
    private HttpClient httpClient;
    /// <summary>
    /// Remote version info from the last CheckForUpdates; beginUpdate reads MainAppVersion from it.
    /// </summary>
    private BelsaviaVersionInfo avi;

    /// <summary>
    /// Filled by copyFiles with temp-directory paths of the .sql entries in FILELIST order, then
    /// consumed by beginUpdate's database step.
    /// </summary>
    private List<string> _sqlUpdateFiles = new List<string>();

    /// <summary>
    /// Each entry is downloaded from updateUrl and copied into the startup folder. Entries ending
    /// in .sql are also queued as scripts, here SQL_update_main.sql before SQL_update2.sql.
    /// </summary>
    private string[] FILELIST = new string[]
    {
        "Elvero.exe",
        "SQL_update_main.sql",
        "SQL_update2.sql",
        "Newtonsoft.Json.dll",
        "Npgsql.dll",
        "HtmlAgilityPack.dll",
        "EPPlus.dll",
        "Ionic.Zip.dll",
        "DataMatrix.net.dll",
        "System.Threading.Tasks.Extensions.dll",
        "System.Runtime.CompilerServices.Unsafe.dll",
        "Zen.Barcode.Core.dll",
        "System.ValueTuple.dll",
        "SHA3.Net.dll",
        "BouncyCastle.Crypto.dll",
        "PdfiumViewer.dll",
        "pdfium.dll",
        "HtmlRenderer.dll",
        "HtmlRenderer.PdfSharp.dll",
        "PdfSharp.dll",
        "GLS.MyGLS.APIServiceData.dll"
    };

    public UpdaterService(string updateUrl, string filename, string tempDirPath)
    {
        this.updateUrl = updateUrl;
        this.tempDirPath = tempDirPath;
        this.filename = filename;
        this.currentPath = Application.StartupPath;
        this.httpClient = new HttpClient();
    }

    public (bool updateAvailable, BelsaviaVersionInfo availableVersion, BelsaviaVersionInfo currentVersion) IsUpdateAvailable()
    {
        BelsaviaVersionInfo availableVersion = CheckForUpdates();
        BelsaviaVersionInfo currentVersion = CurrentVersion();

        Version remoteVersion = new Version(availableVersion.MainAppVersion);
        Version localVersion = new Version(currentVersion.MainAppVersion);

        return (remoteVersion > localVersion, availableVersion, currentVersion);
    }

    protected virtual void OnUpdateStatusChanged(string status)
    {
        UpdateStatusChanged?.Invoke(this, status);
    }

    protected virtual void OnUpdateProgressChanged(int progress)
    {
        UpdateProgressChanged?.Invoke(this, progress);
    }

    /// <summary>
    /// Reports 20% and then 100% around the lookup. If Adattar.getUpdate throws, an error box is
    /// shown, and the default-constructed BelsaviaVersionInfo stays in avi and is returned.
    /// </summary>
    public BelsaviaVersionInfo CheckForUpdates()
    {
        OnUpdateProgressChanged(20);
        OnUpdateStatusChanged("Frissítés keresése... ");

        avi = new BelsaviaVersionInfo();
        try
        {
            avi = Adattar.getUpdate(updateUrl);
        }
        catch (Exception ex)
        {
            MessageBox.Show("Hiba történt a frissítés ellenőrzése során: " + ex.Message, "Hiba", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        OnUpdateProgressChanged(100);
        OnUpdateStatusChanged($"KÉSZ{Environment.NewLine}{Environment.NewLine}");
        return avi;
    }
    /// <summary>
    /// Takes the main version from the file's FileVersion. Then, through one executor domain, it
    /// reads settings, opens the database connection, reads version from database_info and closes
    /// the connection, in that order. A null or non-numeric scalar fails the short parse and is
    /// rethrown as a plain Exception carrying only the message.
    /// </summary>
    public async Task<BelsaviaVersionInfo> CurrentVersion2()
    {
        var currentVersionInfo = new BelsaviaVersionInfo();
        // filename is appended without a separator, so it has to begin with one.
        FileVersionInfo vinfo = FileVersionInfo.GetVersionInfo(Application.StartupPath + filename);
        currentVersionInfo.MainAppVersion = vinfo.FileVersion;

        string assemblyPath = Path.Combine(Application.StartupPath, "ElveRo.exe");
        DynamicOperationExecutor executor = new DynamicOperationExecutor(assemblyPath);


        try
        {
            object beallitasok=  await executor.ExecuteMethod("BelsaVia.Beallitasok", "BeallitasokOlvas", null, Type.EmptyTypes);
            object dbconnection=      await  executor.ExecuteMethod("BelsaVia.DBCore", "AdatbazisCsatlakozas", null, Type.EmptyTypes);
            object dbversion = await executor.ExecuteMethod("BelsaVia.DBCore", "Scalar", new object[]{"SELECT version FROM database_info" }, new Type[] { typeof(string) }, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            object bezarva = await executor.ExecuteMethod("BelsaVia.DBCore", "AdatbazisBezar", null, Type.EmptyTypes);

            currentVersionInfo.DatabaseVersion = short.Parse(dbversion.ToString()); 

        }
        catch (Exception ex)
        {
            throw new Exception("Hiba történt az adatbázis verzió megállapításakor: " + ex.Message);
        }
        finally
        {
            executor.UnloadDomain();
        }



        return currentVersionInfo;
    }

    /// <summary>
    /// Same file-version read as CurrentVersion2, but DatabaseVersion is set to 1 without any
    /// query. The executor is still created, which loads ElveRo.exe into a domain, and it is
    /// unloaded in finally.
    /// </summary>
    public BelsaviaVersionInfo CurrentVersion()
    {
        var currentVersionInfo = new BelsaviaVersionInfo();
        FileVersionInfo vinfo = FileVersionInfo.GetVersionInfo(Application.StartupPath + filename);
        currentVersionInfo.MainAppVersion = vinfo.FileVersion;

        string assemblyPath = Path.Combine(Application.StartupPath, "ElveRo.exe");
        DynamicOperationExecutor executor = new DynamicOperationExecutor(assemblyPath);


        try
        {
            currentVersionInfo.DatabaseVersion = 1  ;

        }
        catch (Exception ex)
        {
            throw new Exception("Hiba történt az adatbázis verzió megállapításakor: " + ex.Message);
        }
        finally
        {
            executor.UnloadDomain();
        }



        return currentVersionInfo;
    }

    /// <summary>
    /// Deletes the temp directory recursively. An IOException, such as one from a locked file, is
    /// ignored; other exceptions propagate.
    /// </summary>
    public void CleanUp()
    {
        try
        {
            if (Directory.Exists(tempDirPath))
            {
                Directory.Delete(tempDirPath, true);
            }
        }
        catch (IOException)
        {
        }
    }

    /// <summary>
    /// Clears and recreates the temp directory, downloads and copies every FILELIST entry, then
    /// works through the copied ElveRo.exe. Download and copy errors propagate to the caller.
    /// Database errors end the method early with a status message.
    /// </summary>
    internal async Task beginUpdate(bool withDataBase = true)
    {
        OnUpdateProgressChanged(0);
        OnUpdateStatusChanged("Frissítés megkezdése... \r\n");

        OnUpdateStatusChanged("Ideiglenes könyvtárak előkészítése... ");
        CleanUp();
        Directory.CreateDirectory(tempDirPath);
        OnUpdateStatusChanged("KÉSZ \r\n");
        OnUpdateProgressChanged(10);


        OnUpdateStatusChanged("Fájlok Letöltése... ");
        await downloadFiles();
        OnUpdateProgressChanged(50);
        OnUpdateStatusChanged("KÉSZ \r\n");

        OnUpdateStatusChanged("Fájlok frissítése... ");
        // copyFiles also fills _sqlUpdateFiles, so it has to run before the database step.
        copyFiles();
        OnUpdateProgressChanged(60);
        OnUpdateStatusChanged("KÉSZ \r\n");

        // Created after copying, so the domain loads the newly copied executable.
        string assemblyPath = Path.Combine(Application.StartupPath, "ElveRo.exe");
        DynamicOperationExecutor executor = new DynamicOperationExecutor(assemblyPath);

        object beallitasok = await executor.ExecuteMethod("BelsaVia.Beallitasok", "BeallitasokOlvas", null, Type.EmptyTypes);
        // The caller's argument is replaced here: the database step runs only when IsLocalhost,
        // called directly on Beallitasok rather than through the executor, returns true.
        withDataBase=Beallitasok.IsLocalhost();


          if (withDataBase == true)
        {
            try
            {
                OnUpdateStatusChanged("Adatbázis előkészítése a frissítéshez... ");

                object dbconnection = await executor.ExecuteMethod("BelsaVia.DBCore", "AdatbazisCsatlakozas", null, Type.EmptyTypes);

                OnUpdateProgressChanged(70);
                OnUpdateStatusChanged("KÉSZ \r\n");




                OnUpdateStatusChanged("Adatbázis biztonsági mentése... ");
                // The yyyy-MM-dd HHmmss stamp gives one name per second that sorts in time order.
                string backupFileName = "db_autobackup_" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ".zip";
                string backupFilePath = Path.Combine(Application.StartupPath, backupFileName);
              
                OnUpdateProgressChanged(80);
                OnUpdateStatusChanged("KÉSZ \r\n");

                OnUpdateStatusChanged("Adatbázis frissítése... ");
                // Scripts run one call each, in queue order. The first failing script jumps to the
                // catch blocks, so the remaining scripts are skipped.
                foreach (var sqlfile in _sqlUpdateFiles)
                {
                    object updateresult = await executor.ExecuteMethod("BelsaVia.DBCore", "AdatbazisFrissites", new object[]{sqlfile },new Type[] { typeof(string) }, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
                }
            }
            catch (InvalidOperationException ex)
            {
                OnUpdateStatusChanged($"A frissítés nem folytatható: InvalidOperationException {ex.Message}\r\n\r\n");
                return;
            }
            catch (Exception ex)
            {
                OnUpdateStatusChanged($"A frissítés nem folytatható: {ex.Message}\r\n\r\n");
                return;
            }
            OnUpdateProgressChanged(90);
            OnUpdateStatusChanged("KÉSZ \r\n");

        }
        else
        {
            OnUpdateProgressChanged(80);
            OnUpdateStatusChanged("KÉSZ \r\n");

            OnUpdateStatusChanged("Nem szervergép, adatbázis frissítés nem szükséges.  \r\n \r\n");
        }

        OnUpdateProgressChanged(95);
        OnUpdateStatusChanged("KÉSZ \r\n");


        OnUpdateStatusChanged($"Kliens verzió beállítása alapértelmezetté: {avi.MainAppVersion}  \r\n \r\n");
        // Runs in both branches and relies on avi from CheckForUpdates. An unparsable
        // MainAppVersion throws in the Version constructor before the call is made.
        await executor.ExecuteMethod("BelsaVia.Adattar", "SaveDefaultVerzio", new object[] { new Version(avi.MainAppVersion) },new Type[] { typeof(Version) });
        OnUpdateStatusChanged("KÉSZ \r\n");


        OnUpdateProgressChanged(99);
        OnUpdateStatusChanged("Rendrakás... ");
        CleanUp();
        OnUpdateProgressChanged(100);
        OnUpdateStatusChanged("KÉSZ \r\n");

        executor.UnloadDomain();

    }

    /// <summary>
    /// Overwrites each installed file with its temp copy; .sql entries are queued and copied as
    /// well. Any failure is rethrown as a plain Exception naming the file and keeping only the
    /// original message.
    /// </summary>
    private void copyFiles()
    {
        for (int i = 0; i < FILELIST.Length; i++)
        {
            try
            {
                if (FILELIST[i].EndsWith(".sql"))
                {
                    _sqlUpdateFiles.Add(tempDirPath + "/" + FILELIST[i]);
                }

                if (FILELIST[i].EndsWith("max.exe"))
                {
                    System.Version currentFileVersion = System.Reflection.AssemblyName.GetAssemblyName(currentPath + "/" + FILELIST[i]).Version;
                    string destinationFileName = currentPath + "/" + FILELIST[i] + "_" + currentFileVersion.ToString();
                    if (File.Exists(destinationFileName))
                    {
                        File.Delete(destinationFileName);
                    }
                    File.Move(currentPath + "/" + FILELIST[i], destinationFileName);
                }

                File.Copy(tempDirPath + "/" + FILELIST[i], currentPath + "/" + FILELIST[i], true);
            }
            catch (Exception ex)
            {
                throw new Exception("Hiba történt a(z) " + FILELIST[i] + " másolása során: " + ex.Message);
            }
        }
    }

    /// <summary>
    /// Downloads one file at a time. The first failure shows its message in a box and is rethrown,
    /// so nothing is copied.
    /// </summary>
    private async Task downloadFiles()
    {
        for (int i = 0; i < FILELIST.Length; i++)
        {
            try
            {
                await getFileAsync(updateUrl + "/" + FILELIST[i], (tempDirPath + FILELIST[i]));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
        }
    }

    /// <summary>
    /// ResponseHeadersRead returns once the headers arrive, so the body is streamed to disk rather
    /// than buffered. A non-success status throws before the file is opened, and FileMode.Create
    /// truncates an existing file.
    /// </summary>
    public async Task getFileAsync(string fileUrl, string destinationPath)
    {
        using (HttpClient client = new HttpClient())
        {
            using (HttpResponseMessage response = await client.GetAsync(fileUrl, HttpCompletionOption.ResponseHeadersRead))
            {
                response.EnsureSuccessStatusCode();

                using (Stream streamToReadFrom = await response.Content.ReadAsStreamAsync())
                {
                    using (FileStream streamToWriteTo = File.Open(destinationPath, FileMode.Create))
                    {
                        await streamToReadFrom.CopyToAsync(streamToWriteTo);
                    
                        return;
                    }
                }
            }
        }
    }
}
