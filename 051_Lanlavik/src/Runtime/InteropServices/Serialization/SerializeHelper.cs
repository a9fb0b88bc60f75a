using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Lanlavik.Runtime.InteropServices.Serialization
{
    /// <summary>
    /// Sérialisation des paramètres échangés avec le monde natif : en XML, ou au format SOAP d'interop
    /// (<see cref="SoapFormater"/>).
    /// </summary>
    public static class SerializeHelper
    {
        private sealed class Utf8StringWriter : StringWriter
        {
            public Utf8StringWriter()
                : base(System.Globalization.CultureInfo.InvariantCulture)
            {
            }

            public override Encoding Encoding
            {
                get { return Encoding.UTF8; }
            }
        }

        /// <summary>
        /// Sérialise un objet en XML.
        /// </summary>
        public static string Serialize(this object valueToSerialize)
        {
            if (valueToSerialize == null)
            {
                throw new ArgumentNullException(nameof(valueToSerialize));
            }
            XmlSerializer serializer = new XmlSerializer(valueToSerialize.GetType());
            using (StringWriter writer = new Utf8StringWriter())
            {
                serializer.Serialize(writer, valueToSerialize);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Désérialise un objet écrit par <see cref="Serialize"/>.
        /// </summary>
        public static T Deserialize<T>(string serializedValue)
        {
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(serializedValue)))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        /// <summary>
        /// Sérialise un objet au format SOAP d'interop.
        /// </summary>
        public static string SerializeSoap(object valueToSerialize)
        {
            return SoapFormater.Serialize(valueToSerialize);
        }

        /// <summary>
        /// Désérialise un objet écrit au format SOAP d'interop.
        /// </summary>
        public static T DeserializeSoap<T>(this string serializedValue)
        {
            T result;
            SoapFormater.DeserializeString(serializedValue, out result);
            return result;
        }
    }
}
