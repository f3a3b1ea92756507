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
            // using closes the reader even when Deserialize throws, so the file is not left locked.
            using (TextReader reader = new StreamReader(fileName))
            {
                return (T)xs.Deserialize(reader);
            }
        }
    }
}
