using System;

namespace BelsaVia
{
    /// <summary>
    /// Verzióadatok: a frissítési szerver verzio.xml fájljából (XML sorosítással) vagy a helyi
    /// telepítésből (UpdaterService.CurrentVersion).
    /// </summary>
    [Serializable]
    public class BelsaviaVersionInfo
    {
        public string MainAppVersion { get; set; }
        public short DatabaseVersion { get; set; }
    }
}
