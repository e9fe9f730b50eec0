namespace BelsaVia.Ablakok.EgyebMuveletek
{
    /// <summary>
    /// A MainWindow.PlaySound által lejátszható hangok; a tag neve a Resources hangerőforrásának neve.
    /// </summary>
    public enum Sound
    {
        error
    }
}
