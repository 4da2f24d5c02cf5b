/*
 * Converts an object to BinaryFormatter bytes and back; a null input gives null on the way out and
 * default(T) on the way back.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace Util
{
    public class ByteConvert
    {
        public static byte[] ToByteArray(object obj)
        {
            if (obj == null)
                return null;

            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            // Serialize throws unless obj's type, and every object it references, is marked
            // serializable.
            bf.Serialize(ms, obj);

            return ms.ToArray();
        }

        public static T ToObject<T>(byte[] byteArray)
        {
            if (byteArray == null)
                return default(T);

            BinaryFormatter bf = new BinaryFormatter();

            MemoryStream ms = new MemoryStream(byteArray);

            object obj = bf.Deserialize(ms);

            if (obj == null)
                return default(T);

            // The cast throws InvalidCastException when the bytes encode a type other than T.
            return (T)obj;
        }
    }
}
