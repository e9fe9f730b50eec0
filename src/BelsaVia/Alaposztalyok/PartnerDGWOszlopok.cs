/*
 * Each member name matches a grid column name. PartnerDgw finds columns with
 * Columns[member.ToString()] and uses the members as keys of the saved width dictionary, so
 * renaming a member breaks both lookups unless the Partner property and the stored widths change
 * with it.
 */
namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// A partnerek táblázatának oszlopai; a nevek az oszlopok nevei is (ToString).
    /// </summary>
    public enum PartnerDGWOszlopok
    {
        /// <summary>
        /// Not a column: GetPartnerOszlopValueByName returns it when no member name matches.
        /// </summary>
        Null,
        Azonosito,
        Partnernev,
        Irszam,
        Varos,
        Utca,
        PartnerCsoportok,
        Megye,
        Arkategoria,
        Telefon,
        Mobil,
        Fax,
        Adoszam,
        Email,
        Kapcsolattarto,
        Partnerazonosito,
        Gyarto,
        Bizomanyi,
        CimlistabanSzerepel,
        AtutalassalFizethet,
        Akciosarakrajogosult,
        SzallitasicimCegnev,
        SzallitasicimNev,
        SzallitasicimVaros,
        SzallitasicimIrszam,
        SzallitasicimUtca,
        LevelezesicimCegnev,
        LevelezesicimNev,
        LevelezesicimVaros,
        LevelezesicimIrszam,
        LevelezesicimUtca,
        KeszpenzesKedvezmenyKategoria,
        InternetesFelhasznalonev,
        InternetesJelszo,
        KapcsolattartokNevei,
        Kapcsolattartok,
        Vevo,
        UtolsoModositas,
        UtolsoSzamlairas,
        Megjegyzes,
        Bankszamlaszam,
        AtutalasiNapszam,
        Orszag,
        KapcsolattartokTelefonszamai,
        KapcsolattartokEmailCimei
    }
}
