using System;
using System.Collections.Generic;
using BelsaVia;
using BelsaVia.Alaposztalyok;
using Xunit;

namespace BelsaVia.Tests
{
    /// <summary>
    /// The read methods of Adattar that the start, the main lists and the searches call, against
    /// the database made from schema.sql: each must run without an SQL error.
    /// </summary>
    [Collection("adatbazis")]
    public class AdattarOlvasasTests
    {
        [Fact]
        public void AzInditasAListakEsAKeresesekOlvasasaiHibaNelkulFutnak()
        {
            // Called once, before any read; some of the reads below may need the shop data it
            // prepares.
            Adatbazis.UzletadatokLicencMogott();
            // One year back to tomorrow, so today falls inside the range whether or not its upper
            // end is exclusive.
            DateTime tol = DateTime.Today.AddYears(-1), ig = DateTime.Today.AddDays(1);
            // Keyed by name so that a failing read can be named in the result. The property is
            // read into a discarded local because a lambda body cannot be a bare property access.
            Dictionary<string, Action> olvasasok = new Dictionary<string, Action>
            {
                { "GetFelhasznalok", () => Adattar.GetFelhasznalok() },
                { "uzletnevek", () => { var x = Adattar.uzletnevek; } },
                { "GetRaktarak", () => Adattar.GetRaktarak(false) },
                { "GetJogosultsagKategoriak", () => Adattar.GetJogosultsagKategoriak() },
                { "GetPenznemek", () => Adattar.GetPenznemek() },
                { "GetPenztarak", () => Adattar.GetPenztarak() },
                { "GetFizetesiModok", () => Adattar.GetFizetesiModok() },
                { "GetTermekArkategoriaElnevezesek", () => Adattar.GetTermekArkategoriaElnevezesek() },
                { "GetAfaKulcsok", () => Adattar.GetAfaKulcsok() },
                { "GetMennyisegiEgysegek", () => Adattar.GetMennyisegiEgysegek() },
                { "GetSzamlaNyelvek", () => Adattar.GetSzamlaNyelvek() },
                { "getKedvezmenyKategoriak", () => Adattar.getKedvezmenyKategoriak() },
                { "GetSzamlaTulajdonsagok", () => Adattar.GetSzamlaTulajdonsagok() },
                { "getEgyeniTermektulajdonsagok", () => Adattar.getEgyeniTermektulajdonsagok() },
                { "GetIkonok", () => Adattar.DoGetIkonok(Adattar.getFelhasznaloByAzon(1)) },
                { "getCikkszamSorszamok", () => Adattar.getCikkszamSorszamok() },
                { "GetURLsyncs", () => Adattar.GetURLsyncs() },
                { "getCimkeSablonok", () => Adattar.getCimkeSablonok() },
                { "getFolozesek", () => Adattar.getFolozesek() },
                { "getKapcsolattartok", () => Adattar.getKapcsolattartok() },
                { "getPenzatveteliHelyekFromDB", () => Adattar.getPenzatveteliHelyekFromDB() },
                { "getKiegyenlitetlenSzamlak", () => Adattar.getKiegyenlitetlenSzamlak() },
                { "getBizomanyiRaktarLista", () => Adattar.getBizomanyiRaktarLista() },
                { "getStatisztikak", () => Adattar.getStatisztikak() },
                { "getSzamlazhatoRendelesek", () => Adattar.getSzamlazhatoRendelesek() },
                { "GetVtsz", () => Adattar.GetVtsz() },
                { "GetSzj", () => Adattar.GetSzj() },
                { "GetAllTermek", () => Adattar.GetAllTermek() },
                { "GetTermekek", () => Adattar.GetTermekek(new TermekSzuro(), true) },
                { "getPartnerek", () => Adattar.getPartnerek(new PartnerSzuro(), true) },
                { "getPartnerekbySzotoredek", () => Adattar.getPartnerekbySzotoredek("a") },
                { "GetSzamlak", () => Adattar.GetSzamlak(new SzamlaSzuro(), false) },
                { "GetBeszerzesek", () => Adattar.GetBeszerzesek(tol, ig, false) },
                { "GetWebaruhazRendelesek", () => Adattar.GetWebaruhazRendelesek(false) },
                { "GetKiszallitasok", () => Adattar.GetKiszallitasok(tol, ig, tol, ig, false, Raktar.OsszesRaktar, Felhasznalo.Osszes) },
                { "getZarasok", () => Adattar.getZarasok() },
            };
            List<string> hibak = new List<string>();
            using (Uzenetek uzenetek = new Uzenetek())
            {
                foreach (KeyValuePair<string, Action> olvasas in olvasasok)
                {
                    // Each read is caught on its own, so one failure does not hide the ones after
                    // it, and all failures are listed together.
                    try
                    {
                        olvasas.Value();
                    }
                    catch (Exception ex)
                    {
                        // Where an exception wraps another, the inner one's message is taken, so
                        // the underlying error is what gets listed.
                        hibak.Add(olvasas.Key + ": " + (ex.InnerException ?? ex).Message);
                    }
                }
                hibak.AddRange(uzenetek.Szovegek);
            }
            Assert.True(hibak.Count == 0, string.Join("\n", hibak));
        }
    }
}
