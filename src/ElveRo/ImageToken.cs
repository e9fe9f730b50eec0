// Stand-in for the obfuscator's hidden-string table of this older build: it decodes nothing and
// returns a placeholder that names the id, so that the classes compile and run (README: stand-ins).
namespace ElveRo
{
    internal static class ImageToken
    {
        internal static string ChangeDatabase(int id)
        {
            return "[" + id + "]";
        }
    }
}
