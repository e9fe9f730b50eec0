namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// A termék forgalmazási állapota; a termekek táblában a neve tárolódik.
    /// </summary>
    public enum TermekStatusz
    {
        Valid,
        rendelheto,
        kifuto,
        nemeladhato
    }

    /// <summary>
    /// Raktárak közti átkérés állapota; az atkeres táblában a neve tárolódik.
    /// </summary>
    public enum TermekAtkeresStatusz
    {
        mindegy,
        aktiv,
        teljesitett,
        torolt
    }
}
