/*
 * Converts objects to and from XML with XmlSerializer. On the way out it adds fixed namespace
 * prefixes and writes UTF-8 without a byte order mark. The string overloads wrap the stream-based
 * methods.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace BelsaVia.Segedosztalyok
{
    public static class XMLSerializeObject
    {
        /// <summary>
        /// Gets the XML bytes from SerializeObjectToStream and decodes them with the same BOM-less
        /// UTF-8 that wrote them.
        /// </summary>
        public static string SerializeObject<T>(this T toSerialize)
        {
            var utf8 = new UTF8Encoding(false);

            // ToArray still returns the written bytes even though the using block has already
            // disposed the MemoryStream.
            return utf8.GetString(SerializeObjectToStream(toSerialize).ToArray());
        }

        public static MemoryStream SerializeObjectToStream<T>(this T toSerialize)
        {
            // Uses the runtime type, so a derived object is written as its actual type. A null
            // argument throws on the GetType call.
            var xmlSerializer = new XmlSerializer(toSerialize.GetType());
            var xmlnamespaces = new XmlSerializerNamespaces();
            // The empty prefix makes this the default namespace, and common is declared as a named
            // prefix.
            xmlnamespaces.Add("", "http://schemas.nav.gov.hu/OSA/3.0/api");
            xmlnamespaces.Add("common", "http://schemas.nav.gov.hu/NTCA/1.0/common");
            var encoding = new UTF8Encoding(false);
            var settings = new XmlWriterSettings
            {
                Indent = true,
                OmitXmlDeclaration = false,
                Encoding = encoding
            };
            using (var ms = new MemoryStream())
            {
                // The writer has to be disposed, which flushes it, before the stream is returned.
                // Otherwise the buffered XML would be missing from the bytes.
                using (var writer = XmlWriter.Create(ms, settings))
                {
                    xmlSerializer.Serialize(writer, toSerialize, xmlnamespaces);
                }
                return ms;
            }
        }

        public static T DeSerializeObject<T>(Stream stream)
        {
            XmlSerializer xs = new XmlSerializer(typeof(T));
            if (stream != null)
            {
                // DTDs are skipped and no external resources are resolved while parsing.
                var readerSettings = new XmlReaderSettings
                {
                    DtdProcessing = DtdProcessing.Ignore,
                    XmlResolver = null
                };
                using (var reader = XmlReader.Create(stream, readerSettings))
                {
                    return (T)xs.Deserialize(reader);
                }
            }
            else
            {
                // A null stream returns default(T), which is null for reference types.
                return default(T);
            }
        }
        public static T DeSerializeObject<T>(string s)
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            // Rewinds the stream to the start. Without this the reader would begin at the end and
            // find no XML.
            stream.Position = 0;
            return DeSerializeObject<T>(stream);
        }

    }
}
