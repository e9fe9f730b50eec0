namespace BelsaVia
{
    /// <summary>
    /// Adatbázis művelet (kapcsolódás, lekérdezés) hibája.
    /// </summary>
    public class DatabaseException : ArtException
    {
        public DatabaseException(string message) : base(message)
        {
        }
    }
}
