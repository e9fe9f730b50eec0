// Stand-in for the vendor's separate updater program (BelsaViaUpdate), which is not available: it knows no
// newer version, so the update check reports the running program as the latest.
namespace BelsaViaUpdate
{
    public static class BelsaViaUForm
    {
        public static bool checkVersionInformation()
        {
            return false;
        }
    }
}
