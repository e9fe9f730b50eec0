namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Egy címkeelem (LABELItem) fajtája. A kód egyetlen értékére sem hivatkozik.
    /// </summary>
    public enum CimkeItemTipus
    {
    }
}
