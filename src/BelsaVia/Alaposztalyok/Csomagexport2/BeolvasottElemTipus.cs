namespace BelsaVia.Alaposztalyok.Csomagexport2
{
    /// <summary>
    /// Mit olvastak be: webáruházi megrendelést, számlát vagy gyártói garanciát (RMA).
    /// </summary>
    public enum BeolvasottElemTipus
    {
        Megrendeles,
        Szamla,
        RMA
    }
}
