namespace BelsaVia
{
    /// <summary>
    /// Melyik bizonylatfajta tételsorának nyomtatási beállításairól van szó
    /// (szamlatetelnyomtatas.bizonylattipus, a tag neve tárolódik).
    /// </summary>
    public enum SzamlaTetelNyomtatasiTipus
    {
        szamla,
        szamla2,
        arajanlat,
        proforma,
        szallitolevel,
        raktarjegy,
        gyartoigarancia,
        bizomanyikihelyezes,
        termekrendelese,
        raktarkozimozgatas,
        Brutto,
        Netto
    }
}
