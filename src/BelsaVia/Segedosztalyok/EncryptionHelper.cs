using System.Security.Cryptography;
using System.Text;

namespace BelsaVia.Segedosztalyok
{
    /// <summary>
    /// A NAV Online Számla tokenExchange válaszában kapott adatszolgáltatási token visszafejtése:
    /// AES-128, ECB mód, PKCS7 kitöltés, a kulcs a cserekulcs (16 karakter) bájtjai.
    /// </summary>
    public static class EncryptionHelper
    {
        /// <summary>
        /// A titkosított bájtokat a megadott kulccsal visszafejti, és UTF-8 szövegként adja vissza.
        /// </summary>
        public static string decrypt(byte[] titkositott, byte[] kulcs)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = kulcs;
                using (ICryptoTransform visszafejto = aes.CreateDecryptor())
                {
                    byte[] nyilt = visszafejto.TransformFinalBlock(titkositott, 0, titkositott.Length);
                    return Encoding.UTF8.GetString(nyilt);
                }
            }
        }
    }
}
