namespace BelsaVia
{
    /// <summary>
    /// A bizonylat nyomtatásának módja (A4-es lap, blokknyomtató, egyszerűsített). Az adatbázisban
    /// a tag neve tárolódik (szamlanyomtatasa, nyomtatastipus).
    /// </summary>
    public enum NyomtatasTipus
    {
        A4es,
        BlokkNyomtatas,
        Egyszerusitett,
        A4,
        Blokk,
        TeljesOldal,
        LezerNyomtatas,
        Felhdontiel
    }
}
