using System.Text;

namespace BelsaVia.Segedosztalyok
{
    /// <summary>
    /// CRC32 ellenőrzőösszeg (IEEE 802.3, 0xEDB88320 polinom), a NAV adatszolgáltatásban a számla
    /// adatok ellenőrzéséhez.
    /// </summary>
    public class Crc32
    {
        private static readonly uint[] tabla = TablaKeszitese();

        private static uint[] TablaKeszitese()
        {
            uint[] t = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                }
                t[i] = c;
            }
            return t;
        }

        /// <summary>
        /// A bájtok CRC32 értéke.
        /// </summary>
        public static uint getcrc32value(byte[] adat)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in adat)
            {
                crc = tabla[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            return crc ^ 0xFFFFFFFFu;
        }

        /// <summary>
        /// A szöveg UTF-8 bájtjainak CRC32 értéke.
        /// </summary>
        public static uint getcrc32value(string szoveg)
        {
            return getcrc32value(Encoding.UTF8.GetBytes(szoveg));
        }
    }
}
