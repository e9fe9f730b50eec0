using System.Threading.Tasks;
using BelsaVia.Szamlak;
using Npgsql;

namespace BelsaVia
{
    /// <summary>
    /// Bizonylat átadása az üzlet webáruházának. A webáruház a BelsaVia adatbázisának webaruhaz
    /// sémáját használja, így az átadás a bizonylatot a rendeléséhez köti
    /// (webaruhaz.rendelesek.szamlaazon), ahonnan a webáruház a vevőnek megmutatja.
    /// </summary>
    public class WebAruhazExport
    {
        private readonly UzletAdatok _uzletAdatok;

        public WebAruhazExport(UzletAdatok uzletAdatok)
        {
            _uzletAdatok = uzletAdatok;
        }

        /// <summary>
        /// A bizonylat megjegyzésében szereplő rendelésazonosítójú rendeléshez köti a bizonylatot;
        /// díjbekérő kivételével a rendelés számlázott állapotba kerül.
        /// </summary>
        public async Task SendSzamlaToWeb(AbsztraktSzamla szamla)
        {
            if (_uzletAdatok == null || _uzletAdatok.webshopApiTipus == webshopApiTipus.nincs)
            {
                throw new ArtException("Az üzlethez nincs webáruház beállítva!");
            }
            int rendelesazon = szamla.Rendelesazonosito;
            if (rendelesazon == 0)
            {
                throw new ArtException("A bizonylat (" + szamla.SorszamTeljes + ") nem webáruházi rendelésből készült!");
            }
            using (NpgsqlCommand cmd = ConnectionHandler.getConnection().CreateCommand())
            {
                cmd.CommandText = szamla is Proforma
                    ? "UPDATE webaruhaz.rendelesek SET szamlaazon = @szamlaazon WHERE azon = @rendelesazon"
                    : "UPDATE webaruhaz.rendelesek SET szamlaazon = @szamlaazon, statusz = 'szamlazva' WHERE azon = @rendelesazon";
                cmd.Parameters.Add(new NpgsqlParameter("szamlaazon", szamla.Azonosito));
                cmd.Parameters.Add(new NpgsqlParameter("rendelesazon", rendelesazon));
                if (await cmd.ExecuteNonQueryAsync() == 0)
                {
                    throw new ArtException("A webáruházban nincs " + rendelesazon + " azonosítójú rendelés!");
                }
            }
        }
    }
}
