namespace BelsaVia.Nyomtatas
{
    /// <summary>
    /// A hagyományos számlakép kinézete: keretes (minden cella keretezve) vagy keret nélküli.
    /// </summary>
    enum SzamlaKinezet
    {
        keretes,
        keretnelkuli
    }
}
