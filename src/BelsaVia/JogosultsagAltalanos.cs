/*
 * Enumerates the general permissions. JogosultsagKategoria builds one flag per member through
 * Enum.GetValues, and JogosultsagKezelo.HasRight reads those flags.
 */
namespace BelsaVia
{
    /// <summary>
    /// Általános jogosultságok. Mindegyikhez a jogosultsagkategoriak táblában a tag nevének
    /// kisbetűs alakjával megegyező bool oszlop tartozik.
    /// </summary>
    public enum JogosultsagAltalanos
    {
        /// <summary>
        /// A new member appears in every category's map automatically, set to false, and gets true
        /// in the built-in full-permission category. It still needs its matching column.
        /// </summary>
        AktivBelephet,
        AdatokImportalasa,
        BarmelyRaktarbanLeltarozhat,
        BejovoSzamlaSztornozasa,
        BeszerzesTorlese,
        BeszerzesiArakatLathat,
        FelhasznaloiJogosultsagok,
        GyartottTermekLetrehozasa,
        KapcsolattartoKezelese,
        Kedvezmenyszabalyok,
        Kiegyenlithet,
        KiszallitasSzerkesztese,
        LeltariKorrekcioLezarasa,
        OsszesPartnerExportja,
        OsszesTermekExportja,
        PartnerAdatokatModosithat,
        PartnerFelvetele,
        PartnerTorlese,
        PenztarbizonylatSztornozas,
        SzolgaltatasLetrehozasa,
        TermekTorlese,
        TermekkartonMegnyitasa,
        ToroltBevetelezesekExportja,
        WebaruhazBeallitasok
    }
}
