/*
 * Converts objects of a reference type T to and from indented XML using one DataContractSerializer
 * per closed type T, built in the static initializer and shared by every call. The public methods
 * only choose the text source or sink (a string, a file or an XmlReader) and hand off to the two
 * private overloads, which do the XML work.
 */
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.IO;

namespace IPqucikswitcher
{
    public static class Serializer<T> where T : class
    {
        private static DataContractSerializer _dataContractSerializer = new
        DataContractSerializer(typeof(T));

        public static string Serialize(T @object)
        {
            var stringBuilder = new StringBuilder();
            using (TextWriter stringWriter = new StringWriter(stringBuilder))
            {
                Serializer<T>.Serialize(@object, stringWriter);
            }
            return stringBuilder.ToString();
        }

        public static void SerializeToFile(T @object, string filepath)
        {
            // Overwrites any existing file; Encoding.UTF8 writes a byte-order mark.
            using (StreamWriter stringWriter = new
            StreamWriter(filepath, false, Encoding.UTF8))
            {
                Serializer<T>.Serialize(@object, stringWriter);
            }
        }

        public static T Deserialize(string xml)
        {
            using (TextReader stringReader = new StringReader(xml))
            {
                return Serializer<T>.Deserialize(stringReader);
            }
        }
    
        public static T DeserializeFromFile(string filepath)
        {
            // StreamReader detects the byte-order mark, so files written by SerializeToFile read
            // back correctly.
            using (StreamReader stringReader = new StreamReader(filepath))
            {
                return Serializer<T>.Deserialize(stringReader);
            }
        }

        public static XmlReader GetXmlReader(T @object)
        {
            string xml = Serializer<T>.Serialize(@object);
            // The whole object is serialized before this reader exists; the caller owns the
            // returned reader and must dispose it.
            return new XmlTextReader(new
            StringReader(xml));
        }

        private static T Deserialize(TextReader stringReader)
        {
            using (XmlReader xmlReader = XmlReader.Create(stringReader))
            {
                // as T gives null rather than throwing if the object read is not a T.
                return _dataContractSerializer.ReadObject(xmlReader) as T;
            }
        }

        private static void Serialize(T @object, TextWriter stringWriter)
        {
            // Disposing the XmlTextWriter also closes the underlying writer; Serialize(T) can
            // still read its StringBuilder afterwards.
            using (var xmlTextWriter = new XmlTextWriter(stringWriter))
            {
                xmlTextWriter.Formatting = Formatting.Indented;
                _dataContractSerializer.WriteObject(xmlTextWriter, @object);
            }
        }
    }
}
