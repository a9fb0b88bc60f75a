using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace Lanlavik.Data
{
    /// <summary>
    /// Sérialisation XML d'objets par contrat de données (<see cref="DataContractSerializer"/>), avec les types
    /// connus donnés.
    /// </summary>
    public static class DataContractSerializerHelper
    {
        public static string SerializeObject<T>(T value)
        {
            return SerializeObject(value, null);
        }

        /// <summary>
        /// XML de l'objet ; <paramref name="knownTypes"/> donne les types dérivés qu'il peut contenir.
        /// </summary>
        public static string SerializeObject<T>(T value, List<Type> knownTypes)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T), knownTypes ?? new List<Type>());
            StringBuilder xml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { Indent = true }))
            {
                serializer.WriteObject(writer, value);
            }
            return xml.ToString();
        }

        public static T Deserialize<T>(string xml)
        {
            return Deserialize<T>(xml, null);
        }

        /// <summary>
        /// Objet lu de son XML ; <paramref name="knownTypes"/> donne les types dérivés qu'il peut contenir.
        /// </summary>
        public static T Deserialize<T>(string xml, List<Type> knownTypes)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T), knownTypes ?? new List<Type>());
            using (StringReader stringReader = new StringReader(xml))
            using (XmlReader reader = XmlReader.Create(stringReader))
            {
                return (T)serializer.ReadObject(reader);
            }
        }
    }
}
