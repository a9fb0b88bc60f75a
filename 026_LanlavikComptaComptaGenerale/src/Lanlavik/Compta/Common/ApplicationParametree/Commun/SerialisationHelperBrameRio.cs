using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe qui fournit des méthodes de sérialisation et de désérialisation.
    /// </summary>
    public static class SerialisationHelperBrameRio
    {
        #region Sérialisation Stream

        /// <summary>
        /// Permet de sérialiser l'objet donné.
        /// </summary>
        /// <typeparam name="T">Type de l'objet à sérialiser.</typeparam>
        /// <param name="objet">Objet à sérialiser.</param>
        /// <returns>Retourne un stream.</returns>
        public static Stream SerialiserEnStream<T>(T objet) where T : class
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, objet);
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Permet de désérialiser le stream donné.
        /// </summary>
        /// <typeparam name="T">Type de l'objet à recupérer.</typeparam>
        /// <param name="stream">Stream à désérialiser.</param>
        /// <returns>Retourne l'objet désérialiser.</returns>
        public static T DeserialiserStream<T>(Stream stream) where T : class
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            if (stream != null)
            {
                return (T)serializer.ReadObject(stream);
            }
            return null;
        }
        #endregion

        #region Sérialisation Xml

        /// <summary>
        /// Permet de sérialiser l'objet donné.
        /// </summary>
        /// <typeparam name="T">Type de l'objet à sérialiser.</typeparam>
        /// <param name="objet">Objet à sérialiser.</param>
        /// <returns>Retourne une chaîne de carractères représentant l'objet sérialisé.</returns>
        public static string SerialiserEnXml<T>(T objet) where T : class
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, objet);
            stream.Position = 0;

            #region Lire depuis un Stream

            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
            #endregion
        }

        /// <summary>
        /// Permet de désérialiser la chaine donnée.
        /// </summary>
        /// <typeparam name="T">Type de l'objet à recupérer.</typeparam>
        /// <param name="xml">Chaine XML à désérialiser.</param>
        /// <param name="defaultValue">Valeur par défaut.</param>
        /// <returns>Retourne l'objet désérialiser.</returns>
        public static T DeserialiserEnXml<T>(string xml, T defaultValue) where T : class, new()
        {
            T result = DeserialiserEnXml<T>(xml);
            if (result == null)
                result = defaultValue;
            return result;
        }

        /// <summary>
        /// Permet de désérialiser la chaine donnée.
        /// </summary>
        /// <typeparam name="T">Type de l'objet à recupérer.</typeparam>
        /// <param name="xml">Chaîne de carractères représentant l'objet en XML.</param>
        /// <returns>Retourne l'objet désérialisé.</returns>
        public static T DeserialiserEnXml<T>(string xml) where T : class
        {
            #region Construire un Stream depuis une chaîne
            if (!string.IsNullOrEmpty(xml))
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                MemoryStream stream = new MemoryStream();
                using (StreamWriter writer = new StreamWriter(stream))
                {
                    writer.Write(xml);
                    writer.Flush();
                    stream.Position = 0;
                    T objet = (T)serializer.ReadObject(stream);
                    return objet;
                }
            }
            return null;
            #endregion
        }
        #endregion

        #region Sérialisation Binaire

        /// <summary>
        /// Permet de sérialiser l'objet donné.
        /// </summary>
        /// <typeparam name="T">Type de l'objet à sérialiser.</typeparam>
        /// <param name="donnee">Objet à sérialiser.</param>
        /// <returns>Retourne un stream.</returns>
        public static Stream SerialiserEnBinaire<T>(T donnee)
        {
            if (donnee != null)
            {
                MemoryStream stream = new MemoryStream();
                IFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, donnee);
                stream.Seek(0, SeekOrigin.Begin);
                return stream;
            }
            return null;
        }

        /// <summary>
        /// Permet de désérialiser le stream donné.
        /// </summary>
        /// <typeparam name="T">Type de l'objet à recupérer.</typeparam>
        /// <param name="stream">Stream à désérialiser.</param>
        /// <param name="defaultValue">Valeur par défaut.</param>
        /// <returns>Retourne l'objet désérialiser.</returns>
        public static T DeserialiserEnBinaire<T>(Stream stream, T defaultValue) where T : class
        {
            T result = DeserialiserEnBinaire<T>(stream);
            if (result == null)
                result = defaultValue;
            return result;
        }

        /// <summary>
        /// Permet de désérialiser le stream donné.
        /// </summary>
        /// <typeparam name="T">Type de l'objet à recupérer.</typeparam>
        /// <param name="stream">Stream à désérialiser.</param>
        /// <returns>Retourne l'objet désérialiser.</returns>
        public static T DeserialiserEnBinaire<T>(Stream stream) where T : class
        {
            return DeserialiserEnBinaire<T>(stream, (SerializationBinder)null);
        }

        /// <summary>
        /// Permet de désérialiser le stream donné.
        /// </summary>
        /// <typeparam name="T">Type de l'objet à recupérer.</typeparam>
        /// <param name="stream">Stream à désérialiser.</param>
        /// <param name="binder">Binder utilisé pour la désérialisation.</param>
        /// <returns>Retourne l'objet désérialiser.</returns>
        public static T DeserialiserEnBinaire<T>(Stream stream, SerializationBinder binder) where T : class
        {
            T result = null;
            if (stream != null)
            {
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = binder;
                result = (T)formatter.Deserialize(stream);
            }
            return result;
        }

        /// <summary>
        /// Permet de désérialiser le reader donné.
        /// </summary>
        /// <typeparam name="T">Type de l'objet à recupérer.</typeparam>
        /// <param name="reader">Reader à désérialiser.</param>
        /// <returns>Retourne l'objet désérialiser.</returns>
        public static T DeserializeTo<T>(BinaryReader reader) where T : class
        {
            return DeserializeTo<T>(reader, null);
        }

        /// <summary>
        /// Permet de désérialiser le reader donné.
        /// </summary>
        /// <typeparam name="T">Type de l'objet à recupérer.</typeparam>
        /// <param name="reader">Reader à désérialiser.</param>
        /// <param name="binder">Binder utilisé pour la désérialisation.</param>
        /// <returns>Retourne l'objet désérialiser.</returns>
        public static T DeserializeTo<T>(BinaryReader reader, SerializationBinder binder) where T : class
        {
            return DeserialiserEnBinaire<T>(DeserializeToStream(reader), binder);
        }

        /// <summary>
        /// Permet de désérialiser le reader donné
        /// dans un stream.
        /// </summary>
        /// <param name="reader">Reader à désérialiser.</param>
        /// <returns>Retourne un steam.</returns>
        public static Stream DeserializeToStream(BinaryReader reader)
        {
            Int64 size = reader.ReadInt64();
            MemoryStream stream = new MemoryStream();
            CopyStream(reader.BaseStream, stream, size);
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }

        /// <summary>
        /// Permet de sérialiser l'objet donné dans le writer.
        /// </summary>
        /// <typeparam name="T">Type de l'objet à sérialiser.</typeparam>
        /// <param name="objet">Objet à sérialiser.</param>
        /// <param name="writer">Writer pour la sérialisation.</param>
        /// <returns></returns>
        public static void SerializeTo<T>(T objet, BinaryWriter writer)
        {
            SerializeTo(SerialiserEnBinaire(objet), writer);
        }

        /// <summary>
        /// Permet de sérialiser le stream donné dans le writer.
        /// </summary>
        /// <param name="stream">Stream à sérialiser.</param>
        /// <param name="writer">Writer pour la sérialisation.</param>
        /// <returns></returns>
        public static void SerializeTo(Stream stream, BinaryWriter writer)
        {
            writer.Write(stream.Length);
            CopyStream(stream, writer.BaseStream, stream.Length);
        }

        /// <summary>
        /// Permet de faire une copie du stream.
        /// </summary>
        /// <param name="input">Stream d'entrée.</param>
        /// <param name="output">Stream de sortie.</param>
        public static void CopyStream(Stream input, Stream output, Int64 bytes)
        {
            byte[] buffer = new byte[32768];
            int read;
            while (bytes > 0 && (read = input.Read(buffer, 0, (int)System.Math.Min(buffer.Length, bytes))) > 0)
            {
                output.Write(buffer, 0, read);
                bytes -= read;
            }
        }

        #endregion
    }
}
