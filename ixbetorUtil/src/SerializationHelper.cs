/*
 * Writes one object graph of type T to a file, or reads it back, either as XML through
 * XmlSerializer or in binary through BinaryFormatter. Writers and readers must be paired by
 * format, since a file written in one format cannot be read by the other. Each method opens its
 * own FileStream and disposes it before returning, and every exception is rethrown unchanged.
 */
using System.IO;

namespace ixbetor.Util
{
    public static class SerializationHelper
    {
        public static T DeserializeFromXmlFile<T>(string fileName)
        {

            try
            {

                // FileMode.Open makes a missing file throw FileNotFoundException rather than
                // create an empty one.
                using (FileStream fs = new FileStream(fileName,FileMode.Open))
                {
                    // XmlSerializer handles only public members and needs T to have a public
                    // parameterless constructor.
                    System.Xml.Serialization.XmlSerializer xg = new System.Xml.Serialization.XmlSerializer(typeof(T));
                    T tmpL = (T)xg.Deserialize(fs);
                    fs.Close();
                    return tmpL;
                }
            }
            catch
            {
                throw;
            }
        }

        public static void SerializeToXmlFile<T>(string fileName, T list)
        {
            try
            {
                // FileMode.Create truncates an existing file, so a failure mid-write leaves a
                // partial file in place of the old contents.
                using (FileStream fs = new FileStream(fileName, FileMode.Create))
                {
                    System.Xml.Serialization.XmlSerializer xg = new System.Xml.Serialization.XmlSerializer(typeof(T));
                    xg.Serialize(fs, list);
                    fs.Close();
                }
            }
            catch
            {
                throw;
            }
        }

        public static T DeserializeFromBinFile<T>(string fileName)
        {

            try
            {

                using (FileStream fs = new FileStream(fileName, FileMode.Open))
                {
                    // BinaryFormatter needs T and everything it references to be marked
                    // [Serializable]. The stream records type identities, so reading needs the
                    // same types to be available.
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bg = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    T tmpL = (T)bg.Deserialize(fs);
                    fs.Close();
                    return tmpL;
                }
            }
            catch
            {
                throw;
            }
        }

        public static void SerializeToBinFile<T> (string fileName, T list)
        {
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Create))
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bg=new  System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    bg.Serialize(fs, list);
                    fs.Close();
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
