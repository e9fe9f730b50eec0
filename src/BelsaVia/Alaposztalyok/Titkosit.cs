using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BelsaVia.Alaposztalyok
{
    /// <summary>
    /// Jelszó-kivonat és a titkosítva tárolt adatok (cégadatok, SQL frissítőfájlok) kódolása.
    /// encodeUseful/decodeUseful: AES-256-CBC, a kulcs a kulcsszöveg UTF-8 bájtjainak SHA-256
    /// kivonata, a véletlen 16 bájtos IV a titkosított bájtok előtt áll, az egész Base64.
    /// </summary>
    public static class Titkosit
    {
        /// <summary>
        /// A szöveg UTF-8 bájtjainak MD5 kivonata 32 kisbetűs hexa karakterként (mint a
        /// PostgreSQL md5() függvénye).
        /// </summary>
        public static string GetMD5Hash(string szoveg)
        {
            using (MD5 md5 = MD5.Create())
            {
                // A null text hashes the same as the empty string.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(szoveg ?? string.Empty));
                StringBuilder sb = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                {
                    // x2 gives two lowercase hex digits per byte, so the 16-byte hash becomes 32
                    // characters.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        public static string encodeUseful(string szoveg, string kulcs)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Kulcs(kulcs);
                // A fresh IV on each call, so the same text and key give different output each
                // time.
                aes.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    // The IV goes first, unencrypted. decodeUseful reads it back from the first 16
                    // bytes.
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    // Disposing the CryptoStream writes the final padded block, so ms is read only
                    // after this block closes.
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] adat = Encoding.UTF8.GetBytes(szoveg ?? string.Empty);
                        cs.Write(adat, 0, adat.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public static string decodeUseful(string kodolt, string kulcs)
        {
            // Trim drops whitespace around the Base64 text, such as a trailing newline.
            byte[] adat = Convert.FromBase64String(kodolt.Trim());
            using (Aes aes = Aes.Create())
            {
                aes.Key = Kulcs(kulcs);
                byte[] iv = new byte[16];
                // An AES IV is always 16 bytes. Everything after it is ciphertext.
                Array.Copy(adat, iv, iv.Length);
                aes.IV = iv;
                using (MemoryStream ms = new MemoryStream(adat, iv.Length, adat.Length - iv.Length))
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (StreamReader sr = new StreamReader(cs, Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        private static byte[] Kulcs(string kulcs)
        {
            using (SHA256 sha = SHA256.Create())
            {
                // SHA-256 always gives 32 bytes, the AES-256 key size, whatever the length of the
                // key text.
                return sha.ComputeHash(Encoding.UTF8.GetBytes(kulcs));
            }
        }
    }
}
