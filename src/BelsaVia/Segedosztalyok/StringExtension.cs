using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace BelsaVia.Segedosztalyok
{
    public static class StringExtension
    {
        /// <summary>
        /// Egy String MD5 kódra konvertálása és visszadása
        /// </summary>
        /// <param name="input">String amihez MD5 kód tartozik</param>
        /// <returns>String MD5 kódja</returns>
        public static string getMD5(this string input)
        {
            //Létrehozzuk az MD5-ös szolgáltat másolatát
            MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();

            //Eltároljuk az kód Stringet byte-ként
            byte[] bs = Encoding.UTF8.GetBytes(input);

            //Transzformáljuk, de nem mixeljük
            bs = x.ComputeHash(bs);

            //Lecseréljük az MD5-re  kódolt stringet
            StringBuilder s = new StringBuilder();
            foreach (byte b in bs)
            {
                // "x2" already yields two lowercase digits per byte. The 16 MD5 bytes therefore
                // give 32 characters, and byte 0xAB becomes "ab".
                s.Append(b.ToString("x2").ToLower());
            }

            //String beallitasa 
            return s.ToString();
        }

        public static string toNullIfEmpty(this string str)
        {
            // A null string throws here. A whitespace-only string gives null. Any other string
            // comes back untrimmed, so "  a " stays "  a ".
            return (str.Trim() == "" ? null : str);
        }

        /// <summary>
        /// Base 64 kódolt Stringgé alakítás
        /// </summary>
        /// <param name="plainText">Eredeti String</param>
        /// <returns></returns>
        public static string Base64Encode(this string plainText)
        {
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Base64 kódolt String visszaalakítása
        /// </summary>
        /// <param name="base64EncodedData">Visszaalakított String</param>
        /// <returns></returns>
        public static string Base64Decode(this string base64EncodedData)
        {
            // Input that is not valid Base64 throws a FormatException.
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return Encoding.UTF8.GetString(base64EncodedBytes);
        }

        //SHA 512 modern titkosított kódot ad eredményül
        public static string SHA512(this string input)
        {
            var bytes = Encoding.UTF8.GetBytes(input);
            using (var hash = System.Security.Cryptography.SHA512.Create())
            {
                var hashedInputBytes = hash.ComputeHash(bytes);

                // StringBuilder Capacity is 128, because 512 bits / 8 bits in byte * 2 symbols for byte 
                var hashedInputStringBuilder = new System.Text.StringBuilder(128);
                // This writes uppercase hex, unlike getMD5, so stored values must be compared in
                // the same case.
                foreach (var b in hashedInputBytes)
                    hashedInputStringBuilder.Append(b.ToString("X2"));
                return hashedInputStringBuilder.ToString();
            }
        }

        //SHA 512 modern titkosított kódot ad eredményül byte-ok tömbjeként
        public static byte[] GetSHA512Bytes(this string input)
        {
            byte[] message = Encoding.UTF8.GetBytes(input);

            using (System.Security.Cryptography.SHA512 shaM = System.Security.Cryptography.SHA512.Create())
            {
                return shaM.ComputeHash(message);
            }
        }

        //Byte tömb stringgé alakítása
        public static string ByteArrayToString(byte[] ba)
        {
            // BitConverter gives "AB-CD". Removing the dashes leaves uppercase "ABCD".
            return BitConverter.ToString(ba).Replace("-", "");
        }

        //stringet stream-é alakítjaa
        public static Stream ToStream(this string str, Encoding enc = null)
        {
            enc = enc ?? Encoding.UTF8;
            // A null string gives an empty stream. GetBytes writes no byte-order mark.
            return new MemoryStream(enc.GetBytes(str ?? ""));
        }

        //SHA3 512 modern titkosított kódot ad eredményül
        public static string SHA3_512(this string input)
        {
            // The 64-byte digest becomes 128 uppercase hex characters.
            var hash = SHA3.Net.Sha3.Sha3512().ComputeHash(Encoding.UTF8.GetBytes(input));
            return ByteArrayToString(hash);
        }

        public static string Truncate(this string value, int maxLength)
        {
            if (string.IsNullOrEmpty(value)) return value;
            // A negative maxLength makes Substring throw. A null or empty value is returned
            // unchanged.
            return value.Substring(0, Math.Min(value.Length, maxLength));
        }

        /// <summary>
        /// Khiválasztja az értéket ComboBox-ból.
        /// </summary>
        /// <param name="comboBox">ComboBox</param>
        /// <param name="value">Kiválasztandó érték</param>
        /// <returns>Kiválasztott elem sorszáma</returns>
        public static int SelectByValue(this ComboBox comboBox, string value)
        {
            int i = 0;

            for (i = 0; i <= comboBox.Items.Count - 1; i++)
            {
                // Every item must be a DataRowView, or the cast throws. Only the first column's
                // string form is compared, exactly and case-sensitively. This method returns the
                // index of the first match but does not change the selection.
                if (((DataRowView)comboBox.Items[i]).Row.ItemArray[0].ToString() == value)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Generar un stream nou pe baza string-ului
        /// </summary>
        public static Stream GenerateStream(this string s)
        {
            MemoryStream stream = new MemoryStream();
            // The writer is left open on purpose, since disposing it would close the stream.
            // Position is reset so that callers read from the start.
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        public static string FirstCharToUpper(this string input)
        {
            switch (input)
            {
                case null: throw new ArgumentNullException(nameof(input));
                case "": throw new ArgumentException($"{nameof(input)} cannot be empty", nameof(input));
                // Only the first UTF-16 character is uppercased, using the current culture, so
                // "abc" becomes "Abc".
                default: return input.First().ToString().ToUpper() + input.Substring(1);
            }
        }
    }
}
