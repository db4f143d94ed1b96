/*
 * Saves any serializable object to a file with BinaryFormatter and reads one back, reporting each
 * failure only on the console.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Jalnetia.Utilities
{
    public static class IOHelper
    {
        public static void SerializeToFile(string fileName, object settings)
        {
            try
            {
                // FileMode.Create replaces an existing file; if the directory is missing or the
                // object cannot be serialized, the exception is printed and the caller gets no
                // sign of it.
                using (Stream stream = File.Open(fileName, FileMode.Create))
                {
                    BinaryFormatter binaryFormatter = new BinaryFormatter();
                    binaryFormatter.Serialize(stream, settings);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        public static object DeSerializeFromFile(string fileName)
        {
            // Null stands for both a missing file and any read or format error, so callers cannot
            // tell them apart.
            if (!File.Exists(fileName))
            {
                return null;
            }
            try
            {
                using (Stream stream = File.Open(fileName, FileMode.Open))
                {
                    BinaryFormatter binaryFormatter = new BinaryFormatter();
                    return binaryFormatter.Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return null;
            }
        }
    }
}
