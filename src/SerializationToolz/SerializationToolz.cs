using System;
using System.IO;
using System.Xml.Serialization;

namespace SerializationToolz
{
    public class SerializationToolz
    {
        /// <summary>
        /// Overwrites the file if it exists. The path is relative, so it resolves against the
        /// current working directory.
        /// </summary>
        public static void SerializeXML<T>(String fileName, T datasToSerialize)
        {
            XmlSerializer xs = new XmlSerializer(typeof(T));
            TextWriter writer = new StreamWriter(fileName);
            xs.Serialize(writer, datasToSerialize);
            writer.Close();
        }

        public static T DeserializeXML<T>(String fileName)
        {
            XmlSerializer xs = new XmlSerializer(typeof(T));
            // If Deserialize throws, the reader is never closed and the file stays locked.
            TextReader reader = new StreamReader(fileName);
            T data = (T)xs.Deserialize(reader);
            reader.Close();
            return data;
        }
    }
}
