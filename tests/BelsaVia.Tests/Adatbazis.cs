using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using BelsaVia;
using Xunit;

namespace BelsaVia.Tests
{
    /// <summary>
    /// The local test database (tests/run creates it from schema.sql) and the settings file that
    /// points the program at it, as the installer leaves them beside ElveRo.exe.
    /// </summary>
    public class Adatbazis
    {
        public const string Adoszam = "12345678-2-42";
        public const string ZartProxy = "http://127.0.0.1:9";

        public Adatbazis()
        {
            Program.MagyarKultura();
            // Nothing leaves this machine: the outside hosts that the code names are reached only
            // through a proxy on 127.0.0.1 where nothing listens, unless a test starts its stand-in.
            WebRequest.DefaultWebProxy = new WebProxy(ZartProxy, false);
            foreach (string valtozo in new[] { "https_proxy", "http_proxy" })
                Environment.SetEnvironmentVariable(valtozo, ZartProxy);
            Environment.SetEnvironmentVariable("no_proxy", "127.0.0.1,localhost");
            File.WriteAllText(Path.Combine(Environment.CurrentDirectory, "belsavia.ini"),
                "[belsavia]\nszerver=127.0.0.1\nport=5432\nadoszam=" + Adoszam + "\nzaras=\n");
            Assert.True(Beallitasok.BeallitasokOlvas());
            SajatAdatbazis();
            DBCore.AdatbazisCsatlakozas();
            // The installer's first user (azon 1): users without icons of their own get its icons.
            GyorsitotarLicencMogott();
            if (Adattar.GetFelhasznalok().Count == 0)
                InditasTests.UjFelhasznalo("elso", "elso1", true);
        }

        /// <summary>
        /// tests/run uses the database "belsavia"; another one can be named for a parallel run
        /// (again after anything that reads belsavia.ini anew, such as the splash).
        /// </summary>
        public static void SajatAdatbazis()
        {
            string adatbazis = Environment.GetEnvironmentVariable("BELSAVIA_TESZT_DB");
            if (!string.IsNullOrEmpty(adatbazis))
                Beallitasok.GetInstance().D = adatbazis;
        }

        /// <summary>
        /// What Program.AdatokBetoltese (Adattar.LoadCache) loads before the login, behind the
        /// licence check: the shops, then the tables that the user list looks up.
        /// </summary>
        public static void GyorsitotarLicencMogott()
        {
            UzletadatokLicencMogott();
            Adattar.GetRaktarak(false);
            Adattar.GetJogosultsagKategoriak();
            Adattar.GetFelhasznalok();
        }

        /// <summary>
        /// The shop data sits behind the licence check (UzletAdatok.isValid refuses every shop
        /// here), so tests begin behind it: the cache gets the shops as the unencrypted read gives them.
        /// </summary>
        public static void UzletadatokLicencMogott()
        {
            Type adattar = typeof(Adattar);
            object cache = adattar.GetField("cache", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Dictionary<int, UzletAdatok> uzletek = Adattar.GetUzletadatokTitkositatlan();
            cache.GetType().GetField("_uzletekadatai", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(cache, uzletek);
            cache.GetType().GetMethod("setClean", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(cache, new object[] { CachedTables.uzletekadatai, true });
        }
    }

    [CollectionDefinition("adatbazis")]
    public class AdatbazisGyujtemeny : ICollectionFixture<Adatbazis>
    {
    }
}
