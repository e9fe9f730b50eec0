/*
 * Each member names one cached table; the integer values follow declaration order, so inserting a
 * member shifts the values of every member after it.
 */
namespace BelsaVia
{
    /// <summary>
    /// Az Adattar gyorsítótárában tartott táblák (Cache.Invalidate / setClean kulcsai).
    /// </summary>
    public enum CachedTables
    {
        afakulcs, egyenitermektulajdonsagok, felhasznalok, garancia, ikonok, jogosultsagok, kedvezmenykategoria,
        keszpenzeskedvezmenyek, mennyisegiegyseg, munkalaptulajdonsag, partnercsoport, penznem, penztarak, raktar,
        szamlanmegjelenok, szamlanyelvek, szamlatulajdonsagok, szj, termekarkategoriak, termekcsoport, termekszett,
        uzletekadatai, uzletnevek, vtsz
    }
}
