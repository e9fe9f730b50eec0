namespace BelsaVia
{
    /// <summary>
    /// A tételtáblázat fejlécének keretezése nyomtatáskor.
    /// </summary>
    public enum keretezesModja
    {
        keretes,
        ketvonal,
        elsocella_elore,
        minden_cellara_elore,
        nincsKeret
    }
}
