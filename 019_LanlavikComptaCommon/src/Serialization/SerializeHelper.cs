using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
namespace Lanlavik.Compta.Common.Serialization
{
    /// <summary>
    /// Materialise un objet helper pour la sérialisation des objets.
    /// </summary>
    public static class SerializeHelper
    {
        internal class StringWriterWithEncoding : StringWriter
        {
            private Encoding _encoding;
            public StringWriterWithEncoding(IFormatProvider formatProvider, Encoding encoding)
                : base(formatProvider)
            {
                // The encoding is only reported, not used for writing; it makes XmlSerializer
                // write encoding="utf-8" in the declaration.
                _encoding = encoding;
            }
            public override Encoding Encoding
            {
                get { return this._encoding; }
            }
        }

        /// <summary>
        /// Serialise un objet, pour construire une chaine de caractères.
        /// </summary>
        /// <param name="objetASerialiser">L'objet à sérialiser.</param>
        /// <returns>La chaine de caractères</returns>
        public static string Serialize(Object objetASerialiser)
        {
            // The serializer is built from the runtime type, so derived objects serialize fully;
            // null throws here.
            XmlSerializer x = new XmlSerializer(objetASerialiser.GetType());
            using (var sw = new StringWriterWithEncoding(System.Globalization.CultureInfo.InvariantCulture, Encoding.UTF8))
            {
                x.Serialize(sw, objetASerialiser);
                return sw.ToString();
            }
        }
        /// <summary>
        /// Permet de déserialiser un objet.
        /// </summary>
        /// <typeparam name="T">Type d'objet à déserialiser.</typeparam>
        /// <param name="objetSerialise">Donnée issue de la sérialisation.</param>
        /// <returns>Un objet de type en paramètre.</returns>
        public static T Deserialize<T>(String objetSerialise)
        {
            T lecteurCompta = default(T);
            // The text is turned into UTF-8 bytes, so it must agree with any encoding named in its
            // XML declaration.
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(objetSerialise)))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                lecteurCompta = (T)serializer.Deserialize(stream);
            }
            return lecteurCompta;
        }

    }
}
