using System;

namespace BelsaVia
{
    /// <summary>
    /// A program saját, a felhasználónak megjeleníthető hibaüzenettel dobott kivétele.
    /// </summary>
    public class ArtException : Exception
    {
        public ArtException(string message) : base(message)
        {
        }
    }
}
