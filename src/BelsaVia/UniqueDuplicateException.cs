namespace BelsaVia
{
    /// <summary>
    /// Egyedi kulcs megsértése: a felvenni kívánt tétel már szerepel az adatbázisban.
    /// </summary>
    public class UniqueDuplicateException : DatabaseException
    {
        public UniqueDuplicateException(string message) : base(message)
        {
        }
    }
}
