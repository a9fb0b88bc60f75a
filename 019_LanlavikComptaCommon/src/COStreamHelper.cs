using Lanlavik.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Permet de gérer les flux.
    /// </summary>
    public static class COStreamHelper
    {
        /// <summary>
        /// Permet de convertir un flux en un flux seekable
        /// </summary>
        /// <param name="inStream">flux en base</param>
        /// <returns>Un flux seekable</returns>
        public static Stream ObtenirFluxSeekable(Stream inStream)
        {
            Stream s = null;
            // A non-seekable input is buffered whole in memory, so a very large or endless stream
            // is read completely before returning.
            if (!inStream.CanSeek)
            {
                s = new MemoryStream();
                inStream.CopyTo(s);
                s.Seek(0, SeekOrigin.Begin);
            }
            else
            {
                // A seekable input is returned as is, not copied, so the caller still owns it and
                // its position is left where it was.
                s = inStream;
            }
            return s;
        }
        /// <summary>
        /// Permet de convertir un flux stream en un tableau de Bytes
        /// </summary>
        /// <param name="stream">flux</param>
        /// <returns>Tableau de octet</returns>
        public static byte[] ObtenirTableauByteDepuisStream(Stream stream)
        {
            byte[] tableau = null;
            EffectuerActionFluxSeekable(new System.Action<Stream>((Stream streamSeekable) =>
            {
                // The buffer is sized from Length, which is only meaningful because the stream is
                // seekable here; a stream over int.MaxValue bytes cannot fit in one array.
                tableau = new byte[streamSeekable.Length];
                // The position is reset so the whole stream is copied even when the caller had
                // already read part of it.
                streamSeekable.Seek(0, SeekOrigin.Begin);
                StreamHelper.CopyTo(streamSeekable, tableau, 0, streamSeekable.Length);
            }), stream);
            return tableau;
        }
        /// <summary>
        /// Effectue un action sur une flux seekable.
        /// Si le flux n'est pas seekable, on copie les données dans un flux en memoire.
        /// Si le flux est seekable, on agit directement sous ce dernier.
        /// </summary>
        /// <param name="actionAEffectuerSurFlux"></param>
        /// <param name="fluxOriginal"></param>
        public static void EffectuerActionFluxSeekable(System.Action<Stream> actionAEffectuerSurFlux, Stream fluxOriginal)
        {
            Stream fluxSeekable = null;
            try
            {
                fluxSeekable = COStreamHelper.ObtenirFluxSeekable(fluxOriginal);
                actionAEffectuerSurFlux.Invoke(fluxSeekable);
            }
            finally
            {
                // Only the temporary memory copy is disposed; a seekable input was passed through
                // and belongs to the caller, so it stays open.
                if (!fluxOriginal.CanSeek && fluxSeekable != null)
                {
                    fluxSeekable.Dispose();
                }
            }
        }
        /// <summary>
        /// To serialize object of type T to the given stream.
        /// </summary>
        /// <typeparam name="T">Type of the objet to serialize</typeparam>
        /// <param name="stream">The stream to serialize to.</param>
        /// <param name="value">The object to serialize.</param>
        /// <param name="knownTypes">The types that will be required by serializer.</param>
        public static void SerializeIntoStream<T>(T value, Stream stream, IEnumerable<Type> knownTypes = null)
        {
            // The writer is never disposed, because disposing it would also close the caller's
            // stream.
            XmlTextWriter textWriter = new XmlTextWriter(stream, Encoding.UTF8);
            // On ne peut pas utiliser comme pour deserialize la methode GetSerializer definie dans Lanlavik.Remoting.BellatroDataContractSerializerHelper car je ne sais pas à la fin que je vais serialiser, notamment en cas de KnownType
            DataContractSerializer ser = new DataContractSerializer(typeof(T), knownTypes);
            ser.WriteObject(textWriter, value);
            textWriter.Flush();
            // The stream is rewound so the caller can read the XML straight away; this needs a
            // seekable stream.
            stream.Seek(0, SeekOrigin.Begin);
        }
    }
}
