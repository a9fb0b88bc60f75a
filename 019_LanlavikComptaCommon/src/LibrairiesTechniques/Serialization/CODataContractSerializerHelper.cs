/*
 * Serializes an object into a caller-owned stream with a DataContractSerializer built for the
 * declared type T.
 */
using System.IO;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.Serialization
{
    public static class CODataContractSerializerHelper
    {
        public static void SerializeIntoStream<T>(Stream stream, T objectToSerialize)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            serializer.WriteObject(stream, objectToSerialize);
            // Rewinding lets a caller read the output straight back; non-seekable streams stay at
            // their end.
            if (stream.CanSeek)
            {
                stream.Position = 0;
            }
        }
    }
}
