namespace BelsaVia
{
    /// <summary>
    /// Egy bizonylattípus nyomtatandó példányszámai (nyomtatandopeldanyszamok tábla).
    /// </summary>
    public class NyomtatasiPeldanyszamok
    {
        public Szamlatipus Tipus { get; set; }
        public int Alapertelmezettpeldanyszam { get; set; }
        public int Osszpeldanyszam { get; set; }
    }
}
